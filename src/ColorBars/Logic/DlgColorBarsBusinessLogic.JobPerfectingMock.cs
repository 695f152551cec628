using AlraLio.ColorEnumerations;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Targets;
using ColorBar;

namespace ATSII.ColorBars.Logic
{
    public partial class DlgColorBarsBusinessLogic
    {
        public partial class DlgColorBarsBusinessLogicTest
        {
            /// <summary>
            /// A perfecting job with the ink wells given for each side, a two-tier colour bar on
            /// each side (a solid of the side's first well), a paper on each side and both bars
            /// at the bottom of the sheet.
            /// </summary>
            public partial class JobPerfectingMock
            {
                public JobPerfectingMock(InkWellsInterface inkWellsFront, InkWellsInterface inkWellsBack)
                {
                    SetInkWellsInterface(inkWellsFront, true);
                    SetInkWellsInterface(inkWellsBack, false);
                    SetColorBarDefinitions(new ColorBarDefinition[] { CreateColorBar("Front tier 1", inkWellsFront), CreateColorBar("Front tier 2", inkWellsFront) }, true);
                    SetColorBarDefinitions(new ColorBarDefinition[] { CreateColorBar("Back tier 1", inkWellsBack), CreateColorBar("Back tier 2", inkWellsBack) }, false);
                    SetPaper(TargetColor.CreateDefaultPaper(EIllumObs.D50_2, EDensityStatus.StatusT), true);
                    SetPaper(TargetColor.CreateDefaultPaper(EIllumObs.D50_2, EDensityStatus.StatusT), false);
                    SetFrontSideColorBarLocation(EColorbarLocation.Bottom);
                    SetBackSideColorBarLocation(EColorbarLocation.Bottom);
                }

                private static ColorBarDefinition CreateColorBar(string strName, InkWellsInterface inkWells)
                {
                    ColorBarSegment segment = new ColorBarSegment(Patch.CreateSolid(inkWells.StartLocation, 5.0, 5.0, true, 1));
                    return new ColorBarDefinitionMock(strName, EColorbarType.TWO_COLORS, "", 5, 5, segment);
                }

                /// <summary>
                /// Puts the definition at the (0-based) tier of the current side's colour bars,
                /// adding empty tiers before it where there are none.
                /// </summary>
                public void SetColorBarDefinition(int iTierIndex, ColorBarDefinition colorBarDefinition)
                {
                    ColorBarDefinition[] colorBars = GetColorBarDefinitions();
                    if (colorBars.Length <= iTierIndex)
                    {
                        ColorBarDefinition[] larger = new ColorBarDefinition[iTierIndex + 1];
                        colorBars.CopyTo(larger, 0);
                        colorBars = larger;
                    }
                    colorBars[iTierIndex] = colorBarDefinition;
                    SetColorBarDefinitions(colorBars);
                }
            }
        }
    }
}
