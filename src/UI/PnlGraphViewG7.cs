// The program's own ATSII.UI.PnlGraphViewG7 (the skeleton had put it in AlraLio.UI; its only user,
// UI/PnlGraphViews.cs, is in ATSII.UI and subscribes with this namespace's
// GraphViewsButtonClickedDelegate): the G7 twin of PnlGraphViewDefault, written from its callers and
// from the G7 strip of View/TopToolbar/PnlGraphViewG7.
using System;
using System.Drawing;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using ATSII.View.TopToolbar;
using ATSII.View.TopToolbar.More;

namespace ATSII.UI
{
	/// <summary>
	/// Radio strip of the G7 graph views (density, G7, G7 gray balance, best match, more), each
	/// button under its label and tagged with its EGraphView; a click selects the button and raises
	/// GraphViewClicked with that view.
	/// </summary>
	public class PnlGraphViewG7 : ScalableRadioButtonPanel
	{
		private const int BUTTON_WIDTH = 57;
		private const int LABEL_HEIGHT = 40;
		private const int BUTTON_HEIGHT = 63;

		public event GraphViewsButtonClickedDelegate GraphViewClicked;

		public PnlGraphViewG7()
		{
			Size = new Size(288, 108);
			BackColor = Color.Transparent;
			// PnlGraphViews finds a view's button by its Tag among the panel's controls.
			AddButton(0, new BtnMonitor(), EGraphView.Density, "DENSITY");
			AddButton(1, new BtnG7(), EGraphView.G7_Full, "G7");
			AddButton(2, new BtnG7(), EGraphView.G7_Gray, "G7 GRAY");
			AddButton(3, new BtnBestMatch(), EGraphView.BestMatch, "BEST MATCH");
			AddButton(4, new AlraLio.UI.Scalable.Control.BtnMore(), EGraphView.More, "MORE");
		}

		protected override void OnControlClicked(object sender, EventArgs e)
		{
			base.OnControlClicked(sender, e);

			GraphViewsButtonClickedDelegate del = GraphViewClicked;
			if ((del != null) &&
				(sender is ScalableButton) &&
				(((ScalableButton)sender).Tag is EGraphView))
			{
				del((EGraphView)((ScalableButton)sender).Tag);
			}
		}

		private void AddButton(int column, ScalableButton button, EGraphView view, string labelKey)
		{
			ScalableLabel label = new ScalableLabel
			{
				Text = ResourceBundlePressTool.GetResourceBundlePressTool().GetString(labelKey),
				TextAlign = ContentAlignment.BottomCenter,
				BackColor = Color.Transparent,
				ForeColor = Color.White,
				Location = new Point(column * BUTTON_WIDTH, 0),
				Size = new Size(BUTTON_WIDTH, LABEL_HEIGHT),
				AlraLioFontSize = EFontSize.F10,
				AlraLioFontStyle = EFontStyle.BOLD,
				AlraLioFontType = EFontType.LATIN,
			};
			button.Tag = view;
			button.Location = new Point(column * BUTTON_WIDTH, LABEL_HEIGHT + 4);
			button.Size = new Size(BUTTON_WIDTH, BUTTON_HEIGHT);
			button.Click += new EventHandler(this.OnControlClicked);
			Controls.Add(button);
			Controls.Add(label);
		}
	}
}
