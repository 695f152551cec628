/*
 * Read-only view of a parsed job request. It gives names for the job, the project, the template
 * and the run-again source. It also gives optional press and sheet dimensions, front and back ink
 * lists, key management data, and flags telling what kind of request this is.
 */
using System.Collections.Generic;
using ATSII.PELTETIX;

namespace ATSII.JobLoading
{
	public interface IJobDefinition
	{
		string GetProjectTemplateName();
		string GetJobName();
		string GetProjectName();
		string GetProjectNameToRunAgain();
		string GetJobNameToRunAgain();
		string GetPressName();
		/// <summary>
		/// These nullable results let a definition leave a press or sheet setting unspecified.
		/// </summary>
		int? GetPressInkUnits();
		int? GetPressZoneCount();
		double? GetPressZoneWidth();
		double? GetSheetLength();
		List<SolrerexInkInformation> GetFrontInkInformation();
		List<SolrerexInkInformation> GetBackInkInformation();
		SolrerexManageKeys GetManageKeyInformation();
		bool IsOpenJobRequest();
		bool IsCloseJobRequest();
		bool IsReopen();
		bool IsReorder();
		bool IsSaveOnClose();
	}
}
