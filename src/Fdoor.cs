/*
 * Acts as the closed door. Awake raises the shared AppController.openDoor flag. While the flag is
 * up, a tap on this object's collider plays the click sound, hides this object, shows fOpen and
 * lowers the flag.
 */
using UnityEngine;

public class Fdoor : MonoBehaviour {
	public GameObject fOpen;
    bool detected = false;
    void Awake()
    {
        AppController.openDoor = true;
    }
	// Update is called once per frame
	void Update () {

	if(AppController.openDoor && Input.touchCount>0){
			if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					Vector3 tmpVec3 = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
					Vector2 touchPos = new Vector2(tmpVec3.x,tmpVec3.y);
                    if ((collider2D == Physics2D.OverlapPoint(touchPos)) && !detected)
                    {
                        if(AppController.isSound)
                        {
                            SoundPoolInit.activity.Call<int>("playSound", 0, false);
                        }
                        gameObject.SetActive(false);
						fOpen.SetActive(true);
                        // Lowering the shared flag stops this script's tap check and lets Flavour,
                        // which waits for openDoor to be false, start answering taps.
                        AppController.openDoor = false;
                        detected = false;
					}
				}
		}
	}
}
