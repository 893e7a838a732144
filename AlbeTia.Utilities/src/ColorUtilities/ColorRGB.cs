using System;
using System.Linq;
using System.Drawing;

namespace AlbeTia.Utilities.ColorUtilities
{
    /// <summary>
    /// This class represents an RGB color with Alpha component.
    /// </summary>
    public class ColorRGB
    {
        /// <summary>
        /// A parameterless instance is opaque white, with every component at byte.MaxValue.
        /// </summary>
        public ColorRGB()
        {
            R = 255;
            G = 255;
            B = 255;
            A = 255;
        }

        /// <summary>
        /// This constructor creates an instance of the <see cref="ColorRGB"/> class.
        /// </summary>
        /// <param name="value">
        /// The <see cref="Color">System.Drawing.Color</see> object to create the instance from.
        /// </param>
        public ColorRGB(System.Drawing.Color value)
        {
            this.R = value.R;
            this.G = value.G;
            this.B = value.B;
            this.A = value.A;
        }

        /// <summary>
        /// Red component of the color.
        /// </summary>
        public byte R;
        /// <summary>
        /// Green component of the color.
        /// </summary>
        public byte G;
        /// <summary>
        /// Blue component of the color.
        /// </summary>
        public byte B;
        /// <summary>
        /// Alpha component of the color. Has no effect when value is set to byte.MaxValue.
        /// </summary>
        public byte A;

        /// <summary>
        /// Converts the <see cref="ColorRGB">object</see> to the <see cref="Color">System.Drawing.Color</see> object.
        /// </summary>
        /// <param name="rgb">
        /// The object to convert.
        /// </param>
        /// <returns>
        /// The <see cref="Color">System.Drawing.Color</see> object created from the <see cref="ColorRGB"/> object.
        /// </returns>
        public static implicit operator System.Drawing.Color(ColorRGB rgb)
        {
            return System.Drawing.Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
        }

        /// <summary>
        /// Converts the <see cref="Color">System.Drawing.Color</see> object to the <see cref="ColorRGB">object</see>.
        /// </summary>
        /// <param name="c">
        /// The <see cref="Color">System.Drawing.Color</see> object to convert.
        /// </param>
        /// <returns>
        /// A <see cref="ColorRGB">object</see> object created from the <see cref="Color">System.Drawing.Color</see> object.
        /// </returns>
        public static explicit operator ColorRGB(System.Drawing.Color c)
        {
            return new ColorRGB(c);
        }

        public static ColorRGB FromHSL(double H, double S, double L)
        {
            return FromHSLA(H, S, L, 1);
        }

        /// <summary>
        /// Create an RGBA color from HSL and A parameters.
        /// </summary>
        /// <param name="H">Hue. Must be a value between 0 and 1.</param>
        /// <param name="S">Saturation. Must be a value between 0 and 1.</param>
        /// <param name="L">Lightness. Has the same meaning as Value. Must be a value between 0 and 1.</param>
        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            // Only values above one are clamped; a negative alpha still reaches Convert.ToByte and
            // throws.
            if (A > 1)
                A = 1;

            // Grey is the starting value, so when v is zero (L of 0) the result stays black and
            // the hue is ignored.
            double r = L,
                   g = L,
                   b = L;

            // v is the largest of the three channels; for example L 0.25 and S 1 give v 0.5, and L
            // 0.75 and S 0.5 give v 0.875.
            double v = (L <= 0.5) ? (L * (1.0 + S)) : (L + S - L * S);
            if (v > 0)
            {
                // m is the smallest channel, mirrored around L, so that L 0.25 with v 0.5 gives m
                // 0.
                double m = L + L - v;
                double sv = (v - m) / v;
                // Hue is scaled to six sextants of 60 degrees each; H of 1 gives sextant 6, the
                // same hue as sextant 0.
                H *= 6.0;
                int sextant = (int)H;
                // fract is how far into the sextant the hue lies, and it moves the middle channel
                // between m and v.
                double fract = H - sextant;
                double vsf = v * sv * fract;
                double mid1 = m + vsf;
                double mid2 = v - vsf;
                switch (sextant)
                {
                    case 0: case 6: r = v; g = mid1; b = m; break;
                    case 1: r = mid2; g = v; b = m; break;
                    case 2: r = m; g = v; b = mid1; break;
                    case 3: r = m; g = mid2; b = v; break;
                    case 4: r = mid1; g = m; b = v; break;
                    case 5: r = v; g = m; b = mid2; break;
                }
            }

            // Convert.ToByte rounds to the nearest value and throws OverflowException outside 0 to
            // 255, so an S, L or A below zero or an S or L above one is not clamped here.
            return new ColorRGB
            {
                R = Convert.ToByte(r * 255.0),
                G = Convert.ToByte(g * 255.0),
                B = Convert.ToByte(b * 255.0),
                A = Convert.ToByte(A * 255.0)
            };
        }

        /// <summary>
        /// Hue
        /// </summary>
        public float H
        {
            // GetHue returns degrees from 0 to 360, and dividing by 360 puts it in the same 0 to 1
            // range that FromHSLA expects.
            get { return ((System.Drawing.Color)this).GetHue() / 360.0f; }
        }
        /// <summary>
        /// Saturation
        /// </summary>
        public float S
        {
            get { return ((System.Drawing.Color)this).GetSaturation(); }
        }
        /// <summary>
        /// Lightness. Has the same meaning as Value.
        /// </summary>
        public float L
        {
            // GetBrightness gives HSL lightness, (max+min)/2, so it round-trips with the L used by
            // FromHSLA.
            get { return ((System.Drawing.Color)this).GetBrightness(); }
        }

    }

}
