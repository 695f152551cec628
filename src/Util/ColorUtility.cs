using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using ATSIICore;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;
using ProxyPort;

namespace ATSII.Util
{
	/// <summary>
	/// Screen colours of measured and expected colours, and spectral data in the form the
	/// profiling library takes. A colour's screen colour is worked out once and kept until the
	/// cache is cleared (when another job is loaded).
	/// </summary>
	public static class ColorUtility
	{
		private const int FIRST_WAVELENGTH = 400;
		private const int WAVELENGTH_STEP = 10;

		private static readonly object s_lock = new object();
		private static readonly Dictionary<ColorData, Color> s_displayColors =
			new Dictionary<ColorData, Color>(new ReferenceComparer());

		/// <summary>
		/// The screen colour of a colour: from its reflectances under D50/2° when it has them,
		/// else from its L*a*b*. White for no colour.
		/// </summary>
		public static Color GetDisplayColor(ColorData colorData)
		{
			if (colorData == null)
			{
				return Color.White;
			}
			lock (s_lock)
			{
				Color color;
				if (!s_displayColors.TryGetValue(colorData, out color))
				{
					color = ToDisplayColor(colorData);
					s_displayColors[colorData] = color;
				}
				return color;
			}
		}

		/// <summary>
		/// The screen colours of measured patches, seen under the illuminant and observer given.
		/// </summary>
		public static Color[] GetDisplayColors(mgPatchData[] patchData, AItemIlluminantObserver illumObs)
		{
			EIllumObs eIllumObs = ToIllumObs(illumObs);
			var colors = new Color[patchData.Length];
			for (int i = 0; i < patchData.Length; i++)
			{
				CIELABCOORD lab = patchData[i].type == mgPatchType.MG_ES_LAB
					? patchData[i].vals.Lab
					: ColorLib.ReflToCIELab(CMgSpectralTools.GetReflectances(patchData[i]), eIllumObs);
				colors[i] = ColorBar.PatchUtility.LabToDisplayColor(lab);
			}
			return colors;
		}

		public static void ClearColorCache()
		{
			lock (s_lock)
			{
				s_displayColors.Clear();
			}
		}

		/// <summary>
		/// A spectrum (31 reflectances from 400 to 700 nm) as profiling patch data.
		/// </summary>
		public static mgPatchData ConvertSpectralDataToMgPatchData(double[] darrRefls)
		{
			var patchData = new mgPatchData();
			patchData.type = mgPatchType.MG_ES_31_V2;
			var wavelengths = new double[darrRefls.Length];
			for (int i = 0; i < wavelengths.Length; i++)
			{
				wavelengths[i] = FIRST_WAVELENGTH + i * WAVELENGTH_STEP;
			}
			CMgSpectralTools.SetReflectances(ref patchData, (double[])darrRefls.Clone());
			CMgSpectralTools.SetWavelengthes(ref patchData, wavelengths);
			return patchData;
		}

		private static Color ToDisplayColor(ColorData colorData)
		{
			if (colorData.IsReflsAvailable())
			{
				return ColorBar.PatchUtility.LabToDisplayColor(ColorLib.ReflToCIELab(colorData.GetRefls(), EIllumObs.D50_2));
			}
			return colorData.IsLabAvailable() ? ColorBar.PatchUtility.LabToDisplayColor(colorData.GetLab()) : Color.White;
		}

		/// <summary>
		/// The illuminants of the profiling library follow the order D50, D65, D75, A, C, F2, F7,
		/// F11, F12; each has a 2° and a 10° observer.
		/// </summary>
		private static EIllumObs ToIllumObs(AItemIlluminantObserver illumObs)
		{
			if (illumObs == null)
			{
				return EIllumObs.D50_2;
			}
			bool b10Degrees = illumObs.GetObserver() == mgObserver.MG_OBS_10DEG;
			EIllumObs e2Degrees;
			switch (illumObs.GetIlluminant())
			{
				case mgIlluminant.MG_ILLUM_D65: e2Degrees = EIllumObs.D65_2; break;
				case mgIlluminant.MG_ILLUM_D75: e2Degrees = EIllumObs.IO_D75_2; break;
				case mgIlluminant.MG_ILLUM_A: e2Degrees = EIllumObs.A_2; break;
				case mgIlluminant.MG_ILLUM_C: e2Degrees = EIllumObs.IO_C_2; break;
				case mgIlluminant.MG_ILLUM_F2: e2Degrees = EIllumObs.IO_F2_2; break;
				case mgIlluminant.MG_ILLUM_F7: e2Degrees = EIllumObs.IO_F7_2; break;
				case mgIlluminant.MG_ILLUM_F11: e2Degrees = EIllumObs.IO_F11_2; break;
				case mgIlluminant.MG_ILLUM_F12: e2Degrees = EIllumObs.IO_F12_2; break;
				default: e2Degrees = EIllumObs.D50_2; break;
			}
			// Each 10° observer follows its illuminant's 2° one.
			return b10Degrees ? (EIllumObs)((int)e2Degrees + 1) : e2Degrees;
		}

		/// <summary>
		/// Colours are kept by the object, as they may change when edited.
		/// </summary>
		private class ReferenceComparer : IEqualityComparer<ColorData>
		{
			public bool Equals(ColorData x, ColorData y)
			{
				return ReferenceEquals(x, y);
			}

			public int GetHashCode(ColorData obj)
			{
				return RuntimeHelpers.GetHashCode(obj);
			}
		}
	}
}
