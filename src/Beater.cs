/*
 * Runs a one-tap beating step. Two seconds after the scene starts it hides the kid object and
 * plays the beater's "In" animation. After that, the first touch that lands on the beater's own 2D
 * collider plays the click sound and fires "Move". The other methods are not called from this
 * class: they show the next button, fire the bowl's "Mix" trigger, and stop or play the clip on
 * this object's AudioSource.
 */
using UnityEngine;
using System.Collections;

public class Beater : MonoBehaviour {

    public GameObject kid;
	public GameObject nextBtn;
    public GameObject bowl;
   
    Animator beaterAnimator;
    Animator bowlAnimator;
    public AudioClip sounds;
    /// <summary>
    /// Latch set by the first hit tap and never cleared here, so the beater answers only one tap
    /// per scene load.
    /// </summary>
    bool detected = false;
	// Use this for initialization
    void Awake()
    {
        beaterAnimator = GetComponent<Animator>();
        bowlAnimator = bowl.GetComponent<Animator>();
    }
	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so the two-second wait delays only this
	/// sequence and does not block frames.
	/// </summary>
	IEnumerator Start () {        
        yield return new WaitForSeconds(2);
        kid.SetActive(false);
        beaterAnimator.SetTrigger("In");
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
                // OverlapPoint returns a collider at the touch point; comparing it with this
                // object's collider means only a tap on the beater counts.
                if ((collider2D == Physics2D.OverlapPoint(touchPos)) && !detected)
                {
                    if(AppController.isSound)
                    {
                            SoundPoolInit.activity.Call<int>("playSound", 0, false);
                    }
                    beaterAnimator.SetTrigger("Move");
                    detected = true;
                }
            }
        }


    }

    void nextBtnActive()
    {
        nextBtn.SetActive(true);
    }
    void StopSound()
    {
        audio.Stop();
    }
    void BowlAnimation()
    {
        bowlAnimator.SetTrigger("Mix");
    }
    void SoundPlay()
    {
        if(AppController.isSound)
        {
            audio.PlayOneShot(sounds);
        }
    }
}
