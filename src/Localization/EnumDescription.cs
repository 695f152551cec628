namespace ATSII.Localization
{
    /// <summary>
    /// Named by an alias in View/PnlJobSetupColorbars.cs, which nothing there uses.
    /// </summary>
    public class EnumDescription
    {
    }
}
