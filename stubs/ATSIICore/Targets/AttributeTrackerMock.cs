// Replacement for the maker's ATSIICore.Targets.AttributeTrackerMock, written from this program's calls: the tracker
// the program's tests and its mock job build jobs with, which shows every attribute a target allows.
namespace ATSIICore.Targets
{
    public class AttributeTrackerMock : AttributeTracker
    {
        public AttributeTrackerMock()
        {
        }
    }
}
