// Stand-in for the AdMob plug-in's interstitial script: no ad network; showing one prints a line.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public void ShowInterstitial()
    {
        System.Console.WriteLine(gameObject.name + ": AdMob shows interstitial");
    }
}
