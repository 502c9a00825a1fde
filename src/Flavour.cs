/*
 * Shows the selected flavour's art and animates it once the door is open. Start loads the sprite
 * for the chosen flavour. While AppController.openDoor is false, each tap on its collider plays
 * the click sound and fires "In". No latch is kept, so repeated taps fire the trigger again. Door
 * swaps the open and closed door objects, and Arrow fires the arrow's "Move" trigger.
 */
using UnityEngine;

public class Flavour : MonoBehaviour 
{
	public GameObject fOpen;
	public GameObject fclose;
    public GameObject arrow;
    public string path;
    Animator arrowAnimator;
    SpriteRenderer flavourSprite;
    Animator flavourAnimator;
    void Awake()
    {
        flavourSprite = GetComponent<SpriteRenderer>();
        flavourAnimator = GetComponent<Animator>();
        arrowAnimator = arrow.GetComponent<Animator>();
    }
	// Use this for initialization
	void Start () {
        // With path "jar/" and selectflavour 2 this loads Resources path "jar/2"; if nothing is
        // found there, Load returns null and the sprite is cleared.
        flavourSprite.sprite = Resources.Load<Sprite>(path + AppController.selectflavour);
	}
	
	// Update is called once per frame
	void Update () {
        if (!AppController.openDoor && Input.touchCount > 0)
        {
			if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					Vector3 tmpVec3 = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
					Vector2 touchPos = new Vector2(tmpVec3.x,tmpVec3.y);
					if (collider2D == Physics2D.OverlapPoint(touchPos))
                    {
                        if(AppController.isSound)
                        {
                            SoundPoolInit.activity.Call<int>("playSound", 0, false);
                        }
                        flavourAnimator.SetTrigger("In");
                    }
				}
        }	
	}

    void Door()
    {
        fclose.SetActive(true);
        fOpen.SetActive(false);
    }

    void Arrow()
    {
        arrowAnimator.SetTrigger("Move");
    }
}
