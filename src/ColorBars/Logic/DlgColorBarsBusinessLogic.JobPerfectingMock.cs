using System.Collections.Generic;
using ATSIICore;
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
            /// A perfecting job with the ink wells given for each side, a two-tiered colour bar on
            /// each side (ColorBarDefinitionMock, one solid per ink well of the side) at the bottom
            /// of the sheet and a paper with colour data on each side. The sheet is on its front.
            /// </summary>
            public partial class JobPerfectingMock
            {
                private const double PATCH_SIZE = 5.0;

                public JobPerfectingMock(InkWellsInterface inkWellsFront, InkWellsInterface inkWellsBack)
                {
                    SetInkWellsInterface(inkWellsFront, true);
                    SetInkWellsInterface(inkWellsBack, false);
                    SetColorBarDefinitions(new ColorBarDefinition[] { CreateColorBar("Front tier 1", inkWellsFront), CreateColorBar("Front tier 2", inkWellsFront) }, true);
                    SetColorBarDefinitions(new ColorBarDefinition[] { CreateColorBar("Back tier 1", inkWellsBack), CreateColorBar("Back tier 2", inkWellsBack) }, false);
                    SetFrontSideColorBarLocation(EColorbarLocation.Bottom);
                    SetBackSideColorBarLocation(EColorbarLocation.Bottom);

                    SetSheetToBack();
                    SetPaper(CreatePaper("Back paper"));
                    SetSheetToFront();
                    SetPaper(CreatePaper("Front paper"));
                }

                private static ColorBarDefinition CreateColorBar(string strName, InkWellsInterface inkWells)
                {
                    ColorBarSegment segment = new ColorBarSegment();
                    for (int i = 0; i < inkWells.NumberOfInkWellUsed; i++)
                    {
                        segment.Add(Patch.CreateSolid(inkWells.StartLocation + i, PATCH_SIZE, PATCH_SIZE, true, i + 1));
                    }
                    return new ColorBarDefinitionMock(strName, EColorbarType.TWO_COLORS, string.Empty, PATCH_SIZE, PATCH_SIZE, segment);
                }

                private static TargetColor CreatePaper(string strName)
                {
                    double[] refls = new double[31];
                    for (int i = 0; i < refls.Length; i++)
                    {
                        refls[i] = 0.9;
                    }
                    return TargetColor.CreatePaper(strName, null, 0, null, new List<ColorData> { new ColorData(refls) });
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
