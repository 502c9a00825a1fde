/*
 * At start, copies the stored play count and purchase flag from PlayerPrefs into AppController,
 * writing 0 for any key not yet saved. In either case it logs the play count as an analytics
 * event.
 */
using UnityEngine;

public class GamePlayedCount : MonoBehaviour {
		void Start () {
		if (!PlayerPrefs.HasKey ("GamePlayed")) {
			PlayerPrefs.SetInt("GamePlayed", 0);
			AppController.gamePlayed = 0;
						GoogleAnalytics.GAActivity.Call("generateGAEvent",
			                                 "UX", "GamePlayed","" +AppController.gamePlayed, null);
				} else {
						AppController.gamePlayed = PlayerPrefs.GetInt ("GamePlayed");
			GoogleAnalytics.GAActivity.Call("generateGAEvent",
			                                "UX", "GamePlayed","" +AppController.gamePlayed, null);
				}

		if (!PlayerPrefs.HasKey ("GamePurchased")) {
			PlayerPrefs.SetInt("GamePurchased", 0);
			AppController.isPurchased = 0;
		} else {
			AppController.isPurchased = PlayerPrefs.GetInt ("GamePurchased");
		}
		}
	
	// Update is called once per frame
	void Update () {
	
	}
}
