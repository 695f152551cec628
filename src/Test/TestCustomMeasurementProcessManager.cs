/*
 * Checks that the custom measurement process manager registers a measurement-finished listener
 * and, when that listener fires, starts one process for each custom process entry read from the
 * ini file. Setup and the test body record the expected mock calls. PrepareToPlay then captures
 * the listener argument, switches to replay and builds the manager. The test fires the captured
 * delegate, and Teardown's VerifyAll fails the test if any recorded call was not made.
 */
using Rhino.Mocks;
using Rhino.Mocks.Constraints;
using System;
using NUnit.Framework;
using System.Diagnostics;
using ATSIICore;
using ATSII.Measurement;
using AlraLio.Utility;
using Is = Rhino.Mocks.Constraints.Is;

namespace ATSII.Test
{
    [TestFixture]
    public class TestCustomMeasurementProcessManager
    {
        private MockRepository mocks;
        private IMeasurementRequest measurementRequest;
        private SavedConstraint measurementFinishedConstraint;
        private IProcessFactory processFactory;
        private IATS2IniFile iniFile;

        [SetUp]
        public void Setup()
        {
            mocks = new MockRepository();
            measurementRequest = mocks.CreateMock<IMeasurementRequest>();
            iniFile = mocks.CreateMock<IATS2IniFile>();
            processFactory = mocks.CreateMock<IProcessFactory>();
        }

        [TearDown]
        public void Teardown()
        {
            // Runs after every test, so a test passes only if the manager made each recorded call.
            mocks.VerifyAll();
        }

        private void PrepareToPlay()
        {
            // Records the listener registration. The null argument is only a placeholder: the
            // constraint attached on the next line decides which argument matches.
            measurementRequest.AddMeasurementFinishedListener(null);
            measurementFinishedConstraint = new SavedConstraint();
            var _ = LastCall.Constraints(measurementFinishedConstraint);
            mocks.ReplayAll();
            new CustomMeasurementProcessManager(
                measurementRequest,
                iniFile,
                processFactory
            );
        }

        /// <summary>
        /// Matches any MeasurementFinishedDelegate argument and keeps it, so the test can later
        /// invoke the handler the manager registered. Fire calls whatever the last successful Eval
        /// stored.
        /// </summary>
        private class SavedConstraint : AbstractConstraint
        {
            private MeasurementFinishedDelegate m_saved;

            public override bool Eval(Object obj)
            {
                m_saved = obj as MeasurementFinishedDelegate;
                return m_saved != null;
            }

            public override string Message => "Nothing to see here";

            public void Fire()
            {
                m_saved();
            }
        }

        [Test]
        public void test_RunProcess_whenMeasurementFinished_eventReceived()
        {
            var customProcesses = new System.Collections.Generic.List<CustomProcess> { new CustomProcess("app0", "path0"), new CustomProcess("app1", "path1") };
            Expect.Call(iniFile.GetCustomProcesses()).Return(customProcesses);
            var process0 = mocks.CreateMock<IProcess>();
            Expect.Call(processFactory.Create()).Return(process0);
            var startInfo0 = new ProcessStartInfo("app0");
            process0.StartInfo = startInfo0;
            // Accepts any ProcessStartInfo rather than startInfo0 itself, so the manager may
            // assign an instance it builds itself.
            LastCall.Constraints(Is.TypeOf(typeof(ProcessStartInfo)));
            Expect.Call(process0.StartInfo).Return(startInfo0);
            process0.Start();
            var process1 = mocks.CreateMock<IProcess>();
            Expect.Call(processFactory.Create()).Return(process1);
            var startInfo1 = new ProcessStartInfo("app1");
            process1.StartInfo = startInfo1;
            LastCall.Constraints(Is.TypeOf(typeof(ProcessStartInfo)));
            Expect.Call(process1.StartInfo).Return(startInfo1);
            process1.Start();

            PrepareToPlay();

            measurementFinishedConstraint.Fire();
        }

    }
}
