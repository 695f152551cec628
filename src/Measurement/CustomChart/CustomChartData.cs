/*
 * Runs a custom chart measurement as a long task. ProcessLongTask casts its argument to the
 * chart's input information and passes it to the processor, then keeps the returned file name for
 * OutputFilename.
 */
using GenericGUI;

namespace ATSII.Measurement.CustomChart
{
	public class CustomChartData : ICustomChartData, ILongTaskProcessor
	{
		#region Data members
		private readonly ICustomTargetProcessor _processor;
		private string _outputFileName;
		#endregion

		#region Constructor
		public CustomChartData(ICustomTargetProcessor processor)
		{
			_processor = processor;
		}
		#endregion

		#region ICustomChartData members
		public string OutputFilename
		{
			// This is null until a run finishes, and a run that throws leaves the earlier value in
			// place.
			get { return _outputFileName; }
		}
		#endregion

		#region ILongTask implementation
		public void ProcessLongTask(object obj)
		{
			ICustomTargetInputInformation inputInformation = (ICustomTargetInputInformation)obj;
			_outputFileName = _processor.Process(inputInformation);
		}
		#endregion
	}
}
