/*
 * Builds an XDSIII error's description and detail once, at construction, from XDSIII resource
 * bundles keyed by the decimal IDs, falling back to a message naming the ID when a lookup throws.
 */
namespace ATSII.Errors 
{
	using System;
	using System.Windows.Forms;
	using AlraLio.Localization;
	
	// Lowest-level common base class for XDSIII Errors
	public class IntelliTraxErrorXDSIII : IntelliTraxError
	{
        public IntelliTraxErrorXDSIII(uint iErrorID, uint iSubClassID) : base(iErrorID, iSubClassID) 
		{
			// These are virtual calls from the constructor, so a derived override runs before the
			// derived constructor body. Unlike the addin error, a SubClassID of 0 is looked up
			// like any other.
			m_description = GetDescription();
			m_details     = GetDetails();
		}
		
		// Allow derived objects to override these methods
		protected virtual string GetDescription()
		{
			try
			{
				return AlraLio.XdsIII.ResourceBundleXDSIIIErrors.GetResourceBundleXDSIIIErrors().GetString(ErrorID.ToString()) + GetDefaultErrorDescriptor();
			}
			catch (Exception)
			{
				return String.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("XDSIII Error.  No Description given for error id [{0}]"), ErrorID);
			}
		}

		protected virtual string GetDetails()
		{
			try
			{
				return AlraLio.XdsIII.ResourceBundleXDSIIISubclassErrors.GetResourceBundleXDSIIISubclassErrors().GetString(SubClassID.ToString());
			}
			catch (Exception)
			{
				return String.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("No Details given for subclass id [{0}]"), SubClassID);
			}
		}

		override public string Description 
		{ 
			get 
			{ 
				return m_description;
			} 
		}

		override public string Detail 
		{ 
			get 
			{ 
				return m_details; 
			} 
		}

		// Members
		private string m_description;
		private string m_details;		
	}
}
