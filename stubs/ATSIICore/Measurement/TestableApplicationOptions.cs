// Replacement for the maker's ATSIICore.Measurement.TestableApplicationOptions, written from this program's calls:
// the static ApplicationOptions behind virtual properties, so tests can mock them.
using AlraLio.Utility.Application;
using ATSIICore.Inks;
using PressInterface;

namespace ATSIICore.Measurement
{
    public class TestableApplicationOptions : IApplicationTypeSettings, IApplicationOptions
    {
        public virtual EApplicationType ApplicationType
        {
            get { return ApplicationOptions.ApplicationType; }
        }

        public virtual bool IsBelrero
        {
            get { return ApplicationOptions.IsBelrero(); }
        }

        public virtual bool IsCapricorn
        {
            get { return ApplicationOptions.IsCapricorn(); }
        }

        public virtual bool IsDensityOnly
        {
            get { return ApplicationOptions.IsDensityOnly(); }
        }

        /// <summary>
        /// Profiles are measured with the scanning instrument's spectral data: not on the Capricorn
        /// or ZoneControl instruments, and not in density-only mode.
        /// </summary>
        public virtual bool IsProfilingEnabled
        {
            get { return !ApplicationOptions.IsCapricorn() && !ApplicationOptions.IsZoneControl() && !ApplicationOptions.IsDensityOnly(); }
        }

        /// <summary>Whether the profiling controls may be used; they may wherever profiling is enabled.</summary>
        public virtual bool IsProfilingAUIEnabled
        {
            get { return IsProfilingEnabled; }
        }

        /// <summary>
        /// Every press side takes as many ink wells as an ink well set holds, whatever the press.
        /// </summary>
        public virtual int MaximumNumberOfSupportedInkwells(EPressType pressType)
        {
            return InkWellsInterface.MAX_INK_WELLS;
        }
    }
}
