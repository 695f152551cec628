/*
 * Registers a job info dialog and later unregisters it without needing an argument.
 */
using AlraLio.Utility;

namespace ATSII.UI
{
    public interface IJobInfoUpdater
    {
		void Register(IDlgJobInfo jobInfo);
		void Unregister();
    } 
}
