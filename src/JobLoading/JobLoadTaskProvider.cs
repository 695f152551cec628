/*
 * Delegate that produces a job load task each time it is invoked.
 */
namespace ATSII.JobLoading
{
	public delegate IJobLoadTask JobLoadTaskProvider();
}
