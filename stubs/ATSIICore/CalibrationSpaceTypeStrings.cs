// Replacement for the maker's ATSIICore.CalibrationSpaceTypeStrings, written from this program's calls.
using AlraLio.ColorEnumerations;

namespace ATSIICore
{
    /// <summary>The text a calibration space is described with in files and reports.</summary>
    public static class CalibrationSpaceTypeStrings
    {
        public static string GetCalSpaceDescription(ECalSpaceType eCalSpaceType)
        {
            if (eCalSpaceType == ECalSpaceType.XRGA || eCalSpaceType == ECalSpaceType.eXRGA)
            {
                return "XRGA";
            }
            if (eCalSpaceType == ECalSpaceType.eXRD50)
            {
                return "XR D50";
            }
            if (eCalSpaceType == ECalSpaceType.NoType)
            {
                return "None";
            }
            return eCalSpaceType.ToString();
        }
    }
}
