using System.Collections.Generic;
using ATSII.PELTETIX;

namespace ATSII.JobLoading
{
    public class ForgivingProjectInkUpdater : IProjectInkUpdater
    {
        private readonly IColorNameValidator _colorNameValidator;

        public ForgivingProjectInkUpdater(IColorNameValidator colorNameValidator)
        {
            _colorNameValidator = colorNameValidator;
        }

        /// <summary>
        /// Overwrites both arrays in place, slot by slot, up to the shorter length. Slot i maps to
        /// unit i + 1 + tumblerLocationAdjustment, so with adjustment 4, slot 0 reads unit 5.
        /// </summary>
        public void UpdateInks(JobData.Project project, string[] currentInkColorNames, string[] currentColorLibraryNames, List<SolrerexInkInformation> solrerexInkInformations, int tumblerLocationAdjustment)
        {
            // Tumbler locations and Ink Numbers are one based
            for (int i = 0; i < currentInkColorNames.Length && i < currentColorLibraryNames.Length; i++)
            {
                SolrerexInkInformation inkInformation = GetInkInformationForUnitNumber(solrerexInkInformations, i + 1 + tumblerLocationAdjustment);
                // A missing, empty or unnamed inkwell clears both the name and library for that
                // slot.
                if (inkInformation == null || inkInformation.IsEmptyInkwell || string.IsNullOrEmpty(inkInformation.InkName))
                {//don't know what libray it came from, but delete it anyway
                    currentInkColorNames[i] = null;
                    currentColorLibraryNames[i] = null;
                }
                else if (inkInformation.HasSpecifiedInkLibrary())
                {
                    // With a named library, the slot changes only if the name validates there;
                    // otherwise the old values stay.
                    if (_colorNameValidator.ValidColorName(project.EIllObs, project.EDensityStatus, inkInformation.InkName, inkInformation.InkLibrary))
                    {
                        currentInkColorNames[i] = inkInformation.InkName;
                        currentColorLibraryNames[i] = inkInformation.InkLibrary;
                    }
                }
                else if (string.IsNullOrEmpty(currentColorLibraryNames[i]))
                {
                    //doesn't know what library it come from.  Try current library list, starting at the top.
                    string strLibraryName = GetFirstValidLibraryName(currentColorLibraryNames);
                    if (_colorNameValidator.ValidColorName(project.EIllObs, project.EDensityStatus, inkInformation.InkName, strLibraryName))
                    {
                        currentInkColorNames[i] = inkInformation.InkName;
                        currentColorLibraryNames[i] = strLibraryName;
                    }
                }
                else
                {
                    // A library already in the slot is kept; only the name is replaced, and only
                    // when it validates against that library.
                    if (_colorNameValidator.ValidColorName(project.EIllObs, project.EDensityStatus, inkInformation.InkName, currentColorLibraryNames[i]))
                    {//the mitsui ink color validates againsts the current library
                        currentInkColorNames[i] = inkInformation.InkName;
                    }
                    //Keep the library that had it, but since it doesn't match the inkColorName, we can't be sure it's valid.  
                    //If they run the job, they'll still know since density readings will beflagged.
                }
            }
        }

        /// <summary>
        /// Returns the first match by unit number, so a duplicate unit number later in the list is
        /// ignored; null when none matches.
        /// </summary>
        private SolrerexInkInformation GetInkInformationForUnitNumber(IEnumerable<SolrerexInkInformation> solrerexInkInformations, int unitNumber)
        {
            foreach (SolrerexInkInformation inkInformation in solrerexInkInformations)
            {
                if (inkInformation.UnitNumber == unitNumber)
                    return inkInformation;
            }
            return null;
        }

        private static string GetFirstValidLibraryName(IEnumerable<string> currentColorLibraryNames)
        {
            foreach (string strLibraryName in currentColorLibraryNames)
            {
                if (!string.IsNullOrEmpty(strLibraryName))
                {
                    return strLibraryName;
                }
            }
            return null;
        }
    }
}
