/*
 * Builds the instrument command for one page of a profile chart and, as a side effect, the
 * matching ProfileDefinitionInformation, which Definition returns until the next BuildCommand
 * call.
 */
using ATSII.Driver.Commands;

namespace ATSII.Measurement
{
	using AlraLio.ColorEnumerations;
	using ATSIICore;
	using ATSIICore.Profiling;

	public class ProfileCommandBuilder
	{
		private readonly CommandProfileFactory m_factory;
		/// <summary>
		/// Null until BuildCommand first runs; callers read it right after building, as
		/// MeasureProfile does.
		/// </summary>
		private ProfileDefinitionInformation m_definition;

		public ProfileCommandBuilder(CommandProfileFactory factory)
		{
			m_factory = factory;
		}

		public virtual CommandProfile BuildCommand(ColorData paperColorData, EIllumObs illumObs, EDensityStatus densityStatus, string profileItemName, eApertureType apertureType, bool isTargetScrambled, ProfileTargetCalculator calculator, int pageIndex, ECalSpaceType calSpaceType)
		{
			float patchWidth = (float)calculator.PatchWidth;
			
			//Get an array describing the length of each row.
			double[] rowLengths = new double[calculator.RowsOnPage(pageIndex)];
			for(int i=0; i<rowLengths.Length; i++)
			{
				// Row length is patch count times patch width, e.g. 12 patches of width 6 give 72.
				rowLengths[i] = calculator.PatchCountOnRow(pageIndex, i) * patchWidth;
			}

			//Create the definition
			m_definition = m_factory.ProfileDefinitionInformation(profileItemName, calculator.PatchCountOnPage(pageIndex), apertureType, patchWidth, rowLengths, isTargetScrambled, calculator.PageWidth);

			return m_factory.CommandProfile(paperColorData, illumObs, densityStatus, (float)calculator.PatchHeight, patchWidth, rowLengths, calSpaceType);
		}
		
		public virtual ProfileDefinitionInformation Definition
		{
			get{return m_definition;}
		}
	}
}
