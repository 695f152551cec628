using ATSIICore.Driver.Commands;

namespace ATSII.Driver.Commands
{
	/// <summary>
	/// Tells the instrument to take its own D65 paper reference ("SetD65Paper"); it has no
	/// parameters.
	/// </summary>
	public class CommandSetD65Paper : ATSIIDriverBase
	{
		public const string COMMAND_NAME = "SetD65Paper";

		public CommandSetD65Paper()
			: base(COMMAND_NAME)
		{
		}
	}
}
