// Replacement for the maker's AlraLio.ColorEnumerations.MeasuredCalSpaceTypeUtility, written from this program's calls.
using System;

namespace AlraLio.ColorEnumerations
{
    public static class MeasuredCalSpaceTypeUtility
    {
        /// <summary>The calibration space a measurement reports; a code this program does not know
        /// reads as NoType.</summary>
        public static ECalSpaceType GetCalSpaceType(TMeasuredCalSpaceType measuredCalSpaceType)
        {
            ECalSpaceType calSpaceType = (ECalSpaceType)measuredCalSpaceType.iCalSpaceType;
            return Enum.IsDefined(typeof(ECalSpaceType), calSpaceType) ? calSpaceType : ECalSpaceType.NoType;
        }
    }
}
