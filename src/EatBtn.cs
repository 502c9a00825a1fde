/*
 * Starts the eating phase. A tap on this button's collider, tested only against layers in
 * layerDetect and ignored while a Chartboost impression shows, plays a sound, logs an event, sets
 * AppController.isEating and hides wrap.
 */
using UnityEngine;

public class EatBtn : MonoBehaviour {

	public LayerMask layerDetect;
	public GameObject wrap;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0 && !Chartboost.CBBinding.isImpressionVisible () ) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
				Vector2 touchPos = new Vector2 (wp.x, wp.y);
				
				if (collider2D == Physics2D.OverlapPoint (touchPos ,layerDetect)) {
					if(AppController.isSound)
					{
						SoundPoolInit.activity.Call<int> ("playSound", 0, false);
					}
					GoogleAnalytics.GAActivity.Call("generateGAEvent",
					                                "UX", "Touch","Eat", null);
					AppController.isEating=true;
					wrap.SetActive(false);
					// Deactivating itself stops further Update calls, so the button fires once.
					gameObject.SetActive(false);
				}
			}
		}
	}
}
