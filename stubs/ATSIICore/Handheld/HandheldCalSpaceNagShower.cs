// Replacement for the maker's ATSIICore.Handheld.HandheldCalSpaceNagShower, written from this program's calls.
using ATSIICore.Exceptions;
using GenericGUI;

namespace ATSIICore.Handheld
{
    /// <summary>
    /// Warns that the handheld is calibrated to another calibration space than the system, until
    /// the user asks not to be warned again (kept in ATS2.ini, [Handheld]
    /// SuppressCalSpaceMismatchWarning).
    /// </summary>
    public class HandheldCalSpaceNagShower
    {
        private const string Section = "Handheld";
        private const string SuppressKey = "SuppressCalSpaceMismatchWarning";

        private readonly ATS2IniFile _ats2IniFile;
        private readonly Shower _shower;

        public HandheldCalSpaceNagShower(ATS2IniFile ats2IniFile, Shower shower)
        {
            _ats2IniFile = ats2IniFile;
            _shower = shower;
        }

        public void HandleMismatchedCalSpaceException(MismatchedCalSpaceException exception)
        {
            if (_ats2IniFile.INIReader.GetBool(Section, SuppressKey, false))
            {
                return;
            }
            bool suppress = false;
            _shower.PopupWarningMessageBoxWithTitle(exception.Message,
                AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("ATS2App.Handheld Init"), ref suppress);
            if (suppress)
            {
                _ats2IniFile.INIReader.SetValue(Section, SuppressKey, "1");
            }
        }
    }
}
