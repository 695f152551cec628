/*
 * Windows Forms panel that hosts a single Dundas chart, with designer settings taken from the
 * resource file, and keeps the chart filling the panel when rescaled.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using AlraLio.UI.Scalable.Control;

namespace Handheld {
	public class PnlScalableDundasChart : ScalablePanel {
		private Chart m_chart;
		 
		public PnlScalableDundasChart() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public Chart Chart {
			get { return m_chart; }
		}

		/// <summary>
		/// After the base scaling, the chart is pinned to the top-left corner and sized to the
		/// panel.
		/// </summary>
		public override void Scale() {
			base.Scale();

			// conform chart position and size to 'this'
			m_chart.Location = new System.Drawing.Point(0, 0);
			m_chart.Size = this.Size;
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PnlScalableDundasChart));
			Dundas.Charting.WinControl.ChartArea chartArea1 = new Dundas.Charting.WinControl.ChartArea();
			Dundas.Charting.WinControl.Series series1 = new Dundas.Charting.WinControl.Series();
			this.m_chart = new Dundas.Charting.WinControl.Chart();
			((System.ComponentModel.ISupportInitialize)(this.m_chart)).BeginInit();
			this.SuspendLayout();
			// 
			// m_chart
			// 
			this.m_chart.AccessibleDescription = resources.GetString("m_chart.AccessibleDescription");
			this.m_chart.AccessibleName = resources.GetString("m_chart.AccessibleName");
			this.m_chart.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_chart.Anchor")));
			this.m_chart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(242)), ((System.Byte)(242)), ((System.Byte)(242)));
			chartArea1.Name = "Default";
			this.m_chart.ChartAreas.Add(chartArea1);
			this.m_chart.ChartData = "";
			this.m_chart.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_chart.Dock")));
			this.m_chart.Enabled = ((bool)(resources.GetObject("m_chart.Enabled")));
			this.m_chart.Font = ((System.Drawing.Font)(resources.GetObject("m_chart.Font")));
			this.m_chart.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_chart.ImeMode")));
			this.m_chart.Location = ((System.Drawing.Point)(resources.GetObject("m_chart.Location")));
			this.m_chart.Name = "m_chart";
			this.m_chart.Palette = Dundas.Charting.WinControl.ChartColorPalette.Pastel;
			this.m_chart.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_chart.RightToLeft")));
			series1.Name = "Default";
			this.m_chart.Series.Add(series1);
			this.m_chart.Size = ((System.Drawing.Size)(resources.GetObject("m_chart.Size")));
			this.m_chart.TabIndex = ((int)(resources.GetObject("m_chart.TabIndex")));
			this.m_chart.Text = resources.GetString("m_chart.Text");
			this.m_chart.Visible = ((bool)(resources.GetObject("m_chart.Visible")));
			// 
			// PnlScalableDundasChart
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.m_chart);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = ("PnlScalableDundasChart");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.m_chart)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}

}
