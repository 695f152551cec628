/*
 * Parses a raw error string into severity and code pairs, orders them by descending severity, and
 * exposes a text listing plus the highest severity found. All the work happens in the constructor,
 * and bad input throws instead of leaving a half-built formatter. The constructor checks the
 * string and matches it with a regular expression. FindRawErrors then turns the matches into
 * ErrorInfo objects, which are formatted and read for their first element.
 */
namespace ATSII.Errors
{
	using System;
	using System.Collections;
	using System.Text;
	using System.Text.RegularExpressions;
	
	public class FormattingException : Exception
	{
		public FormattingException()
		{
		}
	}

	// Container class for severity and errorcode
	public class ErrorInfo : IComparable
	{
		public ErrorInfo(ESEVERITY eSeverity, int iErrorCode)
		{
			m_eSeverity = eSeverity;
			m_iErrorCode = iErrorCode;
		}
		
		public ESEVERITY Severity { get { return m_eSeverity; } }
		public int ErrorCode { get { return m_iErrorCode; } }

		/// <summary>
		/// Ordering looks at severity only, so two entries with the same severity and different
		/// codes compare as equal; a null or non-ErrorInfo argument throws.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj == null || ! (obj is ErrorInfo))
			{
				throw new ArgumentException("Object is null or not of type ErrorInfo","obj");
			}
			ErrorInfo otherThis = (obj as ErrorInfo);
			return Severity.CompareTo(otherThis.Severity);
		}

		private ESEVERITY m_eSeverity;
		private int m_iErrorCode;
	}

	public class ErrorFormatter
	{
        public string ErrorString
        {
            get { return m_strConsolidatedError; }
        }

        public ESEVERITY HighestSeverity
        {
            get { return m_eHighestSeverity; }
        }

        /// <summary>
        /// Each entry becomes one CRLF-ended line of severity, a localized separator and the code.
        /// The severity goes through the enum's ToString, so a defined member prints its name and
        /// an undefined value prints its number.
        /// </summary>
        private string CreateConsolidatedErrorString(ArrayList arrErrors)
        {
			StringBuilder ErrorMessage = new StringBuilder ("");
			
			for(int iIter=0; iIter<arrErrors.Count; ++iIter)
			{
				ErrorInfo errorInfo = (arrErrors[iIter] as ErrorInfo);
				ErrorMessage.Append(errorInfo.Severity + " "  + ResourceBundlePressTool.GetResourceBundlePressTool().GetString(":") + " ");
				ErrorMessage.Append(errorInfo.ErrorCode + "\r\n");
			}

            return ErrorMessage.ToString();
        }

        private ArrayList FindRawErrors()
        {
			MatchCollection mc = m_regex.Matches(m_strErrors);
			if (mc == null || mc.Count < 0)
			{
				throw new ArgumentException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Invalid error string"),"strErrors");
			}

			ArrayList errors = new ArrayList();
			foreach(Match m in mc)
			{
				ErrorInfo current = new ErrorInfo(GetSeverity(m.Groups["Severity"].Value),
					GetErrorCode(m.Groups["Code"].Value));
				errors.Add(current);
			}

			// Sort the errors list so that the highest severity comes first
			errors.Sort();
			// Sort gives ascending severity and Reverse flips it so the highest comes first;
			// entries of equal severity have no guaranteed order because ArrayList.Sort is not
			// stable.
			errors.Reverse();

			return errors;
		}

        private ESEVERITY GetSeverity(string strSeverity)
        {
			// The pattern only admits a single digit 0 to 3, so after this check only 1, 2 and 3
			// reach the cast; "E12S0", for example, throws here.
			int iSeverity = Convert.ToInt32(strSeverity);
			if (iSeverity < 1)
			{
				throw new ArgumentException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Invalid Severity"),"strSeverity");
			}

			return (ESEVERITY)iSeverity;
		}

        private int GetErrorCode(string strErrorCode)
        {
			return Convert.ToInt32(strErrorCode);
		}

		// This method assumes that the arry list is already sorted, and will not sort it
        private ESEVERITY GetHighestSeverity(ArrayList arrErrors)
        {
            if (arrErrors == null || arrErrors.Count < 1)
            {
                throw new ArgumentException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("No errors found"),"arrErrors");
            }

			return (arrErrors[0] as ErrorInfo).Severity;
		}

		public ErrorFormatter(string strErrors)
		{
			if (strErrors == null || strErrors.Length <= 4)
            {
                throw new ArgumentException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Invalid error string"),"strErrors");
            }
			m_strErrors = strErrors;
			m_regex = new Regex(m_strRawErrorGenerator);
			if (!m_regex.IsMatch(m_strErrors))
			{
				throw new ArgumentException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Invalid error string"),"strErrors");
			}

			// GetHighestSeverity reads element 0, so it must run on the list FindRawErrors has
			// already sorted.
			ArrayList arrErrors = FindRawErrors();
			m_strConsolidatedError = CreateConsolidatedErrorString(arrErrors);
			m_eHighestSeverity = GetHighestSeverity(arrErrors);
		}

		private string m_strErrors;
		private Regex m_regex;
		/// <summary>
		/// Matches anywhere in the string: an e or E, digits captured as Code, an s or S, and one
		/// digit 0 to 3 captured as Severity. "E104S2 E7S3" yields code 104 with severity 2 and
		/// code 7 with severity 3, and code 7 is listed first.
		/// </summary>
		private const string m_strRawErrorGenerator = @"[e,E](?<Code>[0-9]+)[S,s](?<Severity>[0-3])";

        private string m_strConsolidatedError;
        private ESEVERITY m_eHighestSeverity;
	}
}
