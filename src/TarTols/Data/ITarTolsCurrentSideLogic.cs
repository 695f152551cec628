/*
 * Reads and updates the TarTol for a color and attribute type on the current side.
 */
using ATSIICore.TargetTolerance;
using ATSIICore;

namespace ATSII.TarTols.Data
{
	public interface ITarTolsCurrentSideLogic
	{
		TarTol GetTarTolForCurrentSide(string colorName, EAttributeType eAttr);

		void UpdateApplicationTarTolDataValueForCurrentSide(string colorName, string colorGroupName, EAttributeType eAttr, TarTolData ttd);
		}
}
