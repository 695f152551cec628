// Replacement for the maker's ATSIICore.CapricornPaperInfo.NumericKeyPadShower, written from this program's calls: asks
// the user for a target value on the numeric key pad.
using System.Globalization;
using System.Windows.Forms;
using AlraLio.ATSII.UI;
using ATSII.TarTols;

namespace ATSIICore.CapricornPaperInfo
{
    public class NumericKeyPadShower : INumericKeyPadShower
    {
        /// <summary>Shows the key pad with the value (as the program shows it, in the current culture); NoResult when the user closes it without Enter.</summary>
        public NumbericKeyPadShowerResult ShowDialog(string initialValue)
        {
            float start;
            if (!float.TryParse(initialValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out start))
            {
                start = 0f;
            }
            NumbericKeyPadShowerResult result = NumbericKeyPadShowerResult.NoResult;
            using (var keyPad = new DlgNumericKeyPad(start))
            {
                keyPad.StartPosition = FormStartPosition.CenterScreen;
                // The key pad gives a float: through decimal it keeps the digits typed (1.45, not 1.4500000476837158).
                keyPad.EnterButtonClicked += value => result = NumbericKeyPadShowerResult.CreateValidResult((double)(decimal)value);
                keyPad.ShowDialog();
            }
            return result;
        }
    }
}
