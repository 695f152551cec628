/*
 * Lists the possible outcomes of a colorbar alignment check and the interface that turns a list of
 * solid-ink patch signatures into one outcome. Ok is the first member, so it is the enum's default
 * value.
 */
using System.Collections.Generic;

namespace ATSII.Measurement.Capricorn.AlignmentDetection
{
    using ColorBar;

    public enum EColorbarAlignmentStatus
    {
        Ok, 
        LeadingProblem,
        TrailingProblem,
        TooManyDuds,
        PreviousScanDarker,
        PreviousScanLighter,
        LighterThanTarget,
        DarkerThanTarget,
        NumberZonesChanged
    }

    public interface IColorbarAlignmentDetector
    {
        EColorbarAlignmentStatus PerformCheck(List<TPatchSignature> solidInkTPatchSignatures);
    }
}
