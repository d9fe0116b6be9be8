/*
 * Provides a do-nothing IAd implementation and an AdNetwork holder whose three ad slots all start
 * as that placeholder, so callers can call Show, Load or Hide without checking for null. The
 * placeholder keeps whatever configuration values are set on it, never raises ReceivedAd or
 * FailedToReceivedAd, and always reports IsVisible false and a zero SizeInPixel.
 */
using UnityEngine;

namespace AlveTo.Game
{
    public class AdNetwork
    {
        public IAd Admob;
        public IAd Tapjoy;
        public IAd Mobclix;

        /// <summary>
        /// Each slot gets its own instance, so properties set on one slot do not show up on the
        /// others.
        /// </summary>
        public AdNetwork()
        {
            Admob = new EmptyAdvertisment();
            Tapjoy = new EmptyAdvertisment();
            Mobclix = new EmptyAdvertisment();
        }

    }

    public class EmptyAdvertisment : IAd
    {
        public event System.EventHandler FailedToReceivedAd;

        public event System.EventHandler ReceivedAd;

        public string Name { get; set; }

        public string PublisherId { get; set; }

        public bool IsTesting { get; set; }

        public void Show()
        {

        }

        public void Load()
        {

        }

        public void Hide()
        {

        }

        public AdOrientation Orientation { get; set; }

        public AdVerticalAlignment VerticalAlignment { get; set; }

        public AdHorizontalAlignment HorizontalAlignment { get; set; }

        public AdSize Size { get; set; } 

        public float RefreshInterval { get; set; }

        public bool IsVisible
        {
            get { return false; }
        }

        public bool LoadOnStart { get; set; }

        public bool Enabled { get; set; }


        public void Reconfigure()
        {

        }


        public Vector2 SizeInPixel {
            get { return new Vector2(0,0); }
        }
    }
}
