using UnityEngine;

/// <summary>
/// Counts toward the same four-item total as ItemDrag, so both kinds together trigger the next
/// button.
/// </summary>
public class wrapEnable : MonoBehaviour
{
    // Use this for initialization
    public GameObject nextBtn;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnEnable()
    {
        
        AppController.itemNo += 1;
        if (AppController.itemNo == 4)
        {
            nextBtn.SetActive(true);
        }
    }
}
