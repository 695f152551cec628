using System.IO;
using ATSIICore;
using ATSIICore.Driver.Commands;
using AlraLio.ColorEnumerations;

namespace ATSII.Driver.Commands
{
	/// <summary>
	/// The measurement of a profiling chart ("Profile"). After the name come, little endian: the
	/// illuminant/observer, density status and calibration space (int each), the patch height
	/// and width in mm (float each), the number of rows (int) and each row's length in mm
	/// (double), and the paper's 31 reflectances (double; 0 when it has none). The patch size and
	/// illuminant are also what the reply is read with.
	/// </summary>
	public class CommandProfile : ATSIIDriverBase
	{
		public const string COMMAND_NAME = "Profile";
		private const int NUMBER_OF_REFLECTANCES = 31;

		private readonly ColorData m_paperColorData;
		private readonly EIllumObs m_eIllumObs;
		private readonly EDensityStatus m_eDensityStatus;
		private readonly float m_fPatchHeight;
		private readonly float m_fPatchWidth;
		private readonly double[] m_dRowLengths;
		private readonly ECalSpaceType m_eCalSpaceType;

		public CommandProfile(ColorData paperColorData, EIllumObs illumObs, EDensityStatus densityStatus, float fPatchHeight,
			float fPatchWidth, double[] dRowLengths, ECalSpaceType calSpaceType)
			: base(COMMAND_NAME)
		{
			m_paperColorData = paperColorData;
			m_eIllumObs = illumObs;
			m_eDensityStatus = densityStatus;
			m_fPatchHeight = fPatchHeight;
			m_fPatchWidth = fPatchWidth;
			m_dRowLengths = dRowLengths ?? new double[0];
			m_eCalSpaceType = calSpaceType;
		}

		public EIllumObs GetIllumObs()
		{
			return m_eIllumObs;
		}

		public float GetPatchHeight()
		{
			return m_fPatchHeight;
		}

		public float GetPatchWidth()
		{
			return m_fPatchWidth;
		}

		protected override byte[] GetParameters()
		{
			using (var stream = new MemoryStream())
			using (var writer = new BinaryWriter(stream))
			{
				writer.Write((int)m_eIllumObs);
				writer.Write((int)m_eDensityStatus);
				writer.Write((int)m_eCalSpaceType);
				writer.Write(m_fPatchHeight);
				writer.Write(m_fPatchWidth);
				writer.Write(m_dRowLengths.Length);
				foreach (double dRowLength in m_dRowLengths)
				{
					writer.Write(dRowLength);
				}
				double[] darrPaper = m_paperColorData != null && m_paperColorData.IsReflsAvailable() ? m_paperColorData.GetRefls() : null;
				for (int i = 0; i < NUMBER_OF_REFLECTANCES; i++)
				{
					writer.Write(darrPaper != null && i < darrPaper.Length ? darrPaper[i] : 0.0);
				}
				writer.Flush();
				return stream.ToArray();
			}
		}
	}
}
