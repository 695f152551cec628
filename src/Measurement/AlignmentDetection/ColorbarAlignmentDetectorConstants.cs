/*
 * Supplies the tuning fractions used by the color bar alignment detectors. Each is read from the
 * ColorbarAlignmentDetector section of AlignmentDetection.ini and falls back to a built-in
 * default. Every property access reads the INI object again rather than caching a value. The
 * protected constructor leaves the INI object unset, so a subclass made that way supplies its
 * values by overriding the virtual properties.
 */
using AlraLio.Utility.IniFile;

namespace ATSII.Measurement.AlignmentDetection
{
    public class ColorbarAlignmentDetectorConstants
    {
        private const string INIFileName = "AlignmentDetection.ini";
        private IFormattedINIFile _iniFile;
        private const string Section = "ColorbarAlignmentDetector";

        public ColorbarAlignmentDetectorConstants(INIFileFactory iniFileFactory)
        {
            Init(iniFileFactory);
        }

        protected ColorbarAlignmentDetectorConstants()
        {
        }

        private void Init(INIFileFactory iniFileFactory)
        {
            _iniFile = iniFileFactory.CreateINIFile(INIFileName);
        }

        /// <summary>
        /// Values are fractions, for example 0.25 for a quarter. Detectors multiply them by a
        /// target density or a patch count.
        /// </summary>
        public virtual double AverageDensityToTargetTolerancePercentage => _iniFile.GetDouble(Section, "AverageDensityToTargetTolerancePercentage", 0.25);

        public virtual double ConsistentDensityTolerancePercentage => _iniFile.GetDouble(Section, "ConsistentDensityTolerancePercentage", 0.25);

        public virtual double PercentageColorbarThatAreLeadingEdgePatches => _iniFile.GetDouble(Section, "PercentageColorbarThatAreLeadingEdgePatches", 0.1);

        public virtual double PercentageColorbarThatAreTrailingEdgePatches => _iniFile.GetDouble(Section, "PercentageColorbarThatAreTrailingEdgePatches", 0.1);

        public virtual double PercentageAllowableDudsOnEdges => _iniFile.GetDouble(Section, "PercentageAllowableDudsOnEdges", 0.2);

        public virtual double PercentageAllowableDudsInColorbar => _iniFile.GetDouble(Section, "PercentageAllowableDudsInColorbar", 0.25);
    }
}
