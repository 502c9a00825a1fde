/*
 * Bowl that pours four times. Awake raises the shared activeBowl flag and Start plays "In". A tap
 * on the bowl's collider while the flag is up plays the click sound, fires "Move" and lowers the
 * flag. Active1 to Active4 each show a drop and its chocolate, and Deactive1 to Deactive4 hide
 * only the drop and stop audio. AppBoolfalse and AppBooltrue lower and raise the flag, and after
 * AppBooltrue the next tap fires "Move" again. NextBtn shows the next button.
 */
using UnityEngine;

public class pouringFlavour : MonoBehaviour {

    public GameObject drop1;
    public GameObject choco1;
    public GameObject drop2;
    public GameObject choco2;
    public GameObject drop3;
    public GameObject choco3;
    public GameObject drop4;
    public GameObject choco4;
    public GameObject nextbtn;
    Animator bowlAnimator;
    public AudioClip sounds;
    void Awake()
    {
        bowlAnimator = GetComponent<Animator>();
        // activeBowl is a shared AppController value, so it is raised here on each load; otherwise
        // a false value left from earlier would block the first tap.
        AppController.activeBowl = true;
    }
	// Use this for initialization
	void Start () {
        bowlAnimator.SetTrigger("In");
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Vector3 tmpVec3 = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 touchPos = new Vector2(tmpVec3.x, tmpVec3.y);  
                if ((collider2D == Physics2D.OverlapPoint(touchPos))&& AppController.activeBowl)
                {
                    if(AppController.isSound)
                    {
                            SoundPoolInit.activity.Call<int>("playSound", 0, false);
                    }
                    bowlAnimator.SetTrigger("Move");
                    // Lowering the flag stops more taps from firing "Move" until AppBooltrue
                    // raises it again.
                    AppController.activeBowl = false;
                }
            }
        }


	}

    void Active1()
    {
        drop1.SetActive(true);       
        choco1.SetActive(true);       
    }
    void Deactive1()
    {
        // Only the drop is hidden; choco1 stays visible, so the chocolate from each pour builds up
        // in the bowl.
        drop1.SetActive(false);
        audio.Stop();
    }
    void Active2()
    {
        drop2.SetActive(true);       
        choco2.SetActive(true);       
    }
    void Deactive2()
    {
        drop2.SetActive(false);
        audio.Stop();
    }
    void Active3()
    {
        drop3.SetActive(true);       
        choco3.SetActive(true);       
    }
    void Deactive3()
    {
        drop3.SetActive(false);
        audio.Stop();
    }
    void Active4()
    {
        drop4.SetActive(true);       
        choco4.SetActive(true);       
    }
    void Deactive4()
    {
        drop4.SetActive(false);
        // Stops this object's AudioSource, including a clip started by SoundPlay.
        audio.Stop();
    }

    void NextBtn()
    {
        nextbtn.SetActive(true);
    }
    void AppBoolfalse()
    {
        AppController.activeBowl = false;
    }
    void AppBooltrue()
    {
        AppController.activeBowl = true;
    }
    void SoundPlay()
    {
        if(AppController.isSound)
        {
            audio.PlayOneShot(sounds);
        }
    }
}
