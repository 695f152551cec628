using System;
using System.Runtime.InteropServices;
using AlraLio.Utility;
using AlraLio.ColorEnumerations;
using ColorBar;


namespace ATSII.Measurement.Capricorn
{
	#region Header Structure
   /// <summary>
   /// Pack=1 with sequential layout fixes the marshalled byte layout, so the field order, the types
   /// and every SizeConst must stay exactly as they are or the data read through interop will be
   /// misread.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Pack=1)] 
	public struct TCapricornSolidColorbarMeasurementHeader 
	{       
		/// <summary>
		/// Size is the first field of the marshalled header.
		/// </summary>
		public int                                  Size;
		public EIllumObs                          IllumObs;       
		public EDensityStatus                        DensityStatus;
		/// <summary>
		/// The ByValArray fields are marshalled at their fixed SizeConst lengths, so arrays
		/// assigned to them must have exactly these lengths.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4032)]
		public Byte[]                      Inks;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public Double[]               PaperRefls;
		public ATSIICore.CapricornPaperInfo.TCapricornPaperInfo       PaperInfo;
		public EPatchType                           PatchType;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public uint[] InkIndices;	  // First word contains ink index number,  lower three nibbles contain the tint level (optional)
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public uint[] InkTintPercentages;   // each word contains the tint value for the corresponding index in the above indices array ([n] == [n])
	}
	#endregion
}
