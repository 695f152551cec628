// Replacement for the maker's ATSIICore.ColorLookUp.ColorKeyFinder, written from this program's calls.

namespace ATSIICore.ColorLookUp
{
    /// <summary>
    /// Finds the library colour closest to a measured one.
    /// </summary>
    public class ColorKeyFinder
    {
        private readonly ColorKeyColorDataItem[] _items;
        private readonly ColorDataDeltaEComparer _comparer;

        public ColorKeyFinder(ColorKeyColorDataItem[] items, ColorDataDeltaEComparer comparer)
        {
            _items = items ?? new ColorKeyColorDataItem[0];
            _comparer = comparer;
        }

        /// <summary>
        /// For mocks only.
        /// </summary>
        protected ColorKeyFinder()
        {
            _items = new ColorKeyColorDataItem[0];
        }

        /// <summary>
        /// The key of the colour with the smallest difference from the target (the first of equals),
        /// or null when there is nothing to search.
        /// </summary>
        public virtual ColorKey GetBestMatchFor(ColorData cdTarget, EDEType eDEType, double dL, double dC, double dH)
        {
            ColorKey best = null;
            double bestDeltaE = double.MaxValue;
            foreach (ColorKeyColorDataItem item in _items)
            {
                if (item == null || item.ColorData == null)
                {
                    continue;
                }
                double deltaE = _comparer.GetDeltaE(cdTarget, item.ColorData, eDEType, dL, dC, dH);
                if (deltaE < bestDeltaE)
                {
                    bestDeltaE = deltaE;
                    best = item.ColorKey;
                }
            }
            return best;
        }
    }
}
