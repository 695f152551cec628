using AlraLio.ColorContainer;

namespace ATSII.TarTols.Data
{
    /// <summary>
    /// Makes the details controller of the targets and tolerances dialog on the dialog's details
    /// panel.
    /// </summary>
    public interface ITarTolDetailsControllerFactory
    {
        ITarTolDetailsController createTarTolDetailsController(ITabbedControl tarTolDataPanel);
    }
}
