/*
 * Checks which tool the settings file beside the program selects, writing one file per case, and
 * that a missing file falls back to the default. SetUp keeps any file already there, and TearDown
 * either puts it back or deletes the file the test wrote, so the test leaves the folder as it
 * found it.
 */
using System;
using System.IO;
using AlraLio.Utility.Application;
using NUnit.Framework;

namespace ATSII
{
    /// <summary>
    /// Which tool starts: the setting beside the program, in any case; anything that names no
    /// tool starts the scanning instrument tool.
    /// </summary>
    [TestFixture]
    public class TestApplicationTypeModel
    {
        private string m_path;
        private string m_saved;

        [SetUp]
        public void SetUp()
        {
            m_path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ApplicationTypeModel.INI_FILE_NAME);
            // Null records that no file existed before the test, which tells TearDown to delete
            // rather than rewrite.
            m_saved = File.Exists(m_path) ? File.ReadAllText(m_path) : null;
        }

        [TearDown]
        public void TearDown()
        {
            if (m_saved == null)
            {
                File.Delete(m_path);
            }
            else
            {
                File.WriteAllText(m_path, m_saved);
            }
        }

        [Test]
        public void TheSettingNamesTheToolThatStarts()
        {
            // These are paired with types by index. The test expects case and spaces around key
            // and value not to matter, and expects IntelliTrax for a value that names no tool or a
            // section without the key.
            string[] settings = { "Type=capricorn", "Type = ZoneControl ", "Type=Flexo", "Type=99", "Belrero=1" };
            EApplicationType[] types =
            {
                EApplicationType.Capricorn, EApplicationType.ZoneControl, EApplicationType.IntelliTrax,
                EApplicationType.IntelliTrax, EApplicationType.IntelliTrax,
            };
            for (int i = 0; i < settings.Length; i++)
            {
                File.WriteAllLines(m_path, new[] { "[Application]", settings[i] });
                // The setting is the assertion message, so a failure names the case that broke.
                Assert.AreEqual(types[i], new ApplicationTypeModel().ApplicationType, settings[i]);
            }
            // TearDown later restores or deletes again; File.Delete does not throw for a missing
            // file.
            File.Delete(m_path);
            Assert.AreEqual(EApplicationType.IntelliTrax, new ApplicationTypeModel().ApplicationType);
        }
    }
}
