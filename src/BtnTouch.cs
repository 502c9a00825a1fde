/*
 * Handles a tap on this object's 2D collider: it plays a click sound when sound is on, then acts
 * by btn. A value of 2 preloads two interstitials and loads scene 2, while 1 and 3 each log an
 * analytics event and open a store page.
 */
using UnityEngine;

public class BtnTouch : MonoBehaviour {

	public int btn;


		void Start () {
	
		}
	
		// Update is called once per frame
		void Update () {
		// Taps are ignored while a Chartboost impression is on screen, and only the first touch
		// counts, in the frame it begins.
		if (Input.touchCount > 0 && !Chartboost.CBBinding.isImpressionVisible () ) {
						if (Input.GetTouch (0).phase == TouchPhase.Began) {
								Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
								Vector2 touchPos = new Vector2 (wp.x, wp.y);

								if (collider2D == Physics2D.OverlapPoint (touchPos)) {

				if(AppController.isSound)
				{
					SoundPoolInit.activity.Call<int> ("playSound", 0, false);
				}

				if(btn==2)
				{
					Chartboost.CBBinding.cacheInterstitial("GameLoopEnd");
					Chartboost.CBBinding.cacheInterstitial("MainMenu");
					// Here btn doubles as the scene index.
					Application.LoadLevel (btn);
				}
				if(btn==1)
				{						
					GoogleAnalytics.GAActivity.Call("generateGAEvent",
					                                "UX", "Touch","MoreGames", null);
					Application.OpenURL("market://search?q=pub:GARVAVEX");
				}

				if(btn==3)
				{
					GoogleAnalytics.GAActivity.Call("generateGAEvent",
					                                "UX", "Touch","RateUs", null);
					Application.OpenURL("market://details?id=com.garvavex.lollipopmaker");	
				}
				
								}
						}
				}
		}
}
