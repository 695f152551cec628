/*
 * Creates ProfileDefinitionInformation and CommandProfile objects by passing every argument, in
 * the same order, straight to their constructors. The class holds no state, and both methods are
 * virtual, so a subclass can override either one to return a different object.
 */
using ATSIICore;
using ATSIICore.Profiling;
using ATSII.Driver.Commands;
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement
{
    /// <summary>
    /// 
    /// CommandProfileFactory
    ///
    /// Purpose: Factory pattern class. Used to creating CommandProfile object. This is the recommended way to create a new instance
    /// for CommandProfile objects.
    /// 
    /// </summary>
    public class CommandProfileFactory
    {
        /// <summary>
        /// Arguments are passed through unchanged with no checks here, so a null rowLengths or
        /// out-of-range size reaches the constructor exactly as given.
        /// </summary>
        public virtual ProfileDefinitionInformation ProfileDefinitionInformation(
            string name,
            int patchCount,
            eApertureType aperture,
            double patchWidth,
            double[] rowLengths,
            bool scrambled,
            double targetSize)
        {
            return new ProfileDefinitionInformation(
                name,
                patchCount,
                aperture,
                patchWidth,
                rowLengths,
                scrambled,
                targetSize);
        }

        /// <summary>
        /// Height comes before width in this parameter list. Swapping them still compiles because
        /// both are float, so callers must keep this order.
        /// </summary>
        public virtual CommandProfile CommandProfile(
            ColorData data,
            EIllumObs illumObs,
            EDensityStatus status,
            float patchHeight,
            float patchWidth,
            double[] rowLengths,
            ECalSpaceType calSpaceType)
        {
            return new CommandProfile(
                           data,
                           illumObs,
                           status,
                           patchHeight,
                           patchWidth,
                           rowLengths,
                           calSpaceType
                       );
        }
    }
}
