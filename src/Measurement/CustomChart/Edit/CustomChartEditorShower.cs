/*
 * Shows the chart editor dialog modally for one chart and routes each SaveRequested from the model
 * to the saver given to Show, passing the model's current ChartData. After the dialog closes, it
 * tells the model that the session has ended.
 */
using System.Windows.Forms;
using AlraLio.Utility;
using ATSIICore;

namespace ATSII.Measurement.CustomChart.Edit
{
	public class CustomChartEditorShower : ICustomChartEditorShower
	{
		private readonly ICustomChartEditorModel model;
		private readonly DlgCustomChartEditor dialog;
		private readonly IWin32Window owner;
		private ICustomChartEditorSaver saver;

		public CustomChartEditorShower(
			ICustomChartEditorModel model, DlgCustomChartEditor dialog, IWin32Window owner)
		{
			this.model = model;
			this.dialog = dialog;
			this.owner = owner;

			model.SaveRequested += CallSaverMethod;
		}

		private void CallSaverMethod()
		{
			// No saver is called before the first Show.
			if (saver != null)
			{
				saver.Save(model.ChartData);
			}
		}

		public void Show(ICustomTargetInputInformation chartData, ICustomChartEditorSaver saverObject)
		{
			this.saver = saverObject;
			model.ChartData = chartData;

			// ShowDialog blocks until the dialog closes, and any saves happen during that time.
			// EditSessionEnded therefore stops the handheld listener only after the user is
			// finished.
			dialog.ShowDialog(owner);
			model.EditSessionEnded();
		}
	}
}
