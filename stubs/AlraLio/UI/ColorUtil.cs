// Replacement for the maker's AlraLio.UI.ColorUtil, written from this program's calls.
using System.Drawing;

namespace AlraLio.UI
{
    /// <summary>Colour helpers of the painters: readable text colour, colour replacement in bitmaps.</summary>
    public static class ColorUtil
    {
        /// <summary>
        /// Black or white, whichever reads better on the colour: black on light colours (relative
        /// luminance of the sRGB colour above 0.5 after ITU-R BT.709 weights), white on dark ones. A
        /// transparent colour shows what is behind it, taken as light.
        /// </summary>
        public static Color GetBestTextColorFor(Color background)
        {
            if (background.A == 0)
            {
                return Color.Black;
            }
            double luminance = (0.2126 * background.R + 0.7152 * background.G + 0.0722 * background.B) / 255.0;
            return luminance > 0.5 ? Color.Black : Color.White;
        }

        /// <summary>Gives every pixel of exactly the old colour (alpha ignored) the new colour.</summary>
        public static void ReplaceColorInBitmap(Color oldColor, Color newColor, ref Bitmap bitmap)
        {
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    Color pixel = bitmap.GetPixel(x, y);
                    if (pixel.R == oldColor.R && pixel.G == oldColor.G && pixel.B == oldColor.B)
                    {
                        bitmap.SetPixel(x, y, newColor);
                    }
                }
            }
        }
    }
}
