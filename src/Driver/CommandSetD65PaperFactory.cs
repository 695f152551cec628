using ATSIICore;

namespace ATSII.Driver
{
	using System;
	using ATSII.Driver.Commands;

	/// <summary>
	/// Responsible for handling scanning internals needed to collect data
	/// for CommandSetD65Paper.  Factory pattern.
	/// </summary>
	public class CommandSetD65PaperFactory
	{
		#region factory stuff
		/// <summary>
		/// create a CommandSetD65Paper object to use when scanning.
		/// </summary>
		/// <param name="paper">Paper from the job.</param>
		/// <param name="status">Density status.</param>
		/// <param name="bIsInstrumentPolarized">Whether the instrument is polarized.</param>
		/// <returns>CommandSetD65Paper</returns>
		public virtual CommandSetD65Paper CreateCommandSetD65Paper( 
			ColorData paper, 
			AlraLio.ColorEnumerations.EDensityStatus status,
			bool bIsInstrumentPolarized )
		{
			// Every argument is ignored; each call returns a fresh, default-constructed
			// CommandSetD65Paper whatever the paper, status or polarization passed in.
			return new CommandSetD65Paper();
		}
		#endregion factory stuff
	}


	/// <summary>
	/// Exception thrown by the CommandSetD65PaperFactory
	/// </summary>
	public class CommandSetD65PaperFactoryException : System.ApplicationException
	{
		/// <summary>
		/// Set once in the constructor and never changed, so Message and the accessor always report
		/// the same error.
		/// </summary>
		ECommandSetD65PaperError m_error;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="error">See the enum's comments for an explanation.</param>
		public CommandSetD65PaperFactoryException( ECommandSetD65PaperError error )
		{
			m_error = error;
		}

		/// <summary>
		/// Accessor, for the message caller wants to display.
		/// </summary>
		/// <returns>The error as an enum.</returns>
		public virtual ECommandSetD65PaperError GetECommandSetD65PaperError()
		{
			return m_error;
		}

		/// <summary>
		/// Accessor.
		/// </summary>
		public override String Message
		{
			get
			{
				// Each known error maps to its own localized text; any other enum value falls
				// through to the generic configuration message.
				switch ( this.m_error )
				{
					case ECommandSetD65PaperError.NEED_POLARIZED_INSTRUMENT:
						// The English sentence is the lookup key in the resource bundle, so
						// editing its wording changes which translation is found.
						return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Your system is configured to work with the SpectroEye handheld, but you are not connected to a DP instrument.  Please either change the SpectroEye mode in Local Machine Configuration Tool, or connect to a DP instrument.");
					case ECommandSetD65PaperError.NEED_JOB_PAPER_RESCAN:
						return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Your system is configured to work with the SpectroEye handheld, but your job's paper was not scanned with the SpectroEye.  Please rescan the job's paper with the SpectroEye.");
					default:
						return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Scanning configuration error.");
				}
			}
		}
	}
}
