// Replacement for the maker's ATSIICore.ColorLibrary.ColorDataSourceFactory, written from this program's calls.
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Application;
using ATSIICore.Database;

namespace ATSIICore.ColorLibrary
{
    public class ColorDataSourceFactory
    {
        /// <summary>
        /// The colour libraries of the program's data store, with colours computed for the
        /// illuminant/observer and density status given. The libraries are the same for every
        /// application type.
        /// </summary>
        public virtual ColorDataSource CreateTemplateColorDataSource(EIllumObs illumObs, EDensityStatus densityStatus,
            EApplicationType applicationType)
        {
            return new ColorDataSource(illumObs, densityStatus, DataStore.Current);
        }
    }
}
