// Replacement for the maker's ATSIICore.Calculations.G7LabelReport, written from this program's calls.
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ATSIICore.Calculations
{
    /// <summary>
    /// The G7 compliance label: the job, the run date, the G7 results and, for each group of
    /// patches (substrate, CMY and RGB primaries, black, CMY gray, CMYK and K lightness), the value
    /// measured and pass or fail. Printed on a label printer page by page (OnPrintingLabel); Size
    /// is the label's printable size.
    /// </summary>
    public class G7LabelReport : Form
    {
        /// <summary>
        /// The label's printable size as the caller gives it (0 x 0 when the printer tells none):
        /// kept as given, not bound by a window's least size.
        /// </summary>
        public new Size Size { get; set; }

        public string JobNameValue { get; set; }
        public string RunDateValue { get; set; }
        public string G7TargetedValue { get; set; }
        public string G7TargetedPassFail { get; set; }
        public string G7GrayscaleValue { get; set; }
        public string G7GrayscalePassFail { get; set; }
        public string DynamicG7Value { get; set; }
        public string SCCAValue { get; set; }
        public string SubstrateActualValue { get; set; }
        public string SubstratePassFail { get; set; }
        public string CMYPrimariesActualValue { get; set; }
        public string CMYPrimariesPassFail { get; set; }
        public string RGBPrimariesActualValue { get; set; }
        public string RGBPrimariesPassFail { get; set; }
        public string KActualValue { get; set; }
        public string KPassFail { get; set; }
        public string CMYdChAvgActualValue { get; set; }
        public string CMYdChMaxActualValue { get; set; }
        public string CMYdChPassFail { get; set; }
        public string CMYKdLAvgActualValue { get; set; }
        public string CMYKdLMaxActualValue { get; set; }
        public string CMYdLPassFail { get; set; }
        public string KdLAvgValueText { get; set; }
        public string KdLMaxValueText { get; set; }
        public string KdLPassFail { get; set; }

        /// <summary>
        /// Draws the label into the page, scaled to the label's Size.
        /// </summary>
        public void OnPrintingLabel(object sender, PrintPageEventArgs e)
        {
            var rows = new[]
            {
                new[] { JobNameValue, RunDateValue, string.Empty },
                new[] { "G7 Targeted", G7TargetedValue, G7TargetedPassFail },
                new[] { "G7 Grayscale", G7GrayscaleValue, G7GrayscalePassFail },
                new[] { "Dynamic G7", DynamicG7Value, SCCAValue },
                new[] { "Substrate", SubstrateActualValue, SubstratePassFail },
                new[] { "CMY primaries", CMYPrimariesActualValue, CMYPrimariesPassFail },
                new[] { "RGB primaries", RGBPrimariesActualValue, RGBPrimariesPassFail },
                new[] { "K", KActualValue, KPassFail },
                new[] { "CMY wdCh avg/max", CMYdChAvgActualValue + " / " + CMYdChMaxActualValue, CMYdChPassFail },
                new[] { "CMY wdL avg/max", CMYKdLAvgActualValue + " / " + CMYKdLMaxActualValue, CMYdLPassFail },
                new[] { "K wdL avg/max", KdLAvgValueText + " / " + KdLMaxValueText, KdLPassFail },
            };
            Rectangle area = new Rectangle(e.MarginBounds.Location,
                Size.Width > 0 && Size.Height > 0 ? Size : e.MarginBounds.Size);
            float rowHeight = area.Height / (float)rows.Length;
            float[] columns = { 0f, 0.5f, 0.85f };
            using (var font = new Font(FontFamily.GenericSansSerif, System.Math.Max(4f, System.Math.Min(rowHeight * 0.5f, area.Width / 40f)), GraphicsUnit.World))
            {
                for (int i = 0; i < rows.Length; i++)
                {
                    for (int column = 0; column < columns.Length; column++)
                    {
                        // Each text is placed by a translation: Mono's printer graphics place a
                        // text drawn at a point in printer's points, not in hundredths of an inch.
                        e.Graphics.TranslateTransform(area.Left + area.Width * columns[column], area.Top + i * rowHeight);
                        e.Graphics.DrawString(rows[i][column] ?? string.Empty, font, Brushes.Black, 0, 0);
                        e.Graphics.ResetTransform();
                    }
                }
            }
            e.HasMorePages = false;
        }
    }
}
