// Replacement for the maker's AlraLio.UI.ScalableFontFactory, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Text.RegularExpressions;
using AlraLio.UI.Scalable;

namespace AlraLio.UI
{
    /// <summary>
    /// Makes the fonts of the scalable controls: the face, size and style names map to an installed
    /// family, a point size at the design resolution (ScreenResolution.TargetScreenWidth/Height) and
    /// a FontStyle; the size is scaled by the factor of the screen the program runs on.
    /// </summary>
    public static class ScalableFontFactory
    {
        // Point sizes of the names that carry no number; names with a number use it (px names are
        // pixels, 0.75 pt each).
        private static readonly Dictionary<EFontSize, float> s_namedSizes = new Dictionary<EFontSize, float>
        {
            { EFontSize.TextNano, 5f }, { EFontSize.TextMicro, 6f }, { EFontSize.TextTiny, 7f },
            { EFontSize.TextSmaller, 8f }, { EFontSize.TextSmall, 9f }, { EFontSize.TextMedium, 10f },
            { EFontSize.TextRegular, 11f },
            { EFontSize.Micro, 6f }, { EFontSize.eTiniest, 6f }, { EFontSize.ExtremelySmall, 6f },
            { EFontSize.Tiny, 7f }, { EFontSize.TINY, 7f }, { EFontSize.eTiny, 7f }, { EFontSize.XXSmall, 7f },
            { EFontSize.Smallest, 7f }, { EFontSize.eSmallest, 7f }, { EFontSize.eFontSizeSmallest, 7f },
            { EFontSize.XSmall, 8f }, { EFontSize.ExtraSmall, 8f }, { EFontSize.Extra_Small, 8f },
            { EFontSize.ExtraSmallInches, 8f }, { EFontSize.Smaller, 8f }, { EFontSize.eSmaller, 8f },
            { EFontSize.Small, 9f }, { EFontSize.SMALL, 9f }, { EFontSize.eSmall, 9f }, { EFontSize.eFontSizeSmall, 9f },
            { EFontSize.SmallText, 9f }, { EFontSize.SmallInches, 9f }, { EFontSize.Reduced, 9f },
            { EFontSize.Normal, 10f }, { EFontSize.eNormal, 10f }, { EFontSize.ENORMALSIZE, 10f },
            { EFontSize.Default, 10f }, { EFontSize.DEFAULT, 10f }, { EFontSize.TEXT_NORMAL, 10f },
            { EFontSize.NormalReports, 10f }, { EFontSize.NO_SIZE, 10f }, { EFontSize.CondensedSize, 10f },
            { EFontSize.SmallLargest, 10f }, { EFontSize.EFontSize0, 10f },
            { EFontSize.NormalPlus, 11f }, { EFontSize.MENU_TEXT, 11f }, { EFontSize.LABEL_SPECIAL, 11f },
            { EFontSize.BUTTON_SEMI_BOLD, 11f },
            { EFontSize.Medium, 12f }, { EFontSize.MEDIUM, 12f }, { EFontSize.eMedium, 12f }, { EFontSize.EMedium, 12f },
            { EFontSize.etpMedium, 12f }, { EFontSize.MediumBold, 12f }, { EFontSize.MediumInches, 12f },
            { EFontSize.eFontSizePrompt, 12f }, { EFontSize.FONT_WIZARD_BUTTON, 12f },
            { EFontSize.Medium_Xtra, 13f },
            { EFontSize.MediumLarge, 14f }, { EFontSize.Medium_Large, 14f }, { EFontSize.HomeSize, 14f },
            { EFontSize.eFontSizeSubTitle, 14f },
            { EFontSize.Large, 16f }, { EFontSize.LARGE, 16f }, { EFontSize.eLarge, 16f }, { EFontSize.ELARGESIZE, 16f },
            { EFontSize.Header, 16f }, { EFontSize.HeaderSize, 16f }, { EFontSize.xFontSizeHeader, 16f },
            { EFontSize.Big, 18f }, { EFontSize.Large_Xtra, 18f }, { EFontSize.Title, 18f }, { EFontSize.etpTitle, 18f },
            { EFontSize.XLarge, 20f }, { EFontSize.eXLarge, 20f }, { EFontSize.Large_Largest, 20f },
            { EFontSize.ExtraLarge, 22f }, { EFontSize.EXTRA_LARGE, 22f },
            { EFontSize.eXXLarge, 26f }, { EFontSize.eHuge, 30f }, { EFontSize.eHugest, 36f },
        };

        // The graph's text sizes, largest first: GetNextSmallestFontSize walks this chain.
        private static readonly EFontSize[] s_textSizes =
        {
            EFontSize.TextRegular, EFontSize.TextMedium, EFontSize.TextSmall, EFontSize.TextSmaller,
            EFontSize.TextTiny, EFontSize.TextMicro, EFontSize.TextNano
        };

        private static HashSet<string> s_installedFamilies;

        // The fonts made so far, one per face, style and point size, kept for the program's life
        // and shared by the controls that ask for them (none disposes its font). A control makes its
        // font again on each face, size or style it is given; fonts left to the finalizer by the
        // thousand crash libgdiplus, which frees them there while the program's thread draws text.
        private static readonly Dictionary<string, Font> s_fonts = new Dictionary<string, Font>();

        /// <summary>
        /// A font of the given face, size and style, its size scaled from the design resolution to
        /// the current screen; the same font for the same three and scale. Not to be disposed.
        /// </summary>
        public static Font CreateFont(EFontType fontType, EFontSize fontSize, EFontStyle fontStyle)
        {
            float points = GetPointSize(fontSize) * GetFontScaleFactor();
            string key = fontType + "|" + fontStyle + "|" + points.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
            lock (s_fonts)
            {
                Font font;
                if (s_fonts.TryGetValue(key, out font))
                {
                    return font;
                }
                FontStyle style = GetFontStyle(fontType, fontStyle);
                FontFamily family = GetFamily(fontType, fontStyle == EFontStyle.Condensed);
                if (!family.IsStyleAvailable(style))
                {
                    style = FontStyle.Regular;
                }
                font = new Font(family, Math.Max(points, 1f), style, GraphicsUnit.Point);
                s_fonts[key] = font;
                return font;
            }
        }

        /// <summary>
        /// The next smaller size: along TextRegular ... TextNano for the graph's text sizes, else the
        /// name with the largest point size below this one; TextNano when there is none.
        /// </summary>
        public static EFontSize GetNextSmallestFontSize(EFontSize fontSize)
        {
            int index = Array.IndexOf(s_textSizes, fontSize);
            if (index >= 0)
            {
                return s_textSizes[Math.Min(index + 1, s_textSizes.Length - 1)];
            }
            float points = GetPointSize(fontSize);
            EFontSize next = EFontSize.TextNano;
            float nextPoints = 0f;
            foreach (EFontSize candidate in Enum.GetValues(typeof(EFontSize)))
            {
                float candidatePoints = GetPointSize(candidate);
                if (candidatePoints < points && candidatePoints > nextPoints)
                {
                    next = candidate;
                    nextPoints = candidatePoints;
                }
            }
            return next;
        }

        /// <summary>Point size of a size name at the design resolution.</summary>
        internal static float GetPointSize(EFontSize fontSize)
        {
            float points;
            if (s_namedSizes.TryGetValue(fontSize, out points))
            {
                return points;
            }
            string name = fontSize.ToString();
            Match number = Regex.Match(name, @"\d+");
            if (!number.Success)
            {
                return 10f;
            }
            points = float.Parse(number.Value, System.Globalization.CultureInfo.InvariantCulture);
            // e.g. "eFont12x12": the first number is the size; "…px" and "AlraLioFont18" (the custom
            // chart editor's, in 18-pixel labels) count pixels.
            return name.IndexOf("px", StringComparison.OrdinalIgnoreCase) >= 0 || name.StartsWith("AlraLioFont")
                ? points * 0.75f : points;
        }

        /// <summary>
        /// Fonts follow the smaller of the two screen factors, so text still fits a control that was
        /// scaled less in one direction.
        /// </summary>
        internal static float GetFontScaleFactor()
        {
            return (float)Math.Min(ScreenResolution.GetScaleFactorX(), ScreenResolution.GetScaleFactorY());
        }

        private static FontStyle GetFontStyle(EFontType fontType, EFontStyle fontStyle)
        {
            FontStyle style;
            switch (fontStyle)
            {
                case EFontStyle.Bold:
                case EFontStyle.BOLD:
                case EFontStyle.eBold:
                case EFontStyle.BoldStyle:
                case EFontStyle.TEXT_NORMAL_BOLD:
                case EFontStyle.etpPopupTitle:
                    style = FontStyle.Bold;
                    break;
                case EFontStyle.Italic:
                case EFontStyle.eItalic:
                case EFontStyle.Italic_2:
                    style = FontStyle.Italic;
                    break;
                case EFontStyle.eFontStyleBoldItalic:
                    style = FontStyle.Bold | FontStyle.Italic;
                    break;
                case EFontStyle.Underline:
                    style = FontStyle.Underline;
                    break;
                default:
                    style = FontStyle.Regular;
                    break;
            }
            switch (fontType)
            {
                case EFontType.Arial_Bold:
                case EFontType.Roboto_Bold:
                case EFontType.BebasBold:
                case EFontType.Bold:
                case EFontType.eBlack:
                    style |= FontStyle.Bold;
                    break;
            }
            return style;
        }

        /// <summary>
        /// The family a face name stands for, or the nearest installed one: the same kind of DejaVu
        /// face (condensed, light, plain), then any sans serif.
        /// </summary>
        private static FontFamily GetFamily(EFontType fontType, bool condensed)
        {
            string wanted;
            string fallback = "DejaVu Sans";
            switch (fontType)
            {
                case EFontType.ARIAL:
                case EFontType.Arial:
                case EFontType.eArial:
                case EFontType.Arial_Bold:
                case EFontType.Helvetica:
                    wanted = "Arial";
                    break;
                case EFontType.Arial_Narrow:
                    wanted = "Arial Narrow";
                    condensed = true;
                    break;
                case EFontType.eCondensed:
                case EFontType.Compact:
                    wanted = "Segoe UI";
                    condensed = true;
                    break;
                case EFontType.AlraLioCondensedLight:
                case EFontType.Light:
                case EFontType.TypeLight:
                    wanted = "Segoe UI Light";
                    fallback = "DejaVu Sans Light";
                    break;
                case EFontType.Roboto:
                case EFontType.Roboto_Medium:
                case EFontType.Roboto_Bold:
                    wanted = "Roboto";
                    break;
                case EFontType.Calibri:
                    wanted = "Calibri";
                    break;
                case EFontType.Tahoma:
                    wanted = "Tahoma";
                    break;
                case EFontType.SimHei:
                    wanted = "SimHei";
                    break;
                case EFontType.SourceSansPro:
                    wanted = "Source Sans Pro";
                    break;
                case EFontType.Inter_0:
                    wanted = "Inter";
                    break;
                case EFontType.BebasBold:
                    wanted = "Bebas Neue";
                    break;
                case EFontType.EGILL:
                    wanted = "Gill Sans MT";
                    break;
                case EFontType.ETungaNormal:
                    wanted = "Tunga";
                    break;
                case EFontType.Windows:
                case EFontType.System:
                    wanted = "Microsoft Sans Serif";
                    break;
                default:
                    // The maker's own face and its many names (Regular, Standard, Title, Interface ...).
                    wanted = "Segoe UI";
                    break;
            }
            if (condensed)
            {
                fallback = "DejaVu Sans Condensed";
            }
            foreach (string name in new[] { wanted, fallback, "DejaVu Sans", "Arial" })
            {
                if (IsInstalled(name))
                {
                    return new FontFamily(name);
                }
            }
            return FontFamily.GenericSansSerif;
        }

        private static bool IsInstalled(string familyName)
        {
            if (s_installedFamilies == null)
            {
                using (InstalledFontCollection fonts = new InstalledFontCollection())
                {
                    s_installedFamilies = new HashSet<string>(fonts.Families.Select(f => f.Name),
                        StringComparer.OrdinalIgnoreCase);
                }
            }
            return s_installedFamilies.Contains(familyName);
        }
    }
}
