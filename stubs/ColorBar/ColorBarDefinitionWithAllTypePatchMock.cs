// Replacement for the maker's ColorBar.ColorBarDefinitionWithAllTypePatchMock, written from this
// program's calls: the bar of the maker's test job that carries a patch of every kind.
namespace ColorBar
{
    /// <summary>
    /// Paper; solid and 50% tint of ink wells 1 to 6; the two-ink overprints of 1-2, 1-3 and 2-3;
    /// the three-ink overprint of 1-2-3 and a 50/40/40 grey balance of 1-2-3. 5 mm patches.
    /// </summary>
    public class ColorBarDefinitionWithAllTypePatchMock : ColorBarDefinition
    {
        private const double PATCH_SIZE_MM = 5.0;

        public ColorBarDefinitionWithAllTypePatchMock()
            : base("All patch types", EColorbarType.NormalColorBar, string.Empty, PATCH_SIZE_MM, PATCH_SIZE_MM, CreateSegment(), null)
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
            segment.Add(Patch.CreateOverPrint(1, 2, PATCH_SIZE_MM, PATCH_SIZE_MM, true, patchNumber++));
            segment.Add(Patch.CreateOverPrint(1, 3, PATCH_SIZE_MM, PATCH_SIZE_MM, true, patchNumber++));
            segment.Add(Patch.CreateOverPrint(2, 3, PATCH_SIZE_MM, PATCH_SIZE_MM, true, patchNumber++));
            segment.Add(Patch.CreatePatch(new TPatchSignature(EPatchType.EPATCHTYPE_3_COLOR_SOLID_INK, 1, 2, 3, 100, 100, 100),
                                          PATCH_SIZE_MM, PATCH_SIZE_MM, true, patchNumber++));
            segment.Add(Patch.CreatePatch(new TPatchSignature(EPatchType.GrayBalance, 1, 2, 3, 50, 40, 40),
                                          PATCH_SIZE_MM, PATCH_SIZE_MM, true, patchNumber++));
            return segment;
        }
    }
}
