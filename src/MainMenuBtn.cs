/*
 * Scene-change button. A tap on its collider plays the click sound, sets chartBoostMainMenu, and
 * loads the scene at build index btn. ChartBoostCall's Start reads that flag to show one
 * interstitial and then clears it.
 */
using UnityEngine;

public class MainMenuBtn : MonoBehaviour {

    public int btn;
    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {

        // Taps are ignored while a Chartboost ad is on screen, so a touch on the ad does not also
        // press this button.
        if (Input.touchCount > 0 && !Chartboost.CBBinding.isImpressionVisible())
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Vector3 tmpVec3 = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 touchPos = new Vector2(tmpVec3.x, tmpVec3.y);
                if ((collider2D == Physics2D.OverlapPoint(touchPos)))
                {
                    if(AppController.isSound)
                    {
                        SoundPoolInit.activity.Call<int>("playSound", 0, false);
                    }
                    AppController.chartBoostMainMenu = true;
                    Application.LoadLevel(btn);
                }
            }
        }
	}
}
