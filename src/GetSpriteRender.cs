/*
 * In Awake, before any Start runs, it replaces this object's sprite with the one at path plus the
 * selected flavour number, so the chosen flavour's art is shown.
 */
using UnityEngine;

public class GetSpriteRender : MonoBehaviour {

    private SpriteRenderer currentobjectSprite;
    public string path;
    void Awake()
    {
        currentobjectSprite = GetComponent<SpriteRenderer> ();
        currentobjectSprite.sprite = Resources.Load<Sprite> (path+AppController.selectflavour);
    }
	
	// Update is called once per frame
	void Update () {
	}
}
