// Replacement for the maker's ATSIICore.Targets.TarTolTargetCalculator, written from this program's calls.
using System;
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore.DefaultSettings;
using ATSIICore.TargetTolerance;
using ATSIICore.Util;
using ColorBar;

namespace ATSIICore.Targets
{
    /// <summary>
    /// Gives a new target (a colour not yet in the job) its targets and tolerances: the targets
    /// that follow from the colour data are computed from it (densities, L*a*b*, dot gain from the
    /// tint's density with the job's Yule-Nielsen factor, the tint's tone value, print contrast,
    /// hue error, apparent trap, G7 neutral density), the others and all tolerances come from the default settings. Tints and overprints
    /// are taken as TargetColor.GetCombinedColor estimates them on the paper.
    /// </summary>
    public class TarTolTargetCalculator : ITarTolTargetCalculator
    {
        private readonly double m_dCompensationFactorForDotGain;
        private readonly ColorCalculator m_colorCalculator = new ColorCalculator();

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
                        TarTolData entry = CreateTarTolData(targetColor, eAttr, paper, measCond, defaults);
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

        /// <summary>
        /// The target and tolerances of one attribute of a colour under a measurement condition:
        /// the tolerances (and the targets that don't follow from the colour) from the default
        /// settings, when there are some, the target computed where it follows from the colour.
        /// </summary>
        internal TarTolData CreateTarTolData(TargetColor targetColor, EAttributeType eAttr, TargetColor paper,
            DeviceMeasurementCondition measCond, IDBDefaultSettingsDataSource defaults)
        {
            TarTolData entry = defaults == null ? null : defaults.LoadDefaultTargetTolerance(eAttr, targetColor.ColorType, measCond);
            return new TarTolData(entry == null ? 0.0 : entry.ActionTolerance, entry == null ? 0.0 : entry.ControlTolerance,
                ComputeTarget(eAttr, targetColor, paper, measCond, entry == null ? 0.0 : entry.Target), measCond);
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
            bool bTint = targetColor.ColorType == EPatchType.Tint && targetColor.Color1 != targetColor;
            if (eAttr == EAttributeType.Density)
            {
                return color.GetDensity(targetColor.DensityResponse);
            }
            if (eAttr == EAttributeType.EATTRIBUTETYPE_LAB_L_DIFF_NEEDED)
            {
                return color.GetDensity(EDensityResponse.Cyan);
            }
            if (eAttr == EAttributeType.EATTRIBUTETYPE_LAB_A_DIFF_NEEDED)
            {
                return color.GetDensity(EDensityResponse.Magenta);
            }
            if (eAttr == EAttributeType.EATTRIBUTETYPE_LAB_B_DIFF_NEEDED)
            {
                return color.GetDensity(EDensityResponse.Yellow);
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
            if ((eAttr == EAttributeType.eTransN || eAttr == EAttributeType.eTransKN) && paperColor != null)
            {
                // G7's neutral density of a gray or black tint: relative to the paper, from L*.
                return new Calculations.DynamicG7().GetTargetNDFromTargetLValue(paperColor.GetLab().L, color.GetLab().L);
            }
            if (eAttr == EAttributeType.HueError)
            {
                return m_colorCalculator.GetHueError(color, paperColor);
            }
            if (eAttr == EAttributeType.DotGain && bTint && paperColor != null)
            {
                EDensityResponse response = targetColor.DensityResponse;
                double dSolid = targetColor.Color1.ColorDataFor(measCond).GetDensity(response);
                double dDotArea = m_colorCalculator.GetDotArea(dSolid, color.GetDensity(response), paperColor.GetDensity(response),
                    m_dCompensationFactorForDotGain);
                return m_colorCalculator.GetDotGain(dDotArea, targetColor.TintPercent1);
            }
            if (eAttr == EAttributeType.ColorTemperatureVariation && bTint && paperColor != null)
            {
                return m_colorCalculator.CalculateCTV(targetColor.Color1.ColorDataFor(measCond).GetLab(), color.GetLab(),
                    paperColor.GetLab());
            }
            if (eAttr == EAttributeType.PrintContrast && bTint)
            {
                EDensityResponse response = targetColor.DensityResponse;
                return m_colorCalculator.GetPrintContrast(targetColor.Color1.ColorDataFor(measCond).GetDensity(response),
                    color.GetDensity(response));
            }
            if (eAttr == EAttributeType.Trapping && targetColor.Color2 != null && paperColor != null)
            {
                // Preucil apparent trap, read through the filter of the second-down ink.
                EDensityResponse response = targetColor.Color2.DensityResponse;
                return m_colorCalculator.GetTrap(color.GetDensity(response),
                    targetColor.Color1.ColorDataFor(measCond).GetDensity(response),
                    targetColor.Color2.ColorDataFor(measCond).GetDensity(response), paperColor.GetDensity(response));
            }
            return dDefaultTarget;
        }
    }
}
