// Replacement for the maker's AlraLio.ColorEnumerations.TMeasuredCalSpaceType, written from this program's calls.
namespace AlraLio.ColorEnumerations
{
    /// <summary>
    /// The calibration space as the instrument reports it inside its packed measurement structs
    /// (one 32-bit code). MeasuredCalSpaceTypeUtility turns it into an ECalSpaceType.
    /// </summary>
    [System.Serializable]
    public struct TMeasuredCalSpaceType
    {
        public int iCalSpaceType;

        public static implicit operator TMeasuredCalSpaceType(ECalSpaceType calSpaceType)
        {
            return new TMeasuredCalSpaceType { iCalSpaceType = (int)calSpaceType };
        }
    }
}
