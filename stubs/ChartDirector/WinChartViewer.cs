// Stand-in for the ChartDirector renderer: WinChartViewer, a picture box that shows the chart it is given.
using System.Windows.Forms;

namespace ChartDirector
{
    public class WinChartViewer : PictureBox
    {
        private XYChart m_chart;

        public XYChart Chart
        {
            get { return m_chart; }
            set
            {
                m_chart = value;
                System.Drawing.Image old = Image;
                Image = value == null ? null : value.Draw();
                if (old != null)
                    old.Dispose();
            }
        }
    }
}
