/*
 * Updates a project's inks from the current ink and library names and the incoming ink
 * information, with a tumbler location adjustment applied.
 */
using System.Collections.Generic;
using ATSII.PELTETIX;
using JobData;

namespace ATSII.JobLoading
{
	public interface IProjectInkUpdater
	{
		void UpdateInks(Project project, string[] currentInkColorNames, string[] currentColorLibraryNames, List<SolrerexInkInformation> solrerexInkInformations, int tumblerLocationAdjustment);
	}
}
