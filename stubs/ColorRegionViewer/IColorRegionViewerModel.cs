// Part of the replacement for the maker's ColorRegionViewer library: what ColorRegionViewerPresenter
// shows, a bar's expected patches against the patches measured. ColorRegionViewerModel is one;
// the program's ProfileViewModel (a profile chart against its measurement) is another.
using System;
using ATSIICore;
using AlraLio.UI.Scalable.Control.ColorRegion;

namespace ColorRegionViewer
{
    public interface IColorRegionViewerModel
    {
        /// <summary>Raised when new expected and measured patches are loaded.</summary>
        event Action eLoaded;

        bool IsLoaded { get; }

        ColorRegionWeightedObjectArrayList GetExpectedColors();

        ColorRegionWeightedObjectArrayList GetMeasuredColors();

        /// <summary>Expected colour of the region at an index (null where none).</summary>
        ColorData GetExpectedColorData(int iIndex);

        /// <summary>Measured colour of the region at an index (null where none).</summary>
        ColorData GetMeasuredColorData(int iIndex);

        int GetExpectedPatchNumber(int iIndex);

        int GetMeasuredPatchNumber(int iIndex);

        bool IsMeasuredDud(int iIndex);
    }
}
