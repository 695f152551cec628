using System;
using System.Drawing;
using ATSIICore;
using ATSIICore.Inks;
using AlraLio.ColorEnumerations;
using ColorBar;
using ProxyPort;

namespace ATSII
{
	/// <summary>
	/// Colours for the program's screens: the screen colour of a colour, of a profiling chart's
	/// device colour, and the colour a combination of inks is expected to print.
	/// </summary>
	public static class ColorUtility
	{
		public static Color GetDisplayColor(ColorData colorData)
		{
			return Util.ColorUtility.GetDisplayColor(colorData);
		}

		public static mgPatchData ConvertSpectralDataToMgPatchData(double[] darrRefls)
		{
			return Util.ColorUtility.ConvertSpectralDataToMgPatchData(darrRefls);
		}

		/// <summary>
		/// The screen colour of a device colour (channels in percent): RGB as it is, gray and
		/// CMY(K) as the share of white their ink leaves.
		/// </summary>
		public static Color ConvertMgColorToColor(mgColor color)
		{
			if (color == null)
			{
				return Color.White;
			}
			double[] channels = color.Channels;
			switch (color.ColorType)
			{
				case mgColorType.MG_COLORTYPE_RGB:
					return Color.FromArgb(ToByte(Channel(channels, 0)), ToByte(Channel(channels, 1)), ToByte(Channel(channels, 2)));
				case mgColorType.MG_COLORTYPE_GRAY:
					int gray = ToByte(100 - Channel(channels, 0));
					return Color.FromArgb(gray, gray, gray);
				default:
					double k = 1 - Channel(channels, 3) / 100.0;
					return Color.FromArgb(ToByte((100 - Channel(channels, 0)) * k), ToByte((100 - Channel(channels, 1)) * k),
						ToByte((100 - Channel(channels, 2)) * k));
			}
		}

		/// <summary>
		/// The colour the inks of these ink wells, at these tint percents, are expected to print on
		/// the paper (the paper itself for no ink well).
		/// </summary>
		public static ColorData GetCombinedColor(int[] iInkWells, int[] iTintPercents, InkWellsInterface inkWells,
			ColorData paperColor, EIllumObs illumObs, EDensityStatus densityStatus, ECalSpaceType calSpaceType)
		{
			Patch patch = Patch.CreatePatch(new TPatchSignature(GetPatchType(iInkWells, iTintPercents),
				InkWell(iInkWells, 0), InkWell(iInkWells, 1), InkWell(iInkWells, 2),
				InkWell(iTintPercents, 0), InkWell(iTintPercents, 1), InkWell(iTintPercents, 2)), 0, 0, true, 0);
			return PatchUtility.GetPatchColorData(patch, inkWells, paperColor, illumObs, densityStatus, calSpaceType);
		}

		private static EPatchType GetPatchType(int[] iInkWells, int[] iTintPercents)
		{
			switch (iInkWells == null ? 0 : iInkWells.Length)
			{
				case 0:
					return EPatchType.Paper;
				case 1:
					return InkWell(iTintPercents, 0) > 0 && InkWell(iTintPercents, 0) < 100 ? EPatchType.Tint : EPatchType.Solid;
				case 2:
					return EPatchType.Overprint;
				default:
					return EPatchType.EPATCHTYPE_3_COLOR_SOLID_INK;
			}
		}

		private static int InkWell(int[] values, int iIndex)
		{
			return values != null && iIndex < values.Length ? values[iIndex] : -1;
		}

		private static double Channel(double[] channels, int iIndex)
		{
			return channels != null && iIndex < channels.Length ? channels[iIndex] : 0;
		}

		private static int ToByte(double dPercent)
		{
			return (int)Math.Round(Math.Max(0, Math.Min(100, dPercent)) * 2.55);
		}
	}
}
