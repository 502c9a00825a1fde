/*
 * Water jug pouring step. The first tap on the jug's collider plays the click sound, hides the
 * kid, fires "Move" and latches. The other methods are not called from this class. They show the
 * water stream with the first drop, the second drop and the water in the bowl, and show the next
 * button. DisableWater hides the stream, fires "Deactive" on both drops and stops audio.
 */
using UnityEngine;

public class jugtouch : MonoBehaviour {

    public GameObject kid;
    public GameObject waterFlow;
    public GameObject nextBtn;
    public GameObject WaterDrop1;
    public GameObject WaterDrop2;
    public GameObject waterInBowl;

    Animator jugAnimator;
    Animator waterDrop1Anim;
    Animator waterDrop2Anim;
    public AudioClip sounds;
    /// <summary>
    /// Never cleared here, so the jug pours only once per scene load.
    /// </summary>
    bool detected = false;
    // Use this for initialization
    void Awake()
    {
        jugAnimator = GetComponent<Animator>();
        waterDrop1Anim = WaterDrop1.GetComponent<Animator>();
        // Both drop Animators are cached in Awake, so DisableWater can trigger them once
        // ShowWater1 and ShowWater2 have shown the drops.
        waterDrop2Anim = WaterDrop2.GetComponent<Animator>();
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
                    kid.SetActive(false);
                    jugAnimator.SetTrigger("Move");
                    detected = true;
                }
            }
        }


    }

    void ShowWater1()
    {
        // The stream and the first drop appear together.
        waterFlow.SetActive(true);
        WaterDrop1.SetActive(true);
    }

    void ShowWaterInBowl()
    {
        waterInBowl.SetActive(true);
    }
    void ShowWater2()
    {
        WaterDrop2.SetActive(true);
    }
    void ShowNextBtn()
    {
        nextBtn.SetActive(true);
    }
    void DisableWater()
    {
        // The stream is hidden at once, while the drops only get a trigger, so their own
        // animations decide how they leave.
        waterFlow.SetActive(false);
        waterDrop1Anim.SetTrigger("Deactive");
        waterDrop2Anim.SetTrigger("Deactive");
        // Stops this object's AudioSource, including the clip started by SoundPlay.
        audio.Stop();
    }
    void SoundPlay()
    {
        if(AppController.isSound)
        {
            audio.PlayOneShot(sounds);
        }
    }
}
