using AlraLio.ColorContainer;

namespace ATSII.TarTols.Data
{
	public interface ITarTolDetailsControllerFactory
	{
		/// <summary>
		/// A details controller that shows its pages in the tabbed panel given.
		/// </summary>
		ITarTolDetailsController createTarTolDetailsController(ITabbedControl tabbedControl);
	}
}
