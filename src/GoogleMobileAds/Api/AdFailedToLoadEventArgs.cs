/*
 * EventArgs subclass carrying one settable Message string for ad-load failure events.
 */
using System;

namespace GoogleMobileAds.Api
{
        public class AdFailedToLoadEventArgs : EventArgs
        {
            public string Message {get; set;}
        }
}
