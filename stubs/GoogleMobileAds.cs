// Stand-in for the Google Mobile Ads plugin: no network and no ad; a loaded banner is only
// recorded in BannerView.Loaded, where the host shows it.
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class BannerView
    {
        public static List<BannerView> Loaded = new List<BannerView>();
        public string AdUnitId;
        public AdSize Size;
        public AdPosition Position;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            AdUnitId = adUnitId;
            Size = size;
            Position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Loaded.Add(this);
        }
    }
}
