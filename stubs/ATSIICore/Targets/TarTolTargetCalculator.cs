// Replacement for the maker's ATSIICore.Targets.TarTolTargetCalculator, written from this program's calls.
using System;
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore.DefaultSettings;
using ATSIICore.TargetTolerance;

namespace ATSIICore.Targets
{
    /// <summary>
    /// Gives a new target (a colour not yet in the job) its targets and tolerances: the targets
    /// that follow from the colour data are computed from it (densities, L*a*b*, dot gain from the
    /// tint's density with the job's Yule-Nielsen factor, apparent trap), the others and all
    /// tolerances come from the default settings.
    /// </summary>
    public class TarTolTargetCalculator : ITarTolTargetCalculator
    {
        private readonly double m_dCompensationFactorForDotGain;

        public TarTolTargetCalculator(double dCompensationFactorForDotGain)
        {
            m_dCompensationFactorForDotGain = dCompensationFactorForDotGain;
        }

        public virtual void UpdateTargetWithDefaultValuesAndTarTols(Target target, TargetColor paper, IDefaultSettingsDataSource defaultSettings)
        {
            var defaults = defaultSettings as IDBDefaultSettingsDataSource;
            foreach (TargetColor targetColor in target.GetTargetColors())
            {
                foreach (EAttributeType eAttr in targetColor.GetValidAttributeTypes(target.ValidPrintContrast, EStandardType.None))
                {
                    TarTolData data = null;
                    foreach (DeviceMeasurementCondition measCond in targetColor.GetSupportedMeasurementConditions())
                    {
                        TarTolData entry = defaults == null ? null : defaults.LoadDefaultTargetTolerance(eAttr, targetColor.ColorType, measCond);
                        entry = new TarTolData(entry == null ? 0.0 : entry.ActionTolerance, entry == null ? 0.0 : entry.ControlTolerance,
                            ComputeTarget(eAttr, targetColor, paper, measCond, entry == null ? 0.0 : entry.Target), measCond);
                        if (data == null)
                        {
                            data = entry;
                        }
                        else
                        {
                            data.SetEntry(entry);
                        }
                    }
                    if (data != null)
                    {
                        target[targetColor, eAttr] = data;
                    }
                }
            }
        }

        private double ComputeTarget(EAttributeType eAttr, TargetColor targetColor, TargetColor paper,
            DeviceMeasurementCondition measCond, double dDefaultTarget)
        {
            ColorData color = targetColor.GetCombinedColor(paper, measCond);
            ColorData paperColor = paper == null ? null : paper.ColorDataFor(measCond);
            if (color == null)
            {
                return dDefaultTarget;
            }
            if (eAttr == EAttributeType.Density)
            {
                return color.GetDensity(targetColor.DensityResponse);
            }
            if (eAttr == EAttributeType.DENSITY0)
            {
                return color.GetDensity(EDensityResponse.Visual);
            }
            if (eAttr == EAttributeType.L || eAttr == EAttributeType.L_LIGHTNESS)
            {
                return color.GetLab().L;
            }
            if (eAttr == EAttributeType.a)
            {
                return color.GetLab().a;
            }
            if (eAttr == EAttributeType.b)
            {
                return color.GetLab().b;
            }
            if (eAttr == EAttributeType.DotGain && targetColor.ColorDataList.Count > 0 && paperColor != null)
            {
                EDensityResponse response = targetColor.DensityResponse;
                double dSolid = targetColor.Color1.ColorDataFor(measCond).GetDensity(response);
                return DotArea(dSolid, color.GetDensity(response), paperColor.GetDensity(response)) - targetColor.TintPercent1;
            }
            if (eAttr == EAttributeType.Trapping && targetColor.Color2 != null && paperColor != null)
            {
                // Preucil apparent trap, read through the filter of the second-down ink.
                EDensityResponse response = targetColor.Color2.DensityResponse;
                double dPaper = paperColor.GetDensity(response);
                double dOverprint = color.GetDensity(response) - dPaper;
                double dFirst = targetColor.Color1.ColorDataFor(measCond).GetDensity(response) - dPaper;
                double dSecond = targetColor.Color2.ColorDataFor(measCond).GetDensity(response) - dPaper;
                return dSecond > 0.0 ? 100.0 * (dOverprint - dFirst) / dSecond : dDefaultTarget;
            }
            return dDefaultTarget;
        }

        /// <summary>
        /// Dot area in percent (Yule-Nielsen; a factor of 1 is Murray-Davies).
        /// </summary>
        private double DotArea(double dSolid, double dTint, double dPaper)
        {
            double n = m_dCompensationFactorForDotGain > 0.0 ? m_dCompensationFactorForDotGain : 1.0;
            double solid = 1.0 - Math.Pow(10.0, -(dSolid - dPaper) / n);
            if (solid <= 0.0)
            {
                return 0.0;
            }
            return 100.0 * (1.0 - Math.Pow(10.0, -(dTint - dPaper) / n)) / solid;
        }
    }
}
