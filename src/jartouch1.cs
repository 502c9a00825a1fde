/*
 * Chocolate jar pouring step. The first tap on the jar's collider plays the click sound, hides the
 * kid, fires "Move" and latches. The other methods are not called from this class. They show the
 * first and second chocolate drops and the chocolate in the bowl, show the next button, fire
 * "Deactive" on both drops while stopping audio, and play the clip when sound is on.
 */
using UnityEngine;

public class jartouch1 : MonoBehaviour {

    public GameObject kid;
    public GameObject nextBtn;
    public GameObject chocoDrop1;
    public GameObject chocoDrop2;
    public GameObject chocoInBowl;

    Animator jarAnimator;
    Animator chocoDrop1Anim;
    Animator chocoDrop2Anim;
    public AudioClip sounds;
    /// <summary>
    /// Set once by a hit tap and never cleared, so the pour starts only once per scene load.
    /// </summary>
    bool detected = false;
    // Use this for initialization
    void Awake()
    {
        jarAnimator = GetComponent<Animator>();        
        chocoDrop1Anim = chocoDrop1.GetComponent<Animator>();
        chocoDrop2Anim = chocoDrop2.GetComponent<Animator>();
    }
	void Start () {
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
                    // The kid is hidden on the tap itself, not after the animation.
                    kid.SetActive(false);
                    jarAnimator.SetTrigger("Move");
                    detected = true;
                }
            }
        }


    }

    void ShowChocolate1()
    {
        chocoDrop1.SetActive(true);
    }

    void ShowchocoInBowl()
    {
        chocoInBowl.SetActive(true);
    }
    void ShowChocolate2()
    {
        chocoDrop2.SetActive(true);
    }
    void ShowNextBtn()
    {
        nextBtn.SetActive(true);
    }
    void Disablechoco()
    {
        // Trigger names must match the drop Animator parameters exactly; these use "Deactive"
        // while JarTouch and StoveBtn use "Deactivate".
        chocoDrop1Anim.SetTrigger("Deactive");
        chocoDrop2Anim.SetTrigger("Deactive");
        // Stops this object's AudioSource, including the clip started by SoundPlay.
        audio.Stop();
    }
    void SoundPlay()
    {
        if(AppController.isSound)
        {
            // PlayOneShot plays the clip without replacing the source's assigned clip.
            audio.PlayOneShot(sounds);
        }
    }
}
