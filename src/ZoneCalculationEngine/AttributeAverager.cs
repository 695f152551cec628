/*
 * Averages attribute values zone by zone. AverageAttributesByZone first groups the incoming
 * attributes by Zone. For each group, SumUpAllAttributesForAveraging adds the actual values by
 * position. AverageSummedUpAttributesForAZone then divides by the count, passes the result through
 * the injected CalculatedAttributeAverager, rounds it and attaches rounded differences from the
 * attribute trait. A zone holding any attribute that is not exactly a CalculatedAttribute yields a
 * NullAttribute instead of an average. The output holds one attribute per distinct zone, in the
 * order the zone map returns its values.
 */
using System;
using System.Collections;
using ATSIICore;
using ATSIICore.TargetTolerance;
using AlraLio.Utility.Calculators;
using ATSII.ZoneCalculationEngine.AttributeTraits;
using ColorBar;

namespace ATSII.ZoneCalculationEngine
{
    public class AttributeAverager : IAttributeAverager
    {
        private readonly CalculatedAttributeAverager m_calculatedAttributeAverager;

        public AttributeAverager( CalculatedAttributeAverager calculatedAttributeAverager )
        {
            m_calculatedAttributeAverager = calculatedAttributeAverager;
        }

        /// <summary>
        /// tarTol and attrTrait are only passed on to the averaging step, and a null list throws
        /// ArgumentNullException from the grouping step.
        /// </summary>
        public virtual ArrayList AverageAttributesByZone( ArrayList CalculatedAttributes, TarTol tarTol, AttributeTrait attrTrait )
        {
            ICollection zoneAtt = CreateZonesCollection( CalculatedAttributes );

            ArrayList arrOutput = new ArrayList();
            foreach ( ArrayList calculatedAttributesForAZone in zoneAtt )
            {
                // These four values start fresh for every zone and are filled through the ref
                // parameters of the summing step.
                int iNumberOfAttributes = 0;
                bool bDudAttributeFound = false;
                int iZone = 0;
                string strVerbalColor = "";
                double[] darrSum = SumUpAllAttributesForAveraging( calculatedAttributesForAZone, ref iNumberOfAttributes, ref bDudAttributeFound, ref iZone, ref strVerbalColor );

                NullAttribute calculatedAttribute = AverageSummedUpAttributesForAZone( darrSum, iNumberOfAttributes, bDudAttributeFound, iZone, strVerbalColor, tarTol, attrTrait );

                arrOutput.Add( calculatedAttribute );
            }

            return arrOutput;
        }

        private static ICollection CreateZonesCollection( ArrayList CalculatedAttributes )
        {
            if ( CalculatedAttributes == null )
            {
                throw new ArgumentNullException( "CalculatedAttributes" );
            }
            IntToObjectMap arrZones = new IntToObjectMap();
            //for each calculated attribute
            foreach ( NullAttribute attVal in CalculatedAttributes )
            {
                //if this zone is already there
                if ( arrZones.Contains( attVal.Zone ) )
                {
                    //look up the array for this zone
                    ArrayList arrForThisZone = (ArrayList) arrZones.Find( attVal.Zone );
                    // ArrayList.Contains compares with Equals, so an attribute already in this
                    // zone's list is not added again and is counted once in the average.
                    if ( !arrForThisZone.Contains( attVal ) )
                    {
                        //add it in
                        arrForThisZone.Add( attVal );
                        //sorted collections don't support updates
                        arrZones.Remove( attVal.Zone );
                        arrZones.Add( attVal.Zone, arrForThisZone );
                    }
                } //otherwise
                else
                {
                    //make a new array
                    ArrayList arrForThisZone = new ArrayList();
                    arrForThisZone.Add( attVal );
                    //add it in
                    arrZones.Add( attVal.Zone, arrForThisZone );
                }
            }

            return arrZones.Values;
        }

        private static double[] SumUpAllAttributesForAveraging( ArrayList arrAttributes, ref int iNumberOfAttributes, ref bool bDudAttributeFound, ref int iZone, ref string strVerbalColor )
        {
            if ( arrAttributes == null )
            {
                throw new ArgumentNullException( "arrAttributes" );
            }
            //array to store the sums
            double[] darrSum = new double[6];
            //zero out the array
            for ( int iClearCounter = 0; iClearCounter < darrSum.Length; iClearCounter++ )
            {
                darrSum[iClearCounter] = 0;
            }
            

            //for each attribute
            foreach ( NullAttribute attVal in arrAttributes )
            {
                // Every attribute in a group shares the group's zone, so iZone is correct even
                // when the loop stops early on a dud.
                iZone = attVal.Zone;
                //if it's a dud
                if ( attVal.GetType() != typeof( CalculatedAttribute ) )
                {
                    // The check is on the exact type, so a subclass of CalculatedAttribute also
                    // counts as a dud; the partial sums left by the break are ignored by the
                    // averaging step.
                    bDudAttributeFound = true;
                    break;
                }
                // When several attributes are summed, the verbal color of the last one wins.
                strVerbalColor = ((CalculatedAttribute) attVal).GetVerbalColor();
                iNumberOfAttributes++;
                //add it into the sums
                for ( int darrWork = 0; darrWork < ( (CalculatedAttribute) attVal ).ActualValues.Length; darrWork++ )
                {
                    // Values are added by position into the six slots, so an attribute's
                    // ActualValues may have at most six entries; shorter arrays leave the later
                    // slots untouched.
                    darrSum[darrWork] += ( (CalculatedAttribute) attVal ).ActualValues[darrWork];
                }
            }

            return darrSum;
        }
        private NullAttribute AverageSummedUpAttributesForAZone( double[] darrSum, int iNumberOfAttributes, bool bDudAttributeFound, int iZone, string strVerbalColor, TarTol tarTol, AttributeTrait attrTrait )
        {
            // if a dud was found, push the whole zone to dud (no point in averaging what we don't have
            if ( !bDudAttributeFound ) 
            {
                // Each group has at least one member, so without a dud the count is at least one
                // and this never divides by zero. For example, {1.0, 2.0} and {3.0, 4.0} sum to
                // {4, 6, 0, 0, 0, 0} and average to {2, 3, 0, 0, 0, 0}.
                for ( int darrWork = 0; darrWork < darrSum.Length; darrWork++ )
                {
                    darrSum[darrWork] = darrSum[darrWork] / iNumberOfAttributes;
                }

                darrSum = m_calculatedAttributeAverager.ProcessAveragedValues( darrSum, iZone, attrTrait );

                double[] ActualValues = RoundValues( darrSum ); 

                CalculatedAttribute calculatedAttribute = new CalculatedAttribute( iZone );

                calculatedAttribute.SetVerbalColor( strVerbalColor );
                // Differences are computed from the already rounded actual values and are then
                // rounded themselves.
                double[] DifferenceValues = CalculateDifferenceValues( ActualValues, tarTol, iZone, attrTrait );
                calculatedAttribute.AddValues( ActualValues, DifferenceValues );

                return calculatedAttribute;
            }
            //dud
            return new NullAttribute( iZone );
        }

        private static double[] CalculateDifferenceValues( double[] darrActualRoundedValues, TarTol tarTol, int iZone, AttributeTrait attributeTrait )
        {
            double[] darrDifferenceValues = attributeTrait.CalculateDifference( darrActualRoundedValues, tarTol, iZone );
            return RoundValues( darrDifferenceValues );
        }

        private static double[] RoundValues( double[] darrUnRoundedValues )
        {
            double[] darrRoundedValues = new double[darrUnRoundedValues.Length];

            for (int i = 0; i < darrRoundedValues.Length; i++)
            {
                // A new array of the same length is returned, and the input array is left
                // unchanged.
                darrRoundedValues[i] = MathEx.Round( darrUnRoundedValues[i], ATSIIConstants.NUM_SIG_DIGITS );
            }
            return darrRoundedValues;
        }
    }
}
