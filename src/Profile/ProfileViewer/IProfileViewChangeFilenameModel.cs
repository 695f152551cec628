/*
 * Configured from a profiling environment item, it exposes the profile and measured-data file
 * names with their folders and reports which names, and the apply-to-measured-data option, can be
 * edited.
 */
using System;
using ATSIICore.Profiling;

namespace ATSII.Profile.ProfileViewer
{
    public interface IProfileViewChangeFilenameModel
    {
        void Configure(ProfilingEnvironmentItem item);

        bool IsEditable();

        bool IsProfileFileNameEditable();

        bool IsProfileMeasuredFileNameEditable();

        String ProfileFileName { get; set; }

        String ProfileFolderName { get; }

        String ProfileMeasuredDataFileName { get; set; }

        String ProfileMeasuredDataFolderName { get; }

        bool IsApplyToMeasuredDataEditable();
    }
}
