// Part of the replacement for the maker's ATSIICore.Driver.Commands: the commands the replacement's own classes send
// (keep-alive, vacuum), built by name with optional parameter bytes.
namespace ATSIICore.Driver.Commands
{
    internal sealed class DriverCommand : ATSIIDriverBase
    {
        public const string KeepAlive = "KeepAlive";
        public const string EnableVacuum = "EnableVacuum";
        public const string EnableVacuumSolenoid = "EnableVacuumSolenoid";

        private readonly byte[] _parameters;

        public DriverCommand(string name, params byte[] parameters) : base(name)
        {
            _parameters = parameters ?? new byte[0];
        }

        protected override byte[] GetParameters()
        {
            return _parameters;
        }
    }
}
