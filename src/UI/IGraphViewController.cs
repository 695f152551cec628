/*
 * Declares the graph view identifiers, a click delegate that carries one, and a controller that
 * lists the views in the More collection.
 */
using ATSIICore.Targets;
using ATSIICore;
using ATSIICore.UI;
using AlraLio.ColorEnumerations;
using GenericGUI;

namespace ATSII.UI
{
    public delegate void GraphViewsButtonClickedDelegate(EGraphView graphSetType);

    /// <summary>
    /// Members take implicit values from zero in declaration order, so inserting one renumbers
    /// every member after it.
    /// </summary>
    public enum EGraphView
    {
        Density,
        DotGain,
        Trapping,
        TrappingMore,
        PrintContrast,
        HueError,
        GrayBalance,
        DeltaE,
        Grayness,
        Paper,
        G7_Full,
        BestMatch,
        CTV,
        More,
        G7_Gray
    }

    public interface IGraphViewController
    {
        EGraphView[] MoreViewCollection { get;}
    }
}
