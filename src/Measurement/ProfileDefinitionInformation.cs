/*
 * Holds the read-only description of one profiled page: name, patch count, aperture, patch width,
 * row lengths, scrambling and media size. All of it is set once by the public constructor.
 */
namespace ATSII.Measurement
{
	using ATSIICore.Profiling;
	/// <summary>
	/// Summary description for ProfileDefinitionInformation.
	/// </summary>
	public class ProfileDefinitionInformation
	{

		private string m_strName;
		private int m_iNumberOfPatches;
		private eApertureType m_eApertureType;
		private double m_dPatchWidth;
		private double[] m_rowLengths;
		private bool m_bScrambled;
		private double m_dMediaSize;

		/// <summary>
		/// Leaves every field at its default value (null name and row lengths, zero sizes) for
		/// derived types.
		/// </summary>
		protected ProfileDefinitionInformation()
		{
		}

		public string Name 
		{
			get{return m_strName;}
		}

		public int NumberOfPatches
		{
			get{return m_iNumberOfPatches;}
		}

		public eApertureType ApertureType
		{
			get{return m_eApertureType;}
		}

		public double PatchWidth
		{
			get{return m_dPatchWidth;}
		}

		/// <summary>
		/// Returns lengths of all rows.
		/// </summary>
		public double[] RowLengths
		{
			// Returns the very array given to the constructor, so changing its elements changes
			// what every holder of this object sees.
			get{return m_rowLengths;}
		}

		public bool Scrambled
		{
			get{return m_bScrambled;}
		}

		public double MediaSize
		{
			get{return m_dMediaSize;}
		}

		public ProfileDefinitionInformation(string strName, int iNumberOfPatches, eApertureType eApertureType, double dPatchWidth, double[] rowLengths, bool bScrambled, double dMediaSize)
		{
			m_strName = strName;
			m_iNumberOfPatches = iNumberOfPatches;
			m_eApertureType = eApertureType;
			m_dPatchWidth = dPatchWidth;
			m_rowLengths = rowLengths;
			m_bScrambled = bScrambled;
			m_dMediaSize = dMediaSize;
		}
	}
}
