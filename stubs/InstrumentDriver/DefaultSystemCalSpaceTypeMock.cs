// Replacement for the maker's InstrumentDriver.DefaultSystemCalSpaceTypeMock, written from this program's calls.
using AlraLio.ColorEnumerations;
using ATSIICore;

namespace InstrumentDriver
{
    /// <summary>
    /// The default calibration space where no instrument options are at hand (jobs built from a
    /// data set): XRGA, the standard the program's instruments measure in when none is set.
    /// </summary>
    public class DefaultSystemCalSpaceTypeMock : IDefaultSystemCalSpaceType
    {
        public ECalSpaceType GetDefaultSystemCalSpaceType()
        {
            return ECalSpaceType.XRGA;
        }
    }
}
