/*
 * Tests for ToolBarTopToolsModel, where JobInfoButtonEnabled reads true only when the button is
 * both allowed and enabled. Setting JobInfoButtonEnabled raises JobInfoButtonEnabledChange, but
 * setting JobInfoButtonAllowed does not. SubscribeToJobInfoButtonEnabledChange attaches a handler
 * to that same event.
 */
using AlraLio.Utility;
using AlraLio.Utility.Rhino;

using NUnit.Framework;

namespace ATSII
{
    [TestFixture]
    public class TestToolBarTopToolsModel : MockTestClass
    {
        #region Setup

        ToolBarTopToolsModel m_target;

        protected override void SetupImpl()
        {
            // Every test starts from a model built with false, and the next test shows that both
            // flags then start true.
            m_target = new ToolBarTopToolsModel(false);
        }

        #endregion

        [Test]
        public void JobInfoButtonIsEnabledAndAllowedInitially
            ()
        {
            Assert.IsTrue(m_target.JobInfoButtonAllowed);
            Assert.IsTrue(m_target.JobInfoButtonEnabled);
        }

        [Test]
        public void JobInfoButtonIsEnabledIfAllowedAndEnabled()
        {
            EventCatcher catcher = new EventCatcher();
            m_target.JobInfoButtonEnabledChange += catcher.Update;

            // Enabled is already true at the start, yet the event is still counted once, so it
            // fires on every set whether or not the value changes.
            m_target.JobInfoButtonEnabled = true;
            TestHelper.AssertEventCount(catcher, 1);

            m_target.JobInfoButtonAllowed = true;
            // Setting Allowed leaves the count at 1.
            TestHelper.AssertEventCount(catcher, 1);

            Assert.IsTrue(m_target.JobInfoButtonAllowed);
            Assert.IsTrue(m_target.JobInfoButtonEnabled);
        }

        [Test]
        public void JobInfoButtonIsNotEnabledIfNotAllowedAndEnabled()
        {
            EventCatcher catcher = new EventCatcher();
            m_target.JobInfoButtonEnabledChange += catcher.Update;

            m_target.JobInfoButtonEnabled = true;
            TestHelper.AssertEventCount(catcher, 1);

            // Disallowing hides the stored enabled value, so Enabled now reads false.
            m_target.JobInfoButtonAllowed = false;
            TestHelper.AssertEventCount(catcher, 1);

            Assert.IsFalse(m_target.JobInfoButtonAllowed);
            Assert.IsFalse(m_target.JobInfoButtonEnabled);
        }

        [Test]
        public void JobInfoButtonIsNotEnabledIfAllowedAndNotEnabled()
        {
            EventCatcher catcher = new EventCatcher();
            m_target.JobInfoButtonEnabledChange += catcher.Update;

            m_target.JobInfoButtonEnabled = false;
            TestHelper.AssertEventCount(catcher, 1);

            m_target.JobInfoButtonAllowed = true;
            TestHelper.AssertEventCount(catcher, 1);

            Assert.IsTrue(m_target.JobInfoButtonAllowed);
            Assert.IsFalse(m_target.JobInfoButtonEnabled);
        }

        [Test]
        public void SubscribeToJobInfoButtonEnabledChangedDoesTheSubscribing
            ()
        {
            EventCatcher catcher = new EventCatcher();
            m_target.SubscribeToJobInfoButtonEnabledChange(catcher.Update);

            // The event reaches the handler added through the helper, which shows that the helper
            // subscribes to the same event.
            m_target.JobInfoButtonEnabled = false;

            TestHelper.AssertEventCount(catcher, 1);
        }
    }
}
