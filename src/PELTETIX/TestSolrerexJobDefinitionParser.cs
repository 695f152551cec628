/*
 * Unit tests for SolrerexJobDefinitionParser, which turns a job ini file into a string-keyed
 * result that the tests read one key at a time. Parse reads through the wrapper returned by the
 * factory, so each test records a read on that wrapper or an answer from the helper. The helper
 * answers the reopen, reorder, open, close and save-on-close questions. The reopen and reorder
 * answers decide which SheetInformation entries supply the project and job names and whether the
 * run-again keys exist; the other tests check that each press or sheet value lands under its key.
 */
#region Using Directives

using System.Text;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.IniFile;
using AlraLio.Utility.Rhino;

#endregion

namespace ATSII.PELTETIX
{
    /// <summary>
    /// Tests for SolrerexJobDefinitionParser. Each test records one ini read or helper result, then
    /// checks one key in the dictionary that Parse returns.
    /// </summary>
    [TestFixture]
    public class TestSolrerexJobDefinitionParser : MockTestClass
    {
        private SolrerexJobDefinitionParser m_target;
        private IINIFile m_file;
        private IExceptionThrowingIniFile m_iniFile;
        private ISolrerexJobDefinitionParserHelper m_parserHelper;
        private IExceptionThrowingIniFileFactory m_exceptionThrowingIniFileFactory;

        /// <summary>
        /// m_file is strict while the helper, factory and wrapper are dynamic. A direct read of the
        /// raw file fails the test, so Parse must use the wrapper, and unrecorded wrapper or helper
        /// calls return null, 0 or false, which lets each test record only what it checks.
        /// </summary>
        protected override void SetupImpl()
        {
            m_parserHelper = Mocks.DynamicMock<ISolrerexJobDefinitionParserHelper>();
            m_iniFile = Mocks.DynamicMock<IExceptionThrowingIniFile>();
            m_file = Mocks.CreateMock<IINIFile>();
            m_exceptionThrowingIniFileFactory = Mocks.DynamicMock<IExceptionThrowingIniFileFactory>();
            m_target = new SolrerexJobDefinitionParser(m_parserHelper, m_exceptionThrowingIniFileFactory);
            // SetupResult lets Parse obtain the wrapper without that call being an expectation
            // that verification demands.
            SetupResult.For(m_exceptionThrowingIniFileFactory.Create(m_file)).Return(m_iniFile);
        }

        [Test]
        public void UsesTheRepeatOrderNoForTheProjectIfOpenExistingJob()
        {
            // Reopen without reorder takes ProjectName from RepeatOrderNo; the next two tests show
            // OrderNo is used when reopen is false or reorder is true.
            Expect.Call(m_parserHelper.IsReopen(m_iniFile)).Return(true);
            Expect.Call(m_parserHelper.IsReorder(m_iniFile)).Return(false);
            Expect.Call(m_iniFile.GetString("SheetInformation", "RepeatOrderNo", "")).Return("proj name");
            
            AssertResult("ProjectName", "proj name");
        }

        [Test]
        public void UsesTheOrderNoForTheProjectIfNotRunAgainJob()
        {
            Expect.Call(m_parserHelper.IsReopen(m_iniFile)).Return(false);
            Expect.Call(m_parserHelper.IsReorder(m_iniFile)).Return(false);
            Expect.Call(m_iniFile.GetString("SheetInformation", "OrderNo", "")).Return("proj name");

            AssertResult("ProjectName", "proj name");
        }

        [Test]
        public void UsesTheOrderNoForTheProjectIfIsARunAgainJob()
        {
            // IsReopen is not recorded here, so the dynamic helper answers false; reorder alone
            // keeps OrderNo as the project name.
            Expect.Call(m_parserHelper.IsReorder(m_iniFile)).Return(true);
            Expect.Call(m_iniFile.GetString("SheetInformation", "OrderNo", "")).Return("proj name");
            
            AssertResult("ProjectName", "proj name");
        }

        [Test]
        public void UsesTheRepeatJobNoForTheJobNameIfOpenExistingJob()
        {
            Expect.Call(m_parserHelper.IsReopen(m_iniFile)).Return(true);
            Expect.Call(m_parserHelper.IsReorder(m_iniFile)).Return(false);
            Expect.Call(m_iniFile.GetString("SheetInformation", "RepeatJobNo", "")).Return("job name");

            AssertResult("JobName", "job name");
        }

        [Test]
        public void UsesTheJobNoForTheJobNameIfProjectIsNotRunAgainJob()
        {
            // Only reorder is recorded, so reopen reads as false and JobName comes from JobNo.
            Expect.Call(m_parserHelper.IsReorder(m_iniFile)).Return(false);
            Expect.Call(m_iniFile.GetString("SheetInformation", "JobNo", "")).Return("job name");

            AssertResult("JobName", "job name");
        }

        [Test]
        public void UsesTheJobNoForTheJobNameIfProjectIsRunAgainJob()
        {
            Expect.Call(m_parserHelper.IsReorder(m_iniFile)).Return(true);
            Expect.Call(m_iniFile.GetString("SheetInformation", "JobNo", "")).Return("job name");

            AssertResult("JobName", "job name");
        }
        
        [Test]
        public void UsesTheRepeatOrderNoForTheBaseProjectToRunAgainIfRunAgainJob()
        {
            // For a reorder the repeat entries name the job being run again, so RepeatOrderNo goes
            // under ProjectNameToRunAgain.
            Expect.Call(m_parserHelper.IsReorder(m_iniFile)).Return(true);
            Expect.Call(m_iniFile.GetString("SheetInformation", "RepeatOrderNo", "")).Return("original proj name");

            AssertResult("ProjectNameToRunAgain", "original proj name");
        }

        [Test]
        public void DoesNotSpecifyAProjectNameToRunAgainIfNotARunAgainJob()
        {
            // With reorder false the key is left out entirely rather than stored empty, which
            // AssertNoKey checks with ContainsKey.
            Expect.Call(m_parserHelper.IsReorder(m_iniFile)).Return(false);

            AssertNoKey("ProjectNameToRunAgain");
        }

        [Test]
        public void UsesTheJobNoForTheBaseJobToRunAgainIfRunAgainJob()
        {
            Expect.Call(m_parserHelper.IsReorder(m_iniFile)).Return(true);
            // RepeatJobNo, not JobNo, supplies JobNameToRunAgain on a reorder.
            Expect.Call(m_iniFile.GetString("SheetInformation", "RepeatJobNo", "")).Return("original job name");
            
            AssertResult("JobNameToRunAgain", "original job name");
        }

        [Test]
        public void DoesNotSpecifyAJobNameToRunAgainIfNotARunAgainJob()
        {
            Expect.Call(m_parserHelper.IsReorder(m_iniFile)).Return(false);

            AssertNoKey("JobNameToRunAgain");
        }
        
        [Test]
        public void ParsesTheNumberOfInkUnits()
        {
            // Numeric values use GetInt and GetDouble, which take no default argument, unlike the
            // string reads.
            Expect.Call(m_iniFile.GetInt("PressInformation", "NumberUnits")).Return(14);

            AssertResult("PressInkUnits", 14);
        }

        [Test]
        public void ParsesThePressName()
        {
            // PressNo is read with a null default, whereas the order and job numbers default to an
            // empty string.
            Expect.Call(m_iniFile.GetString("PressInformation", "PressNo", null)).Return("the name");

            AssertResult("PressName", "the name");
        }
        
        [Test]
        public void ParsesThePressZoneCount()
        {
            Expect.Call(m_iniFile.GetInt("PressInformation", "NumberKeys")).Return(12);

            AssertResult("PressZoneCount", 12);
        }
        
        [Test]
        public void ParsesThePressZoneWidth()
        {
            Expect.Call(m_iniFile.GetDouble("PressInformation", "KeySize")).Return(3.25);

            AssertResult("PressZoneWidth", 3.25);
        }
        [Test]
        public void ParsesTheSheetLength()
        {
            Expect.Call(m_iniFile.GetDouble("SheetInformation", "SheetSizeY")).Return(18.7);

            AssertResult("SheetLength", 18.7);
        }

        [Test]
        public void ParsesReopenJobRequests()
        {            
            Expect.Call(m_parserHelper.IsReopen(m_iniFile)).Return(true);

            AssertResult("Reopen", true);
        }
        
        [Test]
        public void ParsesReorderJobRequests()
        {            
            Expect.Call(m_parserHelper.IsReorder(m_iniFile)).Return(true);

            AssertResult("Reorder", true);
        }
        
        [Test]
        public void ParsesOpenJobRequests()
        {
            Expect.Call(m_parserHelper.IsOpenJobRequest(m_iniFile)).Return(true);

            AssertResult("OpenJobRequest", true);
        }
        
        [Test]
        public void ParsesCloseJobRequests()
        {
            Expect.Call(m_parserHelper.IsCloseJobRequest(m_iniFile)).Return(true);

            AssertResult("CloseJobRequest", true);
        }

        [Test]
        public void ParsesSaveOnClose()
        {
            Expect.Call(m_parserHelper.IsSaveOnClose(m_iniFile)).Return(true);

            AssertResult("SaveOnClose", true);
        }
        
        [Test]
        public void ParsesTheProjecTemplate()
        {
            // The default passed for ProjectTemplate is "Default Job", the same name
            // SolrerexJobCustomizer falls back to when a template fails to load.
            Expect.Call(m_iniFile.GetString("SheetInformation", "ProjectTemplate", "Default Job")).Return("project template");

            AssertResult("ProjectTemplateName", "project template");
        }
        
        /// <summary>
        /// Runs Parse on the raw file after replay and checks that the key is absent.
        /// </summary>
        private void AssertNoKey(string strKey)
        {
            ReplayAndVerify(() =>
            {
                Assert.IsFalse(m_target.Parse(m_file).ContainsKey(strKey));
            });
        }
        
        /// <summary>
        /// Runs Parse after replay, reads one key and compares it with the expected value, for
        /// example 14 for PressInkUnits or 3.25 for PressZoneWidth.
        /// </summary>
        private void AssertResult<T>(string strKey, T expected)
        {
            ReplayAndVerify(() =>
            {
                Assert.AreEqual(expected, m_target.Parse(m_file)[strKey]);
            });
        }
    }
}
