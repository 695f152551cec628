/*
 * Adapts a JobContainer to IIllumObsFetcher. Each call reads the job's colour settings afresh, so
 * a changed setting shows up on the next call.
 */
using GenericGUI;
using ATSII.UI;
using ATSIICore.SpotMeasurement;
using AlraLio.ColorEnumerations;


namespace ATSII.SpotMeasurement
{
    public class IllumObsFetcherFromJob : IIllumObsFetcher
    {
        readonly JobContainer jc;

        public IllumObsFetcherFromJob(JobContainer jc)
        {
            this.jc = jc;
        }

        public EIllumObs GetIllumObs()
        {
            return jc.GetJobColorSettings().GetIllumOBS();
        }

        public EDensityStatus GetDensityStatus()
        {
            return jc.GetJobColorSettings().GetDensityStatus();
        }
    }
}
