// Replacement for the maker's ATSIICore.ApplicationLoader, written from this program's calls.
using System;
using System.IO;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Application;
using AlraLio.Utility.IniFile;
using AlraLio.XdsIII;
using ATSII.Measurement;
using ATSIICore.Database;
using ATSIICore.UI;
using ATSIICore.Util;
using GenericGUI;

namespace ATSIICore
{
    /// <summary>
    /// Loads what the application needs before its main window (the settings folder and the data
    /// store in the data folder), shows the
    /// progress on the splash screen, owns the window and the shower that error pop-ups are
    /// shown with, and asks the XRGA question. It checks no licence: Load fails only when its own
    /// loading fails.
    /// </summary>
    public class ApplicationLoader : IShowerHolder
    {
        private const string SECTION_XRGA = "XRGA";
        private const string KEY_XRGA_ACCEPTED = "EnableXRGAMessageAccepted";

        private readonly string m_strAppInstanceName;
        private readonly ATS2IniFile m_ats2IniFile;
        private readonly FileLocationHelper m_fileLocationHelper;
        private Form m_appWindow;
        private ShowerWaitDialog m_shower;

        public ApplicationLoader(string strAppInstanceName, INIFileFactory iniFileFactory, ATS2IniFile ats2IniFile,
                                 FileLocationHelper fileLocationHelper)
        {
            m_strAppInstanceName = strAppInstanceName;
            m_ats2IniFile = ats2IniFile;
            m_fileLocationHelper = fileLocationHelper;
        }

        /// <summary>The window pop-ups are owned by (the splash screen while loading, then the main form).</summary>
        public Form AppWindow
        {
            get { return m_appWindow; }
        }

        /// <summary>Shows messages and the wait (hourglass) dialog over the application window.</summary>
        public ShowerWaitDialog Shower
        {
            get
            {
                if (m_shower == null)
                {
                    m_shower = new ShowerWaitDialog(m_appWindow);
                }
                return m_shower;
            }
        }

        Shower IShowerHolder.Shower
        {
            get { return Shower; }
        }

        public void SetForm(Form appWindow)
        {
            m_appWindow = appWindow;
            m_shower = new ShowerWaitDialog(appWindow);
        }

        /// <summary>
        /// Makes sure the settings folder exists and the settings can be read. False (after an
        /// error pop-up) when that fails.
        /// </summary>
        public bool Load(Type applicationClass, bool bDisplayAUINagScreen, FrmSplashScreen splashScreen, bool bIsBelrero,
                         EApplicationType applicationType)
        {
            try
            {
                string strIniDirectory = m_fileLocationHelper.GetIniFileDirectory();
                if (!Directory.Exists(strIniDirectory))
                {
                    Directory.CreateDirectory(strIniDirectory);
                }
                // Reading one key proves the settings file can be read.
                m_ats2IniFile.GetDisplayPrecision();
                // The data sources keep their tables in the data folder.
                DataStore.Current = new DataStore(m_fileLocationHelper.GetDataDirectory());
                return true;
            }
            catch (Exception ex)
            {
                PopupErrorMessageBox(ex.Message, ex.ToString());
                return false;
            }
        }

        public void PopupErrorMessageBox(string strMessage, string strDetail)
        {
            Shower.PopupErrorMessageBox(strMessage, strDetail);
        }

        /// <summary>
        /// When the system does not measure in the XRGA calibration space yet, tells the user that
        /// this version works with XRGA and asks whether to go on; the answer Yes is remembered in
        /// the ATS2 ini file. False when the user declines.
        /// </summary>
        public bool DisplayEnableXRGAMessage(PressToolOptionsFromIniFile pressToolOptions)
        {
            ECalSpaceType systemCalSpace = pressToolOptions.GetCalSpaceTypeSystemSetting();
            if (systemCalSpace == ECalSpaceType.XRGA || systemCalSpace == ECalSpaceType.eXRGA)
            {
                return true;
            }
            IFormattedINIFile iniFile = m_ats2IniFile.INIReader;
            if (iniFile.GetBool(SECTION_XRGA, KEY_XRGA_ACCEPTED, false))
            {
                return true;
            }
            string strMessage = AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool().GetString(
                "This version measures in the XRGA calibration standard. Measurements will be compared with targets in XRGA. Do you want to continue?");
            DialogResult result = MessageBox.Show(m_appWindow, strMessage, m_strAppInstanceName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes)
            {
                return false;
            }
            iniFile.SetBool(SECTION_XRGA, KEY_XRGA_ACCEPTED, true);
            return true;
        }
    }
}
