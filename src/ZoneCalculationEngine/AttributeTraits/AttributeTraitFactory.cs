/*
 * Builds the attribute trait object that computes one kind of measurement for one patch type.
 * Create first chooses the density response, then builds a paper density calculator visitor whose
 * first flag depends on the patch type, then switches on the attribute type to construct the
 * matching trait with only the inputs it needs. Several attribute types replace that visitor with
 * one whose flag is true. An unrecognised attribute type returns null, and so does gray balance on
 * a patch that is not gray, so callers must check the result.
 */
using System;
using ATSIICore;
using ColorBar;
using AlraLio.ColorEnumerations;
using ATSIICore.Util;
using ATSIICore.TargetTolerance;
using ATSIICore.Jobs;
using ATSIICore.Density;
using ATSIICore.BestMatch;
using ATSII.DeltaEInfo;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    /// <summary>
    /// This class creates attribute traits.  Attribute traits are instantiated
    /// based on their attribute type and patch type.  In the event that the attribute type
    /// is invalid for the patch type, null is returned.
    /// </summary>
    public class AttributeTraitFactory
    {
        /// <summary>
        /// Have to declare this here for MSTest to work.
        /// </summary>
        protected AttributeTraitFactory()
        { }

        /// <summary>
        /// Creates the attribute trait for the given attribute type and patch type.
        /// </summary>
        /// <param name="eAttributeType">The attribute that will be calculated</param>
        /// <param name="ePatchType">The patch type for which the attribute will be calculated</param>
        /// <returns>Returns the created attribute trait.</returns>
        public static AttributeTrait Create(EAttributeType eAttributeType,
                                                EPatchType ePatchType,
                                                ColorData targetColorData,
                                                EDensityResponse[] eDensityResponses,
                                                EDensityStatus eDensityStatus,
                                                EIllumObs eIllObs,
                                                IPaperRefls paperRefls,
                                                TarTol deltaEabTarTol,
                                                TarTol[] tarTolsGrayBalance,
                                                TarTol[] tarTolsLab,
                                                TarTol[] deltaLTarTols,
                                                TarTol[] deltaChTarTols,
                                                bool bUseMinusPaper,
                                                IClosestPaperPatchCalculator closestPaperPatchCalculator,
                                                EVerbalColorType eVerbalColorType,
                                                IDeltaEParameters deltaEParams,
                                                double dCompensationFactorForDotGain,
                                                DensityCollector densityCollector,
                                                DECollector deCollector,
                                                int iValidPrintContrast,
                                                int[] iTintPercentages,
                                                TarTol bestMatchTarTol,
                                                DensityCollector densityCollectorWithDuds,
                                                ECalSpaceType calSpaceType,
                                                DeviceMeasurementCondition measCond,
                                                DeviceMeasurementCondition jobColorMeasCondition,
                                                int secondInkDownWavelength,
                                                double paperL,
                                                TarTol grayBalanceNDTarTol)
        {
            // The first response is the default. eDensityResponses must hold at least one entry,
            // and the trap case also reads index 1.
            EDensityResponse targetResponse = eDensityResponses[0];

            //
            // For these patch types, we want the target response
            //
            switch (ePatchType)
            {
                // For these four patch types, the response is derived from the target colour data;
                // every other patch type keeps eDensityResponses[0].
                case EPatchType.eTypeTone:
                case EPatchType.eTypeGray:
                case EPatchType.eTypeSpectra18:
                case EPatchType.eTypeIntelliTrax:
                    targetResponse = ColorLibIIIEx.DetermineDensityResponse(targetColorData);
                    break;
            }
            // Traits that keep this visitor share the response chosen above.
            PaperDensityCalculatorVisitor paperDensityCalculatorVisitor;
        
            // Print contrast patches always get the flag false, whatever bUseMinusPaper says;
            // every other patch type passes bUseMinusPaper through.
            if (ePatchType == EPatchType.ePrintContrast)
            {
                paperDensityCalculatorVisitor = new PaperDensityCalculatorVisitor(false, paperRefls, closestPaperPatchCalculator, eDensityStatus, targetResponse);
            }
            else
            {
                paperDensityCalculatorVisitor = new PaperDensityCalculatorVisitor(bUseMinusPaper, paperRefls, closestPaperPatchCalculator, eDensityStatus, targetResponse);
            }            

            // Try to create a new attribute trait.  The only null return
            // is for the default in the case where the attribute type is
            // is not recognized.
            switch (eAttributeType)
            {
                case EAttributeType.Density:
                    // The density trait overwrites DominantResponse on both collectors it
                    // receives, so building it changes state on collector objects that the caller
                    // may also hand to other traits.
                    return new AttributeTraitDensity(ePatchType,
                                                     targetResponse,
                                                     eDensityStatus,
                                                     eIllObs,
                                                     paperDensityCalculatorVisitor,
                                                     densityCollector,
                                                     densityCollectorWithDuds,
                                                     measCond);

                // Reset the paper density calculator visitor to only use inkwell paper patches for the other attribute types.
                case EAttributeType.DotGain:
                    // The visitor built above is discarded for one whose flag is true, regardless
                    // of bUseMinusPaper or patch type. The same happens for trap, colour at
                    // equivalent density, CMY balance and neutral tint density, five cases in all.
                    paperDensityCalculatorVisitor = new PaperDensityCalculatorVisitor(true, paperRefls, closestPaperPatchCalculator, eDensityStatus, targetResponse);
                    // Dot gain always works on tint patches and ignores ePatchType. Only
                    // iTintPercentages[0] is used, so that array must not be empty.
                    return new AttributeTraitDotGain(eDensityStatus,
                                                     targetResponse,
                                                     eIllObs,
                                                     paperDensityCalculatorVisitor,
                                                     dCompensationFactorForDotGain,
                                                     iTintPercentages[0],
                                                     measCond);
                case EAttributeType.ColorTemperatureVariation:
                    // No visitor is used here; the paper Lab is read directly, so paperRefls must
                    // be non-null for this case.
                    return new AttributeTraitCTV(eDensityStatus, eIllObs, paperRefls.GetPaperColorData().GetLab(), measCond);
                case EAttributeType.TrapVisual:
                    paperDensityCalculatorVisitor = new PaperDensityCalculatorVisitor(true, paperRefls, closestPaperPatchCalculator, eDensityStatus, targetResponse);
                    // The trait gets the second density response, eDensityResponses[1], while its
                    // visitor still uses targetResponse, so eDensityResponses needs at least two
                    // entries here.
                    return new AttributeTraitTrap(eDensityStatus, eDensityResponses[1],
                                                    eIllObs,
                                                    paperDensityCalculatorVisitor,
                                                    measCond, secondInkDownWavelength);
                case EAttributeType.PrintContrast:
                    // This trait keeps the shared visitor, whose flag is false when the patch type
                    // is ePrintContrast.
                    return new AttributeTraitPrintContrast(eDensityStatus,
                                                           targetResponse,
                                                           eIllObs,
                                                           paperDensityCalculatorVisitor,
                                                           iValidPrintContrast,
                                                           measCond);
                case EAttributeType.HueError:
                    // The shared visitor is used as built above, with the flag taken from
                    // bUseMinusPaper unless the patch is a print contrast patch.
                    return new AttributeTraitHueError(ePatchType,
                                                      eDensityStatus,
                                                      eIllObs,
                                                      paperDensityCalculatorVisitor,
                                                      measCond);
                case EAttributeType.GrayBalance:
                    // Gray balance is built only for gray patches, and any other patch type
                    // returns null from this case. For gray patches, targetResponse was derived
                    // from the target colour data, yet the full response array is also passed on.
                    if (ePatchType == EPatchType.eTypeGray)
                    {
                        return new AttributeTraitGrayBalance(ePatchType,
                                                             eDensityStatus,
                                                             eDensityResponses,
                                                             eIllObs,
                                                             paperDensityCalculatorVisitor,
                                                             tarTolsGrayBalance,
                                                             densityCollector,
                                                             densityCollectorWithDuds,
                                                             measCond,
                                                             tarTolsLab,
                                                             deltaLTarTols,
                                                             deltaChTarTols,
                                                             iTintPercentages[0],
                                                             paperL, grayBalanceNDTarTol);
                    }
                    return null;
                case EAttributeType.DeltaELAB:
                    // The four delta E traits all take the Lab tolerances, verbal colour type and
                    // DE collector. They differ only in which weights they read from deltaEParams,
                    // so deltaEParams must be non-null for the CMC, CIE94 and CIE2000 cases.
                    return new AttributeTraitDeltaELAB(ePatchType,
                                                       tarTolsLab,
                                                       eDensityStatus,
                                                       eIllObs,
                                                       eVerbalColorType,
                                                       deCollector,
                                                       measCond);
                case EAttributeType.DeltaECMC:
                    // L is read before C, matching the trait's l and c parameter order.
                    return new AttributeTraitDeltaECMC(ePatchType,
                                                       tarTolsLab,
                                                       eDensityStatus,
                                                       eIllObs,
                                                       deltaEParams.GetLDeltaECMC(),
                                                       deltaEParams.GetCDeltaECMC(),
                                                       eVerbalColorType,
                                                       deCollector,
                                                       measCond);
                case EAttributeType.DeltaECIE94:
                    // GetLDeltaECIE94 fills the dKc slot and GetCDeltaECIE94 fills the dKl slot,
                    // and the trait hands them to the calculator in this same order.
                    return new AttributeTraitDeltaECIE94(ePatchType,
                                                         tarTolsLab,
                                                         eDensityStatus,
                                                         eIllObs,
                                                         deltaEParams.GetLDeltaECIE94(),
                                                         deltaEParams.GetCDeltaECIE94(),
                                                         eVerbalColorType,
                                                         deCollector,
                                                         measCond);
                case EAttributeType.DeltaECIE2000:
                    // GetKL, GetKC and GetKH fill the dKc, dKl and dKh slots in that order.
                    return new AttributeTraitDeltaECIE2000(ePatchType,
                                                           tarTolsLab,
                                                           eDensityStatus,
                                                           eIllObs,
                                                           deltaEParams.GetKL(),
                                                           deltaEParams.GetKC(),
                                                           deltaEParams.GetKH(),
                                                           eVerbalColorType,
                                                           deCollector,
                                                           measCond);
                case EAttributeType.Gray:
                    // The grayness trait keeps the shared visitor.
                    return new AttributeTraitGrayness(ePatchType,
                                                      eDensityStatus,
                                                      eIllObs,
                                                      paperDensityCalculatorVisitor,
                                                      measCond);
                case EAttributeType.Brightness:
                    // Brightness needs neither a paper visitor nor any tolerances.
                    return new AttributeTraitBrightness(ePatchType,
                                                        eDensityStatus,
                                                        eIllObs,
                                                        measCond);
                case EAttributeType.ColorAtEquivalentDensity:
                    paperDensityCalculatorVisitor = new PaperDensityCalculatorVisitor(true, paperRefls, closestPaperPatchCalculator, eDensityStatus, targetResponse);
                    // A new best-match calculator, with its own new colour calculator, is built on
                    // every call from deltaEParams, the illuminant, the density status and
                    // calSpaceType. The trait receives both the job colour measurement condition
                    // and measCond.
                    return new AttributeTraitColorAtEquivalentDensity(ePatchType,
                                                                      eDensityStatus,
                                                                      eIllObs,
                                                                      tarTolsLab,
                                                                      bestMatchTarTol,
                                                                      paperDensityCalculatorVisitor,
                                                                      densityCollector,
                                                                      new BestMatchCalculator(new ColorCalculator(), deltaEParams, eIllObs, eDensityStatus, calSpaceType),
                                                                      new PaperReflectanceEnsurer(),
                                                                      jobColorMeasCondition,
                                                                      measCond);
                case EAttributeType.CMYBalanceA:
                    paperDensityCalculatorVisitor = new PaperDensityCalculatorVisitor(true, paperRefls, closestPaperPatchCalculator, eDensityStatus, targetResponse);
                    // tarTolsGrayBalance becomes the G7 trait's cyan, magenta and yellow density
                    // tolerances, so it needs at least three entries. deltaEabTarTol becomes the
                    // tolerance for its delta L value, and jobColorMeasCondition becomes its
                    // colorimetric condition.
                    return new AttributeTraitG7(ePatchType, eDensityStatus, eIllObs, paperDensityCalculatorVisitor, tarTolsLab, deltaEabTarTol, tarTolsGrayBalance, measCond, jobColorMeasCondition, iTintPercentages[0], paperL);
                case EAttributeType.NeutralTintDensity:
                    paperDensityCalculatorVisitor = new PaperDensityCalculatorVisitor(true, paperRefls, closestPaperPatchCalculator, eDensityStatus, targetResponse);
                    // Like the density trait, this trait receives both collectors. It also gets
                    // the first tint percentage, paper L and the Lab tolerances.
                    return new AttributeTraitNeutralTintDensity(ePatchType,
                                                     targetResponse,
                                                     eDensityStatus,
                                                     eIllObs,
                                                     paperDensityCalculatorVisitor,
                                                     densityCollector,
                                                     densityCollectorWithDuds,
                                                     measCond,
                                                     iTintPercentages[0],
                                                     paperL,
                                                     tarTolsLab);

                default:
                    // Any attribute type without a case above gets no trait.
                    return null;
            }
        }
    }
}
