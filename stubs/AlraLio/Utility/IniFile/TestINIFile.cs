using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using NUnit.Framework;

namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// The settings files every option is read from: keys found in their own section only, the
    /// defaults, numbers in any culture, and changes written so that the file keeps its comments
    /// and order and reads back the same.
    /// </summary>
    [TestFixture]
    public class TestINIFile
    {
        private string m_folder;
        private string m_path;
        private CultureInfo m_culture;

        [SetUp]
        public void SetUp()
        {
            m_folder = Path.Combine(Path.GetTempPath(), "TestINIFile" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_folder);
            m_path = Path.Combine(m_folder, "Options.ini");
            File.WriteAllLines(m_path, new[]
            {
                "; press tool options",
                "[Scan]",
                "Port = 4900",
                "Name=\"Press 1\"",
                "Wide=yes",
                "Factor=1.5",
                "; the graphs",
                "[Graphs]",
                "Zones=32",
                "Bad=twelve",
            });
            m_culture = Thread.CurrentThread.CurrentCulture;
            // A culture whose decimal separator is a comma: the files are written with a point.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        [TearDown]
        public void TearDown()
        {
            Thread.CurrentThread.CurrentCulture = m_culture;
            Directory.Delete(m_folder, true);
        }

        [Test]
        public void ReadsAKeyInItsOwnSectionOrTheDefault()
        {
            INIFile ini = new INIFile(m_path, Encoding.Default);
            Assert.AreEqual(4900, ini.GetInt("scan", "PORT", 0));
            Assert.AreEqual("Press 1", ini.GetString("Scan", "Name", null));
            Assert.IsTrue(ini.GetBool("Scan", "Wide", false));
            Assert.AreEqual(1.5, ini.GetDouble("Scan", "Factor", 0));
            // A key of another section, a missing key or section, a value that is no number.
            Assert.AreEqual(-1, ini.GetInt("Scan", "Zones", -1));
            Assert.AreEqual("none", ini.GetIniValue("Graphs", "Port", "none"));
            Assert.IsNull(ini.GetIniValue("Nowhere", "Zones"));
            Assert.AreEqual(7, ini.GetInt("Graphs", "Bad", 7));
            Assert.IsTrue(ini.GetBool("Graphs", "Bad", true));
            // A comment is no key.
            Assert.IsNull(ini.GetIniValue("Scan", "; press tool options"));
        }

        [Test]
        public void WritesInPlaceKeepingCommentsAndReadsBack()
        {
            INIFile ini = new INIFile(m_path, Encoding.Default);
            ini.SetValue("Scan", "Port", 5000);
            ini.SetValue("Scan", "Factor", 2.25);
            ini.SetBool("Scan", "Vacuum", true);
            ini.SetValue("Profile", "Name", "G7");

            CollectionAssert.AreEqual(new[]
            {
                "; press tool options",
                "[Scan]",
                "Port=5000",
                "Name=\"Press 1\"",
                "Wide=yes",
                "Factor=2.25",
                "Vacuum=1",
                "; the graphs",
                "[Graphs]",
                "Zones=32",
                "Bad=twelve",
                "[Profile]",
                "Name=G7",
            }, File.ReadAllLines(m_path));

            INIFile reread = new INIFile(m_path, Encoding.Default);
            Assert.AreEqual(2.25, reread.GetDouble("Scan", "Factor", 0));
            Assert.IsTrue(reread.GetBool("Scan", "Vacuum", false));
            Assert.AreEqual("G7", reread.GetString("Profile", "Name", null));
        }

        [Test]
        public void SeesWhatAnotherWriterChanged()
        {
            INIFile reader = new INIFile(m_path, Encoding.Default);
            Assert.AreEqual(32, reader.GetInt("Graphs", "Zones", 0));
            new INIFile(m_path, Encoding.Default).SetValue("Graphs", "Zones", 128);
            Assert.AreEqual(128, reader.GetInt("Graphs", "Zones", 0));
        }
    }
}
