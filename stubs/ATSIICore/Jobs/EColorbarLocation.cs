// P4: a replacement for the maker's type, written from this program's calls (skeleton; P4 fills it in).
namespace ATSIICore.Jobs
{
    public enum EColorbarLocation
    {
        Bottom,
        ELoc_Gripper,
        ELoc_Tail,
        Front,
        GRIPPER,
        Gripper,
        Left,
        None,
        TAIL,
        Tail,
        Top,
    }
}
