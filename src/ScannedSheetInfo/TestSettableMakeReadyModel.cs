/*
 * Checks with Rhino Mocks that SettableMakeReadyModel refuses user control of make-ready mode when
 * the run-to-numbers options report make-ready mode as disabled.
 */
using ATSIICore.Util;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;

namespace ATSII.ScannedSheetInfo
{
    [TestFixture]
    public class TestSettableMakeReadyModel : MockTestClass
    {
        private SettableMakeReadyModel m_target;
        private IRunToNumbersOptions m_runToNumbersOptions;

        protected override void SetupImpl()
        {
            m_runToNumbersOptions = Mocks.CreateMock<IRunToNumbersOptions>();
            m_target = new SettableMakeReadyModel(m_runToNumbersOptions);
        }

        [Test]
        public void runToNumbersMeansNoMakeReady()
        {
            // CreateMock makes a strict mock, so this recorded call must happen during replay, and
            // a true answer from it must make the target return false.
            Expect.Call(m_runToNumbersOptions.IsMakeReadyModeDisabled()).Return(true);
            ReplayAndVerify(() => Assert.IsFalse(m_target.CanUserSetMakeReadyMode()));
        }
    }
}
