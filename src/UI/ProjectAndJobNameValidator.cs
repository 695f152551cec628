/*
 * Decides whether a project or job name is acceptable. A name is rejected when it is blank or
 * whitespace-only, or when it contains any character from a fixed set of path and wildcard
 * symbols. On rejection it shows a localized message box listing those characters, using the
 * Shower given to the constructor.
 */
using System;
using System.Text;
using System.Windows.Forms;
using AlraLio.Localization;

using GenericGUI;
using ATSIICore;

namespace ATSII.UI
{
	public class ProjectAndJobNameValidator : IProjectAndJobNameValidator
	{
		private Shower m_shower;
		/// <summary>
		/// Characters rejected anywhere in a name; the same array is searched by
		/// ValidateInvalidCharacters and listed by GetInvalidCharactersString.
		/// </summary>
		char[] m_InvalidCharactersArray = new char[]{ '\\', '/', '*', '?',':','"','<','>','|'};

		public ProjectAndJobNameValidator(Shower shower)
		{
			this.m_shower = shower;
		}

		public ProjectAndJobNameValidator()
		{
		}

		/// <summary>
		/// Returns false only for a non-null name that is neither blank nor contains a rejected
		/// character. A rejected name first shows the popup and then returns true, and a null name
		/// returns true with no popup.
		/// </summary>
		public bool GetNameFailsValidation(string strName)
		{
			if (strName != null)
			{
				if (ValidateNonEmptyName(strName) || ValidateInvalidCharacters(strName))
				{
					String invalidCharactersString = GetInvalidCharactersString();
					String errorMessage = String.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("The name entered can not contain any of the following characters : {0}"), invalidCharactersString);
					m_shower.PopupMessageBox(errorMessage);
				}
				else
				{
					return false;
				}
			}
			return true;
		}



		/// <summary>
		/// Returns true when the name is empty after trimming, for example "   ".
		/// </summary>
		private bool ValidateNonEmptyName(string strName)
		{
			if (strName!=null && strName.Trim().Length == 0)
			{
				return true;
			}

			return false;
		}

		private bool ValidateInvalidCharacters(string strName)
		{
			if( strName!=null && ( strName.IndexOfAny(m_InvalidCharactersArray) > -1 ))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Joins the characters with a trailing space after each, so the listed text ends in a
		/// space.
		/// </summary>
		private string GetInvalidCharactersString()
		{
			String invalidCharactersString = "";
			for (int i = 0; i < m_InvalidCharactersArray.Length; i++)
			{
				invalidCharactersString += m_InvalidCharactersArray[i].ToString() + " ";
			}
			return invalidCharactersString;
		}
	}
}
