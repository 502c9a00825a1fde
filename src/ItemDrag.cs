/*
 * Lets one finger drag this object while the shared flags allow it: not eating, itemDrag on, and
 * no isDialog. A touch that begins on its collider, within layerDetect, records the gap between
 * object and finger. Moved and Stationary phases then place the object at finger plus gap and keep
 * its z. Lifting the finger, a cancel, or any touch count other than one drops the grab. Each time
 * the object is enabled it also bumps the shared itemNo counter.
 */
using UnityEngine;

public class ItemDrag : MonoBehaviour {

    bool detected = false;
    Vector2 offset;
    public GameObject nextBtn;
    public LayerMask layerDetect;
    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {

        if(!AppController.isEating && AppController.itemDrag && !AppController.isDialog)
        {
            if (Input.touchCount == 1)
            {
                Vector3 tmpVec3 = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 touchPos = new Vector2(tmpVec3.x, tmpVec3.y);
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    if ((collider2D == Physics2D.OverlapPoint(touchPos, layerDetect)) && !detected)
                        {
                        // Keeping the offset stops the object from jumping to the finger: with the
                        // object at (2,1) and the touch at (1.5,0.5) the offset is (0.5,0.5), so
                        // when the finger moves to (3,3) the object goes to (3.5,3.5).
                        offset = new Vector2(transform.position.x - touchPos.x, transform.position.y - touchPos.y);
                        detected = true;
                        }
                }
                if ((Input.GetTouch(0).phase == TouchPhase.Moved) && detected)
                    transform.position = new Vector3(touchPos.x + offset.x, touchPos.y + offset.y, transform.position.z);
                if ((Input.GetTouch(0).phase == TouchPhase.Stationary) && detected)
                    transform.position = new Vector3(touchPos.x + offset.x, touchPos.y + offset.y, transform.position.z);
                if ((Input.GetTouch(0).phase == TouchPhase.Canceled) || (Input.GetTouch(0).phase == TouchPhase.Ended))
                {
                    if (detected)
                        detected = false;
                }
            }
            else
            {
                // Covers zero touches as well as two or more, so a second finger also ends the
                // drag.
                detected = false;
            }
        }
	}

    void OnEnable()
    {
        
        // itemNo is shared with wrapEnable and reset to 0 by Reset's Awake.
        AppController.itemNo += 1;
        // An equality test, so only the fourth enable counted across these scripts shows the
        // button, and later enables do not show it.
        if (AppController.itemNo == 4)
        {
            nextBtn.SetActive(true);
        }
    }
}
