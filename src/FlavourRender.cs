/*
 * In Awake, loads the flavour sprite chosen in AppController from Resources, under path or path2
 * depending on selecttype. It then has the Eating component copy the new sprite.
 */
using UnityEngine;

public class FlavourRender : MonoBehaviour {

	private SpriteRenderer currentobjectSprite;
	public string path;
	public string path2;
	private Eating eatableItem;

		void Awake () {
		currentobjectSprite=GetComponent<SpriteRenderer>();


		// Any selecttype other than 1 or 2 keeps the current sprite.
		if(AppController.selecttype==1)
		{
			currentobjectSprite.sprite=Resources.Load<Sprite>(path+AppController.selectflavour);
		}
		else if(AppController.selecttype==2)
		{
			currentobjectSprite.sprite=Resources.Load<Sprite>(path2+AppController.selectflavour);
		}


		eatableItem=GetComponent<Eating>();
			eatableItem.CreateDummySprite();

		}
	
		// Update is called once per frame
		void Update () {
	
		}
}
