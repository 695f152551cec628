using AlraLio.ColorContainer;
using ATSII.TarTols.Data;

namespace ATSII.TarTols
{
    public class TarTolDetailsControllerFactory : ITarTolDetailsControllerFactory
    {
        public virtual ITarTolDetailsController createTarTolDetailsController(ITabbedControl tarTolDataPanel)
        {
            return new TarTolDetailsController(tarTolDataPanel);
        }
    }
}
