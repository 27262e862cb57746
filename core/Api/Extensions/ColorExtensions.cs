using System;
using System.Drawing;

namespace Taldetec.Api.Extensions
{
	public static class ColorExtensions
	{

        /// <summary>
        /// The default threshold used for <see cref="GetBrightnessPerceived(Color)"/>.
        /// </summary>
        private const float DefaultThreshold = 156;

        /// <summary>
        /// Return a readable font color. Returns same foreColor if bgColor is transparent.
        /// </summary>
        /// <param name="bgColor_">Color of the background.</param>
        /// <param name="normalFgColor_">Normal foreColor (if bgColor is transparent).</param>
        /// <param name="threshold_">Specifies the brightness factor threshold.
        /// Must be greater or equal than zero and smaller or equal to 255. On every other value,
        /// uses the internal threshold of 156.</param>
        /// <param name="brightnessFunc_">Delegate <see cref="Func{TResult}"/> used to calculate brightness.</param>
        /// <returns>
        /// Color.Black or Color.White, wether bgColor_ is transparent or normalFgColor_ if
        /// bgColor_ is transparent.
        /// </returns>
        public static Color GetReadableForeColor(this Color bgColor_, Color normalFgColor_, float threshold_, Func<Color, float> brightnessFunc_ = null)
        {
            // Fully transparent backgrounds, by name or by zero alpha, keep the caller's normal
            // colour.
            if (bgColor_ == Color.Transparent || bgColor_.A == 0)
                return normalFgColor_;
            return GetReadableForeColor(bgColor_, threshold_, brightnessFunc_);
        }

        /// <summary>
        /// Returns a readable font color.
        /// </summary>
        /// <param name="threshold_">Specifies the threshold. Must be greater or equal than zero
        /// and smaller or equal to 255. On every other value, uses the internal threshold of 156.</param>
        /// <param name="brightnessFunc_">Delegate <see cref="Func{TResult}"/> used to calculate brightness.</param>
        /// <returns>Color.Black or Color.White</returns>
        public static Color GetReadableForeColor(this Color bgColor_, float threshold_, Func<Color, float> brightnessFunc_ = null)
        {
            // Out-of-range thresholds, including the -1 passed by the overload without a
            // threshold, are replaced by 156.
            if (threshold_ < 0 || threshold_ > 255)
                threshold_ = DefaultThreshold;

            // Only the named Transparent colour is rejected here; other colours with zero alpha
            // are passed on.
            if (bgColor_ == Color.Transparent)
                throw new ArgumentOutOfRangeException("bgColor_", "the transparent color is not allowed here!");
            float brightness;
            if (brightnessFunc_ == null)
                brightness = bgColor_.GetBrightnessPerceived();
            else
                brightness = brightnessFunc_(bgColor_);

            // White is chosen below the threshold and black at or above it, so a brightness of
            // exactly the threshold gives black.
            float diff = brightness - threshold_;
            float difforig = diff;

            Color retColor;
            if (diff < 0)
                retColor = Color.White; // dark color, use bright font
            else
                retColor = Color.Black; // bright color, use dark font

            // diff and difforig are always equal here, so this block never runs and only pure
            // black or white is returned.
            if (!Math.Sign(diff).Equals(Math.Sign(difforig)))
            {
                // color correction for dark colors/light text
                float diffavg = (Math.Abs(diff) + Math.Abs(difforig)) / 2;
                diffavg = Math.Sign(diff) * diffavg;

                int rComp = Convert.ToInt32(diffavg * 0.299f);
                int gComp = Convert.ToInt32(diffavg * 0.587f);
                int bComp = Convert.ToInt32(diffavg * 0.114f);

                retColor = Color.FromArgb(retColor.R + rComp, retColor.G + gComp, retColor.B + bComp);
            }

            return retColor;

        }

        /// <summary>
        /// Returns a readable font color.
        /// </summary>
        /// <param name="threshold_">Specifies the threshold. Must be greater or equal than zero
        /// and smaller or equal to 255. On every other value, uses the internal threshold of 156.</param>
        /// <param name="brightnessFunc_">Delegate <see cref="Func{TResult}"/> used to calculate brightness.</param>
        /// <returns>Color.Black or Color.White</returns>
        public static Color GetReadableForeColor(this Color bgColor_, Color normalFgColor_, int threshold_, Func<Color, float> brightnessFunc_ = null)
        {
            return GetReadableForeColor(bgColor_, normalFgColor_, (float)threshold_ /* as float by int conversion implicitly */, brightnessFunc_);
        }

        /// <summary>
        /// Returns a readable font color, using <see cref="ColorExtensions.GetBrightnessPerceived(Color)"/> for
        /// brightness calculation, with an interanl threshold value of 156.
        /// </summary>
        /// <param name="normalFgColor_">Normal foreground color, if bgColor_ is transparent.</param>
        /// <param name="brightnessFunc_">Delegate <see cref="Func{TResult}"/> used to calculate brightness.</param>
        /// <returns>Color.Black or Color.White</returns>
        public static Color GetReadableForeColor(this Color bgColor_, Color normalFgColor_, Func<Color, float> brightnessFunc_ = null)
        {
            // -1 makes the threshold fall back to 156.
            return GetReadableForeColor(bgColor_, normalFgColor_, -1, brightnessFunc_);
        }

        /// <summary>
        /// Returns a readable font color, using <see cref="ColorExtensions.GetBrightnessPerceived(Color)"/> for
        /// brightness calculation, with a threshold value of 130.
        /// </summary>
        /// <returns>Color.Black or Color.White</returns>
        public static Color GetReadableForeColor(this Color bgColor_)
        {
            // Uses 130 rather than the default 156, and throws for Color.Transparent because it
            // has no fallback colour.
            return GetReadableForeColor(bgColor_, 130f, (System.Func<Color, float>)null);
        }


        /// <summary>
        /// Returns the perceived brightness of a color. The perceived brightness is brightness
        /// perceived by the human eye, which is heavily influenced by each hue's (color tint) bias
        /// towards certain colors over others. This function calculates the perceived brightness.
        /// <para>
        /// Wikipedia: http://en.wikipedia.org/wiki/HSV_color_space_and_HSL_color_space
        /// </para>
        /// </summary>
        /// <param name="color_">Color</param>
        /// <returns>Pseudo-Brightess.</returns>
        public static float GetBrightnessPerceived(this Color color_)
        {
            double r = color_.R; //Red component
            double g = color_.G; //Green component
            double b = color_.B; //Blue component           
            // Weighted root of squared channels, 0 to 255; pure white gives
            // sqrt(0.299+0.587+0.114)*255 = 255.
            return (float)Math.Sqrt(0.299 * r * r + 0.587 * g * g + 0.114 * b * b);
        }

        /// <summary>
        /// Returns the perceived brightness of a color, this one taken from Photoshop.
        /// source: http://wiki.cogsci.rpi.edu/cogwiki/PhotoshopColorGrayscale
        /// </summary>
        /// <param name="color_">Color structure</param>
        /// <returns>Pseudo Brightness [0 - 255]</returns>
        public static float GetBrightnessPhotoshop(this Color color_)
        {
            double r = color_.R; //Red component
            double g = color_.G; //Green component
            double b = color_.B; //Blue component
            return (float)Math.Sqrt(0.241 * r * r + 0.691 * g * g + 0.068 * b * b);
        }

        /// <summary>
        /// Returns the perceived brightness of a color.
        /// w3C source: http://www.w3.org/TR/AERT#color-contrast
        /// </summary>
        /// <param name="color_">Color structure</param>
        /// <returns>Pseudo Brightness [0 - 255]</returns>
        public static float GetBrightnessW3C(this Color color_)
        {
            float r = color_.R; //Red component
            float g = color_.G; //Green component
            float b = color_.B; //Blue component

            // Linear weighted sum, 0 to 255; pure red gives 0.299*255, about 76.
            return (0.299f * r + 0.587f * g + 0.114f * b);
        }


	}
}
