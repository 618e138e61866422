using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

/// <summary>
/// Loads one bottom banner when the scene starts; the banner object is not kept, so nothing here
/// hides or destroys it.
/// </summary>
public class Ads : MonoBehaviour
{

    public string ID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX"; 

	// Use this for initialization
	void Start ()
    {
        BannerView banner = new BannerView(ID , AdSize.Banner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        banner.LoadAd(request);
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
