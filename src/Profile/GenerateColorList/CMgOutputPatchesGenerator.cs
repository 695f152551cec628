using System;
using ProxyPort;

namespace ATSII.Profile.GenerateColorList
{
	/// <summary>
	/// The device colours of a profiling chart, for showing the chart before it is measured. The
	/// chart is laid out by the profiling library's own CalcPatches (CMgOutputProfile), so the
	/// reference colours are the patches the profile is later built from: same steps, ink limit
	/// and scrambled order. Gray, RGB, CMY and CMYK charts are supported; the colour type of
	/// 5 to 8 colorants does not say how many colorants there are, so it is refused.
	/// </summary>
	public class CMgOutputPatchesGenerator
	{
		private readonly mgColorSpace m_colorSpace;
		private mgColor[] m_patches = new mgColor[0];

		public CMgOutputPatchesGenerator(mgColorType colorType)
		{
			m_colorSpace = ColorTypeToColorSpace(colorType);
			Scrambled = false;
			PreInkLimit = new CMgInkLimit(CMgColorTools.GetNumOfColorants(m_colorSpace));
		}

		public bool Scrambled { get; set; }

		public CMgInkLimit PreInkLimit { get; set; }

		/// <summary>
		/// The patches of the last CalcPatches, in chart order; empty before.
		/// </summary>
		public mgColor[] Patches
		{
			get { return m_patches; }
		}

		public void CalcPatches(mgOutputTargetType targetType, mgOutputTargetSubtype targetSubtype)
		{
			using (CMgOutputProfile profile = new CMgOutputProfile(m_colorSpace, mgPatchType.mgPatchType_Color))
			{
				profile.Scrambled = Scrambled;
				profile.PreInkLimit = PreInkLimit;
				profile.CalcPatches(targetType, targetSubtype);

				CMgOutputPatch[] outputPatches = profile.Patches;
				m_patches = new mgColor[outputPatches.Length];
				for (int i = 0; i < outputPatches.Length; i++)
				{
					m_patches[i] = outputPatches[i].SrcData;
				}
			}
		}

		private static mgColorSpace ColorTypeToColorSpace(mgColorType colorType)
		{
			switch (colorType)
			{
				case mgColorType.MG_COLORTYPE_GRAY:
					return mgColorSpace.MG_CS_GRAY;
				case mgColorType.MG_COLORTYPE_RGB:
					return mgColorSpace.MG_CS_RGB;
				case mgColorType.MG_COLORTYPE_CMY:
					return mgColorSpace.MG_CS_CMY;
				case mgColorType.MG_COLORTYPE_CMYK:
					return mgColorSpace.MG_CS_CMYK;
				default:
					throw new ArgumentException("No profiling chart for colour type " + colorType, "colorType");
			}
		}
	}
}
