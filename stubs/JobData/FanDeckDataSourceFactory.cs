// Replacement for the maker's JobData.FanDeckDataSourceFactory, written from this program's calls.
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Application;
using ATSIICore.ColorLibrary;

namespace JobData
{
    /// <summary>
    /// Makes the data source of the fan decks (the swatches of a colour library) that inks named
    /// by a job file are looked up in.
    /// </summary>
    public class FanDeckDataSourceFactory
    {
        /// <summary>
        /// The swatches computed for the illuminant/observer and density status given; the optics
        /// flag says whether the colours are read for the Capricorn tool's instrument.
        /// </summary>
        public virtual IFanDeckDataSource CreateIFanDeckDataSource(EIllumObs illumObs, EDensityStatus densityStatus, bool isCapricorn)
        {
            EApplicationType applicationType = isCapricorn ? EApplicationType.Capricorn : EApplicationType.IntelliTrax;
            return new FanDeckDataSource(new ColorDataSourceFactory().CreateTemplateColorDataSource(illumObs, densityStatus, applicationType));
        }
    }
}
