/*
 * Form with a row of three labelled swatches for the M0, M1 and M3 readings and a Next button
 * under the last one. Readings arrive through the write-only ColorData properties of the view
 * interface, the caller decides when Next is enabled, and clicking Next raises SaveAction. Every
 * view update is wrapped in ExecuteOnCreateThread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;

namespace ATSII.Handheld
{
	/// <summary>
	/// Collects the handheld readings a job needs, one per measurement condition: a swatch each
	/// for M0, M1 and M3 shows the reading once it came in. Next keeps the readings; closing the
	/// window drops them.
	/// </summary>
	public class FrmHandheldMeasurementCollector : FrmTemplate, IHandheldMeasurementCollectorView
	{
		private const int SWATCH_SIZE = 96;
		private const int MARGIN = 24;

		private ColorSwatch m_swatchM0;
		private ColorSwatch m_swatchM1;
		private ColorSwatch m_swatchM3;
		private BtnAction m_btnNext;

		public event Action SaveAction;

		public FrmHandheldMeasurementCollector()
		{
			InitializeComponent();

			CloseVisible = true;
			CenterPanelVisible = false;
			InfoVisible = false;
			HelpVisible = false;
			// Next starts disabled and only turns on when a caller sets NextEnabled.
			NextEnabled = false;
		}

		public void SetTitle(string title)
		{
			ExecuteOnCreateThread(() => TitleText = title);
		}

		public bool NextEnabled
		{
			set { ExecuteOnCreateThread(() => m_btnNext.Enabled = value); }
		}

		public ColorData ColorDataM0
		{
			set { ShowReading(m_swatchM0, value); }
		}

		public ColorData ColorDataM1
		{
			set { ShowReading(m_swatchM1, value); }
		}

		public ColorData ColorDataM3
		{
			set { ShowReading(m_swatchM3, value); }
		}

		private void ShowReading(ColorSwatch swatch, ColorData colorData)
		{
			ExecuteOnCreateThread(() =>
			{
				// A null reading marks the swatch empty and leaves its previous Color untouched.
				swatch.EmptySwatch = colorData == null;
				if (colorData != null)
				{
					swatch.Color = Util.ColorUtility.GetDisplayColor(colorData);
				}
			});
		}

		private void OnNextClicked(object sender, EventArgs e)
		{
			// Copied to a local so a handler removed between the check and the call cannot cause a
			// call on null.
			Action handler = SaveAction;
			if (handler != null)
			{
				handler();
			}
		}

		private ColorSwatch CreateSwatch(string strCondition, int iIndex)
		{
			// Swatches are spaced 24 px apart: indexes 0, 1 and 2 give x 24, 144 and 264.
			int iX = MARGIN + iIndex * (SWATCH_SIZE + MARGIN);
			var label = new ScalableLabel
			{
				Text = strCondition,
				Location = new Point(iX, 60),
				Size = new Size(SWATCH_SIZE, 20),
				TextAlign = ContentAlignment.MiddleCenter,
				BackColor = Color.Transparent,
			};
			var swatch = new ColorSwatch
			{
				Location = new Point(iX, 84),
				Size = new Size(SWATCH_SIZE, SWATCH_SIZE),
				EmptySwatch = true,
			};
			Controls.Add(label);
			Controls.Add(swatch);
			return swatch;
		}

		/// <summary>
		/// The Next button lines up under the third swatch at (264, 204), and the client area of
		/// 384 by 268 leaves a 24 px margin around the swatches and the button.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			m_swatchM0 = CreateSwatch("M0", 0);
			m_swatchM1 = CreateSwatch("M1", 1);
			m_swatchM3 = CreateSwatch("M3", 2);
			m_btnNext = new BtnAction
			{
				Text = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Next"),
				Location = new Point(MARGIN + 2 * (SWATCH_SIZE + MARGIN), 84 + SWATCH_SIZE + MARGIN),
				Size = new Size(SWATCH_SIZE, 40),
			};
			m_btnNext.Click += OnNextClicked;
			Controls.Add(m_btnNext);
			ClientSize = new Size(MARGIN + 3 * (SWATCH_SIZE + MARGIN), 84 + SWATCH_SIZE + 2 * MARGIN + 40);
			Name = "FrmHandheldMeasurementCollector";
			ResumeLayout(false);
		}
	}
}
