/*
 * One test runs the tracker's attribute filter on a solid patch and expects only density to
 * survive.
 */
using ATSIICore;
using ColorBar;
using NUnit.Framework;

namespace ATSII.Test
{
  [TestFixture]
  public class TestValidAttributeGeneratorTracker
  {
    [Test]
    public void test_FilterValidAttributeTypes_densityOnly()
    {
      EAttributeType[] attrTypes = { EAttributeType.ATTRIBUTE_TYPE_DENSITY, EAttributeType.ATTRIBUTE_TYPE_LAB_RESULTS };

      // The flags true then false give the density-only case the test name describes.
      EAttributeType[] validAttrTypes = new ValidAttributeGeneratorTracker().FilterValidAttributeTypes(EPatchType.Solid, attrTypes, true, false);

      // A density-only measurement keeps the density and drops the Lab results.
      Assert.AreEqual(new[] { EAttributeType.ATTRIBUTE_TYPE_DENSITY }, validAttrTypes);
    }
  }
}
