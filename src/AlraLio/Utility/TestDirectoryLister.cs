/*
 * Tests DirectoryLister against a randomly named folder under the temp path. SetUp creates the
 * folder and TearDown deletes it with its contents, so each test starts empty.
 */
using System;
using System.IO;
using System.Threading;
using NUnit.Framework;
using AlraLio.Utility.Rhino;


namespace AlraLio.Utility
{
    [TestFixture]
	public class TestDirectoryLister
    {
        private DirectoryLister m_target;
        private String m_strDirPath;

        [SetUp]
        public void SetUp()
        {
            m_target = new DirectoryLister();

            m_strDirPath = Path.Combine(Path.GetTempPath(),
              Path.GetRandomFileName());
            Directory.CreateDirectory( m_strDirPath );
        }

        [TearDown]
        public void After()
        {
            Directory.Delete(m_strDirPath, true);
        }

        [Test]
        public void ReturnsTheMostRecentlyCreatedFileInDirectory()
        {
            FileInfo fileInfoC = new FileInfo(Path.Combine(m_strDirPath, "fileA.ini"));
            // Create returns an open stream; closing it at once frees the file so TearDown can
            // delete the folder.
            fileInfoC.Create().Close();
            
            // sleep for one tenth of second to ensure system clock resolution
            // allows distinctly timestamped writes
            Thread.Sleep(100);
            FileInfo fileInfoB = new FileInfo(Path.Combine(m_strDirPath, "fileC.ini"));
            fileInfoB.Create().Close();

            // sleep for one tenth of second to ensure system clock resolution
            // allows distinctly timestamped writes
            Thread.Sleep(100);
            FileInfo fileInfoA = new FileInfo(Path.Combine(m_strDirPath, "fileB.ini"));
            fileInfoA.Create().Close();

            // fileB.ini is created last, after fileA.ini and fileC.ini, so a pass shows the choice
            // follows creation time, not name order.
            Assert.AreEqual(Path.Combine(m_strDirPath, "fileB.ini"), m_target.NewestFile(m_strDirPath));
        }

        [Test]
        public void ReturnsNullWhenNoFilesInDirectory()
        {
            // The folder from SetUp is still empty here.
            Assert.IsNull(m_target.NewestFile(m_strDirPath));
        }
    }
}
