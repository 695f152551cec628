using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using ATSII.Profile.Data;
using ATSII.Profile.GenerateColorList;
using ATSIICore.ColorLibrary;
using ATSIICore.Profiling;
using ProxyPort;
using Util;
using AlraLio.ColorLibIII;
using AlraLio.IntelliTraxBCP;

namespace ATSII
{
	/// <summary>
	/// Helper functions used by the profiling sessions.
	/// </summary>
	public class ProfilingUtility
	{
		public ProfilingUtility()
		{
		}

		/// <summary>
		/// This function calculates and returns the reference color values of the targeting
		/// that is specified by CProfilingTargetItem.
		/// </summary>
		public static mgColor[] CalculateReferenceColors( ProfilingTargetItem target )
		{
			// The generator works in the color type mapped from the target color space, so the
			// patch count per patch follows that space's colorant count.
			CMgOutputPatchesGenerator generator = new CMgOutputPatchesGenerator( CMgColorTools.ColorSpaceToColorType( target.TargetColorSpace ) ); 
			generator.Scrambled = target.TargetScrambled;
			CMgInkLimit limit = new CMgInkLimit( CMgColorTools.GetNumOfColorants( target.TargetColorSpace ) );
			limit.MaxTotalInk = target.TargetInkLimit;
			// Scrambling and the ink limit are set before CalcPatches; changing them afterwards
			// would not affect the patches already returned.
			generator.PreInkLimit = limit;
            generator.CalcPatches(target.TargetType, target.TargetSubtype);
			return generator.Patches;
		}
		
		public static void CreateDirectory( string strFolderName )
		{
			if(!Directory.Exists( strFolderName ) )
				Directory.CreateDirectory( strFolderName );
		}
		public static string CreateFileDateTime( )
		{
			// The invariant culture and dashes instead of colons keep the string the same on every
			// locale and usable in a file name.
			return DateTime.Now.ToString( "dd-MM-yyyy HH-mm-ss" , DateTimeFormatInfo.InvariantInfo );
		}

		/// <summary>
		/// Function that is used by the profiling validation sessions to convert a measured profile
		/// into a set of display colors that can be used on a ColorRegion to represent the profile.
		/// </summary>
		/// <param name="deviceData"></param>
		public static Color[] ConvertMeasuredProfileToColors(MeasuredProfile deviceData)
		{
			ProfilingMappingIlluminant profIllum = new ProfilingMappingIlluminant();
			// The display colors are computed under the mapping illuminant chosen for the measured
			// profile's illuminant/observer, not a fixed one.
			AItemIlluminantObserver illumObs = profIllum.GetMappingIlluminant( deviceData.IluminantObserver );
	
			mgPatchData[] patchData = ProfilingUtility.ConvertMeasuredProfileToMgPatchData( deviceData );
			return Util.ColorUtility.GetDisplayColors( patchData, illumObs );
		}

		/// <summary>
		/// Function that is used by the profiling validation sessions to convert a measured profile
		/// into a set of mgPatchData objects.
		/// </summary>
		/// <param name="deviceData"></param>
		public static mgPatchData[] ConvertMeasuredProfileToMgPatchData(MeasuredProfile deviceData)
		{
			ArrayList tempList = new ArrayList();

			// Tiers are numbered from 1, so the loop runs 1..NumberOfTiers inclusive; patches come
			// out tier by tier in order.
			for(int i = 1; i <= deviceData.NumberOfTiers; i++)
			{
				MeasuredProfilePatch [] tierPatches = deviceData.GetTier(i);

				for(int j = 0; j < tierPatches.Length; j++)
				{
					tempList.Add( Util.ColorUtility.ConvertSpectralDataToMgPatchData( tierPatches[j].M0Refls ) );
				}
			}

			// ToArray with an element type yields a typed array; every element added must be an
			// mgPatchData or the conversion throws.
			return (ProxyPort.mgPatchData[])tempList.ToArray( typeof(ProxyPort.mgPatchData) );
		}
	}
}
