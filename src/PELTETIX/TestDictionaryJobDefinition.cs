/*
 * Unit tests for DictionaryJobDefinition, which reads the dictionary the parser builds under the
 * same keys. Each test fills m_dict, then calls Construct, and checks the matching getter; tests
 * that store nothing pin down the defaults. Missing flags read false except save-on-close, which
 * reads true, like the helper's answer for a missing status. A missing press ink unit count reads
 * null.
 */
using System.Collections.Generic;
using NUnit.Framework;
using AlraLio.Utility.Rhino;

namespace ATSII.PELTETIX
{
    /// <summary>
    /// Checks the dictionary keys that SolrerexJobDefinitionParser writes, plus what each getter
    /// returns when its key is absent.
    /// </summary>
    [TestFixture]
    public class TestDictionaryJobDefinition : MockTestClass
    {
        private DictionaryJobDefinition m_target;
        private Dictionary<string, object> m_dict;

        protected override void SetupImpl()
        {
            m_dict = new Dictionary<string, object>();
            StoreConstructor(() => m_target = new DictionaryJobDefinition(m_dict));
        }

        /// <summary>
        /// Builds a fresh target from m_dict. Tests call it after filling the dictionary, so no
        /// test depends on whether the target reads the dictionary at construction or on each call.
        /// </summary>
        private void Construct()
        {
            m_target = new DictionaryJobDefinition(m_dict);
        }

        [Test]
        public void GetsTheProjectTemplateName()
        {
            m_dict["ProjectTemplateName"] = "the proj template name";
            Construct();
            Assert.AreEqual("the proj template name", m_target.GetProjectTemplateName());
        }

        [Test]
        public void GetsTheJobName()
        {
            m_dict["JobName"] = "the job name";
            Construct();
            Assert.AreEqual("the job name", m_target.GetJobName());
        }

        [Test]
        public void GetsTheProjectName()
        {
            m_dict["ProjectName"] = "the project name";
            Construct();
            Assert.AreEqual("the project name", m_target.GetProjectName());
        }

        [Test]
        public void GetsTheProjectNameToRunAgain()
        {
            m_dict["ProjectNameToRunAgain"] = "proj";
            Construct();
            Assert.AreEqual("proj", m_target.GetProjectNameToRunAgain());
        }

        [Test]
        public void GetsTheJobNameToRunAgain()
        {
            m_dict["JobNameToRunAgain"] = "job";
            Construct();
            Assert.AreEqual("job", m_target.GetJobNameToRunAgain());
        }

        [Test]
        public void GetsThePressInkUnits()
        {
            // The parser stores a nullable int from GetInt under this key, so both a number and a
            // missing entry must be readable.
            m_dict["PressInkUnits"] = 14;
            Construct();
            Assert.AreEqual(14, m_target.GetPressInkUnits());
        }

        [Test]
        public void PressInkUnitsCanBeNull()
        {
            // No entry at all gives null rather than zero.
            Construct();
            Assert.IsNull(m_target.GetPressInkUnits());
        }

        [Test]
        public void GetsPressName()
        {
            m_dict["PressName"] = "Joe The Press";
            Construct();
            Assert.AreEqual("Joe The Press", m_target.GetPressName());
        }

        [Test]
        public void GetsThePressZoneCount()
        {
            m_dict["PressZoneCount"] = 12;
            Construct();
            Assert.AreEqual(12, m_target.GetPressZoneCount());
        }

        [Test]
        public void GetsThePressZoneWidth()
        {
            m_dict["PressZoneWidth"] = 1.23;
            Construct();
            Assert.AreEqual(1.23, m_target.GetPressZoneWidth());
        }

        [Test]
        public void GetsTheSheetLength()
        {
            m_dict["SheetLength"] = 23.1;
            Construct();
            Assert.AreEqual(23.1, m_target.GetSheetLength());
        }

        [Test]
        public void GetsTheFrontInkNames()
        {
            var list = new List<SolrerexInkInformation>();
            // An empty list is enough, because the test checks only that the value under
            // FrontInkInfos comes back, not its contents.
            m_dict["FrontInkInfos"] = list;
            Construct();
            Assert.AreEqual(list, m_target.GetFrontInkInformation());
        }

        [Test]
        public void GetsTheBackInkNames()
        {
            var list = new List<SolrerexInkInformation>();
            m_dict["BackInkInfos"] = list;
            Construct();
            Assert.AreEqual(list, m_target.GetBackInkInformation());
        }

        [Test]
        public void IsAnOpenExistingJobRequestIfSpecified()
        {
            // Reopen and Reorder are read from their own keys. The parser writes both on every
            // parse, so it stores false rather than leaving the key out.
            m_dict["Reopen"] = true;
            Construct();
            Assert.IsTrue(m_target.IsReopen());
        }

        [Test]
        public void IsNotAnOpenExistingJobRequestIfNotSpecified()
        {
            Construct();
            Assert.IsFalse(m_target.IsReopen());
        }

        [Test]
        public void IsAnOpenReorderJobRequestIfSpecified()
        {
            m_dict["Reorder"] = true;
            Construct();
            Assert.IsTrue(m_target.IsReorder());
        }

        [Test]
        public void IsNotAnOpenReorderJobRequestIfNotSpecified()
        {
            Construct();
            Assert.IsFalse(m_target.IsReorder());
        }

        [Test]
        public void IsCloseJobRequestIfSpecified()
        {
            m_dict["CloseJobRequest"] = true;
            Construct();
            Assert.IsTrue(m_target.IsCloseJobRequest());
        }

        [Test]
        public void IsNotACloseJobRequestIfNotSpecified()
        {
            Construct();
            Assert.IsFalse(m_target.IsCloseJobRequest());
        }

        [Test]
        public void IsOpenJobRequestIfSpecified()
        {
            m_dict["OpenJobRequest"] = true;
            Construct();
            Assert.IsTrue(m_target.IsOpenJobRequest());
        }

        [Test]
        public void IsNotAnOpenJobRequestIfNotSpecified()
        {
            Construct();
            Assert.IsFalse(m_target.IsOpenJobRequest());
        }

        [Test]
        public void SaveOnCloseIfNotSpecified()
        {
            // With no SaveOnClose entry the definition saves on close, the same default the helper
            // gives when the status Value is missing.
            Construct();
            Assert.IsTrue(m_target.IsSaveOnClose());
        }

        [Test]
        public void SaveOnCloseComesFromDictionaryIfSpecified()
        {
            // Storing false is the only way to turn saving off, which the parser does for the two
            // no-save end codes.
            m_dict["SaveOnClose"] = false;
            Construct();
            Assert.IsFalse(m_target.IsSaveOnClose());
        }
    }
}
