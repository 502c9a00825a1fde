using UnityEngine;

/// <summary>
/// Shows the main-menu interstitial once after MainMenuBtn loads this scene.
/// </summary>
public class ChartBoostCall : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		if(AppController.chartBoostMainMenu==true)
		{
			// Falls back to AdMob when Chartboost has no cached ad.
			if (Chartboost.CBBinding.hasCachedInterstitial("MainMenu")) 
			{
				Chartboost.CBBinding.showInterstitial("MainMenu");
			} 
			else 
			{
				GameObject.Find ("addmob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			}
			// Cleared so reloading the scene another way shows no ad.
			AppController.chartBoostMainMenu=false;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
