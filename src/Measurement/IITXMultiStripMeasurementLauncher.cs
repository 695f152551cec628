/*
 * Opens a multi-strip measurement dialog under an owner window. It is given colorbar definitions,
 * ink wells, paper colour, the illuminant, the press width and zone information.
 */
using System.Windows.Forms;
using ATSIICore.Inks;
using ColorBar;
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement
{
	public interface IITXMultiStripMeasurementLauncher
	{
		void LaunchDialog(IWin32Window owner, ColorBarDefinition[] cbDefs, InkWellsInterface inkWells, ATSIICore.ColorData paperColor, EIllumObs illumObs, double pressWidth, IJobColorStripZoneInfo colorStripZoneInfo);
	}
}
