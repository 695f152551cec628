/*
 * Tests for JobDefinitionBuilder, run with Rhino Mocks in record/replay style. The first test
 * checks the build chain: the retry attempter returns an INI file for the given path, the parser
 * turns that file into a dictionary, and the factory turns the dictionary into the job definition
 * that is returned. The second test captures the delegate handed to the retry attempter, then
 * returns the mocks to record mode and invokes that delegate to show it loads the file through the
 * INI file factory.
 */
using System.Collections.Generic;
using System.Text;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Constraints;
using AlraLio.Utility;
using AlraLio.Utility.IniFile;
using AlraLio.Utility.Rhino;
using Is = Rhino.Mocks.Constraints.Is;

namespace ATSII.JobLoading
{
    [TestFixture]
    public class TestJobDefinitionBuilder : MockTestClass
    {
        private JobDefinitionBuilder m_target;

        private IRetryAttempter m_retryAttempter;

        private INIFileFactory m_iniFileFactory;

        private IJobDefinitionFactory m_jobDefinitionFactory;

        private IJobDefinitionParser m_jobDefinitionParser;

        /// <summary>
        /// Fresh mocks and a fresh target are built for each test, so expectations recorded in one
        /// test never carry over to another.
        /// </summary>
        protected override void SetupImpl()
        {
            m_retryAttempter = Mocks.CreateMock<IRetryAttempter>();
            m_iniFileFactory = Mocks.CreateMock<INIFileFactory>();
            m_jobDefinitionFactory = Mocks.CreateMock<IJobDefinitionFactory>();
            m_jobDefinitionParser = Mocks.CreateMock<IJobDefinitionParser>();

            m_target = new JobDefinitionBuilder(
                m_retryAttempter,
                m_iniFileFactory,
                m_jobDefinitionFactory,
                m_jobDefinitionParser);
        }

        [Test]
        public void LoadsAJobFromAnINIFile()
        {
            IINIFile iniFile = Mocks.CreateMock<IINIFile>();
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            IJobDefinition jobDefinition = Mocks.CreateMock<IJobDefinition>();

            // The null arguments are placeholders. IgnoreArguments plus Constraints means the path
            // must equal "the path" and the retry delegate must be non-null.
            Expect.Call(m_retryAttempter.Retry<IINIFile>(null, null))
                .IgnoreArguments()
                .Constraints(Is.Equal("the path"), Is.NotNull())
                .Return(iniFile);

            Expect.Call(m_jobDefinitionParser.Parse(iniFile)).Return(dictionary);

            Expect.Call(m_jobDefinitionFactory.CreateJobDefinition(dictionary)).Return(jobDefinition);

            ReplayAndVerify(
                delegate()
                {
                    Assert.AreEqual(jobDefinition, m_target.BuildJobDefinition("the path"));
                });
        }

        [Test]
        public void LoadsAnIniFileWithRetries()
        {
            CaptureConstraint<RetryDelegate<IINIFile>> capturedDelegate = new CaptureConstraint<RetryDelegate<IINIFile>>();

            // Returning null here makes the parser and the factory receive null, so their
            // expectations below ignore arguments.
            Expect.Call(m_retryAttempter.Retry<IINIFile>(null, null))
                .IgnoreArguments()
                .Constraints(Is.NotNull(), capturedDelegate)
                .Return(null);

            Expect.Call(m_jobDefinitionParser.Parse(null)).Return(null).IgnoreArguments();
            Expect.Call(m_jobDefinitionFactory.CreateJobDefinition(null)).IgnoreArguments().Return(null);

            ReplayAndVerify(
                delegate()
                {
                    string folder = "c:" + System.IO.Path.DirectorySeparatorChar + "the_dir";
                    m_target.BuildJobDefinition(folder + System.IO.Path.DirectorySeparatorChar + "the_filename");

                    // VerifyAll checks the first phase's calls before BackToRecordAll allows a new
                    // expectation on the INI file factory, which would otherwise be an unexpected
                    // call during replay.
                    Mocks.VerifyAll();
                    Mocks.BackToRecordAll();

                    IINIFile iniFile = Mocks.CreateMock<IINIFile>();

                    // The full path is split at the last directory separator: "c:\the_dir\the_filename"
                    // gives folder "c:\the_dir" and name "the_filename", loaded with
                    // Encoding.Default.
                    Expect.Call(m_iniFileFactory.CreateLoadedINIFile(folder, "the_filename", Encoding.Default)).Return(iniFile);

                    Mocks.ReplayAll();

                    // The captured delegate is invoked directly, outside any retry, and must
                    // return the file the factory produced.
                    Assert.AreEqual(iniFile, capturedDelegate.GetParameterObject()());
                });
        }
    }
}
