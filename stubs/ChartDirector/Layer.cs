// Stand-in for the ChartDirector renderer: what the line, spline, scatter and bar layers share (data sets, x values, line width).
using System.Collections.Generic;

namespace ChartDirector
{
    public abstract class Layer
    {
        internal readonly List<DataSet> DataSets = new List<DataSet>();
        internal double[] XData;
        internal int LineWidth = 1;

        public void setXData(double[] xData)
        {
            XData = xData;
        }

        public void setLineWidth(int width)
        {
            LineWidth = width;
        }

        public DataSet getDataSet(int dataSet)
        {
            return DataSets[dataSet];
        }

        /// <summary>The x value of point i: from setXData, else the point's index.</summary>
        internal double X(int i)
        {
            return XData != null && i < XData.Length ? XData[i] : i;
        }
    }
}
