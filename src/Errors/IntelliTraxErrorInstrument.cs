/*
 * Turns an instrument's space-separated list of decimal error codes into a description, one
 * message per code, and the highest severity. The constructor parses the codes once and derives
 * all three from the same array. Detail rebuilds its text from the stored messages on every read.
 */
namespace ATSII.Errors 
{
	using ATSII.Measurement;
	using ATSIICore;
	using System;
	using System.Text;
	
	// Lowest-level common base class for Instrument Errors
	public class IntelliTraxErrorInstrument : IntelliTraxError
	{
		/// <summary>
		/// Severity lives in the top two bits of a 16-bit code, so the four values rise in
		/// seriousness when compared numerically.
		/// </summary>
		public enum EInstrumentSeverity {
			EVENT		= 0x0000, // = 0x0u
			WARNING		= 0x4000, // = 0x4000u
			ERROR		= 0x8000, // = 0x8000u
			FATAL		= 0xC000, // = 0xC000u
		};

		private string m_strDescription;
		private string[] m_arrErrorMessages;
		private EInstrumentSeverity m_severity;

		// Masks
		private const int SEVERITY_MASK = (0x8 << 12) | (0x4 << 12);
		// Error codes
		private const int MEASUREMENT_CANCELLED_ERROR_CODE = 0x2006;

		public IntelliTraxErrorInstrument(uint iErrorID, uint iSubClassID, string strErrors) : base(iErrorID, iSubClassID)
		{
			if (strErrors == null)
			{
				throw new ArgumentNullException("strErrors");
			}

			int[] iErrorCodes = ParseErrors(strErrors);
			m_strDescription = GetPrimaryErrorMessage(iErrorCodes);
			m_arrErrorMessages = GetMessages(iErrorCodes);
			m_severity = GetMaxSeverity(iErrorCodes);
		}

		/// <summary>
		/// A cancellation code anywhere in the list takes priority; otherwise the first code, shown
		/// in hex, is appended to the generic text. For codes "32803 8198" the description is the
		/// cancellation text.
		/// </summary>
		private string GetPrimaryErrorMessage(int[] errorCodes)
		{
			if (errorCodes.Length == 0)
			{
				return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument Error") + GetDefaultErrorDescriptor();
			}
			for (int n = 0; n < errorCodes.Length; n++)
			{
				if (errorCodes[n] == MEASUREMENT_CANCELLED_ERROR_CODE)
				{
					return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Measurement was cancelled");
				}
			}
			return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument Error") + GetErrorDescriptor(errorCodes[0]);
		}

		public EInstrumentSeverity Severity { get { return m_severity; } }

		private EInstrumentSeverity GetMaxSeverity(int[] errorCodes)
		{
			EInstrumentSeverity severity = EInstrumentSeverity.EVENT;
			foreach (int errorCode in errorCodes)
			{
				EInstrumentSeverity errorCodeSeverity = GetSeverity(errorCode);
				if (errorCodeSeverity > severity)
				{
					severity = errorCodeSeverity;
				}
			}
			return severity;
		}

		/// <summary>
		/// Masks with 0xC000: code 32803 (0x8023) gives 0x8000, ERROR, and 8198 (0x2006) gives 0,
		/// EVENT.
		/// </summary>
		private EInstrumentSeverity GetSeverity(int ierrorCode)
		{
			return (EInstrumentSeverity) (SEVERITY_MASK & ierrorCode);
		}

		private int[] ParseErrors(string strErrors)
		{
			strErrors = strErrors.Trim();
			if (strErrors.Length == 0)
			{
				throw new ArgumentException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Bad errors from instrument."));
			}
			// Codes must be separated by exactly one space. Doubled spaces give empty pieces, and
			// Convert.ToInt32 throws on those, as it does on any non-decimal text, failing the
			// constructor.
			string[] errorsAsString = strErrors.Split(' ');
			int[] errors = new int[errorsAsString.Length];
			for (int n = 0; n < errors.Length; n++)
			{
				errors[n] = Convert.ToInt32(errorsAsString[n], 10);
			}
			return errors;
		}

		private string[] GetMessages(int[] errorCodes)
		{
			string[] messages = new string[errorCodes.Length];
			for (int n = 0; n < errorCodes.Length; n++)
			{
				messages[n] = GetMessage(errorCodes[n]);
			}
			return messages;
		}

		/// <summary>
		/// Looks up by the decimal code; any exception becomes a fallback message naming the code,
		/// so one unknown code does not fail the whole error.
		/// </summary>
		protected virtual string GetMessage(int errorCode)
		{
			try
			{
				string strErrorCode = errorCode.ToString();
				return ResourceBundleITraxErrors.GetResourceBundleITraxErrors().GetString(strErrorCode);
			}
			catch (Exception)
			{
				return String.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("No Details given for instrument error code [{0}]"), errorCode);
			}
		}

		override public string Description 
		{ 
			get { return m_strDescription; } 
		}

		override public string Detail 
		{ 
			get 
			{
				string[] arrErrorMessages = GetErrorMessages();

				StringBuilder messages = new StringBuilder();
				for (int n = 0; n < arrErrorMessages.Length; n++)
				{
					messages.Append(arrErrorMessages[n]);
					if (n < arrErrorMessages.Length - 1)
					{
						messages.Append("\r\n");
					}
				}
				return messages.ToString();
			}
		}

		/// <summary>
		/// Returns the stored array itself, so a caller's changes to it also change later Detail
		/// text.
		/// </summary>
		public string[] GetErrorMessages()
		{
			return m_arrErrorMessages;
		}
	}
}
