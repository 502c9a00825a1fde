using UnityEngine;

public class CallAdMob : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Called by name, e.g. from an animation event; looks up the object named "AdMob" each time.
	/// </summary>
	void CallAdMobInt()
	{
		GameObject.Find ("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
	}
}
