/*
 * Type choice button. Each tap on its collider plays the click sound, stores btn in
 * AppController.selecttype and loads the scene at build index level. No latch is kept, so every
 * tap that hits the button does this again.
 */
using UnityEngine;

public class SelectType : MonoBehaviour
{
    public int btn;
    public int level;
    // Use this for initialization
    void Start()
    {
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
                if ((collider2D == Physics2D.OverlapPoint(touchPos)))
                {
                    if (AppController.isSound)
                    {
                        SoundPoolInit.activity.Call<int>("playSound", 0, false);
                    }
                    AppController.selecttype = btn;
                    // selecttype is set before the load, so the next scene can read the choice.
                    Application.LoadLevel(level);
                }
            }
        }
    }
}
