using AlraLio.Utility;

namespace ATSII.Libraries.Test
{
    /// <summary>
    /// The part of this fixture the tests call and the first commit lacks: replay the mocks, then
    /// build the model and catch its Update event.
    /// </summary>
    public partial class TestLibrariesModel
    {
        private void PrepareToPlay()
        {
            mocks.ReplayAll();
            target = new LibrariesModel(logic);
            updateCatcher = EventCatcher.StartMonitoring(target, "Update");
        }
    }
}
