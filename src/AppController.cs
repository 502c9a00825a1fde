using UnityEngine;

/// <summary>
/// State shared by every scene, the art-to-screen scaling, and the purchase dialogue that locked
/// choices ask for.
/// </summary>
public class AppController : MonoBehaviour {

	public static bool isSound = true;
	public static bool isDialog;
	public static bool isDialogue;
	public static bool isEating;
	public static bool itemDrag;
	public static bool openDoor;
	public static bool showPurchaseDialogue;
	public static bool chartBoostMainMenu;
	public static bool activeBowl;
	public static int itemNo;
	public static int selectflavour;
	public static int selecttype;
	public static int gamePlayed;
	public static int isPurchased;
	public static int toPlay;

	// Art is made for an 800 x 480 screen; these scale art pixels to the running screen and back.
	public static float getMWidth(float w)
	{
		return w * Screen.width / 800f;
	}

	public static float getMHeight(float h)
	{
		return h * Screen.height / 480f;
	}

	public static float getRWidth(float x)
	{
		return x * 800f / Screen.width;
	}

	public static float getRHeight(float y)
	{
		return y * 480f / Screen.height;
	}

	void OnGUI()
	{
		if (showPurchaseDialogue)
		{
			isDialogue = true;
			GUI.Box(new Rect(getMWidth(200), getMHeight(100), getMWidth(400), getMHeight(280)), "Play " + toPlay + " more games to unlock this");
			// The phone answers a bought unlock with OnPurchased.
			if (GUI.Button(new Rect(getMWidth(220), getMHeight(300), getMWidth(170), getMHeight(60)), "Unlock all"))
			{
				SoundPoolInit.activity.Call("purchase");
			}
			if (GUI.Button(new Rect(getMWidth(410), getMHeight(300), getMWidth(170), getMHeight(60)), "Close"))
			{
				CloseDialogue();
			}
		}
	}

	/// <summary>
	/// Sent by the phone to the object named "AppController" when the unlock is bought.
	/// </summary>
	void OnPurchased()
	{
		isPurchased = 1;
		PlayerPrefs.SetInt("GamePurchased", 1);
		PlayerPrefs.Save();
		CloseDialogue();
	}

	void CloseDialogue()
	{
		showPurchaseDialogue = false;
		isDialogue = false;
	}
}
