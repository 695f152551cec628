// Replacement for the maker's ColorBar.EColorbarType, written from this program's calls.
namespace ColorBar
{
    /// <summary>
    /// The kind of a colour bar definition. The bar of a job and the standard bar are one kind
    /// under several spellings; the other kinds are bars of one purpose (a solid bar measured
    /// spot by spot, a press calibration bar, a bar set up patch by patch or by signature).
    /// </summary>
    public enum EColorbarType
    {
        NormalColorBar = 0,
        Standard = NormalColorBar,
        EJobColorBar = NormalColorBar,
        Cbt_MultiColor = NormalColorBar,
        Solid = 1,
        EPressCalibrationColorBar = 2,
        Pressframe = 3,
        Separation = 4,
        TWO_COLORS = 5,
        ePATCH = 6,
        eSIGNATURE = 7,
    }
}
