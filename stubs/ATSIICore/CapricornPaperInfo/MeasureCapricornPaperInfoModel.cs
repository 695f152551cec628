// Replacement for the maker's ATSIICore.CapricornPaperInfo.MeasureCapricornPaperInfoModel, written from this program's
// calls: measures the job's paper when the job asks for it and keeps the reading in the job.
using System;
using ATSIICore.Jobs;
using ATSIICore.Util;
using GenericGUI;

namespace ATSIICore.CapricornPaperInfo
{
    /// <summary>
    /// The paper reading becomes the paper of the current job side (its reflectances under M0, with
    /// the job's illuminant, status and calibration space) and, from the Capricorn instrument, the
    /// paper info its colour bar measurements carry. Launch asks the user to place the instrument
    /// on the paper and measures it; so does a push of the station button in paper mode. A reading
    /// Launch stored is followed by paperStored (the program shows the job's side again, so its
    /// values relative to the paper are calculated with the reading).
    /// </summary>
    public class MeasureCapricornPaperInfoModel : IMeasureCapricornPaperInfoModel, IMeasureCapricornPaperInfoLauncher
    {
        private readonly ICapricornPaperMeasurer _measurer;
        private readonly Func<Job> _currentJob;
        private readonly Shower _shower;
        private readonly Action _paperStored;

        public MeasureCapricornPaperInfoModel(ICapricornPaperMeasurer measurer, Func<Job> currentJob, Shower shower, Action paperStored)
        {
            _measurer = measurer;
            _currentJob = currentJob;
            _shower = shower;
            _paperStored = paperStored;
        }

        public bool DoMeasurePaper(CapricornPaperMeasurement measurement)
        {
            Job job = _currentJob();
            double[] refls = measurement == null ? null : measurement.MeasurementData.PaperReflsM0;
            if (job == null || refls == null || refls.Length == 0)
            {
                return false;
            }
            job.SetPaperReflsFromPaperMeasurement(new ColorData(refls, job.GetIllumOBS(), job.GetDensityStatus(), job.GetCalibrationSpaceType()));
            TCapricornPaperInfo paperInfo = measurement.MeasurementData.PaperInfo;
            if (paperInfo.PaperUVExcludedData != null)
            {
                job.SetCapricornPaperInfo(paperInfo);
            }
            return true;
        }

        /// <summary>Asks the user to place the instrument on the paper, then measures it.</summary>
        public void Launch()
        {
            var resources = AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool();
            if (_shower.PopupOkCancelMessageBoxWithTitle(resources.GetString("MEASURE_PAPER"), resources.GetString("MEASURE_PAPER"))
                && MeasureAndStore())
            {
                _paperStored();
            }
        }

        /// <summary>The station button was pushed while the instrument measures paper.</summary>
        public void OnMeasurePaperRequestedFromInstrument()
        {
            MeasureAndStore();
        }

        private bool MeasureAndStore()
        {
            var resources = AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool();
            try
            {
                if (DoMeasurePaper(_measurer.MeasurePaper()))
                {
                    return true;
                }
                _shower.PopupErrorMessageBox(resources.GetString("PaperMeasurementFailed"), string.Empty);
            }
            catch (Exception ex)
            {
                _shower.PopupErrorMessageBox(resources.GetString("PaperMeasurementFailed"), ex.Message);
            }
            return false;
        }
    }
}
