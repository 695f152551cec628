// Replacement for the maker's AlraLio.Utility.Application.BelreroApplicationLevel, written from this program's calls.
namespace AlraLio.Utility.Application
{
    /// <summary>
    /// Whether the program runs as the Belrero edition: the setting Belrero (0 or 1) in section
    /// [Application] of ApplicationType.ini beside the program; off when absent.
    /// </summary>
    public class BelreroApplicationLevel
    {
        internal bool IsBelreroEdition()
        {
            return global::ATSII.ApplicationTypeModel.OpenSettings().GetBool(global::ATSII.ApplicationTypeModel.SECTION, "Belrero", false);
        }
    }
}
