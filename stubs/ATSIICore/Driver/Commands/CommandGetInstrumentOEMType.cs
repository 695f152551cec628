// Replacement for the maker's ATSIICore.Driver.Commands.CommandGetInstrumentOEMType, written from this program's calls: asks whose instrument it is (one byte: 0 none, 1 AlraLio, 2 Belrero).
namespace ATSIICore.Driver.Commands
{
    public class CommandGetInstrumentOEMType : ATSIIDriverBase
    {
        public const string Name = "GetInstrumentOEMType";

        public CommandGetInstrumentOEMType() : base(Name)
        {
        }
    }
}
