/*
 * Stove knob step. The first tap on its collider plays the click sound, fires "Rotate" and
 * latches. The other methods are not called from this class. They show the smoke, fire the smoke's
 * "Deactivate" trigger and stop this object's audio, move the arrow bar, show the next button, and
 * play the clip when sound is on.
 */
using UnityEngine;

public class StoveBtn : MonoBehaviour {


    
    public GameObject smoke;
    public GameObject arrowbar;
    public GameObject nextBtn;
   
    Animator stovebtnAnimator;
    Animator arrowbarAnim;
    Animator smokeAnimator;
    public AudioClip sounds;
    /// <summary>
    /// Never cleared here, so the knob turns only once per scene load.
    /// </summary>
    bool detected = false;
    
    void Awake()
    {
        stovebtnAnimator = GetComponent<Animator>();
        arrowbarAnim = arrowbar.GetComponent<Animator>();
        // Cached in Awake even though SmokeActive only shows the smoke later; GetComponent works
        // on inactive objects.
        smokeAnimator = smoke.GetComponent<Animator>();
        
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
                    stovebtnAnimator.SetTrigger("Rotate");
                    detected = true;
                }
            }
        }


    }

    void SmokeActive()
    {
        smoke.SetActive(true);
    }
    void SmokeDeactive()
    {
        smokeAnimator.SetTrigger("Deactivate");
        // Stops this object's AudioSource, including the clip started by SoundPlay.
        audio.Stop();
    }
    void ArrowMove()
    {
        arrowbarAnim.SetTrigger("Move");
    }
    void nextBtnActive()
    {
        nextBtn.SetActive(true);
    }
    void SoundPlay()
    {
        if(AppController.isSound)
        {
            audio.PlayOneShot(sounds);
        }
    }
}
