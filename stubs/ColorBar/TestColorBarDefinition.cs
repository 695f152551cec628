using System;
using System.IO;
using AlraLio.Utility.IniFile;
using NUnit.Framework;

namespace ColorBar
{
    /// <summary>
    /// A colour bar as a job reads it from its file, where each patch lies along it, and the copy
    /// job setup edits: its own until it is kept, and turned end for end when the bar runs the
    /// other way.
    /// </summary>
    [TestFixture]
    public class TestColorBarDefinition
    {
        private string m_path;

        [SetUp]
        public void SetUp()
        {
            m_path = Path.Combine(Path.GetTempPath(), "TestColorBar" + Guid.NewGuid().ToString("N") + ".ini");
            File.WriteAllLines(m_path, new[]
            {
                "[ColorBar]", "Name=Four patches", "PatchHeight=4", "PatchWidth=5", "NumberOfPatches=4",
                "[Patch1]", "Type=Solid", "InkWell=1",
                "[Patch2]", "Type=tint", "InkWell=1", "Tint=50",
                "[Patch3]", "Type=Overprint", "InkWell=1", "InkWell2=2",
                "[Patch4]", "Type=Paper", "Width=7", "Enabled=0",
            });
        }

        [TearDown]
        public void TearDown()
        {
            File.Delete(m_path);
        }

        [Test]
        public void ABarFileGivesItsPatchesInOrder()
        {
            ColorBarDefinition bar = new ColorbarDefinitionFromIniFile(m_path);
            Assert.AreEqual("Four patches", bar.Name);
            EPatchType[] types = { EPatchType.Solid, EPatchType.Tint, EPatchType.Overprint, EPatchType.Paper };
            double[] centres = { 2.5, 7.5, 12.5, 18.5 };
            for (int i = 0; i < types.Length; i++)
            {
                Assert.AreEqual(types[i], bar.GetPatch(i).Type, "patch " + (i + 1));
                Assert.AreEqual(i + 1, bar.GetPatch(i).PatchNumber);
                Assert.AreEqual(centres[i], bar.ColorBarSegment.GetPatchPositionFromLastBreakMM(i), 1e-9);
            }
            CollectionAssert.AreEqual(new[] { 50 }, bar.GetPatch(1).GetTintsForPatch());
            CollectionAssert.AreEqual(new[] { 1, 2 }, bar.GetInkWellIndexes(2));
            Assert.IsFalse(bar.GetPatch(3).Enabled);
            Assert.IsTrue(bar.IsPaperPatchPresent());

            File.AppendAllText(m_path, "[Patch5]\r\nType=Gradient\r\n");
            new INIFile(m_path, null).SetValue("ColorBar", "NumberOfPatches", 5);
            Assert.Throws<FormatException>(() => new ColorbarDefinitionFromIniFile(m_path));
            Assert.Throws<FileNotFoundException>(() => new ColorbarDefinitionFromIniFile(m_path + ".gone"));
        }

        [Test]
        public void ACopyIsItsOwnAndReversingTurnsItEndForEnd()
        {
            ColorBarDefinition bar = new ColorbarDefinitionFromIniFile(m_path);
            bar.GetPatch(0).ZoneNumber = 3;
            ColorBarDefinition copy = (ColorBarDefinition)bar.Clone();
            Assert.AreEqual(bar, copy);

            copy.ResetPatchZones();
            copy.ReversePatches();
            Assert.AreEqual(3, bar.GetPatch(0).ZoneNumber);
            Assert.AreEqual(EPatchType.Solid, bar.GetPatch(0).Type);
            Assert.AreNotEqual(bar, copy);

            // Reversed: the paper comes first, the patches are numbered afresh along the bar.
            EPatchType[] types = { EPatchType.Paper, EPatchType.Overprint, EPatchType.Tint, EPatchType.Solid };
            for (int i = 0; i < types.Length; i++)
            {
                Assert.AreEqual(types[i], copy.GetPatch(i).Type);
                Assert.AreEqual(i + 1, copy.GetPatch(i).PatchNumber);
                Assert.AreEqual(-1, copy.GetPatch(i).ZoneNumber);
            }
            Assert.AreEqual(3.5, copy.ColorBarSegment.GetPatchPositionFromLastBreakMM(0), 1e-9);
        }
    }
}
