/*
 * Handles the final next button. A tap on it plays the click sound and shows the Chartboost
 * "GameLoopEnd" interstitial if one is cached. Otherwise it asks the "addmob" object's
 * GoogleMobileAdsDemoScript for an interstitial. It then adds one to the games-played count and
 * saves it, swaps in the end-of-game buttons, hides itself and turns item dragging off.
 */
using UnityEngine;

public class LastNextBtn : MonoBehaviour
{
    public GameObject buttons;
    public GameObject mainMenuBtn;
    public GameObject eatBtn;
    public GameObject makeMoreBtn;
    public GameObject backBtn;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (Input.touchCount > 0)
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
                    if (Chartboost.CBBinding.hasCachedInterstitial("GameLoopEnd")) {
                        Chartboost.CBBinding.showInterstitial("GameLoopEnd");
                    }
                    else {
                        GameObject.Find ("addmob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
                    }
                    // SelectFlavour and Sroller compare gamePlayed with their unlockNumber, so
                    // finishing a game can unlock items; PlayerPrefs.Save writes the value to
                    // storage at once.
                    AppController.gamePlayed++;
                    PlayerPrefs.SetInt("GamePlayed",AppController.gamePlayed);
                    PlayerPrefs.Save();
                    makeMoreBtn.SetActive(true);
                    eatBtn.SetActive(true);
                    mainMenuBtn.SetActive(true);
                    buttons.SetActive(false);
                    backBtn.SetActive(false);
                    // Hiding itself stops this Update, so the block runs once for each time the
                    // button is shown.
                    gameObject.SetActive(false);
                    // With itemDrag false, ItemDrag no longer moves any item.
                    AppController.itemDrag = false;
                }
            }
        }

    }
}
