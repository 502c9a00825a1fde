/*
 * Holds two methods that this class does not call: one shows the next button and stops this
 * object's audio, and the other plays the clip once when sound is on.
 */
using UnityEngine;

public class NextBtnShow : MonoBehaviour 
{

	public GameObject nextBtn;
    
    public AudioClip sounds;
    
    void ShowBtn()
    {
        nextBtn.SetActive(true);
        audio.Stop();
    }
	void SoundPlay()
    {
        if(AppController.isSound)
        {
            audio.PlayOneShot(sounds);
        }
    }
}
