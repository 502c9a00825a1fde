/*
 * Spoon step. The first tap on the spoon's collider plays the click sound, hides the kid, fires
 * "Move" and latches so later taps do nothing. The other methods are not called from this class.
 * They show the next button, show the stratch object, and play the assigned clip once on this
 * object's AudioSource when the global sound setting is on.
 */
using UnityEngine;

public class spoontouch : MonoBehaviour {

    public GameObject kid;
    public GameObject nextBtn;
    public GameObject stratch;

    Animator spoonAnimator;
    public AudioClip sounds;
    /// <summary>
    /// Never cleared here, so the spoon moves only once per scene load.
    /// </summary>
    bool detected = false;
    // Use this for initialization
    void Awake()
    {
        spoonAnimator = GetComponent<Animator>();        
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
                    // The kid is hidden on the tap itself, before the spoon animation plays.
                    kid.SetActive(false);
                    spoonAnimator.SetTrigger("Move");
                    detected = true;
                }
            }
        }


    }

    void ShowNextBtn()
    {
        nextBtn.SetActive(true);
    }
    void ShowStartch()
    {
        stratch.SetActive(true);
    }
    void SoundPlay()
    {
        if(AppController.isSound)
        {
            audio.PlayOneShot(sounds);
        }
    }
}
