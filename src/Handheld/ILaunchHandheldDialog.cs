/*
 * Opens and refreshes a handheld measurement dialog for a given model, with a density-only flag.
 * It reports closing through DialogClosedEvent, and two parameterless delegates are declared
 * alongside.
 */
using AlraLio.Utility;

namespace Handheld
{
    public delegate void ShowFormDelegate();
    public delegate void TrialDataUpdatedDelegate();

    public interface ILaunchHandheldDialog
    {
        event GenericEventHandler DialogClosedEvent;

        void LaunchHandheldDialog(HandheldMeasurementModel handheldModel, bool bIsDensityOnly);
        void UpdateHandheldDialog();
    }
}
