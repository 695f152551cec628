using System;
using ProxyPort;

namespace ATSII.Profile.GenerateColorList
{
	/// <summary>
	/// Works out the device colours of the patches of a profiling chart (the reference colours the
	/// chart is printed from). The chart is laid out as the profile maker lays it out for the same
	/// target type, ink limit and scrambling, so the reference colours and the chart the profile
	/// is built from agree.
	/// </summary>
	public class CMgOutputPatchesGenerator
	{
		private readonly mgColorType m_colorType;
		private mgColor[] m_patches = new mgColor[0];

		public CMgOutputPatchesGenerator(mgColorType colorType)
		{
			m_colorType = colorType;
		}

		/// <summary>
		/// Whether the patches are put in a shuffled order.
		/// </summary>
		public bool Scrambled { get; set; }

		/// <summary>
		/// Patches carrying more ink than this are left out.
		/// </summary>
		public CMgInkLimit PreInkLimit { get; set; }

		/// <summary>
		/// The device colours CalcPatches worked out, in chart order.
		/// </summary>
		public mgColor[] Patches
		{
			get { return m_patches; }
		}

		public void CalcPatches(mgOutputTargetType targetType, mgOutputTargetSubtype targetSubtype)
		{
			using (CMgOutputProfile profile = new CMgOutputProfile(GetColorSpace(m_colorType), mgPatchType.mgPatchType_Color))
			{
				profile.Scrambled = Scrambled;
				if (PreInkLimit != null)
				{
					profile.PreInkLimit = PreInkLimit;
				}
				profile.CalcPatches(targetType, targetSubtype);
				CMgOutputPatch[] patches = profile.Patches;
				m_patches = new mgColor[patches.Length];
				for (int i = 0; i < patches.Length; i++)
				{
					m_patches[i] = patches[i].SrcData;
				}
			}
		}

		private static mgColorSpace GetColorSpace(mgColorType colorType)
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
					// A chart of more colorants does not say how many it has.
					throw new NotSupportedException("Profiling charts of " + colorType + " colours are not supported");
			}
		}
	}
}
