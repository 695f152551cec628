// Replacement for the maker's ATSIICore.Jobs.EColorbarLocation, written from this program's calls.
namespace ATSIICore.Jobs
{
    /// <summary>
    /// Where the colour bar sits on the sheet: at the gripper edge (the top of the sheet as it
    /// runs, the front of it) or at the tail (the bottom); a bar across the sheet on the left, or
    /// none. Spellings of one place share its number.
    /// </summary>
    public enum EColorbarLocation
    {
        None = 0,

        Gripper = 1,
        GRIPPER = Gripper,
        ELoc_Gripper = Gripper,
        Top = Gripper,
        Front = Gripper,

        Tail = 2,
        TAIL = Tail,
        ELoc_Tail = Tail,
        Bottom = Tail,

        Left = 3,
    }
}
