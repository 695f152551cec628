// Replacement for the maker's ATSIICore.Driver.Commands.CommandStartCal, written from this program's calls: calibrates
// the instrument on its white tile; the time given becomes its calibration time.
using System;

namespace ATSIICore.Driver.Commands
{
    public class CommandStartCal : ATSIIDriverBase
    {
        public const string Name = "StartCal";

        private readonly DateTime _time;

        public CommandStartCal(DateTime time) : base(Name)
        {
            _time = time;
        }

        /// <summary>The time as DateTime ticks (eight bytes).</summary>
        protected override byte[] GetParameters()
        {
            return BitConverter.GetBytes(_time.Ticks);
        }
    }
}
