using NUnit.Framework;

namespace ATSII
{
    /// <summary>
    /// The options an automated run starts the program with, and what test mode turns off.
    /// </summary>
    [TestFixture]
    public class TestCommandLineParser
    {
        [Test]
        public void ReadsTheOptionsOfATestRun()
        {
            CommandLineParser parser = new CommandLineParser(new[]
            {
                "-test", "-PORT=4900", "/project:\"Project 1\"", "-job=Job1", "-vsf=vsf", "ignored", "-job=Job2",
            });
            Assert.IsTrue(parser.GetTestMode());
            Assert.AreEqual("4900", parser.GetInstrumentPort());
            Assert.AreEqual("Project 1", parser.GetJobProject());
            Assert.AreEqual("Job2", parser.GetJobName());
            Assert.AreEqual("vsf", parser.GetVirtualFolder());
            Assert.AreEqual(string.Empty, parser.GetJobTemplate());
            Assert.IsFalse(parser.GetKeyZoneTest());
            // Test mode shows neither the splash nor the nag screen.
            Assert.IsFalse(parser.DisplaySplashScreen());
            Assert.IsFalse(parser.DisplayAUINagScreen());

            CommandLineParser plain = new CommandLineParser(new[] { "-nosplash" });
            Assert.IsFalse(plain.GetTestMode());
            Assert.IsFalse(plain.DisplaySplashScreen());
            Assert.IsTrue(plain.DisplayAUINagScreen());
            Assert.IsTrue(new CommandLineParser(new string[0]).DisplaySplashScreen());
        }
    }
}
