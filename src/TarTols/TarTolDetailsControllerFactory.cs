/*
 * Gives back a new TarTolDetailsController for the tabbed control it is passed, on every call,
 * behind the factory interface.
 */
using ATSII.TarTols.Data;
using AlraLio.ColorContainer;

namespace ATSII.TarTols
{
	public class TarTolDetailsControllerFactory : ITarTolDetailsControllerFactory
	{
		public ITarTolDetailsController createTarTolDetailsController(ITabbedControl tabbedControl)
		{
			return new TarTolDetailsController(tabbedControl);
		}
	}
}
