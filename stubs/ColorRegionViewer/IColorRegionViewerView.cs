// Replacement for the maker's ColorRegionViewer.IColorRegionViewerView, written from this program's calls.
using System;
using AlraLio.UI.Scalable.Control.ColorRegion;

namespace ColorRegionViewer
{
    /// <summary>
    /// A view of a colour bar's expected patches over the patches measured: a detailed part of both
    /// bars (NumberItemInDetailedView patches) that can be shifted, both bars whole with the
    /// detailed part marked, and the values of the selected expected and measured patch.
    /// </summary>
    public interface IColorRegionViewerView
    {
        event Action ShiftLeftEvent;
        event Action ShiftRightEvent;
        event Action FindNextDudEvent;
        /// <summary>The whole-bar view was clicked; the argument is the first patch to detail.</summary>
        event Action<int> GlobalRegionSelection;
        event Action<int> MeasuredPatchSelectionEvent;
        event Action<int> ExpectedPatchSelectionEvent;
        /// <summary>The view is closing.</summary>
        event Action CloseViewEvent;

        void LoadColorBarExpected(ColorRegionWeightedObjectArrayList regions, bool bAllowSelection);
        void LoadColorBarMeasured(ColorRegionWeightedObjectArrayList regions);
        void SetMeasuredBarLabelTextToSimulated();

        int NumberItemInDetailedView { get; }
        bool CanShiftLeft { get; }
        bool CanShiftRight { get; }
        bool ShiftLeftEnabled { set; }
        bool ShiftRightEnabled { set; }
        bool FindNextDudEnabled { set; }
        void ShiftLeft();
        void ShiftRight();
        int FirstVisibleDetailedPatchViewed { get; set; }
        void SetColorBarVisibleIndex(int iItemIndex);
        void SetGlobalBarSelection(int iSelectionBeginIndex, int iSelectionEndIndex);

        bool ExpectedDensityPanelVisible { set; }
        bool MeasuredDensityPanelVisible { set; }
        bool ExpectedLABCHPanelVisible { set; }
        bool MeasuredLABCHPanelVisible { set; }

        int ExpectedPatchNumber { set; }
        int MeasuredPatchNumber { set; }
        void SetExpectedDensities(double v, double c, double m, double y);
        void SetMeasuredDensities(double v, double c, double m, double y);
        double ExpectedLval { set; }
        double Expectedaval { set; }
        double Expectedbval { set; }
        double ExpectedCval { set; }
        double ExpectedHval { set; }
        double MeasuredLval { set; }
        double Measuredaval { set; }
        double Measuredbval { set; }
        double MeasuredCval { set; }
        double MeasuredHval { set; }
    }
}
