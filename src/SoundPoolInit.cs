using UnityEngine;

/// <summary>
/// First scene: keeps the game's Android activity, whose playSound(index, loop) plays the tap (0)
/// and bite (1) sounds.
/// </summary>
public class SoundPoolInit : MonoBehaviour {

	public static AndroidJavaObject activity;

	void Awake () {
		activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
	}
}
