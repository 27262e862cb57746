using System;
using System.Drawing;

namespace Taldetec.Api.Extensions
{
    public static class ColorMath
    {
        /// <summary>
        /// Blends color2_ into color1_ by the specified ratio_.
        /// </summary>
        /// <param name="color1_"></param>
        /// <param name="color2_"></param>
        /// <param name="ratio_">
        /// specifies the ratio of the blend. 0 = all color1_, 1 = all color2_.
        /// </param>
        /// <returns>returns a new Color structure</returns>
        public static Color Blend(this Color color1_, Color color2_, double ratio_)
        {
            int alpha = (int)Math.Round((color1_.A * (1 - ratio_)) + (color2_.A * ratio_));
            int red = (int)Math.Round((color1_.R * (1 - ratio_)) + (color2_.R * ratio_));
            int green = (int)Math.Round((color1_.G * (1 - ratio_)) + (color2_.G * ratio_));
            int blue = (int)Math.Round((color1_.B * (1 - ratio_)) + (color2_.B * ratio_));
            return Color.FromArgb(alpha, red, green, blue);
        }
        /// <summary>
        /// Darken the color by the specified ratio
        /// </summary>
        /// <param name="color_"></param>
        /// <param name="ratio_">value between 0 and 1. Zero does nothing, 1 returns Black</param>
        /// <returns>returns a new Color structure</returns>
        public static Color Darken(this Color color_, double ratio_)
        {
            return color_.Blend(Color.Black, ratio_);
        }

        /// <summary>
        /// Lighten the color by the specified ratio
        /// </summary>
        /// <param name="color_"></param>
        /// <param name="ratio_">value between 0 and 1. Zero does nothing, 1 returns White</param>
        /// <returns>returns a new Color structure</returns>
        public static Color Lighten(this Color color_, double ratio_)
        {
            return color_.Blend(Color.White, ratio_);
        }

        public static HslColor ToHsl(this Color rgbColor_)
        {
            return ToHsl(rgbColor_, (int)rgbColor_.A);
        }

        /// <summary>
        /// A negative alpha_ takes the colour's own alpha and values above 255 are clamped.
        /// </summary>
        public static HslColor ToHsl(this Color argbColor_, int alpha_)
        {
            var r = argbColor_.R / 255.0;
            var g = argbColor_.G / 255.0;
            var b = argbColor_.B / 255.0;

            var min = Math.Min(Math.Min(r, g), b);
            var max = Math.Max(Math.Max(r, g), b);

            var luminosity = (max + min) / 2;

            double hue;
            // Grey colours have no hue, and saturation below is also 0.
            if (Math.Abs(max - min) < double.Epsilon)
            {
                hue = 0;
            }
            else if (Math.Abs(max - r) < double.Epsilon)
            {
                hue = (60 * (g - b) / (max - min) % 360.0);
            }
            else if (Math.Abs(max - g) < double.Epsilon)
            {
                hue = ((60 * (b - r) / (max - min)) + 120) % 360.0;
            }
            else
            {
                hue = ((60 * (r - g) / (max - min)) + 240) % 360.0;
            }

            // The red branch can yield a negative hue because % keeps the sign; it is shifted into
            // 0 to 360.
            while (hue < 0)
            {
                hue += 360;
            }

            double sat;
            if (Math.Abs(max - min) < double.Epsilon)
            {
                sat = 0;
            }
            else if (luminosity <= 0.5)
            {
                sat = (max - min) / (2 * luminosity);
            }
            else
            {
                sat = (max - min) / (2 - 2 * luminosity);
            }
            if (alpha_ < 0)
                alpha_ = argbColor_.A;
            if (alpha_ > 255)
                alpha_ = 255;
            // Hue is stored on a 0 to 255 scale: 180 degrees gives 180/360*256 = 128. The % 256
            // sends a rounded 256 back to 0.
            return new HslColor(
                alpha_,
                (byte)Math.Round(hue / 360 * 256 % 256),
                (byte)Math.Round(sat * 255),
                (byte)Math.Round(luminosity * 255));
        }

        /// <summary>
        /// Gets the grayscale value of this color.
        /// </summary>
        /// <returns>A byte value in the range of [0 (black), 255 (white)] that represents the gray value of this color.</returns>
        public static byte ToGray(this Color color_)
        {
            float red = color_.R;
            float green = color_.G;
            float blue = color_.B;
            // Weights sum to 1.0, so white gives 255; Convert.ToByte rounds to the nearest value.
            return Convert.ToByte((0.3f * red) + (0.59f * green) + (0.11f * blue));
        }

        public static bool IsDarkColor(this Color color_)
        {
            // Colours with a grey value of 143 or less count as dark.
            return color_.ToGray() < 144;
        }
    }
}
