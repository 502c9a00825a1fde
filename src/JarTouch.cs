/*
 * Drives the flavour jar pouring step. Start loads the jar, drop and bowl sprites from three
 * Resources prefixes, each followed by the selected flavour number. The first tap on the jar's
 * collider plays the click sound, fires "Move" and latches. The other methods are not called from
 * this class. They show the drop, fire its "Deactivate" trigger and stop audio, show the filled
 * bowl, show the next button, and play the clip.
 */
using UnityEngine;

public class JarTouch : MonoBehaviour {


    public GameObject flavourDrop;
    public GameObject flavourbowl;
    public GameObject nextBtn;
    public string path;
    public string path2;
    public string path3;

    SpriteRenderer jarSprite;
    SpriteRenderer dropSprite;
    SpriteRenderer bowlSprite;

    Animator jarAnimator;
    Animator flavourDropAnim;
    public AudioClip sounds;
    /// <summary>
    /// Never cleared here, so only one pour happens per scene load.
    /// </summary>
    bool detected = false;
    
    void Awake()
    {
        jarSprite = GetComponent<SpriteRenderer>();
        dropSprite = flavourDrop.GetComponent<SpriteRenderer>();
        bowlSprite = flavourbowl.GetComponent<SpriteRenderer>();
        jarAnimator = GetComponent<Animator>();        
        // Unity's GetComponent also works on an inactive object, so the drop's Animator can be
        // cached before FlavourDropActive shows it.
        flavourDropAnim = flavourDrop.GetComponent<Animator>();
    }
	void Start () {
        jarSprite.sprite = Resources.Load<Sprite>(path + AppController.selectflavour);
        dropSprite.sprite = Resources.Load<Sprite>(path2 + AppController.selectflavour);
        // With path3 "bowl_" and selectflavour 1 the bowl loads "bowl_1"; all three sprites share
        // the same flavour number.
        bowlSprite.sprite = Resources.Load<Sprite>(path3 + AppController.selectflavour);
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
                if ((collider2D == Physics2D.OverlapPoint(touchPos)) && !detected)
                {
                    if(AppController.isSound)
                    {
                            SoundPoolInit.activity.Call<int>("playSound", 0, false);
                    }
                    jarAnimator.SetTrigger("Move");
                    detected = true;
                }
            }
        }


    }

    void FlavourDropActive()
    {
        flavourDrop.SetActive(true);
    }
    void FlavourDropDeactive()
    {
        flavourDropAnim.SetTrigger("Deactivate");
        // Stops everything on this object's AudioSource, including a clip started by SoundPlay.
        audio.Stop ();
    }

    void FlavourbowlActive()
    {
        flavourbowl.SetActive(true);
    }

    void nextBtnActive()
    {
        nextBtn.SetActive(true);
    }
    void SoundPlay()
    {
        if(AppController.isSound)
        {
            // PlayOneShot leaves the source's assigned clip unchanged and can overlap with other
            // sounds already playing.
            audio.PlayOneShot(sounds);
        }
    }
}
