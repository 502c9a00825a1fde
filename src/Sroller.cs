/*
 * Item button inside a picker. It answers taps only while AppController.isDialog is set and
 * isDialogue is clear. The lock works as in SelectFlavour: it is found in Awake from gamePlayed
 * versus unlockNumber, and isPurchased equal to 1 lifts it. An unlocked tap closes the picker,
 * shows the target object with item's sprite, and hides the picker object. A locked tap asks for
 * the purchase dialogue.
 */
using UnityEngine;

public class Sroller : MonoBehaviour {

    public int item;
    public bool eatable;
    public GameObject deactivateScroller;
    public GameObject changeSprites;
    private int[] unlockedArray;
    private SpriteRenderer changeSprite;
    private Eating eatableItem;
    public string path;
    public LayerMask layerDetect;

    public int unlockNumber;
    public GameObject lockObj;
    private bool isLocked;

	// Use this for initialization
    void Awake()
    {
        
        // changeSprites may be inactive here; its SpriteRenderer is still cached so
        // OnSelectionSucceed can swap the sprite after showing it.
        changeSprite = changeSprites.GetComponent<SpriteRenderer>();
        isLocked = IsLocked();
        if (!isLocked)
        {
            lockObj.SetActive(false);
        }
        
        if (eatable)
        {
            // Fetched only for eatable items; OnSelectionSucceed uses it only under the same flag.
            eatableItem = changeSprites.GetComponent<Eating>();
        }

    }

    void Update()
    {
        if (AppController.isPurchased == 1)
        {
            isLocked = false;
            lockObj.SetActive(false);
        }
        if (AppController.isDialog && Input.touchCount > 0 && !AppController.isDialogue)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Vector3 tmpVec3 = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 touchPos = new Vector2(tmpVec3.x, tmpVec3.y);
                // layerDetect limits the hit test to the chosen layers, so colliders on other
                // layers under the finger do not block this button.
                if ((collider2D == Physics2D.OverlapPoint(touchPos,layerDetect)))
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
        // Locked while fewer games than unlockNumber have been played, for example unlockNumber 2
        // with gamePlayed 1.
        if(unlockNumber>AppController.gamePlayed)
        {
            return true;
        }
        return false;
    }
    
    void OnSelectionSucceed()
    {
        // Clearing isDialog first makes every other picker button skip taps from here on, and lets
        // ItemDrag, which needs isDialog false, resume dragging.
        AppController.isDialog = false;
        changeSprites.SetActive(true);
        // With path "items/" and item 4 the sprite comes from Resources path "items/4".
        changeSprite.sprite = Resources.Load<Sprite>(path + item);
        if (eatable)
        {
            // Runs only after the target is shown and its sprite has been swapped.
            eatableItem.CreateDummySprite();
        }
        deactivateScroller.SetActive(false);
    }

    void OnSelectionFailed()
    {
        // Gives the number of games still needed, for example 5 - 2 = 3.
        AppController.toPlay=unlockNumber - AppController.gamePlayed;
        AppController.showPurchaseDialogue=true;
    }
}
