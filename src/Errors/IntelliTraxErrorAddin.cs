/*
 * Builds an addin error's description and detail once, at construction, from localized resource
 * bundles keyed by the decimal IDs, with a fallback text when a lookup fails.
 */
namespace ATSII.Errors 
{
	using ATSIICore;
	using System;
	using System.Windows.Forms;
	using AlraLio.Localization;

	// Lowest-level common base class for Addin Errors coming from Host Communication
	public class IntelliTraxErrorAddin : IntelliTraxError
	{
		public IntelliTraxErrorAddin(uint iErrorID, uint iSubClassID) : base(iErrorID, iSubClassID) 
		{
			// These are virtual calls from the constructor, so a derived override runs before the
			// derived constructor's own body and cannot rely on its fields.
			m_description = GetDescription();
			m_details     = GetDetails();
		}
		
		// Allow derived objects to override these methods
		protected virtual string GetDescription()
		{
			try
			{
				return ResourceBundleXDSIIIAddinEnums.GetResourceBundleXDSIIIAddinEnums().GetString(ErrorID.ToString()) + GetDefaultErrorDescriptor();
			}
			catch (Exception)
			{
				return String.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Unexpected Error.  No Description given for error id [{0}]"), ErrorID);
			}
		}

		protected virtual string GetDetails()
		{
			// A SubClassID of 0 means no details and skips the lookup; any exception from a lookup
			// falls back to a message that names the ID.
			if (SubClassID == 0)
				return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("No details supplied.");
			try
			{
				string strSubClassID = SubClassID.ToString();
				return ResourceBundleATSIIErrors.GetResourceBundleATSIIErrors().GetString(strSubClassID);
			}
			catch (Exception)
			{
				return String.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("No Details given for subclass id [{0}]"), SubClassID);
			}
		}

		override public string Description 
		{ 
			get { return m_description; } 
		}

		override public string Detail 
		{ 
			get { return m_details; } 
		}

		// Members
		private string m_description;
		private string m_details;		
	}
}
