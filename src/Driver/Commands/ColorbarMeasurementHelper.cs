using AlraLio.ColorLibIII;
using AlraLio.Utility;
using AlraLio.Utility.Logging;

using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using	ATSII.Driver.Components;
namespace ATSII.Driver.Commands
{
	/// <summary>
	/// This class is simply a Helper for ColorbarMeasurement to:
	/// a) produce inkjet strip data from a list of inks
	/// b) produce paper refls from a paper colordata
	/// </summary>
	public class ColorbarMeasurementHelper
	{
		/// <summary>
		/// Maximum number of inkwells needed to measure.
		/// </summary>
		public const int MAX_NUMBER_OF_INKWELLS = 16;
		/// <summary>
		/// Maximum number of inks per patch to measure.
		/// Historically this is also used as the number of
		/// inkwells to measure.  So this is just not technically
		/// correct.
		/// </summary>
		public const int	MAX_INKS_PER_PATCH		= 3;	// technically this is just wrong.  See note.
		/// <summary>
		/// Given inkwells, return byte[] ready to go to coprocesssor.
		/// </summary>
		public virtual byte[]	BuildInksArrayStream( InkWellsInterface inkWells )
		{
			TInk[] tInks = GetTInks( inkWells );
			// Sized from the first element times the count; GetTInks always returns
			// MAX_NUMBER_OF_INKWELLS entries, so this is 16 records.
			byte[] inkBuffer = new byte[System.Runtime.InteropServices.Marshal.SizeOf( tInks[0] ) * tInks.Length];
			int offset = 0;
			foreach ( TInk tInk in tInks )
			{
				// Each record is serialized separately and appended at a running offset, so record
				// i starts at i times the struct size, in inkwell order.
				byte[] rawInk = AlraLio.Utility.Marshal.RawSerializeEx( tInk );
				rawInk.CopyTo( inkBuffer, offset );
				// Advancing by the serialized length assumes it equals Marshal.SizeOf of the
				// struct; otherwise records would overlap or leave gaps.
				offset += rawInk.Length;
			}
			return inkBuffer;
		}

		/// <summary>
		/// Given paperRefls, return the receive/reflection back from the paper path.
		/// </summary>
		public virtual double[]	BuildPaperRefls( IPaperRefls paperRefls )
		{
			ColorData paperColorData = paperRefls.GetPaperColorData();
			// Measured reflectances are preferred; otherwise they are computed from Lab under the
			// colour data's own illuminant/observer.
			if ( paperColorData.IsReflsAvailable() )
			{
				return paperColorData.GetRefls();
			}
			return ColorLibIIIEx.LabToRefl(	paperColorData.GetLab(),
				paperColorData.GetIllumObs()
				);
		}

		#region static private stuff
		/// <summary>
		/// InkWellsInterface doesn't return a list of T_INK structures, which possibly should be made
		/// to do so.  Until that occurs, we have this static member to build the list manually for us.
		/// </summary>
		/// <param name="inkInterface">see InkWellsInterface object for details</param>
		/// <returns>array of TInks, which has been manufactured.</returns>
		static TInk[] GetTInks( InkWellsInterface inkInterface )
		{
			// The array always has 16 entries; inkz must hold at least that many elements or
			// indexing below throws.
			TInk[] allTInk = new TInk[MAX_NUMBER_OF_INKWELLS];
			Ink[] inkz = inkInterface.GetAllInks();
			for ( int i = 0; i < MAX_NUMBER_OF_INKWELLS; ++i )
			{
				// An empty well still gets a record: a zero-filled 31-value curve, disabled, so
				// slot positions stay fixed.
				if ( inkz[i] != null )
				{
					ColorData inkcolor = inkz[i].GetInkColor();
					if ( inkcolor.IsReflsAvailable() )
					{
						allTInk[i].arrDRefls = inkcolor.GetRefls();
					}
					else
					{
						allTInk[i].arrDRefls = ColorLibIIIEx.LabToRefl( inkcolor.GetLab(), inkcolor.GetIllumObs() );
					}
					// Slot i is checked at i plus StartLocation, so for a range starting at 1 slot
					// 0 is inkwell 1.
					allTInk[i].bEnabled = inkInterface.IsTurnOn( i + inkInterface.StartLocation ) ? (byte) 1 : (byte) 0;
					if ( allTInk[i].bEnabled == 1 )
					{
						ATSIIScanLogger.LogEvent("Ink " + inkz[i].GetColorName() + " is on and expected to be printed on colorbar ");
					}
				}
				else
				{
					// 31 matches the reflectance length the tests expect from stored and
					// Lab-derived curves.
					allTInk[i].arrDRefls = new double[31];
					allTInk[i].bEnabled = 0;
				}
			}
			return allTInk;
		}
		#endregion static private stuff
	}

}
