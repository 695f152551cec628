// Replacement for the maker's ColorRegionViewer.ShiftToExpected.IShiftToExpectedView, written from this program's calls.
using System;
using AlraLio.UI.Scalable.Control.ColorRegion;

namespace ColorRegionViewer.ShiftToExpected
{
    /// <summary>
    /// The shift to expected part of a colour region view: its two buttons, the picked patches,
    /// and the measured bar to show shifted.
    /// </summary>
    public interface IShiftToExpectedView
    {
        event Action ShiftToExpectedRequest;
        event Action SaveRequest;
        event Action ExpectedSelectionChanged;

        int SelectedMeasuredPatchIndex { get; }
        int SelectedExpectedPatchIndex { get; }
        bool ShiftToExpectedEnabled { set; }
        bool SaveEnabled { set; }
        void SetShiftToExpectedVisible(bool bVisible);
        void LoadColorBarMeasured(ColorRegionWeightedObjectArrayList regions);
    }
}
