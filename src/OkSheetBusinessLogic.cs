/*
 * Turns the current sheet's attribute values into OK-sheet targets and resets the current side's
 * TVF handling. It also undoes this state when the OK sheet is deleted. The tracker collection is
 * fixed in the constructor, while the targets wrapper and reset handler come from ReInit. Both
 * operations throw ApplicationException until a ReInit has completed. SetCurrentSheetAsOKSheet
 * goes through every tracker's attribute generator and picks which target types to write from the
 * attribute type.
 */
using System.Collections;
using ATSII.ZoneCalculationEngine;
using ATSIICore;
using ATSIICore.OutputGenerator;
using ATSIICore.Sheets;
using ATSIICore.TargetTolerance;
using ATSIICore.Targets;

namespace ATSII
{
    public class OkSheetBusinessLogic : IOkSheetBusinessLogic
    {
        /// <summary>
        /// Cleared at the start of ReInit, so a ReInit that throws on a null argument leaves the
        /// object unusable even after an earlier successful one.
        /// </summary>
        private bool m_bInitialized;
        /// <summary>
        /// Holds the list reference passed in, so items the caller adds or removes later are seen
        /// on the next OK-sheet call.
        /// </summary>
        private ArrayList m_alAttributeGeneratorTrackerCollection;
        private TarTolsWrapper m_tarTolsWrapper;
        private ITVFFileHandlerReset m_tvfFileHandlerReset;

        /// <summary>
        /// Only the collection is checked; its items are cast later and must be
        /// IAttributeGeneratorTrackerCollectionItem whose generator is an AttributeGenerator,
        /// otherwise the cast throws InvalidCastException.
        /// </summary>
        public OkSheetBusinessLogic(ArrayList alAttributeGeneratorTrackerCollection)
        {
            if (alAttributeGeneratorTrackerCollection == null)
            {
                throw new System.ArgumentNullException("alAttributeGeneratorTrackerCollection");
            }
            m_alAttributeGeneratorTrackerCollection = alAttributeGeneratorTrackerCollection;
        }

        /// <summary>
        /// Both arguments are checked before either field changes, so a failed call keeps the old
        /// references but leaves the flag false.
        /// </summary>
        public void ReInit(TarTolsWrapper tarTolsWrapper, ITVFFileHandlerReset tvfFileHandlerReset)
        {
            m_bInitialized = false;
            if (tarTolsWrapper == null)
            {
                throw new System.ArgumentNullException("tarTolsWrapper");
            }
            if (tvfFileHandlerReset == null)
            {
                throw new System.ArgumentNullException("tvfF");
            }

            m_tarTolsWrapper = tarTolsWrapper;
            m_tvfFileHandlerReset = tvfFileHandlerReset;
            m_bInitialized = true;
        }

        /// <summary>
        /// The wrapper drops its OK-sheet state first, and then the current side is reset.
        /// </summary>
        public void OKSheetDeleted()
        {
            if (!m_bInitialized)
            {
                throw new System.ApplicationException("Object needs to be initialized");
            }

            m_tarTolsWrapper.OKSheetDeleted();
            m_tvfFileHandlerReset.ResetCurrentSide();
        } //end OKSheetDeleted

        public void SetCurrentSheetAsOKSheet()
        {
            if (!m_bInitialized)
            {
                throw new System.ApplicationException("Object needs to be initialized");
            }

            AttributeGenerator atrGen;
            // Each generator writes its own targets under its colour name, so the order of the
            // collection is the order of the writes.
            for (int i = 0; i < m_alAttributeGeneratorTrackerCollection.Count; i++)
            {
                atrGen = (AttributeGenerator)((IAttributeGeneratorTrackerCollectionItem)m_alAttributeGeneratorTrackerCollection[i]).GetAttributeGenerator();
                // Gray balance writes four target sets from one generator: density as
                // VALUE_GRAY_BALANCE, then chroma, hue, and neutral ink deviation. The last is
                // stored under GRAY_BALANCE_DENSITIES itself.
                if (atrGen.AttributeTrait.Type == EAttributeType.GRAY_BALANCE_DENSITIES)
                {
                    m_tarTolsWrapper.SetOKSheetTargets(atrGen.ColorContainer.GetColorName() // -- DENSITY

                                                        , EAttributeType.VALUE_GRAY_BALANCE
                                                        , atrGen.GetAttributesAsDoublesForGrayBalance(EGrayBalanceType.DENSITY));
                    m_tarTolsWrapper.SetOKSheetTargets(atrGen.ColorContainer.GetColorName()  // -- CHROMA
                                                        , EAttributeType.CHROMATIC_STRENGTH_GRAY_BALANCE
                                                        , atrGen.GetAttributesAsDoublesForGrayBalance(EGrayBalanceType.CHROMA));
                    m_tarTolsWrapper.SetOKSheetTargets(atrGen.ColorContainer.GetColorName() // -- HUE
                                                        , EAttributeType.HUE_GRAY_BALANCE
                                                        , atrGen.GetAttributesAsDoublesForGrayBalance(EGrayBalanceType.HUE));
                    m_tarTolsWrapper.SetOKSheetTargets(atrGen.ColorContainer.GetColorName()  // -- DELTAE
                                                        , EAttributeType.GRAY_BALANCE_DENSITIES
                                                        , atrGen.GetAttributesAsDoublesForGrayBalance(EGrayBalanceType.NEUTRAL_INK_DEVIATION));

                }
                else if (atrGen.AttributeTrait.Type == EAttributeType.FIDELITY_DELTA_E || 
                    atrGen.AttributeTrait.Type == EAttributeType.FIDELITY_DELTA_E_RGB || 
                    atrGen.AttributeTrait.Type == EAttributeType.FIDELITY_DELTA_E_CMYK || 
                    atrGen.AttributeTrait.Type == EAttributeType.FIDELITY_DELTA_E_GRAY)
                {

                    //CIE L
                    m_tarTolsWrapper.SetOKSheetTargets(atrGen.ColorContainer.GetColorName()
                      , EAttributeType.FIDELITY_CIE_L
                      , atrGen.GetAttributesAsDoublesForLAB(ELABType.CIE_L));
                    //CIE A
                    m_tarTolsWrapper.SetOKSheetTargets(atrGen.ColorContainer.GetColorName()
                        , EAttributeType.FIDELITY_CIE_A
                        , atrGen.GetAttributesAsDoublesForLAB(ELABType.CIE_A));
                    //CIE B
                    m_tarTolsWrapper.SetOKSheetTargets(atrGen.ColorContainer.GetColorName()
                        , EAttributeType.FIDELITY_CIE_B
                        , atrGen.GetAttributesAsDoublesForLAB(ELABType.CIE_B));
			
                }
                else
                {
                    // All other types are written once under their own type. The four fidelity
                    // delta-E types in the branch above instead write CIE L, A and B as three
                    // separate target sets.
                    m_tarTolsWrapper.SetOKSheetTargets(atrGen.ColorContainer.GetColorName()
                        , atrGen.AttributeTrait.Type
                        , atrGen.GetAttributesAsDoubles());
                }
            }

            // Runs once, after every generator's targets are written, and not per generator.
            m_tvfFileHandlerReset.ResetCurrentSide();
        } //end SetCurrentSheetAsOKSheet

    }//end class
}//end namespace
