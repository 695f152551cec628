using System.Collections.Generic;
using ATSII;
using NUnit.Framework;

namespace AlraLio.Localization
{
    /// <summary>
    /// The program's text bundles read the embedded strings they name: a text bundle gives a key
    /// it has no text for back as the key, an error bundle throws for it (the program then shows
    /// its "No Details given" text).
    /// </summary>
    [TestFixture]
    public class TestResourceBundle
    {
        [Test]
        public void TextBundleFindsItsTextsAndGivesAMissingKeyBack()
        {
            IResourceBundle bundle = ResourceBundlePressTool.GetResourceBundlePressTool();
            Assert.IsTrue(bundle.KeyExists("No Details given for instrument error code [{0}]"));
            Assert.IsFalse(bundle.KeyExists("A text nobody wrote"));
            Assert.AreEqual("A text nobody wrote", ResourceBundlePressTool.GetResourceBundlePressTool().GetString("A text nobody wrote"));
        }

        [Test]
        public void ErrorBundlesGiveTheTextOfACodeAndThrowForAnUnknownOne()
        {
            // 16647 is the code a scan that can't be made reports.
            StringAssert.Contains("16647", ResourceBundleITraxErrors.GetResourceBundleITraxErrors().GetString("16647"));
            StringAssert.StartsWith("ATSII.", ResourceBundleATSIIErrors.GetResourceBundleATSIIErrors().GetString("2001"));
            Assert.Throws<KeyNotFoundException>(() => ResourceBundleITraxErrors.GetResourceBundleITraxErrors().GetString("99999"));
            Assert.Throws<KeyNotFoundException>(() => ResourceBundleATSIIErrors.GetResourceBundleATSIIErrors().GetString("99999"));
        }
    }
}
