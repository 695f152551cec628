/*
 * Unit test of the folders FileLocationHelper reports. The ini, Data and Logs folders must be
 * named subfolders of the running program's base directory, and the custom targets input folder
 * must lie inside the ini folder and differ from the output folder. Instances built with true and
 * with false as the first argument must use different custom targets folders.
 */
using System;
using System.IO;
using AlraLio.Utility.Application;
using NUnit.Framework;

namespace ATSII.Measurement
{
    /// <summary>
    /// The program keeps its files beside itself; a Belrero edition keeps its custom charts apart.
    /// </summary>
    [TestFixture]
    public class TestFileLocationHelper
    {
        [Test]
        public void FoldersLieUnderTheProgramAndBelreroChartsApart()
        {
            string program = AppDomain.CurrentDomain.BaseDirectory;
            // Only the first constructor argument differs between the two instances.
            FileLocationHelper pressTool = new FileLocationHelper(false, EApplicationType.IntelliTrax, false);
            FileLocationHelper belrero = new FileLocationHelper(true, EApplicationType.IntelliTrax, false);
            Assert.AreEqual(Path.Combine(program, "ini"), pressTool.GetIniFileDirectory());
            Assert.AreEqual(Path.Combine(program, "Data"), pressTool.GetDataDirectory());
            Assert.AreEqual(Path.Combine(program, "Logs"), belrero.GetLogFileDirectory());
            StringAssert.StartsWith(pressTool.GetIniFileDirectory(), pressTool.GetCustomTargetsInputDirectory());
            Assert.AreNotEqual(pressTool.GetCustomTargetsInputDirectory(), pressTool.GetCustomTargetsOutputDirectory());
            Assert.AreNotEqual(pressTool.GetCustomTargetsInputDirectory(), belrero.GetCustomTargetsInputDirectory());
            Assert.AreNotEqual(pressTool.GetCustomTargetsOutputDirectory(), belrero.GetCustomTargetsOutputDirectory());
        }
    }
}
