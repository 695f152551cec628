// Replacement for the maker's AlraLio.UI.Scalable.Control.ScalableGraph, written from this
// program's calls: a scalable panel that holds a chart viewer filling it.
using System.Windows.Forms;
using ChartDirector;

namespace AlraLio.UI.Scalable.Control
{
    public class ScalableGraph : ScalablePanel
    {
        private readonly WinChartViewer m_chartViewer;

        public ScalableGraph()
        {
            m_chartViewer = new WinChartViewer { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            Controls.Add(m_chartViewer);
        }

        /// <summary>The viewer the chart is drawn into.</summary>
        public WinChartViewer GetChartViewer()
        {
            return m_chartViewer;
        }
    }
}
