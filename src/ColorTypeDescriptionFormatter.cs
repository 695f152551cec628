/*
 * Builds a short patch label: the ink indexes joined by "+", each tint other than 100 in
 * parentheses, then any patch-type descriptors.
 */
using System.Text;

namespace ATSII
{
	public class ColorTypeDescriptionFormatter
	{
		StringBuilder m_strInk = new StringBuilder();
		string m_strPatchTypeDescriptor = "";

		public ColorTypeDescriptionFormatter()
		{
		}

		public void AddPatchTypeDescriptor(string strPatchTypeDescriptor)
		{
			m_strPatchTypeDescriptor = m_strPatchTypeDescriptor+"("+strPatchTypeDescriptor+")";
		}

		public override string ToString()
		{
			if(m_strPatchTypeDescriptor == "")
			{
				return m_strInk.ToString();
			}
			else
			{
				return m_strInk + m_strPatchTypeDescriptor;
			}
		}


		public void AddInksAndTint(int[] iInkIndexes, int[] iTintIndexes)
		{
			// Clears the earlier ink text so each call replaces it, while descriptors are kept.
			// For example, inks {1,3} with tints {100,50} give "1+3(50)".
			m_strInk.Remove(0, m_strInk.Length);
			for(int i = 0;i < iInkIndexes.Length;i++)
			{
				m_strInk.Append(iInkIndexes[i]);
				if(iTintIndexes[i] != 100)
				{
					m_strInk.Append("(" + iTintIndexes[i] + ")");
				}

				if(i == iInkIndexes.Length-1)
				{
					break;
				}

				m_strInk.Append("+");

			}
		}
	}
}
