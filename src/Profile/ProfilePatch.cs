/*
 * Pairs a patch number with a System.Drawing target color; both are fixed at construction and are
 * read-only afterward.
 */
using System.Drawing;

namespace ATSII.Profile
{
	public class ProfilePatch
	{
		private int m_iPatchNumber;
		private Color m_clrTarget;

		public ProfilePatch(int iPatchNumber, Color clrTarget)
		{
			m_iPatchNumber = iPatchNumber;
			m_clrTarget = clrTarget;
		}

		public int ProfilePatchNumber
		{
			get
			{
				return m_iPatchNumber;
			}
		}
 
		public Color TargetColor
		{
			get
			{
				return m_clrTarget;
			}
		}
	}
}
