/*
 * Checks that NoTargetsEditableTargetDeterminer returns an empty list for three standard types,
 * using a fresh instance that NUnit's SetUp creates before each test.
 */
using ATSIICore.Targets;
using NUnit.Framework;

namespace ATSII.Targets
{
    [TestFixture]
    public class TestNoTargetsEditableTargetDeterminer
    {
        NoTargetsEditableTargetDeterminer m_target;

        [SetUp]
        public void SetUp()
        {
            m_target = new NoTargetsEditableTargetDeterminer();
        }

        [Test]
        public void GetEditableTargetsReturnsEmptyList()
        {
            // The list is empty whatever standard type is passed in.
            Assert.IsEmpty(m_target.GetEditableTargets(EStandardType.Unconverted));
            Assert.IsEmpty(m_target.GetEditableTargets(EStandardType.GravureUS));
            Assert.IsEmpty(m_target.GetEditableTargets(EStandardType.GravurePDF));
        }
    }
}
