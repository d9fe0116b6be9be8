/*
 * Derives screen metrics from Unity's Screen width, height and dpi: the diagonal size in inches, a
 * mobile-versus-tablet split, an Android-style density bucket and a dp-to-pixel conversion. Every
 * property recomputes from Screen on each read, and DipsToPixel reads Qulifier to choose its scale
 * factor.
 */
using UnityEngine;
using System;

namespace AlveTo.Game
{
    public static class DisplayMetrics
    {
        public static float PhysicalDisplaySize
        {
            get {
                // Pixels divided by dots per inch give inches, e.g. 1080 px at 480 dpi is 2.25
                // inches.
                double aWidth = Screen.width / Screen.dpi;
                double aHeight = Screen.height / Screen.dpi;

                // Pythagoras gives the diagonal: a 2.25 by 4 inch screen yields about 4.59 inches.
                double physicalDisplaySize = Math.Sqrt(Math.Pow(aWidth, 2) + Math.Pow(aHeight, 2));

                return (float)physicalDisplaySize;
            }
        }

        public static DisplayType DisplayType
        {
            get
            {
                // Diagonals under 6 inches count as Mobile; 6 and above count as Tablet.
                if (PhysicalDisplaySize < 6)
                {
                    return DisplayType.Mobile;
                }
                else
                {
                    return DisplayType.Tablet;
                }
            }
        }

        public static float DipsToPixel(float dp)
        {
            float result = 0;
            switch(Qulifier)
            {
                case DensityQualifier.ldpi:
                    result = 0.75f;
                    break;
                case DensityQualifier.mdpi:
                    result = 1.0f;
                    break;
                case DensityQualifier.hdpi:
                    result = 1.5f;
                    break;
                case DensityQualifier.xhdpi:
                    result = 2.0f;
                    break;
                case DensityQualifier.wxhdpi:
                    result = 3.0f;
                    break;
            }

            // Example: at 320 dpi Qulifier is xhdpi, so 10 dp becomes 20 px.
            float px = (dp) * result;

            return px;
        }

        public static DensityQualifier Qulifier
        {
            get
            {
                // n is the density relative to a 160 dpi baseline; each branch takes a band around
                // a nominal factor, e.g. 240 dpi gives n = 1.5, inside [1.25, 1.75), so hdpi.
                float n = (Screen.dpi / 160);
                DensityQualifier qulifier = DensityQualifier.ldpi;
                if (n < 0.875)
                {
                    qulifier = DensityQualifier.ldpi;
                }
                else if (n < 1.25)
                {
                    qulifier = DensityQualifier.mdpi;
                }
                else if (n < 1.75)
                {
                    qulifier = DensityQualifier.hdpi;
                }
                else if (n < 2.25)
                {
                    qulifier = DensityQualifier.xhdpi;
                }
                else
                {
                    qulifier = DensityQualifier.wxhdpi;
                }
                return qulifier;
            }
        }
    }
}
