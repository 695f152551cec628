using ATSIICore.Inks;
using ATSIICore.Jobs;
using ColorBar;

namespace ATSII.ColorBars.Logic
{
    public partial class DlgColorBarsBusinessLogic
    {
        public partial class DlgColorBarsBusinessLogicTest
        {
            /// <summary>
            /// An empty perfecting job with the ink wells given for each side; the tests put the
            /// colour bars in themselves.
            /// </summary>
            public partial class JobPerfectingMock
            {
                public JobPerfectingMock(InkWellsInterface inkWellsFront, InkWellsInterface inkWellsBack)
                {
                    SetInkWellsInterface(inkWellsFront, true);
                    SetInkWellsInterface(inkWellsBack, false);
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
