// Replacement for the maker's ColorBar.ColorBarDefinition6ColorMock, written from this program's
// calls: the six-colour bar the maker's demonstration job loader gives every side.
namespace ColorBar
{
    /// <summary>
    /// Paper, then for ink wells 1 to 6 a solid and a 50% tint, 5 mm patches.
    /// </summary>
    public class ColorBarDefinition6ColorMock : ColorBarDefinition
    {
        private const double PATCH_SIZE_MM = 5.0;

        public ColorBarDefinition6ColorMock()
            : base("6 Color", EColorbarType.NormalColorBar, string.Empty, PATCH_SIZE_MM, PATCH_SIZE_MM, CreateSegment(), null)
        {
        }

        private static ColorBarSegment CreateSegment()
        {
            int patchNumber = 1;
            var segment = new ColorBarSegment(Patch.CreatePaper(PATCH_SIZE_MM, PATCH_SIZE_MM, true, patchNumber++));
            for (int inkWell = 1; inkWell <= 6; inkWell++)
            {
                segment.Add(Patch.CreateSolid(inkWell, PATCH_SIZE_MM, PATCH_SIZE_MM, true, patchNumber++));
                segment.Add(Patch.CreateTint(inkWell, 50, PATCH_SIZE_MM, PATCH_SIZE_MM, true, patchNumber++));
            }
            return segment;
        }
    }
}
