// Stand-in for the ChartDirector renderer: a bar layer; the bars of its data sets stand side by side at each x.
namespace ChartDirector
{
    public class BarLayer : Layer
    {
        public void addDataSet(double[] data, int color)
        {
            DataSets.Add(new DataSet(data, color, null));
        }
    }
}
