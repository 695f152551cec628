// Replacement for the maker's ATSIICore.EPatchManagedStatus, written from this program's calls.
namespace ATSIICore
{
    /// <summary>
    /// Whether a patch (its ink key) is managed: enabled, disabled (key off) or unused. The
    /// spellings of the library versions the program mixes share a value.
    /// </summary>
    public enum EPatchManagedStatus
    {
        Unused = 0,
        Enabled = 1,
        PatchIsEnabled = 1,
        ManagedPatch = 1,
        PatchManaged = 1,
        eManaged = 1,
        Disabled = 2,
        NonManagedPatch = 2,
        PatchNotManaged = 2,
        eManagedDisabled = 2,
    }
}
