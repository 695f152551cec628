// Replacement for the maker's ColorBar.EPatchType, written from this program's calls.
namespace ColorBar
{
    /// <summary>
    /// What a patch of a colour bar prints. The program's code names one kind of patch under
    /// several spellings (from different library versions); the spellings of one kind share one
    /// value, so a signature built with one spelling equals one built with another. The numbered
    /// EPATCHTYPE_n values follow the target colour types: 0 solid ink, 1 tint, 2 and 3 overprints
    /// of two and three inks, 5 paper, 6 grey balance.
    /// </summary>
    public enum EPatchType
    {
        // Solid ink: one ink printed at 100%
        Solid = 0,
        SOLID = Solid,
        SOLID_PATCH = Solid,
        eSOLID = Solid,
        eTypeSolid = Solid,
        SolidInk = Solid,
        Cp_Solid = Solid,
        EPATCHTYPE_0_COLOR_SOLID_INK = Solid,
        IsoInkTint = Solid,
        eSingleInk = Solid,
        Primary = Solid,
        Normal = Solid,
        Filled = Solid,
        Ink = Solid,
        eINK_PATCH = Solid,
        SolidBW = Solid,
        // Tint: one ink printed below 100%
        Tint = 1,
        TINT = Tint,
        TINT1 = Tint,
        eTint = Tint,
        eTypeTint = Tint,
        ePatchType_TintSingle = Tint,
        EPATCHTYPE_1_COLOR_SOLID_INK = Tint,
        IsoPaperGray = Tint,
        TintBW = Tint,
        // GraphManager's graphs show one tint percent for a LargeTint patch (a tint).
        LargeTint = Tint,
        // Overprint of two solid inks
        Overprint = 2,
        OVERPRINT = Overprint,
        Secondary = Overprint,
        eTwoInk = Overprint,
        Solid2Overprint = Overprint,
        EPATCHTYPE_2_COLOR_SOLID_INK = Overprint,
        IsoOverprint = Overprint,
        Trap = Overprint,
        TrappingPatch = Overprint,
        // Overprint of three solid inks
        EPATCHTYPE_3_COLOR_SOLID_INK = 3,
        IsoExtraOverprint = EPATCHTYPE_3_COLOR_SOLID_INK,
        eThreeInk = EPATCHTYPE_3_COLOR_SOLID_INK,
        Solid3Overprint = EPATCHTYPE_3_COLOR_SOLID_INK,
        UberColor = EPATCHTYPE_3_COLOR_SOLID_INK,
        // The "3 color overprint" the G7 code takes as the darkest colour beside the black solid.
        eOVERTONE = EPATCHTYPE_3_COLOR_SOLID_INK,
        // Four inks printed together
        eFourInk = 4,
        // Paper: no ink
        Paper = 5,
        PAPER = Paper,
        ePaper = Paper,
        ePaperPatch = Paper,
        ePatchType_Paper = Paper,
        PaperWhite = Paper,
        Blank = Paper,
        EPATCHTYPE_5_COLOR_SOLID_INK = Paper,
        // Grey balance: three inks printed as a neutral grey
        GrayBalance = 6,
        IsoGrayBalance = GrayBalance,
        EPATCHTYPE_6_COLOR_SOLID_INK = GrayBalance,
        Gray = GrayBalance,
        eTypeGray = GrayBalance,
        // GraphManager's graphs show three tint percents for a Target patch and let Target
        // patches ("ex: Gray patches") into the solid delta E graphs: the grey balance patch.
        Target = GrayBalance,
        // Kinds with one spelling each
        Unknown = -1,
        AllPatches = 10,
        Black = 11,
        Image = 12,
        Managed = 13,
        TAC = 16,
        TIP = 17,
        TVI = 18,
        SheetSideInkWell = 19,
        PRIMARYCROSSOVER = 20,
        ePrintContrast = 21,
        eGamutPatch = 22,
        eNON_SOLID = 23,
        // The paper zone of a G7 bar: unprinted patches whose average the G7 code (SCCA,
        // dynamic G7) takes as the measured paper.
        eMULTI3COLOR = 24,
        eTypeTone = 25,
        eTypeSpectra18 = 26,
        eTypeIntelliTrax = 27,
        GridSeparator = 28,
        Tint2Overprint = 29,
        Tint3PlusOverprint = 30,
        etpkColor = 31,
        etpkColorMaxDensityWedge = 32,
        etpkDMax = 33,
        etpkDMin = 34,
        etpkFlextone = 35,
        etpkGray = 36,
        etpkIDOT = 37,
    }
}
