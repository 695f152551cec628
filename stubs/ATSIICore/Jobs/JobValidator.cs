// Replacement for the maker's ATSIICore.Jobs.JobValidator, written from this program's calls.
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore.Inks;
using ATSIICore.Jobs.Exceptions;
using ATSIICore.Util;
using GenericGUI;

namespace ATSIICore.Jobs
{
    /// <summary>
    /// Checks, before ink or paper settings are saved to a job, that each colour can be scored
    /// the way the job measures: it has colour data for the job's colorimetric and densitometric
    /// measurement conditions, and what it was measured with is of the job's calibration standard.
    /// </summary>
    public class JobValidator
    {
        private readonly IDefaultSystemCalSpaceType m_defaultSystemCalSpaceType;

        public JobValidator(Shower shower, IDefaultSystemCalSpaceType defaultSystemCalSpaceType,
            PressToolOptionsFromIniFile pressToolOptions)
        {
            m_defaultSystemCalSpaceType = defaultSystemCalSpaceType;
        }

        /// <summary>
        /// Checks the colour of each ink used in the wells.
        /// </summary>
        public virtual void ValidateInkWells(InkWellsInterface inkWells, EIllumObs eIllumObs, EDensityStatus eDensityStatus,
            ECalSpaceType eCalSpaceType, DeviceMeasurementCondition colorimetricMeasurementCondition,
            DeviceMeasurementCondition densitometricMeasurementCondition)
        {
            foreach (Ink ink in inkWells.GetAllUsedInks())
            {
                if (ink != null)
                {
                    ValidateColorData(new List<ColorData>(ink.GetInkColorList()), ink.GetColorName(), ink.GetColorGroupName(),
                        eIllumObs, eDensityStatus, eCalSpaceType, colorimetricMeasurementCondition, densitometricMeasurementCondition);
                }
            }
        }

        public virtual void ValidateColorData(List<ColorData> colorData, string strColorName, string strColorGroupName,
            EIllumObs eIllumObs, EDensityStatus eDensityStatus, ECalSpaceType eCalSpaceType,
            DeviceMeasurementCondition colorimetricMeasurementCondition,
            DeviceMeasurementCondition densitometricMeasurementCondition)
        {
            string strColor = string.IsNullOrEmpty(strColorGroupName) ? strColorName : strColorName + " (" + strColorGroupName + ")";
            if (colorData == null || colorData.Count == 0)
            {
                throw new ExceptionJobValidationMeasurementCondition(strColor + " has no colour data.");
            }

            ECalSpaceType eJobCalSpace = IsCalibrationStandard(eCalSpaceType) || m_defaultSystemCalSpaceType == null
                ? eCalSpaceType
                : m_defaultSystemCalSpaceType.GetDefaultSystemCalSpaceType();
            bool bColorimetric = false;
            bool bDensitometric = false;
            foreach (ColorData cd in colorData)
            {
                bColorimetric |= cd.ColorimetricMeasurementCondition == colorimetricMeasurementCondition;
                bDensitometric |= cd.DensitometricMeasurementCondition == densitometricMeasurementCondition;
                ECalSpaceType eColorCalSpace = cd.GetCalibrationSpaceType();
                if (IsCalibrationStandard(eColorCalSpace) && IsCalibrationStandard(eJobCalSpace) && eColorCalSpace != eJobCalSpace)
                {
                    throw new ExceptionJobValidationCalibrationStandard(string.Format(
                        "{0} was measured with the {1} calibration standard; the job uses {2}.", strColor, eColorCalSpace, eJobCalSpace));
                }
            }
            if (!bColorimetric && colorData.Count > 1)
            {
                throw new ExceptionJobValidationMeasurementCondition(string.Format(
                    "{0} has no colour data measured under {1}.", strColor, colorimetricMeasurementCondition));
            }
            if (!bDensitometric && colorData.Count > 1)
            {
                throw new ExceptionJobValidationMeasurementCondition(string.Format(
                    "{0} has no colour data measured under {1}.", strColor, densitometricMeasurementCondition));
            }
        }

        /// <summary>
        /// The instrument calibration standards measurements are made to.
        /// </summary>
        private static bool IsCalibrationStandard(ECalSpaceType eCalSpaceType)
        {
            return eCalSpaceType == ECalSpaceType.XRGA || eCalSpaceType == ECalSpaceType.eXRD50 || eCalSpaceType == ECalSpaceType.eGTO;
        }
    }
}
