// Replacement for the maker's Capricorn.TarTolUpdate, written from this program's calls.
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.PaperComp;
using ATSIICore.TargetTolerance;

namespace Capricorn
{
    /// <summary>
    /// Moves the L*, a*, b* targets of an ink of a job to the paper the job is printed on: the ink's
    /// reflectances, defined on the job's (library) paper, are compensated to the paper measured,
    /// and the L*a*b* of the result becomes the ink's L*, a*, b* targets on that side, kept with the
    /// tolerances they had and stored with the job's targets.
    /// </summary>
    public class TarTolUpdate
    {
        private static readonly EAttributeType[] LabAttributes = { EAttributeType.L1, EAttributeType.A_1, EAttributeType.B1 };

        private readonly PaperLabComp m_paperLabComp;
        private readonly TarTolDataSourceFactory m_tarTolDataSourceFactory;

        public TarTolUpdate(PaperLabComp paperLabComp, TarTolDataSourceFactory tarTolDataSourceFactory)
        {
            m_paperLabComp = paperLabComp;
            m_tarTolDataSourceFactory = tarTolDataSourceFactory;
        }

        /// <summary>
        /// Nothing changes when the side has no such ink, when the ink or the job's paper has no
        /// reflectances, or for an attribute the ink has no target for.
        /// </summary>
        /// <param name="paperRefls">reflectances of the paper measured</param>
        public virtual void CompensateAndUpdateLabTargets(Job job, string strColorName, string strColorGroupName,
                                                          double[] paperRefls, bool bFront)
        {
            DeviceMeasurementCondition measCond = job.ColorimetricMeasurementCondition;
            Ink ink = FindInk(job, strColorName, strColorGroupName, bFront);
            ColorData inkColor = ink == null ? null : ink.GetInkColor(measCond);
            ColorData referencePaper = job.GetPaper(bFront) == null ? null : job.GetPaper(bFront).ColorDataFor(measCond);
            if (inkColor == null || referencePaper == null || paperRefls == null || !inkColor.IsReflsAvailable() ||
                !referencePaper.IsReflsAvailable())
            {
                return;
            }

            double[] refls = m_paperLabComp.CompensateRefls(inkColor.GetRefls(), referencePaper.GetRefls(), paperRefls);
            CIELABCOORD lab = new ColorData(refls, job.GetIllumOBS(), job.GetDensityStatus(), inkColor.GetCalibrationSpaceType()).GetLab();
            double[] labValues = { lab.L, lab.a, lab.b };

            TarTolsWrapper tarTolsWrapper = job.GetTarTolsWrapper();
            for (int i = 0; i < LabAttributes.Length; i++)
            {
                TarTol tarTol = tarTolsWrapper.GetTarTol(strColorName, LabAttributes[i], bFront);
                if (tarTol == null)
                {
                    continue;
                }
                TarTolData data = tarTol.TarTolDataForMeasurementCondition(measCond);
                tarTolsWrapper.UpdateExistingTarTol(strColorName, LabAttributes[i], labValues[i], data.ActionTolerance,
                                                    data.ControlTolerance, bFront, measCond);
                m_tarTolDataSourceFactory.CreateCurrentTarTolDataSource(job.JobID).StoreTarTolData(
                    tarTolsWrapper.GetTarTol(strColorName, LabAttributes[i], bFront).GetTarTolDataClone().PutIntoList(),
                    strColorName, strColorGroupName, LabAttributes[i]);
            }
        }

        private static Ink FindInk(Job job, string strColorName, string strColorGroupName, bool bFront)
        {
            foreach (Ink ink in job.GetInkWellsInterface(bFront).GetAllUsedInks())
            {
                if (ink.GetColorName() == strColorName && ink.GetColorGroupName() == strColorGroupName)
                {
                    return ink;
                }
            }
            return null;
        }
    }
}
