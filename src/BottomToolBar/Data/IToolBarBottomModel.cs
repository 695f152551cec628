namespace ATSII.BottomToolBar.Data
{
	/// <summary>
	/// This interface defines the data available for use in the ToolBarBottomProfiling.
	/// </summary>
	public interface IToolBarBottomModel
	{
		/// <summary>
		/// Raised when a profiling run begins, so the bottom toolbar can react.
		/// </summary>
		event AlraLio.Utility.GenericEventHandler eProfilingProcessStarted;
		event AlraLio.Utility.GenericEventHandler eProfilingProcessFinished;
	}
}
