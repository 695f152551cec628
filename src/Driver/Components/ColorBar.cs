using System;
using System.Linq;
using System.Runtime.InteropServices;
using AlraLio.Utility;
using AlraLio.ColorEnumerations;
using ATSII.Driver.Commands;
using AlraLio.Localization;
using ATSIICore;

namespace ATSII.Driver.Components
{
	#region TIntelli
	/// <summary>
	/// Pack = 1 removes padding, so the byte layout matches the instrument packet exactly.
	/// </summary>
	[StructLayoutAttribute(LayoutKind.Sequential, Pack = 1)]
	public struct TCBHeader
	{
		/// <summary>
		/// Set iSize to the marshalled size of this struct, because the receiver uses it to tell
		/// versions apart.
		/// </summary>
		public Int32 iSize;					//!< Size of CB_HEADER (used for versioning)

		public uint uiNumPatches;			//!< Number of patches per ColorBar

		public uint uiLockPatchIndex;		//!< Index of LockPatch

		public double dLockPatchXPos;		//!< X center position of LockPatch [mm]
		public double dLockPatchYPos;		//!< Y center position of LockPatch [mm]

		public ColorBar.EColorbarType eColorbarType;	//!< Colorbarr type (no effect if firmware version <=70.4)

		/// <summary>
		/// A height of 0.0 means no height is applied.
		/// </summary>
		public double dHeight;				//!< Height of ColorBar [mm] (If set to 0.0, ignored)
		public double dX1Position;			//!< X Position of first colorbar [mm] (from left edge of sheet)
		public double dX2Position;			//!< X Position of second (last) colorbar [mm] (from the left edge of sheet)
		public double dY1Position;			//!< Y Position of first colorbar [mm] (from trailing edge of the sheet)
		public double dY2Position;			//!< Y Position of second (last) colorbar [mm] (from trailing edge of the sheet)
	}

	/// <summary>
	/// Pack = 1 is required here as well; any added field or reordering shifts every offset that
	/// follows.
	/// </summary>
	[StructLayoutAttribute(LayoutKind.Sequential, Pack = 1)]
	public struct TCBRHeader
	{
		/// <summary>
		/// Fill this with the marshalled size of this header, since it serves as the version
		/// marker.
		/// </summary>
		public Int32 iSize;					//!< Size of CBR_HEADER area in packet.  This is used for versioning.

		public uint uiOrientationAngle;		//!< Colorbar orientation (0, 90, 180, or 270 degrees)

		public ColorBar.EAlignment eAlignment;	//!< Alignment of scanned patch locations (This is only required if a lock patch is not present.)

		public EIllumObs eIllumObs;			//!< Measurement illuminant and observer
		public EDensityStatus eDensityStatus;	//!< Measurement density status

		/// <summary>
		/// The Int32 stands in for a boolean flag, so use 0 or 1.
		/// </summary>
		public Int32 bUsePaperBeforeFirstPatch;		//!< Flag to use paper reflectance before first patch.  Only available for ShortBox.
		/// <summary>
		/// The array must hold exactly 31 values; marshalling fails or truncates for any other
		/// length.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
		public double[] arrDPaperRefls;	//!< Current wavelength paper reflectance.  Only available for ShortBox.

		/// <summary>
		/// Number of bars handled by one capture command; the X1/X2 and Y1/Y2 header positions
		/// bound the first and last bar.
		/// </summary>
		public uint uiNumColorbars;			//!< Number of colorbars to be scanned with the same Color Region Capture Command
		public double dSheetLength;			//!< Total sheet length, (Sheet Edge = 0.0, Away from Trailing Edge = + Value)

		/// <summary>
		/// A fixed 4032-byte block holding the packed ink records.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4032)]
		public byte[] tInks;				//!< Ink values

		/// <summary>
		/// Plain bool fields marshal as 4-byte Win32 BOOLs by default, not as 1 byte.
		/// </summary>
		public bool isbXYManualTrackingEnabled;	//!< Flag to indicate whether to use x and y manual tracking.
		public bool isM1Required;				//!< Flag indicating whether or not M1 is required for colorbar recognition
		public bool isM3Required;				//!< Flag indicating whether or not M3 is required for colorbar recognition
	}
	#endregion

	#region TDSpectralPaper
	/// <summary>
	/// Paper reflectance override with the same packed layout as TInk: a flag followed by 31
	/// doubles.
	/// </summary>
	[StructLayoutAttribute(LayoutKind.Sequential, Pack = 1)]
	public struct TD65Paper
	{
		/// <summary>
		/// 32-bit flag; a nonzero value turns on the supplied reflectance.
		/// </summary>
		public Int32 bEnabled;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
		public double[] arrDRefls;
	}
	#endregion

	#region TInk
	/// <summary>
	/// Each record is 4 + 31 × 8 = 252 bytes, so 16 records fill the 4032-byte tInks block.
	/// </summary>
	[StructLayoutAttribute(LayoutKind.Sequential, Pack = 1)]
	public struct TInk
	{
		/// <summary>
		/// A nonzero value tells the instrument to use this ink's reflectance.
		/// </summary>
		public Int32 bEnabled;		//!< Use the supplied Ink

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
		public double[] arrDRefls;	//!< Spectral Reflectance
	}
	#endregion
}
