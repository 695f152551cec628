/*
 * Averages a list of ColorData measurements into one ColorData. A null or empty list gives null,
 * and any element that is not a ColorData raises InvalidCastException. The five density readings
 * are summed per response and divided by the element count, and reflectance arrays are collected
 * from the elements that have them. When every element has reflectances, they are averaged with
 * Average.AverageArrayListofDoubleArrays and a reflectance-based ColorData is built; otherwise a
 * density-only ColorData is built from the averaged densities. Illuminant/observer, density status
 * and calibration space type are copied from the last element.
 */
using System;
using System.Collections;
using ATSIICore;
using AlraLio.Utility;
using AlraLio.ColorEnumerations;

namespace ATSII.AverageCalculator
{
    /// <summary>
    /// Summary description for ColorDataAverageCalculator.
    /// </summary>
    public class ColorDataAverageCalculator : IAverageCalculator
    {
        public object GetAverage(ArrayList alColorDatas)
        {
            if (alColorDatas == null || alColorDatas.Count == 0)
            {
                return null;
            }

            var alReflectances = new ArrayList();
            double dblDensityCyanTotal = 0;
            double dblDensityMagentaTotal = 0;
            double dblDensityYellowTotal = 0;
            double dblDensityBlackTotal = 0;
            double trilistDensityTotal = 0;
            // After the loop this holds the last element, whose settings are copied into every
            // kind of result below.
            ColorData cor = null;

			for (var i = 0; i < alColorDatas.Count; i++)
            {
                if (!(alColorDatas[i] is ColorData))
                {
                    throw new InvalidCastException("element must be of type ColorData for ColorDataAverageCalculator to calculate average"); 
                }
                cor = alColorDatas[i] as ColorData;
                if (cor == null)
                {
                    throw new InvalidCastException(
                        "element must be of type ColorData for ColorDataAverageCalculator to calculate average");
                }

				//if the reflectances are not null, then add it to the list of Reflectances.
                //otherwise, do not bother
                if (cor.IsReflsAvailable()) 
                {
                    alReflectances.Add(cor.GetRefls());
                }

                // Each response has its own total; for example, Red readings of 0.9 and 1.1 give a
                // total of 2.0 and an average of 1.0 for a two-element list.
                dblDensityCyanTotal += cor.GetDensity(EDensityResponse.Red);
                dblDensityMagentaTotal += cor.GetDensity(EDensityResponse.Green);
                dblDensityYellowTotal += cor.GetDensity(EDensityResponse.Blue);
                dblDensityBlackTotal += cor.GetDensity(EDensityResponse.Status_M);
                trilistDensityTotal += cor.GetDensity(EDensityResponse.Visual);
            }

            // Reflectances are used only when all elements supplied them; if even one element
            // lacked them, the counts differ and the density-only result at the end is returned.
            if (alReflectances.Count == alColorDatas.Count)
            {
                var dblReflectances = Average.AverageArrayListofDoubleArrays(alReflectances);
                // Only the first element decides whether the averaged densities are passed along
                // with the Abs condition; the other elements' conditions are not checked.
                if (((ColorData) alColorDatas[0]).DensitometricMeasurementCondition == DeviceMeasurementCondition.Abs)
                {
                    return new ColorData(dblReflectances,
                        (dblDensityCyanTotal / alColorDatas.Count),
                        (dblDensityMagentaTotal / alColorDatas.Count),
                        (dblDensityYellowTotal / alColorDatas.Count),
                        (dblDensityBlackTotal / alColorDatas.Count),
                        cor.GetIllumObs(),
                        cor.GetDensityStatus(),
                        cor.GetCalibrationSpaceType(),
                        ((ColorData) alColorDatas[0]).ColorimetricMeasurementCondition, DeviceMeasurementCondition.Abs);
                }
                return new ColorData(dblReflectances,
                    cor.GetIllumObs(),
                    cor.GetDensityStatus(),
                    cor.GetCalibrationSpaceType());
            }

            // Only this density-only result carries the averaged Visual density; the
            // reflectance-based constructors above never receive it.
            return new ColorData(dblDensityCyanTotal / alColorDatas.Count,
                                 dblDensityMagentaTotal / alColorDatas.Count,
                                 dblDensityYellowTotal / alColorDatas.Count,
                                 dblDensityBlackTotal / alColorDatas.Count,
                                 trilistDensityTotal / alColorDatas.Count,
                                 cor.GetDensityStatus(),
                                 cor.GetCalibrationSpaceType(),
                                 cor.DensitometricMeasurementCondition);
        }
    }
}
