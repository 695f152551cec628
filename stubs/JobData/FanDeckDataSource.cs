// Replacement for the maker's fan deck data source (JobData), written from this program's calls: the
// swatches of a library of the colour data source.
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.ColorLookUp;

namespace JobData
{
    internal class FanDeckDataSource : IFanDeckDataSource
    {
        private readonly ColorDataSource m_colorDataSource;

        public FanDeckDataSource(ColorDataSource colorDataSource)
        {
            m_colorDataSource = colorDataSource;
        }

        /// <summary>An unknown library has no swatches.</summary>
        public ColorKeyColorDataItem[] GetFanDeck(string strColorLibraryName)
        {
            var items = new List<ColorKeyColorDataItem>();
            foreach (string strInkName in m_colorDataSource.ListInkNames(strColorLibraryName))
            {
                ColorData colorData = m_colorDataSource.LoadTargetColor(strInkName, strColorLibraryName).ColorData;
                items.Add(new ColorKeyColorDataItem(new ColorKey(strInkName, strColorLibraryName), colorData));
            }
            return items.ToArray();
        }
    }
}
