using System;
using System.Collections;
using ATSIICore;
using ATSIICore.TargetTolerance;
using ATSIICore.Sheets;
using AlraLio.ColorContainer;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Calculators;
using AlraLio.Utility.Logging;
using ColorBar;
using ATSIICore.Targets;
using ATSIICore.Standards.G7;
using ATSII.ZoneCalculationEngine.AttributeTraits;

namespace ATSII.ZoneCalculationEngine
{
    /// <summary>
    /// Turns measured colour-bar zones into per-zone attributes for one trait and one patch
    /// signature, keeps the latest attribute for each zone, and raises events for values, empty
    /// zones, averages and out-of-tolerance results.
    /// </summary>
    public class AttributeGenerator : IAttributeGenerator
    {
        public delegate void ValueListenerDelegate( int iZone, CalculatedAttributeTraitValues calculatedValues );

        public delegate void DudListenerDelegate( int iZone );

        public delegate void NullAttributeGeneratedDelegate( int iZoneNumber );

        public delegate void AttributeGeneratedDelegate( int iZoneNumber, AverageCalculatedValue acv );

        public delegate void AttributesClearedDelegate();

        public delegate void AttributeListenerDelegate( NullAttribute attribute, double dMaxYValue, double dMinYValue, bool IsActual );

        public delegate void AttributeInfoListenerDelegate( NullAttribute attribute, string strAttrType, string strDescription, EPatchType eType, TarTol tarTol );

        public delegate void AttributeOutofToleranceDetectedDelegate( int[] iPrintingUnits, EPatchType ePatchType, EAttributeType eAttr, EToleranceStatus status );

        public event ValueListenerDelegate ValueAdded;
        public event DudListenerDelegate DudAdded;
        public event NullAttributeGeneratedDelegate NullAttributeGenerated;
        public event AttributeGeneratedDelegate AttributeGenerated;
        public event AttributesClearedDelegate eAttributesClearedDelegate;
        public event AttributeOutofToleranceDetectedDelegate eAttributeOutofToleranceDetected;

        private readonly AttributeTrait m_AttributeTrait;
        private TPatchSignature m_TPatchSignature;

        private readonly IColorContainer m_iColorContainer;
        private readonly IAttributeAverager m_attributeAverager;

        /// <summary>
        /// holds all the attributes, null values as well
        /// </summary>
        protected IntToObjectMap m_arrAttributes; //array list of NullAttribute
        private readonly TarTol m_TarTol;
        protected EToleranceStatus m_TarTolStatusOverall;

        private AttributeListenerDelegate m_AttributeListenerChain;
        private AttributeInfoListenerDelegate m_AttributeInfoListenerChain;
        public AttributeGenerator( AttributeTrait attributeTrait, TarTol tarTol, TPatchSignature tPatchSignature, IColorContainer colorContainer, IAttributeAverager attributeAverager )
        {
            if ( attributeTrait == null )
            {
                throw new ArgumentNullException( "attributeTrait" );
            }
            if ( tarTol == null )
            {
                throw new ArgumentNullException( "tarTol" );
            }
            if ( colorContainer == null )
            {
                throw new ArgumentNullException( "colorContainer" );
            }
            if ( attributeAverager == null )
            {
                throw new ArgumentNullException( "attributeAverager" );
            }
            m_AttributeTrait = attributeTrait;
            m_TarTol = tarTol;
            // -1 marks the overall status as unknown. Any real status compares greater, so the
            // first processed attribute always replaces it.
            m_TarTolStatusOverall = (EToleranceStatus) ( -1 ); // set to an unknown value
            m_arrAttributes = new IntToObjectMap();
            m_TPatchSignature = tPatchSignature;
            m_iColorContainer = colorContainer;
            m_attributeAverager = attributeAverager;
        }
        /// <summary>
        /// for use by classes that extend AttributeGenerator
        /// </summary>
        protected AttributeGenerator()
        {
            // not allowed to invoke this
            // because we won't have initialized the members
            // if you need to use this constructor, override all the public methods that use members
        }

        public void AddAttributeListener( AttributeListenerDelegate del )
        {
            // Listener chains are changed under a lock on this instance so that concurrent add and
            // remove calls do not lose updates.
            lock ( this )
            {
                m_AttributeListenerChain += del;
            }
        }

        public void RemoveAttributeListener( AttributeListenerDelegate del )
        {
            lock ( this )
            {
                m_AttributeListenerChain -= del;
            }
        }

        public void AddAttributeInfoListener( AttributeInfoListenerDelegate del )
        {
            lock ( this )
            {
                m_AttributeInfoListenerChain += del;
            }
        }

        /// <summary>
        /// Clears ValueAdded and DudAdded only; NullAttributeGenerated, AttributeGenerated and the
        /// other events keep their subscribers.
        /// </summary>
        public void RemoveAllListeners()
        {
            lock ( this )
            {
                m_AttributeListenerChain = null;
                m_AttributeInfoListenerChain = null;
                ValueAdded = null;
                DudAdded = null;
            }
        }

        public TPatchSignature TPatchSignature
        {
            get { return m_TPatchSignature; }
        }

        public virtual IColorContainer ColorContainer
        {
            get { return m_iColorContainer; }
        }

        public virtual AttributeTrait AttributeTrait
        {
            get { return m_AttributeTrait; }
        }
        public DeviceMeasurementCondition MeasurementCondition
        {
            get { return AttributeTrait.MeasurementCondition; }
        }
        public TarTol GetTarTol()
        {
            return m_TarTol;
        }

        public EToleranceStatus GetOverAllStatus()
        {
            return m_TarTolStatusOverall;
        }

        public virtual IntToObjectMap GetAttributesAsDoubles()
        {
            IntToObjectMap asDoubles = new IntToObjectMap();
            // loop through attributes, all of them are CalculatedAttribute's 
            // because these are the non-lab attributes
            foreach ( NullAttribute attribute in m_arrAttributes.Values )
            {
                if ( attribute.GetType() != typeof ( NullAttribute ) )
                {
                    // add the zone as the object in the sorted list, 
                    // and the AttributeTraitValues as the int
                    asDoubles.Add( attribute.Zone, ( (CalculatedAttribute) attribute ).ActualValues ); 
                }
            }
            return asDoubles;
        }

        public virtual IntToObjectMap Attributes
        {
            get { return m_arrAttributes; }
        }

        /// <summary>
        /// Valid only for DeltaE traits, whose ActualValues hold L*, a* and b* at indexes 1 to 3.
        /// Zones holding a NullAttribute are left out, and ELAB types other than L, A and B add
        /// nothing.
        /// </summary>
        public virtual IntToObjectMap GetAttributesAsDoublesForLAB(ELABType eLABType)
        {
            if (AttributeTrait.Type != EAttributeType.DeltaEL && AttributeTrait.Type != EAttributeType.DeltaEA && AttributeTrait.Type != EAttributeType.DeltaEB && AttributeTrait.Type != EAttributeType.DeltaEE)
                throw new ApplicationException("This Attribute Generator does not support Non DeltaE calculations");

            IntToObjectMap AsDoubles = new IntToObjectMap(); //return value
            // loop through attributes, all of them are CalculatedAttribute's because these are the non-lab attributes
            foreach (NullAttribute attCalculatedAttr in m_arrAttributes.Values)
            {
                CalculatedAttribute calculatedAttr = attCalculatedAttr as CalculatedAttribute;
                if (calculatedAttr != null)
                {
                    switch (eLABType)
                    {
                        case ELABType.L:
                            AsDoubles.Add(attCalculatedAttr.Zone, new double[] { calculatedAttr.ActualValues[1] }); //add the zone as the object in the sorted list, and the L* from the AttributeValues as the int
                            break;
                        case ELABType.A:
                            AsDoubles.Add(attCalculatedAttr.Zone, new double[] { calculatedAttr.ActualValues[2] }); //add the zone as the object in the sorted list, and the A* from the AttributeValues as the int
                            break;
                        case ELABType.B:
                            AsDoubles.Add(attCalculatedAttr.Zone, new double[] { calculatedAttr.ActualValues[3] }); //add the zone as the object in the sorted list, and the B* from the AttributeValues as the int
                            break;
                    }
                }
            }
            return AsDoubles;
        }

        /// <summary>
        /// Gray-balance values are laid out as saturation, a*, b*, L* at indexes 0 to 3, which is a
        /// different order from the DeltaE layout.
        /// </summary>
        public virtual IntToObjectMap GetAttributesAsDoublesForGrayBalance(EGrayBalanceType eGrayBalanceType)
        {
            if (AttributeTrait.Type != EAttributeType.GrayBalance)
                throw new ApplicationException("This Attribute Generator does not support Non GrayBalance calculations");
            IntToObjectMap AsDoubles = new IntToObjectMap(); //return value
            // loop through attributes, all of them are CalculatedAttribute's because these are the non-lab attributes
            foreach (NullAttribute attCalculatedAttr in m_arrAttributes.Values)
            {
                if (attCalculatedAttr.GetType() == typeof(NullAttribute))
                    continue;
                CalculatedAttribute calculatedAttr = GetCalculatedAttribute(attCalculatedAttr);
                switch (eGrayBalanceType)
                {
                    case EGrayBalanceType.Saturation:
                        AsDoubles.Add(attCalculatedAttr.Zone, new double[] { calculatedAttr.ActualValues[0] }); //add the zone as the object in the sorted list, and the Saturation from the AttributeValues as the int
                        break;
                    case EGrayBalanceType.A:
                        AsDoubles.Add(attCalculatedAttr.Zone, new double[] { calculatedAttr.ActualValues[1] }); //add the zone as the object in the sorted list, and the A* from the AttributeValues as the int
                        break;
                    case EGrayBalanceType.B:
                        AsDoubles.Add(attCalculatedAttr.Zone, new double[] { calculatedAttr.ActualValues[2] }); //add the zone as the object in the sorted list, and the B* from the AttributeValues as the int
                        break;
                    case EGrayBalanceType.L:
                        AsDoubles.Add(attCalculatedAttr.Zone, new double[] { calculatedAttr.ActualValues[3] }); //add the zone as the object in the sorted list, and the L* from the AttributeValues as the int
                        break;
                    default:
                        throw new ApplicationException("Not a valid GrayBalance type");
                }
            }
            return AsDoubles;
        }
        static private CalculatedAttribute GetCalculatedAttribute(NullAttribute attr)
        {
            CalculatedAttribute calcAttr = attr as CalculatedAttribute; 
            if (!(attr is CalculatedAttribute))
            {
                throw new ApplicationException("This is not a CalculatedAttribute");
            }
            return calcAttr;
        }

        /// <summary>
        /// A zone number of -1 or a trait that produces nothing causes no processing and raises no
        /// events.
        /// </summary>
        public void NewZoneEvent( int iZoneNumber, MeasuredColorBarSegment[] Zone )
        {
            ArrayList attributesToBroadcast = GenerateAttributes(iZoneNumber, Zone);
            
            if ( attributesToBroadcast == null )
            {
                return;
            }

            ProcessAttributes( attributesToBroadcast );
        }

        /// <summary>
        /// The minimum and maximum printed zone arguments are not used. This asks the trait for its
        /// remaining attributes, which is the last pass over the filtered patches.
        /// </summary>
        public void MeasurementFinishedEvent( int iMinPrintedZone, int iMaxPrintedZone )
        {
            ArrayList attributesToBroadcast = GenerateRemainingAttributes();
            
            if ( attributesToBroadcast == null )
            {
                return;
            }

            ProcessAttributes( attributesToBroadcast );
        }

        /// <summary>
        /// Resets the stored attributes, the trait's values and the overall status to unknown
        /// before telling listeners, so listeners already see the cleared state.
        /// </summary>
        public void OnColorBarReset()
        {
            m_arrAttributes.Clear();
            m_AttributeTrait.ReInitValues();
            m_TarTolStatusOverall = (EToleranceStatus) ( -1 ); // set to an unknown value

            if ( eAttributesClearedDelegate != null )
            {
                eAttributesClearedDelegate();
            }
        }

        protected void AttributeOutofToleranceDetected( EToleranceStatus status )
        {
            // The event is copied to a local first, so that a subscriber leaving after the null
            // check cannot cause a null call.
            AttributeOutofToleranceDetectedDelegate delAttributeOutofToleranceDetected = eAttributeOutofToleranceDetected;
            if ( delAttributeOutofToleranceDetected != null )
            {
                delAttributeOutofToleranceDetected( GetPrintingUnits(), m_TPatchSignature.PatchType, m_AttributeTrait.Type, status );
            }
        }

        /// <summary>
        /// Collects ink wells up to the first -1. Example: wells 3, 5, -1 give {3, 5}. A well set
        /// after a -1 is never reported.
        /// </summary>
        private int[] GetPrintingUnits()
        {
            if ( m_TPatchSignature.IInkWell1 == -1 )
            {
                return new int[0];
            }
            if ( m_TPatchSignature.IInkWell2 == -1 )
            {
                return new[] {m_TPatchSignature.IInkWell1};
            }
            if ( m_TPatchSignature.IInkWell3 == -1 )
            {
                return new[] { m_TPatchSignature.IInkWell1, m_TPatchSignature.IInkWell2 };
            }
            return new[] { m_TPatchSignature.IInkWell1, m_TPatchSignature.IInkWell2, m_TPatchSignature.IInkWell3 };
        }

        /// <summary>
        /// For each non-null attribute this evaluates tolerance, raises the overall status if it is
        /// worse, and passes the values to the trait. Every attribute, null or not, is then stored
        /// and announced.
        /// </summary>
        protected void ProcessAttributes( ArrayList attributesToBroadcast )
        {
            foreach ( NullAttribute attribute in attributesToBroadcast )
            {
                //translate averaged attributes (done in AttributeAverager) to values seen as "real" by the rest of the system, such as spot colors
                if ( attribute.GetType() != typeof( NullAttribute ) )
                {
                    CalculatedAttribute calculatedAttribute = (CalculatedAttribute) attribute;
                    calculatedAttribute.SetTarTolStatuses(m_AttributeTrait.EvaluateToleranceStatus(calculatedAttribute.DifferenceValues, m_TarTol, calculatedAttribute.Zone), m_AttributeTrait);
                    //per trait, tar tol status can differ
                    if (m_TarTolStatusOverall < calculatedAttribute.TarTolStatus) //if the current overall's warning, out, missing is even lower then the current one, then set it to the new one
                    {
                        m_TarTolStatusOverall = calculatedAttribute.TarTolStatus;
                    }
                    m_AttributeTrait.SetProcessedValues(calculatedAttribute.ActualValues, calculatedAttribute.DifferenceValues, calculatedAttribute.TarTolStatuses, calculatedAttribute.Zone, m_TarTol);
                }
                try
                {
                    // A failure while storing is logged and rethrown as ApplicationException, so
                    // the remaining attributes in the batch are not processed.
                    m_arrAttributes.Update( attribute.Zone, attribute );
                }
                catch
                {
                    ATSIIScanLogger.LogWarning( "Attempted to add an attribute for a zone that already was added." );
                    throw new ApplicationException( "Attempted to add an attribute for a zone that already was added." );
                }
                NotifyListenersOfAttribute( attribute );
            }
        }

        /// <summary>
        /// CalculatedAttributes raise ValueAdded, then AttributeGenerated, then the
        /// out-of-tolerance event for Warning or Out. Every other attribute raises only the dud
        /// events.
        /// </summary>
        protected void NotifyListenersOfAttribute( NullAttribute attr )
        {
            if ( attr is CalculatedAttribute )
            {
                //ValueAdded broadcast
                if ( ValueAdded != null )
                {
                    CalculatedAttributeTraitValues calculatedValues;
                    //translate to CalculatedValues to fire. Gray attr and CIELAB share double[] actual values
                    if ( m_AttributeTrait.Type == EAttributeType.GrayBalance )
                    {
                        calculatedValues = new CalculatedAttributeTraitValuesGrayBalance(((CalculatedAttribute)attr).ActualValues, ((CalculatedAttribute)attr).DifferenceValues, ((CalculatedAttribute)attr).TarTolStatuses);
                    }
                    else if (m_AttributeTrait.Type == EAttributeType.CIEDE2000_G7)
                    {
                        calculatedValues = new CalculatedAttributeTraitValuesG7(((CalculatedAttribute)attr).ActualValues, ((CalculatedAttribute)attr).DifferenceValues, ((CalculatedAttribute)attr).TarTolStatuses);
                    }
                    else if (m_AttributeTrait.Type == EAttributeType.CIEDE2000_G7_Tint)
                    {
                        calculatedValues = new CalculatedAttributeTraitValuesG7Tint(((CalculatedAttribute)attr).ActualValues, ((CalculatedAttribute)attr).DifferenceValues, ((CalculatedAttribute)attr).TarTolStatuses);
                    }
                    else if (m_AttributeTrait.Type == EAttributeType.BestMatch)
                    {
                        calculatedValues = new CalculatedAttributeTraitValuesBestMatch(((CalculatedAttribute)attr).ActualValues, ((CalculatedAttribute)attr).DifferenceValues, ((CalculatedAttribute)attr).TarTolStatuses);
                    }
                    else
                    {
                        // Single-value traits report only the first actual value, the first
                        // difference and the combined status.
                        calculatedValues = new CalculatedAttributeTraitValues(((CalculatedAttribute)attr).ActualValues[0], ((CalculatedAttribute)attr).DifferenceValues[0], ((CalculatedAttribute)attr).TarTolStatus);
                    }
                    ValueAdded( attr.Zone, calculatedValues );
                }

                BroadcastAttributeGeneratedEvent( (CalculatedAttribute) attr );

                EToleranceStatus eTarTolStat = IsAttributeOutOfTolerance( attr );

                if ( eTarTolStat == EToleranceStatus.ToleranceOut || eTarTolStat == EToleranceStatus.ToleranceWarning )
                {
                    AttributeOutofToleranceDetected( eTarTolStat );
                }
            }
            else //it's a null attribute
            {
                FireDudEvent( attr.Zone );
            }
        }

        private void FireDudEvent(int iZone)
        {
            // this fires the Dud Event for Legacy Support
            if (DudAdded != null)
            {
                DudAdded(iZone);
            }
            // this fires the NullAttributeGenerated Event for preferred use
            if (NullAttributeGenerated != null)
            {
                NullAttributeGenerated( iZone );
            }
        }

        protected virtual void BroadcastAttributeGeneratedEvent( CalculatedAttribute attrVal )
        {
            if ( AttributeGenerated != null )
            {
                AttributeGenerated( attrVal.Zone, CreateAverageCalculatedValue( attrVal ) );
            }
        }

        protected ArrayList CreateAverageCalculatedValues( ArrayList attrVals )
        {
            ArrayList acvs = new ArrayList();


            for ( int cnt = 0; cnt < attrVals.Count; ++cnt )
            {
                if ( attrVals[cnt].GetType() != typeof(NullAttribute) )
                {
                    acvs.Add( CreateAverageCalculatedValue( ( (CalculatedAttribute) attrVals[cnt] ) ) );
                }
            }
            return acvs;
        }
        /// <summary>
        /// Maps actual values by trait type. DeltaE takes L*, a* and b* from indexes 1 to 3 and ΔE
        /// from 0. G7 takes indexes 0 and 4 and leaves the rest as NaN. Every other trait takes
        /// index 0 alone.
        /// </summary>
        protected AverageCalculatedValue CreateAverageCalculatedValue( CalculatedAttribute attrVal )
        {
            if ( m_AttributeTrait is AttributeTraitDeltaE )
            {
                return new AverageCalculatedValue( attrVal.ActualValues[1], attrVal.ActualValues[2], attrVal.ActualValues[3],
                    attrVal.ActualValues[0] );
            }
            if ( m_AttributeTrait is AttributeTraitG7 )
            {
                return new AverageCalculatedValue( attrVal.ActualValues[0], attrVal.ActualValues[4], double.NaN, double.NaN );
            }
            return new AverageCalculatedValue( attrVal.ActualValues[0] );
        }

        /// <summary>
        /// Works out averages without storing attributes or raising events. Patches are grouped
        /// into runs of the same zone number. After each segment the remaining attributes are also
        /// collected, and the zone counter is reset to the minimum printed zone.
        /// </summary>
        public Hashtable CalculateAverageValues( MeasuredColorBarSegment[] zones, int iMinPrintedZone )
        {
            Hashtable averageCalculatedValues = new Hashtable();
            int iCurrentZone = iMinPrintedZone;
            MeasuredColorBarSegment workingZone = new MeasuredColorBarSegment();
            foreach ( MeasuredColorBarSegment barSegment in zones )
            {
                foreach ( PatchMeasured patch in barSegment )
                {
                    if ( patch.ZoneNumber != iCurrentZone )
                    {
                        // Runs on the first patch as well when its zone differs from
                        // iMinPrintedZone, which then averages an empty working zone.
                        CalculateAverageValuesForZone( iCurrentZone, workingZone, averageCalculatedValues );
                        iCurrentZone = patch.ZoneNumber;
                        workingZone.Clear();
                    }
                    workingZone.AddPatchMeasured( patch );
                }
                CalculateAverageValuesForZone( iCurrentZone, workingZone, averageCalculatedValues );
                CalculateRemainingValues( averageCalculatedValues );
                iCurrentZone = iMinPrintedZone;
                workingZone.Clear();
            }
            return averageCalculatedValues;
        }

        private void CalculateAverageValuesForZone( int iCurrentZone, MeasuredColorBarSegment zone, System.Collections.IDictionary averageCalculatedValues )
        {
            ArrayList attributesToBroadcast = GenerateAttributes( iCurrentZone, new [] { zone } );
            if ( attributesToBroadcast != null )
            {
                ArrayList calculatedValues = CreateAverageCalculatedValues( attributesToBroadcast );
                // When the same zone shows up again in a later segment, its values are appended
                // to the ones already stored.
                if ( averageCalculatedValues.Contains( iCurrentZone ) )
                {
                    ( (ArrayList) averageCalculatedValues[iCurrentZone] ).AddRange( calculatedValues );
                } else {
                    averageCalculatedValues.Add( iCurrentZone, calculatedValues );
                }
            }
        }
        private void CalculateRemainingValues( System.Collections.IDictionary averageCalculatedValues )
        {
            ArrayList attributesToBroadcast = GenerateRemainingAttributes();
            if ( attributesToBroadcast != null )
            {
                foreach ( NullAttribute attr in attributesToBroadcast )
                {
                    // Each zone receives only the values of its own attribute.
                    ArrayList calculatedValues = CreateAverageCalculatedValues( new ArrayList { attr } );
                    if ( averageCalculatedValues.Contains( attr.Zone ) )
                    {
                        ( (ArrayList) averageCalculatedValues[attr.Zone] ).AddRange( calculatedValues );
                    } else {
                        averageCalculatedValues.Add( attr.Zone, calculatedValues );
                    }
                }
            }
        }

        /// <summary>
        /// Throws ApplicationException for a NullAttribute, so only call this with calculated
        /// attributes.
        /// </summary>
        protected static EToleranceStatus IsAttributeOutOfTolerance( NullAttribute attrVal )
        {
            CalculatedAttribute calc = GetCalculatedAttribute( attrVal );
            return calc.TarTolStatus;
        }

        /// <summary>
        /// The trait keeps the filtered state between calls. FilterZone must therefore run before
        /// CalculateFilteredPatches, and the argument false means this is not the final pass.
        /// </summary>
        protected virtual ArrayList GenerateAttributes( int iZoneNumber, MeasuredColorBarSegment[] Zone ) 
        {
            if ( iZoneNumber == -1 )
            {
                return null;
            }

            //filters the incoming attribute based on its type. Different types have different needed inputs go from
            //zones (ColorBarSegments) to elements used for calculation (PrintedPatchInformations)
            m_AttributeTrait.FilterZone( Zone, m_TPatchSignature );
            //zoneNumber is used for traits that only have one attribute (gray attr, CASD) to
            //indicate which zone is being calculated this time around.
            //CalculatedFiltered takes the filtered patches and splits them into subarrays based on the
            //neighboring zone logic, then extracts the values within.
            ArrayList calculatedValues = m_AttributeTrait.CalculateFilteredPatches( false );
            if (calculatedValues == null)
            {
                return null;
            }
            return m_attributeAverager.AverageAttributesByZone( calculatedValues, m_TarTol, m_AttributeTrait );
        }

        protected virtual ArrayList GenerateRemainingAttributes() 
        {
            //CalculatedFiltered takes the filtered patches and splits them into subarrays based on the
            //neighboring zone logic, then extracts the values within.
            ArrayList calculatedValues = m_AttributeTrait.CalculateFilteredPatches( true );
            if (calculatedValues == null)
            {
                return null;
            }
            return m_attributeAverager.AverageAttributesByZone( calculatedValues, m_TarTol, m_AttributeTrait );
        }
    }
}
