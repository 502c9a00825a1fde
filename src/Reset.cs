using UnityEngine;

public class Reset : MonoBehaviour
{
    // Use this for initialization
    void Awake()
    {
        AppController.isEating = false;
        AppController.itemDrag = true;
        AppController.itemNo = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
