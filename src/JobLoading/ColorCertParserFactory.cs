/*
 * Builds a CCJ parser for a named job by appending ".ccj" and joining it to the color cert
 * external job directory from the injected options.
 */
using System.IO;
using ATSII.JobLoading.CCJ;
using ATSIICore.Util;

namespace ATSII.JobLoading
{
    public class ColorCertParserFactory : IColorCertParserFactory
    {
        private readonly IExternalJobOptions _externalJobOptions;

        public ColorCertParserFactory(IExternalJobOptions externalJobOptions)
        {
            _externalJobOptions = externalJobOptions;
        }

        public IColorCertParser ParseColorCertFile(string jobName)
        {
            string jobFileName = jobName + ".ccj";

            // The directory is fetched on every call rather than stored at construction.
            return new CCJParser(Path.Combine(_externalJobOptions.GetColorCertExternalJobDirectory(), jobFileName));
        }
    }
}
