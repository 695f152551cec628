// Replacement for the maker's test helper AlraLio.Utility.NMock.CurrentSystemCalSpaceTypeMock: a plain holder of the system calibration space for tests.
using AlraLio.ColorEnumerations;
using ATSIICore;

namespace AlraLio.Utility.NMock
{
    public class CurrentSystemCalSpaceTypeMock : ICurrentSystemCalSpaceType
    {
        public ECalSpaceType CurrentCalSpace { get; set; }
    }
}
