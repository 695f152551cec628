using System;
using System.Collections.Generic;
using System.Linq;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;
using AlraLio.Utility.Calculators;

namespace Handheld
{
    /// <summary>Holds the calculated CIELAB, CIELCH, and reflectance values for a measurement.</summary>
    public class HandheldMeasurementData
    {
        /// <summary>A dictionary relating device measurement conditions to reflectance arrays.</summary>
        private readonly IDictionary<DeviceMeasurementCondition, double[]> _refls
            = new Dictionary<DeviceMeasurementCondition, double[]>();

        /// <summary>A dictionary relating device measurement conditions to lab values.</summary>
        private readonly IDictionary<DeviceMeasurementCondition, CIELABCOORD> _labVals
            = new Dictionary<DeviceMeasurementCondition, CIELABCOORD>();

        /// <summary>A dictionary relating device measurement conditions to lch values.</summary>
        private readonly IDictionary<DeviceMeasurementCondition, CIELCHCOORD> _lchVals
            = new Dictionary<DeviceMeasurementCondition, CIELCHCOORD>();

        /// <summary>A dictionary relating device measurement conditions to density values.</summary>
        private readonly IDictionary<DeviceMeasurementCondition, DENSITYSTRUCT> _densityVals
            = new Dictionary<DeviceMeasurementCondition, DENSITYSTRUCT>();

        /// <summary>The calspace type of the measurement.</summary>
        private readonly IDictionary<DeviceMeasurementCondition, ECalSpaceType> _calSpaceTypes
            = new Dictionary<DeviceMeasurementCondition, ECalSpaceType>();

        /// <summary>
        /// How we initialize this.
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="hmCalculator"></param>
        /// <param name="isCapricorn"></param>
        public HandheldMeasurementData(IList<HandheldData> datas,
            HandheldMeasurementCalculator hmCalculator,
            bool isCapricorn)
        {
            // Created before either initialiser runs, because both call Clear on these lists.
            ColorimetricMCs = new List<DeviceMeasurementCondition>();
            DensometricMCs = new List<DeviceMeasurementCondition>();
            if (isCapricorn)
                InitializeCapricornData(datas, hmCalculator);
            else
                Initialize(datas, hmCalculator);
        }

        /// <summary>
        /// This is used for command center
        /// </summary>
        /// <param name="lab"></param>
        /// <param name="density"></param>
        /// <param name="calSpaceType"></param>
        /// <param name="colorimetricMeasurementCondition"></param>
        /// <param name="densometricMeasurementCondition"></param>
        public HandheldMeasurementData(CIELABCOORD lab, DENSITYSTRUCT_NS density, ECalSpaceType calSpaceType,
            DeviceMeasurementCondition colorimetricMeasurementCondition,
            DeviceMeasurementCondition densometricMeasurementCondition)
        {
            ColorimetricMCs = new List<DeviceMeasurementCondition> { colorimetricMeasurementCondition };
            DensometricMCs = new List<DeviceMeasurementCondition> { densometricMeasurementCondition };
            _labVals.Add(colorimetricMeasurementCondition, lab);
            _lchVals.Add(colorimetricMeasurementCondition, ColorLib.CIELabToCIELCh(ref lab));
            _densityVals.Add(densometricMeasurementCondition, new DENSITYSTRUCT(density.v, density.c, density.m, density.y, density.r, density.g, density.b, density.h1, density.h2));
            _calSpaceTypes.Add(colorimetricMeasurementCondition, calSpaceType);
        }

        /// <summary>Initializes this measurement.</summary>
        /// <param name="datas"></param>
        /// <param name="hmCalculator"></param>
        private void Initialize(IList<HandheldData> datas, HandheldMeasurementCalculator hmCalculator)
        {
            // Clears every map so a repeated initialise never meets a duplicate key from an
            // earlier call.
            _refls.Clear();
            _labVals.Clear();
            _lchVals.Clear();
            _densityVals.Clear();
            _calSpaceTypes.Clear();
            ColorimetricMCs.Clear();
            DensometricMCs.Clear();

            // A null list gives one DMC_None entry with zero values and no cal space. CalSpaceType
            // then throws, because it reads the first cal space entry.
            if (datas == null)
            {
                ColorimetricMCs.Add(DeviceMeasurementCondition.DMC_None);
                DensometricMCs.Add(DeviceMeasurementCondition.DMC_None);
                _densityVals.Add(DeviceMeasurementCondition.DMC_None, new DENSITYSTRUCT());
                _labVals.Add(DeviceMeasurementCondition.DMC_None, new CIELABCOORD(0, 0, 0));
                _lchVals.Add(DeviceMeasurementCondition.DMC_None, new CIELCHCOORD(0, 0, 0));
                return;
            }

            // Declared once outside the loop. An item without reflectances stores fresh zero
            // values, so it never reuses these.
            CIELABCOORD lab = new CIELABCOORD();
            CIELCHCOORD lch = new CIELCHCOORD();
            DENSITYSTRUCT density = new DENSITYSTRUCT();

            foreach (HandheldData data in datas)
            {
                ColorimetricMCs.Add(data.ColorimetricMeasurementCondition);
                DensometricMCs.Add(data.DensitometricMeasurementCondition);
                if (data.GetReflectanceArray() != null)
                {
					hmCalculator.CalculateValues(data.GetReflectanceArray(), ref lab, ref lch, ref density);
	                // Dictionary.Add throws ArgumentException when two items share a condition,
	                // leaving the dictionaries partly filled.
	                _refls.Add(data.ColorimetricMeasurementCondition, data.GetReflectanceArray());
                    _labVals.Add(data.ColorimetricMeasurementCondition, lab);
                    _lchVals.Add(data.ColorimetricMeasurementCondition, lch);
                    // Keyed by the densitometric condition, while the colour values use the
                    // colorimetric condition. Lookups must use the matching kind.
                    _densityVals.Add(data.DensitometricMeasurementCondition, density);
                    _calSpaceTypes.Add(data.ColorimetricMeasurementCondition, data.CalSpaceType);
                }
                else
                {
                    // An item without reflectances stores zero Lab and LCh, so it still answers
                    // colour lookups, but with no reflectances GetReflectanceData throws.
                    _labVals.Add(data.ColorimetricMeasurementCondition, new CIELABCOORD(0, 0, 0));
                    _lchVals.Add(data.ColorimetricMeasurementCondition, new CIELCHCOORD(0, 0, 0));
                    _densityVals.Add(data.DensitometricMeasurementCondition, data.MeasuredDensity);
                    _calSpaceTypes.Add(data.ColorimetricMeasurementCondition, data.CalSpaceType);
                }
            }
        }

        /// <summary>Initializes this measurement.</summary>
        /// <param name="datas"></param>
        /// <param name="hmCalculator"></param>
        private void InitializeCapricornData(IList<HandheldData> datas, HandheldMeasurementCalculator hmCalculator)
        {
            _refls.Clear();
            _labVals.Clear();
            _lchVals.Clear();
            _densityVals.Clear();
            _calSpaceTypes.Clear();
            ColorimetricMCs.Clear();
            DensometricMCs.Clear();

            // A null list throws NullReferenceException here. The non-Capricorn path accepts null
            // instead.
            foreach (HandheldData data in datas)
            {
                ColorimetricMCs.Add(data.ColorimetricMeasurementCondition);
                DensometricMCs.Add(data.DensitometricMeasurementCondition);
                // Fresh structs for each item, so a value from an earlier item cannot carry over
                // into this one.
                CIELABCOORD lab = new CIELABCOORD();
                CIELCHCOORD lch = new CIELCHCOORD();
                DENSITYSTRUCT density = new DENSITYSTRUCT();
                if (data.GetReflectanceArray() != null)
                {
                    hmCalculator.CalculateValues(data.GetReflectanceArray(), ref lab, ref lch, ref density);
                    _refls.Add(data.ColorimetricMeasurementCondition, data.GetReflectanceArray());
                    _labVals.Add(data.ColorimetricMeasurementCondition, lab);
                    _lchVals.Add(data.ColorimetricMeasurementCondition, lch);
                    // Density is taken as measured by the device even when reflectances exist; the
                    // density computed just above is not used.
                    _densityVals.Add(data.DensitometricMeasurementCondition, data.MeasuredDensity);
                    _calSpaceTypes.Add(data.ColorimetricMeasurementCondition, data.CalSpaceType);
                }
                else
                {
                    // With no reflectances the zero Lab, LCh and cal space are stored under the
                    // colorimetric condition, as in the branch above.
                    _labVals.Add(data.ColorimetricMeasurementCondition, new CIELABCOORD(0, 0, 0));
                    _lchVals.Add(data.ColorimetricMeasurementCondition, new CIELCHCOORD(0, 0, 0));
                    _densityVals.Add(data.DensitometricMeasurementCondition, data.MeasuredDensity);
                    _calSpaceTypes.Add(data.ColorimetricMeasurementCondition, data.CalSpaceType);
                }
            }
        }

        /// <summary>For unit test only.</summary>
        public HandheldMeasurementData()
        {
        }

        /// <summary>Gets the difference of this handheld measurement with respect to another measurement.</summary>
        /// <param name="hhData"></param>
        /// <param name="colorMc"></param>
        /// <param name="densMC"></param>
        /// <returns></returns>
        public virtual HandheldDifferenceData DifferenceFrom(HandheldMeasurementData hhData, DeviceMeasurementCondition colorMc, 
            DeviceMeasurementCondition densMC)
        {
            // Each component is the argument minus this object, so this object acts as the
            // reference. Example: an L of 52 here and 50 in hhData gives -2.
            CIELABCOORD tempLAB = new CIELABCOORD(hhData.L(colorMc) - this.L(colorMc), hhData.A(colorMc) - A(colorMc),
                                                  hhData.B(colorMc) - B(colorMc));

            // Hue difference is wrapped onto the circle. Hues of 350 and 10 give a difference of
            // plus or minus 20.
            CIELCHCOORD tempLCH = new CIELCHCOORD(hhData.L(colorMc) - L(colorMc), hhData.C(colorMc) - C(colorMc),
                                                  MathEx.FindSmallestCircleDifferenceSigned(hhData.H(colorMc), H(colorMc)));

            // Only v, c, m and y are differenced; the remaining five struct fields are zero.
            DENSITYSTRUCT tempDensity = new DENSITYSTRUCT(hhData.VDensity(densMC) - VDensity(densMC), 
                                                        hhData.CDensity(densMC) - this.CDensity(densMC),
                                                        hhData.MDensity(densMC) - MDensity(densMC), 
                                                        hhData.YDensity(densMC) - YDensity(densMC), 0, 0, 0, 0, 0);

            // The cal space comes from the argument, not from this object.
            var difference = new HandheldDifferenceData {Lab = tempLAB, Lch = tempLCH, Density = tempDensity, CalSpaceType = hhData.CalSpaceType};
            return difference;
        }

        /// <summary>Gets the L*a*b coordinates for a given measurement condition.</summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public CIELABCOORD GetLabCoord(DeviceMeasurementCondition mc)
        {
            // First throws InvalidOperationException when the condition is absent. Every getter
            // below behaves the same.
            return _labVals.First(lab => lab.Key == mc).Value;
        }

        /// <summary>Gets the LCH coordinates for a given measurement condition.</summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public CIELCHCOORD LchCoord(DeviceMeasurementCondition mc)
        {
            return _lchVals.First(meas => meas.Key == mc).Value;
        }

        /// <summary>Gets the density structure for a given measurement condition.</summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public DENSITYSTRUCT DensityStruct(DeviceMeasurementCondition mc)
        {
            return _densityVals.First(meas => meas.Key == mc).Value;
        }

        /// <summary>Gets the reflectance array for a given measurement condition.</summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public virtual double[] GetReflectanceData(DeviceMeasurementCondition mc)
        {
            // Checked first so that a measurement with no reflectances fails with a clear message
            // instead of the error from First.
            if (_refls.Count == 0)
            {
                throw new ApplicationException("HandHeldMeasurementData object does not contain refls");
            }

            return _refls.First(meas => meas.Key == mc).Value;
        }

        /// <summary>Gets the lightness for a given measurement condition.</summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public double L(DeviceMeasurementCondition mc)
        {
            return _labVals.First(lab => lab.Key == mc).Value.L;
        }

        /// <summary>Gets A* for a given measurement condition.</summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public double A(DeviceMeasurementCondition mc)
        {
            return _labVals.First(lab => lab.Key == mc).Value.a;
        }

        /// <summary>Gets B* for a given measurement condition.</summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public double B(DeviceMeasurementCondition mc)
        {
            return _labVals.First(lab => lab.Key == mc).Value.b;
        }

        /// <summary>Gets the chroma for a given measurement condition.</summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public double C(DeviceMeasurementCondition mc)
        {
            return _lchVals.First(lch => lch.Key == mc).Value.C;
        }

        /// <summary>Gets the hue in degrees for a given measurement condition.</summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public double H(DeviceMeasurementCondition mc)
        {
            return _lchVals.First(lch => lch.Key == mc).Value.h;
        }

        /// <summary>Gets V's density.</summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public virtual double VDensity(DeviceMeasurementCondition mc)
        {
            return _densityVals.First(den => den.Key == mc).Value.v;
        }

        /// <summary>Gets C's density.</summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public virtual double CDensity(DeviceMeasurementCondition mc)
        {
            return _densityVals.First(den => den.Key == mc).Value.c;
        }

        /// <summary>Gets M's density.</summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public virtual double MDensity(DeviceMeasurementCondition mc)
        {
            return _densityVals.First(den => den.Key == mc).Value.m;
        }

        /// <summary>Gets the yellow density.</summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public virtual double YDensity(DeviceMeasurementCondition mc)
        {
            return _densityVals.First(den => den.Key == mc).Value.y;
        }

        /// <summary>Gets the cal space.</summary>
        public virtual ECalSpaceType CalSpaceType
        {
            get
            {
                // Returns whichever entry the dictionary lists first, and throws when no cal space
                // was stored.
                return _calSpaceTypes.Values.First();
            }
        }

        /// <summary>Gets the colorimetric measurement conditions stored within this measurement..</summary>
        public IList<DeviceMeasurementCondition> ColorimetricMCs { get; private set; }

        /// <summary>Gets the densitometric measurement conditions stored within this measurement..</summary>
        public IList<DeviceMeasurementCondition> DensometricMCs { get; private set; }

        /// <summary>Checks to see if the refl data was present in HH object</summary>
        /// <returns></returns>
        public bool IsReflAvailable()
        {
            return (_refls.Count > 0);
        }
    }
}
