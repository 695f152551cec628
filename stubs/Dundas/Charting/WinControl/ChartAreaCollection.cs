// Stand-in for the Dundas charting control: the chart areas of a chart.
using System.Collections.ObjectModel;

namespace Dundas.Charting.WinControl
{
    public class ChartAreaCollection : Collection<ChartArea>
    {
        internal System.Action Changed;

        protected override void InsertItem(int index, ChartArea item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke();
        }
    }
}
