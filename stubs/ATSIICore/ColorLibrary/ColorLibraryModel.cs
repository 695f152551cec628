// Replacement for the maker's ATSIICore.ColorLibrary.ColorLibraryModel, written from this program's calls.
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Application;

namespace ATSIICore.ColorLibrary
{
    /// <summary>
    /// The colour libraries as the library browser shows them: the data source for the job's
    /// illuminant/observer and density status. The last model made is the current one, which the
    /// library browser control reads.
    /// </summary>
    public class ColorLibraryModel
    {
        private static ColorLibraryModel s_current;

        public ColorLibraryModel(ColorDataSourceFactory factory, EIllumObs illumObs, EDensityStatus densityStatus,
            EApplicationType applicationType, ATS2IniFile ats2IniFile)
        {
            ColorDataSource = factory.CreateTemplateColorDataSource(illumObs, densityStatus, applicationType);
            s_current = this;
        }

        /// <summary>
        /// The model made last, or null.
        /// </summary>
        public static ColorLibraryModel Current
        {
            get { return s_current; }
        }

        public ColorDataSource ColorDataSource { get; private set; }
    }
}
