/*
 * Checks that JobNameUtility.FormatJobName cuts names to 20 characters and turns a backslash into
 * a hyphen.
 */
using ATSII.JobLoading;
using NUnit.Framework;

namespace ATSII
{
    [TestFixture]
    public class TestJobNameUtility
    {
        JobNameUtility m_target;

        [SetUp]
        public void SetUp()
        {
            m_target = new JobNameUtility();
        }

        [Test]
        public void TruncatesLongNames()
        {
            string name = m_target.FormatJobName("JobNameThatIsLongerThan20Chars");
            // The first 20 characters end at the capital T of "Than".
            Assert.AreEqual("JobNameThatIsLongerT", name);
        }

        [Test]
        public void ReplacesInvalidCharacters()
        {
            Assert.AreEqual("something - bad.txt", m_target.FormatJobName("something \\ bad.txt"));
        }
    }
}
