// Replacement for the maker's ATSIICore.Targets.TargetColorUtility, written from this program's calls.
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using Handheld;

namespace ATSIICore.Targets
{
    /// <summary>
    /// Makes target colours from library or handheld readings, and tells the dots of a colour.
    /// </summary>
    public class TargetColorUtility
    {
        public virtual TargetColor CreateSolid(string strName, TemplateColorGroup library, IList<ColorData> colorData)
        {
            return TargetColor.CreateSolid(strName, library, 0, null, colorData);
        }

        /// <summary>
        /// A solid from handheld readings (one per measurement condition), with the job's
        /// illuminant/observer and density status.
        /// </summary>
        public static TargetColor CreateSolidFromHandheldData(string strName, TemplateColorGroup library,
            IList<HandheldData> handheldDatas, EIllumObs eIllumObs, EDensityStatus eDensityStatus)
        {
            return TargetColor.CreateSolid(strName, library, 0, null, ToColorData(handheldDatas, eIllumObs, eDensityStatus));
        }

        public static TargetColor CreatePaperFromHandheldData(string strName, TemplateColorGroup library,
            IList<HandheldData> handheldDatas, EIllumObs eIllumObs, EDensityStatus eDensityStatus)
        {
            return TargetColor.CreatePaper(strName, library, 0, null, ToColorData(handheldDatas, eIllumObs, eDensityStatus));
        }

        /// <summary>
        /// The dots of the colour and of those it is made of (100 for a solid; a tint's own dot,
        /// not its solid's).
        /// </summary>
        public virtual int[] GetTintPercentages(TargetColor targetColor)
        {
            if (targetColor.ColorType == ColorBar.EPatchType.Tint)
            {
                return new[] { targetColor.TintPercent1 };
            }
            var tints = new List<int>();
            foreach (TargetColor part in new[] { targetColor.Color1, targetColor.Color2, targetColor.Color3 })
            {
                if (part != null)
                {
                    tints.Add(part.SupportsTintPercent1 ? part.TintPercent1 : 100);
                }
            }
            return tints.ToArray();
        }

        private static List<ColorData> ToColorData(IList<HandheldData> handheldDatas, EIllumObs eIllumObs, EDensityStatus eDensityStatus)
        {
            var colorData = new List<ColorData>();
            foreach (HandheldData data in handheldDatas)
            {
                colorData.Add(new ColorData(data.GetReflectanceArray(), eIllumObs, eDensityStatus, data.CalSpaceType,
                    data.ColorimetricMeasurementCondition));
            }
            return colorData;
        }
    }
}
