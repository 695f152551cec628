/*
 * Holds up to six measured values per calculated attribute, each with a difference value and a
 * tolerance status, in three parallel arrays. The base type stores one triple in slot 0, and its
 * getters return only that slot as a new one-element array. The BestMatch, G7 and GrayBalance
 * subclasses copy extra entries into slots 1 and up, and their getters return the whole six-slot
 * arrays. Slots that are never written keep -1.0 and a status cast from -1. The calculateElements
 * alias maps a pair of measurement element and attribute name to these values.
 */
using PressTool;
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore;
using calculateElements = System.Collections.Generic.Dictionary<PDTStateData.Pair<PressTool.MeasurementCollection.MeasurementElement,
	ATSIICore.Attributes.CalculatedAttribute.ECalculatedAttributeNames>, ATSII.CalculatedAttributeTraitValues>;
using System;
using AlraLio.Utility;
using ATSIICore.TargetTolerance;

namespace ATSII
{
    public class CalculatedAttributeTraitValues
    {
        /// <summary>
        /// Capacity of each array; an input array longer than this makes the subclass copy loops
        /// throw IndexOutOfRangeException.
        /// </summary>
        private const int MAX_NUMBER_VALUES = 6;
        /// <summary>
        /// Index i of the three arrays describes the same value: the actual reading, its
        /// difference, and its tolerance status.
        /// </summary>
        protected double[] m_dActualValues = new double[MAX_NUMBER_VALUES];
        protected double[] m_dDifferenceValues = new double[MAX_NUMBER_VALUES];
        protected ATSIICore.TargetTolerance.EToleranceStatus[] m_eToleranceStatuses = new ATSIICore.TargetTolerance.EToleranceStatus[MAX_NUMBER_VALUES];

        /// <summary>
        /// Skips InitValues, so the arrays keep default zeros rather than the -1 markers until a
        /// subclass fills them.
        /// </summary>
        protected CalculatedAttributeTraitValues()
        {
        }

        /// <summary>
        /// Fills every slot with the unset markers first, then writes this one triple into slot 0.
        /// </summary>
        public CalculatedAttributeTraitValues(
            double dActualValue, 
            double dDifferenceValue, 
            ATSIICore.TargetTolerance.EToleranceStatus eTolStatus)
        {
            InitValues();
            m_dActualValues[0] = dActualValue;
            m_dDifferenceValues[0] = dDifferenceValue;
            m_eToleranceStatuses[0] = eTolStatus;
        }

        /// <summary>
        /// Returns a fresh array, so callers cannot change the stored value; slots 1 to 5 are never
        /// exposed here.
        /// </summary>
        public virtual double[] GetActualValues()
        {
            return new double[] { m_dActualValues[0] };
        }

        public virtual double[] GetDifferenceValues()
        {
            return new double[] { m_dDifferenceValues[0] };
        }

        public virtual ATSIICore.TargetTolerance.EToleranceStatus[] GetEToleranceStatuses()
        {
            return new ATSIICore.TargetTolerance.EToleranceStatus[] { m_eToleranceStatuses[0] };
        }

        /// <summary>
        /// Resets all six slots of each array to the unset markers.
        /// </summary>
        protected void InitValues()
        {
            for (int i = 0; i < m_dActualValues.Length; i++)
            {
                m_dActualValues[i] = -1.0;
            }
            for (int j = 0; j < m_dDifferenceValues.Length; j++)
            {
                m_dDifferenceValues[j] = -1.0;
            }
            for (int k = 0; k < m_eToleranceStatuses.Length; k++)
            {
                // Status slots use -1 cast to the enum as their unset marker, matching the -1.0
                // used for the doubles.
                m_eToleranceStatuses[k] = (EToleranceStatus)(-1);
            }
        }
    }
    
    public class CalculatedAttributeTraitValuesBestMatch : CalculatedAttributeTraitValues
    {
        /// <summary>
        /// The base constructor stores slot 0 and resets the rest; the loops copy from index 1, so
        /// each array may hold one to six entries. Shorter arrays leave the remaining slots at -1.
        /// Example: two actual values fill slots 0 and 1, and slots 2 to 5 stay -1.0.
        /// </summary>
        public CalculatedAttributeTraitValuesBestMatch(double[] dActualValues, double[] dDifferenceValues, ATSIICore.TargetTolerance.EToleranceStatus[] eTolStatuses) 
            :base (dActualValues[0], dDifferenceValues[0], eTolStatuses[0])
        {            
            for (int i = 1; i < dActualValues.Length; i++)
            {
                m_dActualValues[i] = dActualValues[i];
            }
            for (int j = 1; j < dDifferenceValues.Length; j++)
            {
                m_dDifferenceValues[j] = dDifferenceValues[j];
            }
            for (int k = 1; k < eTolStatuses.Length; k++)
            {
                m_eToleranceStatuses[k] = eTolStatuses[k];
            }
        }
        
        /// <summary>
        /// Returns the stored array itself with all six slots, including unset -1.0 slots; writes
        /// made by the caller change this object.
        /// </summary>
        public override double[] GetActualValues()
        {
            return m_dActualValues;
        }
        
        public override double[] GetDifferenceValues()
        {
            return m_dDifferenceValues;
        }
        
        public override ATSIICore.TargetTolerance.EToleranceStatus[] GetEToleranceStatuses()
        {
            return m_eToleranceStatuses;
        }
        
        /// <summary>
        /// Reads slot 1, so it returns -1.0 when the constructor received only one actual value.
        /// </summary>
        public double GetBestAttainableDeltaE()
        {
            return m_dActualValues[1];
        }
    }
    
    public class CalculatedAttributeTraitValuesG7 : CalculatedAttributeTraitValues
    {
        public CalculatedAttributeTraitValuesG7(double[] dActualValues, double[] dDifferenceValues, ATSIICore.TargetTolerance.EToleranceStatus[] eTolStatuses) 
            :base (dActualValues[0], dDifferenceValues[0], eTolStatuses[0])
        {
            // The base call has already indexed element 0 of each array, so a null or empty array
            // throws before reaching here; these checks reject arrays with one to four entries.
            // Example: five actual values fill slots 0 to 4, and slot 5 stays -1.0.
            if (dActualValues == null || dActualValues.Length < 5)
            {
                throw new ArgumentException(
                    "There must be at least 5 Actual Values for a G7 Attribute", 
                    "dActualValues");
            }

            if (dDifferenceValues == null || dDifferenceValues.Length < 5)
            {
                throw new ArgumentException(
                    "There must be at least 5 Difference Values for a G7 Attribute", 
                    "dDifferenceValues");
            }

            if (eTolStatuses == null || eTolStatuses.Length < 5)
            {
                throw new ArgumentException(
                    "There must be at least 5 eTolStatus Values for a G7 Attribute", 
                    "eTolStatuses");
            }

            for (int i = 1; i < dActualValues.Length; i++)
            {
                m_dActualValues[i] = dActualValues[i];
            }
            for (int j = 1; j < dDifferenceValues.Length; j++)
            {
                m_dDifferenceValues[j] = dDifferenceValues[j];
            }
            for (int k = 1; k < eTolStatuses.Length; k++)
            {
                m_eToleranceStatuses[k] = eTolStatuses[k];
            }
        }
        
        public override double[] GetActualValues()
        {
            return m_dActualValues;
        }
        
        public override double[] GetDifferenceValues()
        {
            return m_dDifferenceValues;
        }
        
        public override ATSIICore.TargetTolerance.EToleranceStatus[] GetEToleranceStatuses()
        {
            return m_eToleranceStatuses;
        }
    }
    
    public class CalculatedAttributeTraitValuesGrayBalance : CalculatedAttributeTraitValues
    {
        /// <summary>
        /// Leaves the arrays at their default zeros, since the parameterless base constructor does
        /// not call InitValues.
        /// </summary>
        protected CalculatedAttributeTraitValuesGrayBalance()
        {
        }
        
        public CalculatedAttributeTraitValuesGrayBalance(double[] dActualValues, double[] dDifferenceValues, ATSIICore.TargetTolerance.EToleranceStatus[] eTolStatuses) 
            :base (dActualValues[0], dDifferenceValues[0], eTolStatuses[0])
        {
            // Same ordering as the G7 checks, with a minimum of four entries per array.
            if (dActualValues == null || dActualValues.Length < 4)
            {
                throw new ArgumentException(
                    "There must be at least 4 Actual Values for a GrayBalance Attribute", 
                    "dActualValues");
            }

            if (dDifferenceValues == null || dDifferenceValues.Length < 4)
            {
                throw new ArgumentException(
                    "There must be at least 4 Difference Values for a GrayBalance Attribute", 
                    "dDifferenceValues");
            }

            if (eTolStatuses == null || eTolStatuses.Length < 4)
            {
                throw new ArgumentException(
                    "There must be at least 4 eTolStatus Values for a GrayBalance Attribute", 
                    "eTolStatuses");
            }

            for (int i = 1; i < dActualValues.Length; i++)
            {
                m_dActualValues[i] = dActualValues[i];
            }
            for (int j = 1; j < dDifferenceValues.Length; j++)
            {
                m_dDifferenceValues[j] = dDifferenceValues[j];
            }
            for (int k = 1; k < eTolStatuses.Length; k++)
            {
                m_eToleranceStatuses[k] = eTolStatuses[k];
            }
        }
        
        public override double[] GetActualValues()
        {
            return m_dActualValues;
        }
        
        public override double[] GetDifferenceValues()
        {
            return m_dDifferenceValues;
        }
        
        public override ATSIICore.TargetTolerance.EToleranceStatus[] GetEToleranceStatuses()
        {
            return m_eToleranceStatuses;
        }
    }
}
