/*
 * Turns a changed inbox file into a deferred job load. HandleFile does not read the file itself.
 * It wraps parsing and task selection in a JobLoadTaskProvider and raises JobLoadEvent with it,
 * together with a localized waiting message shown in place of a job name.
 */
using ATSII.JobLoading;
using ATSIICore.Util;
using AlraLio.Utility;
using AlraLio.Utility.FileIO;

namespace ATSII.PELTETIX
{
    public class SolrerexInboxHandler : ISolrerexInboxHandler
    {
        private readonly IJobDefinitionBuilder _jobDefinitionBuilder;
        private readonly IJobLoadTaskDeterminer _jobLoadTaskDeterminer;
        private readonly IFileUtility _fileUtility;
        public event GenericEventWithTwoArgumentsHandler<JobLoadTaskProvider, string> JobLoadEvent;

        public SolrerexInboxHandler(IJobDefinitionBuilder jobDefinitionBuilder, IJobLoadTaskDeterminer jobLoadTaskDeterminer, IFileUtility fileUtility)
        {
            _jobDefinitionBuilder = jobDefinitionBuilder;
            _jobLoadTaskDeterminer = jobLoadTaskDeterminer;
            _fileUtility = fileUtility;
        }

        public void HandleFile(string fullPath)
        {
            var taskProvider = new JobLoadTaskProvider(() =>
            {
                try
                {
                    var jobDefinition = _jobDefinitionBuilder.BuildJobDefinition(fullPath);
                    return _jobLoadTaskDeterminer.MakeTask(jobDefinition, fullPath);
                }
                finally
                {
                    // The file is deleted even when building the definition or the task throws,
                    // and any such exception still passes to the code running the provider.
                    _fileUtility.DeleteFile(fullPath);
                }
            });

            var representingJobName = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("The Closed Loop service is waiting to perform an operation.");
            GenericEventWithTwoArgumentsHandlerHelper.FireEvent(JobLoadEvent, taskProvider, representingJobName);
        }
    }
}
