/*
 * Holds a color as hue, saturation and luminosity bytes plus alpha, and converts it back to a
 * System.Drawing.Color. Hue is stored as a fraction of a full turn scaled to 0–255. ToArgb
 * rebuilds red, green and blue from the hue shifted by +1/3, 0 and −1/3.
 */
using System;

namespace Taldetec.Api.Extensions
{


    public class HslColor
    {
        public byte H { get; private set; }
        public byte S { get; private set; }
        public byte L { get; private set; }

        public byte A { get; private set; }
        /// <summary>
        /// Alpha is 0 here, so a color built this way is fully transparent when ToArgb() uses the
        /// stored A.
        /// </summary>
        public HslColor(byte hue_, byte saturation_, byte luminosity_) : this(0, hue_, saturation_, luminosity_)
        {
        }

        public HslColor(int alpha_, byte hue_, byte saturation_, byte luminosity_)
        {
            H = hue_;
            S = saturation_;
            L = luminosity_;
            // Out-of-range alpha is clamped: −5 becomes 0 and 300 becomes 255.
            if (alpha_ < 0)
                alpha_ = 0;
            else if (alpha_ > 255)
                alpha_ = 255;
            A = (byte)alpha_;
        }

        public System.Drawing.Color ToArgb()
        {
            return ToArgb(A);
        }

        public System.Drawing.Color ToArgb(int alpha_)
        {
            double h = H / 255.0;
            double s = S / 255.0;
            double l = L / 255.0;
            double temp2;

            if (l < 0.5)
            {
                temp2 = (l * (1 + s));
            }
            else
            {
                temp2 = ((l + s) - (l * s));
            }

            var temp1 = 2 * l - temp2;

            // Each channel samples the hue one third of a turn apart, in the order red, green,
            // blue.
            var trgb = new double[] { h + 1.0 / 3.0, h, h - 1.0 / 3.0 };
            var rgb = new byte[3];
            for (int i = 0; i < 3; i++)
            {
                // Wraps each shifted hue back into the range 0 to 1.
                if (trgb[i] < 0)
                    trgb[i] += 1;
                if (trgb[i] > 1)
                    trgb[i] -= 1;

                // Piecewise ramp. For H=0, S=255, L=128: temp2=1.0 and temp1≈0.0039. Red at 1/3
                // takes temp2 and gives 255, green at 0 gives 1, and blue at 2/3 takes temp1 and
                // gives 1.
                if (trgb[i] < 1.0 / 6.0)
                {
                    rgb[i] = (byte)Math.Round((temp1 + (temp2 - temp1) * 6 * trgb[i]) * 255);
                }
                else if (trgb[i] < 0.5)
                {
                    rgb[i] = (byte)Math.Round(temp2 * 255);
                }
                else if (trgb[i] < 2.0 / 3.0)
                {
                    rgb[i] = (byte)Math.Round((temp1 + (temp2 - temp1) * 6 * ((2.0 / 3.0) - trgb[i])) * 255);
                }
                else
                {
                    rgb[i] = (byte)Math.Round(temp1 * 255);
                }
            }

            // A negative alpha means the stored A is used.
            if (alpha_ < 0)
                alpha_ = A;
            if (alpha_ > 255)
                alpha_ = 255;

            return System.Drawing.Color.FromArgb(alpha_, rgb[0], rgb[1], rgb[2]);
        }
        public override string ToString()
        {
            return String.Format("H: 0x{0:X02} S: 0x{1:X02} L: 0x{2:X02}", H, S, L);
        }
    }
}
