// Replacement for the maker's ATSIICore.Driver.Commands.CommandGetInstrumentType, written from this program's calls: asks the kind of instrument (one byte: 1 densitometer, 2 spectrophotometer).
namespace ATSIICore.Driver.Commands
{
    public class CommandGetInstrumentType : ATSIIDriverBase
    {
        public const string Name = "GetInstrumentType";

        public CommandGetInstrumentType() : base(Name)
        {
        }
    }
}
