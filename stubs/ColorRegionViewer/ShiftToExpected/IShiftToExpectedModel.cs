// Replacement for the maker's ColorRegionViewer.ShiftToExpected.IShiftToExpectedModel, written from this program's calls.
using System;
using AlraLio.UI.Scalable.Control.ColorRegion;

namespace ColorRegionViewer.ShiftToExpected
{
    /// <summary>
    /// Moving the measured patches of a scan so that a measured patch lines up with the expected
    /// patch it really is, and keeping that as the bar's new lock patch.
    /// </summary>
    public interface IShiftToExpectedModel
    {
        /// <summary>Raised by Initialize: whether shift to expected can be offered.</summary>
        event Action<bool> eAvailable;

        /// <summary>Raised with the measured patches as they now lie.</summary>
        event Action<ColorRegionWeightedObjectArrayList> eMeasuredShifted;

        /// <summary>Raised when a shift waits to be saved (true) or none does (false).</summary>
        event Action<bool> eSavable;

        void Initialize();

        void ShiftToExpected(int iMeasuredIndex, int iExpectedIndex);

        void Save();
    }
}
