// Replacement for the maker's ATSIICore.EPatchManagedStatus, written from this program's calls.
namespace ATSIICore
{
    /// <summary>
    /// Whether a patch (its ink key) counts: enabled, disabled (key off) or unused. The spellings
    /// of the library versions the program mixes share a value. The versions name the enabled
    /// state both "PatchManaged" (SolidColorbarResultHandler keeps PatchManaged patches) and
    /// "PatchNotManaged" (ReceiverPatch keeps PatchNotManaged patches), so both are the enabled
    /// value.
    /// </summary>
    public enum EPatchManagedStatus
    {
        Unused = 0,
        Enabled = 1,
        PatchIsEnabled = 1,
        ManagedPatch = 1,
        PatchManaged = 1,
        PatchNotManaged = 1,
        eManaged = 1,
        Disabled = 2,
        NonManagedPatch = 2,
        eManagedDisabled = 2,
    }
}
