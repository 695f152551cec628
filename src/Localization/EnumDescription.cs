// Keeps the namespace ATSII.Localization and the type the alias in View/PnlJobSetupColorbars.cs
// names alive; nothing uses either. Delete it with that alias and the using lines of the
// namespace at the end.
namespace ATSII.Localization
{
    public class EnumDescription
    {
    }
}
