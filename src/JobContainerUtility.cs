/*
 * Copies a job's names, sheet side, perfecting flag and default Delta E calculation into a
 * DEInfoModel. The constructor keeps both references, and each UpdateDEInfoModel call reads the
 * job again.
 */
using Editors;

namespace ATSII
{
    /// <summary>
    /// Summary description for JobContainerUtility.
    /// </summary>
    public class JobContainerUtility
    {
        private DeltaEInfo.DEInfoModel m_DEInfoModel;
        private ATSIICore.Jobs.Job m_Job;

        public JobContainerUtility(DeltaEInfo.DEInfoModel model, ATSIICore.Jobs.Job job)
        {
            // The model is checked before the job, so when both are null the exception names
            // model.
            if (model == null)
            {
                throw new System.ArgumentNullException("model");
            }
            else if (job == null)
            {
                throw new System.ArgumentNullException("job");
            }

            m_DEInfoModel = model;
            m_Job = job;
        }

        #region DEInfoModel
        public void UpdateDEInfoModel()
        {
            // ClearMap runs first, before the five job values are copied in.
            m_DEInfoModel.ClearMap();
            m_DEInfoModel.JobName = m_Job.GetJobName();
            m_DEInfoModel.Project = m_Job.GetProjectName();
            m_DEInfoModel.IsSheetFront = m_Job.IsSheetFront();
            m_DEInfoModel.IsPerfecting = m_Job.IsPerfecting();
            m_DEInfoModel.DeltaECalculation = m_Job.GetDefaultDeltaECalculation();
        }
        #endregion
    } // end of class definition
} // end of namespace definition
