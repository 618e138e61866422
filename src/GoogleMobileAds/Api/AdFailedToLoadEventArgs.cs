/*
 * Event data carrying a Message string for an ad that failed to load.
 */
namespace GoogleMobileAds.Api {
    using UnityEngine;
    using System;

    public class AdFailedToLoadEventArgs : EventArgs {

        public AdFailedToLoadEventArgs() {
        }

        public string Message { get; set; }
    }
}
