namespace ATSII.UI
{ 
    /// <summary>
    /// interface to allow code to specify to the MainFrm that a job load has occurred
    /// </summary>
    public interface IMainFrmJobLoaded
    {
        /// <summary>
        /// notify the recipient that it should run job-loaded hooks
        /// </summary>
        void JobLoaded();
    }
}
