// Replacement for the maker's ColorRegionViewer.ColorRegionViewerModel, written from this program's calls.
using System;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Inks;
using AlraLio.ColorEnumerations;
using AlraLio.UI.Scalable.Control.ColorRegion;
using ColorBar;

namespace ColorRegionViewer
{
    /// <summary>
    /// A colour bar's expected patches (the colours the job's inks should print on its paper)
    /// and the patches measured for it, side by side. When the measurement holds densities only,
    /// the measured colours are simulated from the expected ones (IColorCorrection).
    /// </summary>
    public class ColorRegionViewerModel : IColorRegionViewerModel
    {
        private readonly IColorCorrection m_colorCorrection;
        private readonly IColorRegionViewerHelper m_helper;

        private readonly List<ColorData> m_expected = new List<ColorData>();
        private readonly List<int> m_expectedNumbers = new List<int>();
        private readonly List<ColorData> m_measured = new List<ColorData>();
        private readonly List<int> m_measuredNumbers = new List<int>();
        private readonly List<bool> m_measuredDuds = new List<bool>();
        private ColorRegionWeightedObjectArrayList m_expectedColors = new ColorRegionWeightedObjectArrayList();
        private ColorRegionWeightedObjectArrayList m_measuredColors = new ColorRegionWeightedObjectArrayList();

        public event Action eLoaded;

        public ColorRegionViewerModel(IColorCorrection colorCorrection, IColorRegionViewerHelper helper)
        {
            if (colorCorrection == null)
                throw new ArgumentNullException("colorCorrection");
            if (helper == null)
                throw new ArgumentNullException("helper");
            m_colorCorrection = colorCorrection;
            m_helper = helper;
        }

        public bool IsLoaded { get; private set; }

        /// <summary>
        /// Takes the expected bar and its measurement. With bDensityOnly the measured colours are
        /// simulated from the measured densities.
        /// </summary>
        public virtual void LoadSegments(IColorBarSegment expected, InkWellsInterface inkWells, ColorData paperColor, EIllumObs illumObs,
                                         EDensityStatus densityStatus, ECalSpaceType calSpaceType, IMeasuredColorBarSegment measured,
                                         bool bDensityOnly)
        {
            m_expected.Clear();
            m_expectedNumbers.Clear();
            m_measured.Clear();
            m_measuredNumbers.Clear();
            m_measuredDuds.Clear();

            var expectedRegions = new List<ColorRegionWeightedObject>();
            var expectedByNumber = new Dictionary<int, ColorData>();
            if (expected != null)
            {
                for (int i = 0; i < expected.Count; i++)
                {
                    Patch patch = expected.GetPatch(i);
                    ColorData colorData = m_helper.GetExpectedColorData(patch, inkWells, paperColor, illumObs, densityStatus, calSpaceType);
                    int number = patch == null ? i + 1 : patch.PatchNumber;
                    m_expected.Add(colorData);
                    m_expectedNumbers.Add(number);
                    expectedByNumber[number] = colorData;
                    expectedRegions.Add(m_helper.CreateColorRegionWeightedObject(colorData, patch == null ? expected.FirstPatchWidth : patch.WidthMM));
                }
            }

            var measuredRegions = new List<ColorRegionWeightedObject>();
            if (measured != null)
            {
                for (int i = 0; i < measured.Count; i++)
                {
                    PatchMeasured patch = measured[i];
                    ColorData colorData = patch == null ? null : patch.MeasuredColorData;
                    if (bDensityOnly && patch != null)
                    {
                        ColorData expectedColor;
                        expectedByNumber.TryGetValue(patch.PatchNumber, out expectedColor);
                        colorData = m_colorCorrection.CorrectColor(expectedColor, colorData, paperColor, illumObs);
                    }
                    m_measured.Add(colorData);
                    m_measuredNumbers.Add(patch == null ? i + 1 : patch.PatchNumber);
                    m_measuredDuds.Add(patch != null && patch.IsDud);
                    measuredRegions.Add(m_helper.CreateColorRegionWeightedObject(colorData, patch == null ? 0 : patch.MeasuredWidth));
                }
            }

            m_expectedColors = ToRegionList(expectedRegions);
            m_measuredColors = ToRegionList(measuredRegions);
            IsLoaded = true;
            Action loaded = eLoaded;
            if (loaded != null)
                loaded();
        }

        private static ColorRegionWeightedObjectArrayList ToRegionList(IEnumerable<ColorRegionWeightedObject> regions)
        {
            var list = new ColorRegionWeightedObjectArrayList();
            foreach (ColorRegionWeightedObject region in regions)
                list.Add(region);
            return list;
        }

        public ColorRegionWeightedObjectArrayList GetExpectedColors()
        {
            return m_expectedColors;
        }

        public ColorRegionWeightedObjectArrayList GetMeasuredColors()
        {
            return m_measuredColors;
        }

        public ColorData GetExpectedColorData(int iIndex)
        {
            return iIndex >= 0 && iIndex < m_expected.Count ? m_expected[iIndex] : null;
        }

        public ColorData GetMeasuredColorData(int iIndex)
        {
            return iIndex >= 0 && iIndex < m_measured.Count ? m_measured[iIndex] : null;
        }

        public int GetExpectedPatchNumber(int iIndex)
        {
            return iIndex >= 0 && iIndex < m_expectedNumbers.Count ? m_expectedNumbers[iIndex] : -1;
        }

        public int GetMeasuredPatchNumber(int iIndex)
        {
            return iIndex >= 0 && iIndex < m_measuredNumbers.Count ? m_measuredNumbers[iIndex] : -1;
        }

        public bool IsMeasuredDud(int iIndex)
        {
            return iIndex >= 0 && iIndex < m_measuredDuds.Count && m_measuredDuds[iIndex];
        }
    }
}
