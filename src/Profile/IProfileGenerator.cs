using AlraLio.Utility;
using ATSII.Measurement;
using ATSII.TarTols;
using ATSIICore;
using GenericGUI;
using AlraLio.ColorEnumerations;
using ATSII.Profile.Data;
using ATSIICore.Jobs.Profile;

namespace ATSII.Profile
{
    /// <summary>
    /// Mockable interface to the Profile Generator of the main Profile Generation algorithm
    /// </summary>
    public interface IProfileGenerator
    {
        /// <summary>
        /// Allows the profile to be evaluated for acceptance before being generated
        /// </summary>
        /// <param name="TheProfile">A profile to evaluate against</param>
        /// <returns>true if good enough</returns>
        bool ValidateMeasuredProfile(MeasuredProfile TheProfile);

        /// <summary>
        /// Generates a profile after certain checks have been evaluated successfully.
        /// If some operation fails, such as a good TVF, then the profile will not be generated.
        /// 
        /// the progress of the profile is provided by the eDisplayProgress event.  When the generation
        /// of the profile is done eDisplayFinish event is invoked.
        /// </summary>
        /// <param name="TheProfile">The profile to generate</param>
        /// <param name="currentSystemCalSpaceType"></param>
        /// <returns>if the profile succeeded in generating</returns>
        bool GenerateProfile(MeasuredProfile TheProfile, IJobProfileInfo jobProfileInfo, ICurrentSystemCalSpaceType currentSystemCalSpaceType);
        
        /// <summary>
        /// Cancel the generating of a profile.  Calling this will halt all progress updates of the profile
        /// thereby halting the generation of the profile
        /// </summary>
        void PrioritizeProfileCancel();

        /// <summary>
        /// called to as a notification to display the profile progress
        /// </summary>
        event DisplayProfileProgressDelegate eDisplayProgress;

        /// <summary>
        /// called to display the completion of the profile
        /// </summary>
        event DisplayProfileFinishDelegate eDisplayFinish;

    }
}
