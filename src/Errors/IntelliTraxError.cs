/*
 * An abstract base for errors that carry a numeric ID and subclass ID, leaving the description and
 * detail text to derived types. It offers two bracketed suffixes: " [45]" for ErrorID 45 in
 * decimal, and " [2006]" for a code of 8198 in uppercase hex.
 */
namespace ATSII.Errors 
{
	using ATSIICore;
	using ATSIICore.Errors;
	using System;
	
	// Lowest-level common base class
	public abstract class IntelliTraxError : IError
	{
        public IntelliTraxError(uint iErrorID, uint iSubClassID)
		{
			m_iErrorID = iErrorID;
			m_iSubClassID = iSubClassID;
		}

		public virtual uint ErrorID { get { return m_iErrorID; } }
		public virtual uint SubClassID { get { return m_iSubClassID; } }
		
		protected string GetDefaultErrorDescriptor()
		{
			return String.Format(" [{0}]", ErrorID);
		}

		protected string GetErrorDescriptor(int errorCode)
		{
			return String.Format(" [{0:X}]", errorCode);
		}

		#region IError Members
		public abstract string Description { get; }
		
		public abstract string Detail { get; }
		
		#endregion

		// Members
		private uint m_iErrorID;
		private uint m_iSubClassID;		
	}

}
