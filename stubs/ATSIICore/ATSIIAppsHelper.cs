// Replacement for the maker's ATSIICore.ATSIIAppsHelper, written from this program's calls.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using AlraLio.Localization;
using AlraLio.Utility.Application;
using AlraLio.Utility.IniFile;
using ATSIICore.Database;
using ATSIICore.Targets;
using ATSIICore.Util;

namespace ATSIICore
{
    /// <summary>
    /// The application state the program publishes at start (application type, test mode with
    /// its job and virtual folder, ini files, instrument options, auto scan, the last scan error)
    /// and the services that answer from it: the password prompt, culture settings, error text,
    /// the data store connection.
    /// </summary>
    public static class ATSIIAppsHelper
    {
        private static EApplicationType s_eApplicationType = EApplicationType.Undefined_application;
        private static ATS2IniFile s_ats2IniFile;
        private static G7TolerancesIniFile s_g7TolerancesIniFile;
        private static InstrumentOptions s_instrumentOptions;
        private static IEditableTargetDeterminer s_editableTargetDeterminer;
        private static bool s_bIsAutoScan;
        private static bool s_bIsError;
        private static bool s_bIsTestMode;
        private static string s_strTestModePort = string.Empty;
        private static string s_strTestModeJobTemplate = string.Empty;
        private static string s_strTestModeJobProject = string.Empty;
        private static string s_strTestModeJobName = string.Empty;
        private static string s_strVirtualFolder = string.Empty;
        private static bool s_bIsKeyZoneTest;

        public static void SetApplicationType(EApplicationType eApplicationType)
        {
            s_eApplicationType = eApplicationType;
        }

        public static EApplicationType GetApplicationType()
        {
            return s_eApplicationType;
        }

        public static void SetATS2IniFile(ATS2IniFile ats2IniFile)
        {
            s_ats2IniFile = ats2IniFile;
        }

        public static ATS2IniFile GetATS2IniFile()
        {
            return s_ats2IniFile;
        }

        public static void SetG7TolerancesIniFile(G7TolerancesIniFile g7TolerancesIniFile)
        {
            s_g7TolerancesIniFile = g7TolerancesIniFile;
        }

        public static G7TolerancesIniFile GetG7TolerancesIniFile()
        {
            return s_g7TolerancesIniFile;
        }

        public static void SetInstrumentOptions(InstrumentOptions instrumentOptions)
        {
            s_instrumentOptions = instrumentOptions;
        }

        internal static InstrumentOptions GetInstrumentOptions()
        {
            return s_instrumentOptions;
        }

        /// <summary>Gives the target detail panels the rule that says which targets may be edited.</summary>
        public static void InitDetailsPanels(IEditableTargetDeterminer editableTargetDeterminer)
        {
            s_editableTargetDeterminer = editableTargetDeterminer;
        }

        internal static IEditableTargetDeterminer GetEditableTargetDeterminer()
        {
            return s_editableTargetDeterminer;
        }

        /// <summary>Test mode: the instrument port, the job to open and the virtual scan folder come from the command line.</summary>
        public static void SetTestMode(bool bIsTestMode, string strPort, string strJobTemplate, string strJobProject, string strJobName,
                                       string strVirtualFolder, bool bIsKeyZoneTest)
        {
            s_bIsTestMode = bIsTestMode;
            s_strTestModePort = strPort ?? string.Empty;
            s_strTestModeJobTemplate = strJobTemplate ?? string.Empty;
            s_strTestModeJobProject = strJobProject ?? string.Empty;
            s_strTestModeJobName = strJobName ?? string.Empty;
            s_strVirtualFolder = strVirtualFolder ?? string.Empty;
            s_bIsKeyZoneTest = bIsKeyZoneTest;
        }

        public static bool IsTestMode()
        {
            return s_bIsTestMode;
        }

        public static bool IsKeyZoneTest()
        {
            return s_bIsTestMode && s_bIsKeyZoneTest;
        }

        public static string GetTestModePort()
        {
            return s_strTestModePort;
        }

        public static string GetTestModeJobTemplate()
        {
            return s_strTestModeJobTemplate;
        }

        public static string GetTestModeJobProject()
        {
            return s_strTestModeJobProject;
        }

        public static string GetTestModeJobName()
        {
            return s_strTestModeJobName;
        }

        public static string GetVirtualFolder()
        {
            return s_strVirtualFolder;
        }

        public static void SetAutoScan(bool bIsAutoScan)
        {
            s_bIsAutoScan = bIsAutoScan;
        }

        public static bool IsAutoScan()
        {
            return s_bIsAutoScan;
        }

        /// <summary>Set when a scan failed, cleared when the user starts again.</summary>
        public static void SetError(bool bIsError)
        {
            s_bIsError = bIsError;
        }

        public static bool IsError()
        {
            return s_bIsError;
        }

        /// <summary>Refreshes the system constants from the settings: the significant digits follow the display precision.</summary>
        public static void UpdateATSIIConst()
        {
            if (s_ats2IniFile != null)
            {
                ATSIIConstants.NUM_SIG_DIGITS = s_ats2IniFile.GetDisplayPrecision() ? 3 : 2;
            }
        }

        /// <summary>Uses the culture the ATS2 ini file names, if it names a valid one.</summary>
        public static void LoadCultureSettings(ATS2IniFile ats2IniFile)
        {
            string strCulture = ats2IniFile == null ? null : ats2IniFile.GetCultureName();
            if (string.IsNullOrEmpty(strCulture))
            {
                return;
            }
            try
            {
                CultureManager.SetCurrentCulture(CultureInfo.CreateSpecificCulture(strCulture));
            }
            catch (ArgumentException)
            {
                // an unknown culture name leaves the culture as it is
            }
        }

        /// <summary>The text for an instrument error code.</summary>
        public static string GetErrorString(ResourceBundle resourceBundle, int iErrorCode)
        {
            string strKey = "InstrumentError" + iErrorCode;
            if (resourceBundle.KeyExists(strKey))
            {
                return resourceBundle.GetString(strKey);
            }
            return string.Format(resourceBundle.GetString("No Details given for instrument error code [{0}]"), iErrorCode);
        }

        /// <summary>The connection to the program's data: the XML data store.</summary>
        public static DataStore GetSqlConnection()
        {
            return DataStore.Current;
        }

        /// <summary>
        /// Asks for the password in a modal prompt owned by parent and checks it against the
        /// password configured in the ATS2 ini file. A wrong password is said so and asked
        /// again (the callers just leave when this is false); false when the user cancels.
        /// </summary>
        public static bool Authenticate(string strTitle, IWin32Window parent)
        {
            string strConfigured = s_ats2IniFile == null ? string.Empty : s_ats2IniFile.GetPassword();
            while (true)
            {
                using (PasswordPrompt prompt = new PasswordPrompt(strTitle ?? "Password"))
                {
                    if (prompt.ShowDialog(parent) != DialogResult.OK)
                    {
                        return false;
                    }
                    if (string.Equals(prompt.Password, strConfigured, StringComparison.Ordinal))
                    {
                        return true;
                    }
                }
                MessageBox.Show(parent, "The password is not correct.", strTitle ?? "Password", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>A small modal dialog with a masked text box, OK and Cancel.</summary>
        private class PasswordPrompt : Form
        {
            private readonly TextBox m_txtPassword;

            public PasswordPrompt(string strTitle)
            {
                Text = strTitle;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterParent;
                MinimizeBox = false;
                MaximizeBox = false;
                ShowInTaskbar = false;
                ClientSize = new Size(320, 110);

                Label label = new Label { Text = "Enter the password:", Location = new Point(12, 12), AutoSize = true };
                m_txtPassword = new TextBox { Location = new Point(12, 36), Width = 296, UseSystemPasswordChar = true };
                Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 72), Width = 75 };
                Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(233, 72), Width = 75 };
                Controls.AddRange(new Control[] { label, m_txtPassword, btnOk, btnCancel });
                AcceptButton = btnOk;
                CancelButton = btnCancel;
            }

            public string Password
            {
                get { return m_txtPassword.Text; }
            }
        }
    }
}
