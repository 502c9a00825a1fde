/*
 * Flavour choice button with a lock. Awake finds out whether enough games have been played and
 * hides the lock icon if they have. Start plays "In". Each frame, AppController.isPurchased equal
 * to 1 unlocks the button. A tap, unless isDialogue is set, plays the click sound. A locked tap
 * stores how many more games are needed and asks for the purchase dialogue. An unlocked tap
 * records the flavour and loads the level.
 */
using UnityEngine;

public class SelectFlavour : MonoBehaviour
{
    public int btn;
    public int level;

    Animator flavour;

    public GameObject lockObj;
    public int unlockNumber;
    private bool isLocked;
    // Use this for initialization
    void Awake()
    {
        flavour = GetComponent<Animator>();
        // The lock is checked only here, so a rise in gamePlayed during the scene does not unlock
        // it; only the purchase flag in Update does.
        isLocked = IsLocked();
        if (!isLocked)
        {
            lockObj.SetActive(false);
        }
    }

    void Start()
    {
        flavour.SetTrigger("In");
    }

    // Update is called once per frame
    void Update()
    {
        if (AppController.isPurchased == 1)
        {
            isLocked = false;
            lockObj.SetActive(false);
        }
        if (Input.touchCount > 0 && !AppController.isDialogue)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Vector3 tmpVec3 = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 touchPos = new Vector2(tmpVec3.x, tmpVec3.y);
                if ((collider2D == Physics2D.OverlapPoint(touchPos)))
                {
                    if (AppController.isSound)
                    {
                        SoundPoolInit.activity.Call<int>("playSound", 0, false);
                    }
                    if(isLocked)
                    {
                        OnSelectionFailed();
                    }
                    else
                    {
                        OnSelectionSucceed();
                    }
                }
            }
        }
    }

    bool IsLocked()
    {
        // With unlockNumber 3 the button is locked at gamePlayed 1 and unlocked from gamePlayed 3
        // on.
        if(unlockNumber<=AppController.gamePlayed)
        {
            return false;
        }
        return true;
    }

    void OnSelectionSucceed()
    {
        // selectflavour is the number the kitchen scripts add to their paths to load this
        // flavour's sprites.
        AppController.selectflavour = btn;
        Application.LoadLevel(level);
    }

    void OnSelectionFailed()
    {
        // With unlockNumber 3 and gamePlayed 1, toPlay becomes 2 more games.
        AppController.toPlay=unlockNumber - AppController.gamePlayed;
        AppController.showPurchaseDialogue=true;
    }
}
