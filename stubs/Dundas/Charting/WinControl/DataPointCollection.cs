// Stand-in for the Dundas charting control: the points of a series.
using System.Collections.Generic;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
    public class DataPointCollection
    {
        internal readonly List<PointF> Points = new List<PointF>();
        internal System.Action Changed;

        public void AddXY(double xValue, double yValue)
        {
            Points.Add(new PointF((float)xValue, (float)yValue));
            if (Changed != null)
                Changed();
        }
    }
}
