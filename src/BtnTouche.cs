/*
 * On a tap that hits this object's collider, plays the click sound if enabled and marks a dialog
 * as open in AppController. It then shows only the scroller at index scrollerNo and hides all the
 * others.
 */
using UnityEngine;

public class BtnTouche : MonoBehaviour {

	public GameObject[] scroller;
	private Animator[] scrollerAnimator;
	public int scrollerNo;

	void Awake()
	{
		// Holds one Animator slot per scroller, filled in the same order as the array.
		scrollerAnimator = new Animator[scroller.Length];
		for(int i=0;i<scroller.Length;i++)
		{
			scrollerAnimator[i]=scroller[i].GetComponent<Animator>();
		}
	}

		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
		if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Began) {
								Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
								Vector2 touchPos = new Vector2 (wp.x, wp.y);
				
								if (collider2D == Physics2D.OverlapPoint (touchPos)) {

				
					if(AppController.isSound)
					{						
						SoundPoolInit.activity.Call<int> ("playSound", 0, false);
					}
					AppController.isDialog = true;

					foreach (GameObject sct in scroller) {
						sct.SetActive(false);
					}
					// scrollerNo must be a valid index into scroller.
					scroller[scrollerNo].SetActive(true);
				
								}
						}
				}
		}
}
