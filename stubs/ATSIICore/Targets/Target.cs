// Replacement for the maker's ATSIICore.Targets.Target, written from this program's calls.
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore.TargetTolerance;

namespace ATSIICore.Targets
{
    /// <summary>
    /// A set of target colours edited together (an ink with its tints, an overprint, a gray
    /// balance patch, a paper), with the target and tolerances of each of their attributes.
    /// </summary>
    public abstract class Target
    {
        private readonly TargetColor m_targetColor;
        private readonly ETargetType m_eTargetType;
        private readonly List<TargetColor> m_targetColors = new List<TargetColor>();
        private readonly Dictionary<KeyValuePair<TargetColor, EAttributeType>, TarTolData> m_tarTols =
            new Dictionary<KeyValuePair<TargetColor, EAttributeType>, TarTolData>(new ColorAttributeComparer());

        /// <summary>
        /// For mocks.
        /// </summary>
        protected Target()
        {
        }

        protected Target(TargetColor targetColor, ETargetType eTargetType, EDeltaECalculation eDeltaECalculation,
            List<DeviceMeasurementCondition> measurementConditions)
        {
            m_targetColor = targetColor;
            m_eTargetType = eTargetType;
            m_targetColors.Add(targetColor);
        }

        public static TargetPaper CreateTargetPaper(TargetColor paper, EDeltaECalculation eDeltaECalculation,
            List<DeviceMeasurementCondition> measurementConditions)
        {
            return new TargetPaper(paper, eDeltaECalculation, measurementConditions);
        }

        /// <summary>
        /// The colour the target is named after (the solid of an ink target).
        /// </summary>
        public virtual TargetColor TargetColor
        {
            get { return m_targetColor; }
        }

        public virtual ETargetType TargetType
        {
            get { return m_eTargetType; }
        }

        public virtual TargetColor[] GetTargetColors()
        {
            return m_targetColors.ToArray();
        }

        /// <summary>
        /// The target and tolerances of an attribute of one of its colours (with those under the
        /// other measurement conditions); null when none was set.
        /// </summary>
        public virtual TarTolData this[TargetColor targetColor, EAttributeType eAttr]
        {
            get
            {
                TarTolData data;
                m_tarTols.TryGetValue(new KeyValuePair<TargetColor, EAttributeType>(targetColor, eAttr), out data);
                return data;
            }
            set { m_tarTols[new KeyValuePair<TargetColor, EAttributeType>(targetColor, eAttr)] = value; }
        }

        /// <summary>
        /// The same as the indexer, as a list with one entry per measurement condition.
        /// </summary>
        public virtual List<TarTolData> GetTarTolData(TargetColor targetColor, EAttributeType eAttr)
        {
            TarTolData data = this[targetColor, eAttr];
            return data == null ? new List<TarTolData>() : data.PutIntoList();
        }

        /// <summary>
        /// Every colour and attribute the target holds a target for, with it.
        /// </summary>
        internal IEnumerable<KeyValuePair<KeyValuePair<TargetColor, EAttributeType>, TarTolData>> GetAllTarTolData()
        {
            return m_tarTols;
        }

        /// <summary>
        /// The dot print contrast is scored on, where the target has one (ink targets).
        /// </summary>
        internal IValidPrintContrast ValidPrintContrast { get; set; }

        protected void AddTargetColor(TargetColor targetColor)
        {
            m_targetColors.Add(targetColor);
        }

        private sealed class ColorAttributeComparer : IEqualityComparer<KeyValuePair<TargetColor, EAttributeType>>
        {
            public bool Equals(KeyValuePair<TargetColor, EAttributeType> x, KeyValuePair<TargetColor, EAttributeType> y)
            {
                return ReferenceEquals(x.Key, y.Key) && x.Value == y.Value;
            }

            public int GetHashCode(KeyValuePair<TargetColor, EAttributeType> obj)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj.Key) ^ obj.Value.GetHashCode();
            }
        }
    }
}
