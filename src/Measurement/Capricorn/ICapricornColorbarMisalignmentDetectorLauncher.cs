/*
 * Declares a single launcher method for the misalignment viewer. It receives the error text, owner
 * window, shower, expected and measured segments, ink wells, paper, illuminant, density status and
 * a density-only flag, and returns a bool.
 */
using ColorBar;
using ATSIICore.Inks;
using ATSIICore;
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement.Capricorn
{
    public interface ICapricornColorbarMisalignmentDetectorLauncher
    {
        bool LaunchColorbarMisalignmentViewer(string detailedErrorMsg,
            GenericGUI.Shower shower, 
            System.Windows.Forms.IWin32Window parentFrm,
            IColorBarSegment expectedCBSegment, 
            InkWellsInterface inkWells, ColorData expectedPaper, EIllumObs illumObs, 
            EDensityStatus densityStatus, 
            IMeasuredColorBarSegment measuredColorBarSegment, bool densityOnly);
    }
}
