// Stand-in for the Dundas charting control: the series of a chart.
using System.Collections.ObjectModel;

namespace Dundas.Charting.WinControl
{
    public class SeriesCollection : Collection<Series>
    {
        internal System.Action Changed;

        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, item);
            item.Points.Changed = Changed;
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke();
        }
    }
}
