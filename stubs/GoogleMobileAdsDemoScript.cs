// Stand-in for the Google Mobile Ads plug-in's script (not the plug-in): there is no ad network
// here, so an interstitial is only logged when it is requested and when it is shown.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public static GoogleMobileAdsDemoScript instanceAD;
    bool loaded;

    void Awake()
    {
        instanceAD = this;
    }

    public void RequestInterstitial()
    {
        loaded = true;
        Debug.Log("interstitial requested");
    }

    public void ShowInterstitial()
    {
        Debug.Log(loaded ? "interstitial shown" : "no interstitial loaded");
        loaded = false;
    }
}
