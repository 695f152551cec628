using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using ATSIICore.Database.AutoArchive;
using ATSIICore.Database.Version;
using AlraLio.Utility.Database;
using NUnit.Framework;

namespace ATSIICore.Database
{
    /// <summary>
    /// The store the jobs, sheets, targets and libraries are kept in: what is saved reads back the
    /// same in any culture, a damaged file is invalid data, and auto-archive moves old jobs with
    /// their sheets and nothing else.
    /// </summary>
    [TestFixture]
    public class TestDataStore
    {
        private string m_folder;
        private CultureInfo m_culture;

        [SetUp]
        public void SetUp()
        {
            m_folder = Path.Combine(Path.GetTempPath(), "TestDataStore" + Guid.NewGuid().ToString("N"));
            m_culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        [TearDown]
        public void TearDown()
        {
            Thread.CurrentThread.CurrentCulture = m_culture;
            if (Directory.Exists(m_folder))
            {
                Directory.Delete(m_folder, true);
            }
        }

        [Test]
        public void SavedRecordsReadBackTheSame()
        {
            DateTime made = new DateTime(2020, 3, 4, 5, 6, 7, DateTimeKind.Utc);
            RecordTable jobs = new DataStore(m_folder).GetTable("Jobs");
            Record job = jobs.AddNew();
            job.Set("Name", "Job <1> & \"2\"");
            job.Set("Compensation", 1.75);
            job.Set("Made", made);
            job.SetDoubles("Spectrum", new[] { 0.5, 12.25, 99.125 });
            Record ink = new Record("1");
            ink.Set("Name", "Cyan");
            job.GetList("Inks").Add(ink);
            jobs.AddNew();
            jobs.Remove("2");
            jobs.Save();

            RecordTable reread = new DataStore(m_folder).GetTable("jobs");
            Assert.AreEqual(1, reread.Count);
            Record back = reread.Get("1");
            Assert.AreEqual("Job <1> & \"2\"", back["name"]);
            Assert.AreEqual(1.75, back.GetDouble("Compensation"));
            Assert.AreEqual(made, back.GetDateTime("Made", DateTime.MinValue).ToUniversalTime());
            CollectionAssert.AreEqual(new[] { 0.5, 12.25, 99.125 }, back.GetDoubles("Spectrum"));
            Assert.AreEqual("Cyan", back.GetList("inks")[0]["Name"]);
            // A new record takes the next number after the ones kept.
            Assert.AreEqual("2", reread.AddNew().Id);
        }

        [Test]
        public void ADamagedTableFileIsInvalidData()
        {
            Directory.CreateDirectory(m_folder);
            string[][] files =
            {
                new[] { "<Table name=\"Jobs\"><Record id=\"1\"><Field name=\"Name\">Jo" },
                new[] { "<Jobs><Record id=\"1\" /></Jobs>" },
                new[] { "<Table name=\"Jobs\"><Record id=\"1\" /><Record id=\"1\" /></Table>" },
                new[] { "<Table name=\"Jobs\"><Record><Field name=\"Name\">Job</Field></Record></Table>" },
            };
            foreach (string[] content in files)
            {
                File.WriteAllLines(Path.Combine(m_folder, "Jobs.xml"), content);
                Assert.Throws<ExceptionInvalidData>(() => new DataStore(m_folder).GetTable("Jobs").Get("1"), content[0]);
            }
        }

        [Test]
        public void ArchiveMovesOldJobsWithTheirSheetsOnly()
        {
            DateTime cutoff = new DateTime(2024, 1, 1);
            DataStore store = new DataStore(m_folder);
            RecordTable jobs = store.GetTable("Jobs");
            RecordTable sheets = store.GetTable("Sheets");
            foreach (int id in new[] { 1, 2, 3 })
            {
                Record job = jobs.GetOrAdd(id.ToString(CultureInfo.InvariantCulture));
                job.Set(Record.ModifiedField, id == 2 ? cutoff : cutoff.AddDays(-1));
                Record sheet = sheets.AddNew();
                sheet.Set("JobID", id);
            }
            // Job 3 was changed after it was saved: it is not old.
            jobs.Get("3").Set("Name", "in use");
            jobs.Save();
            sheets.Save();

            var model = new ArchiveModel(new DBArchiveDataSource(new DBDatabaseScriptRunner()), ScriptUtility.CreateScriptUtility(), new DBVersionUpdater());
            model.SetConnection(store);
            IDictionary<string, int> moved = model.Archive(new[] { "Jobs" }, new[] { new KeyValuePair<string, string>("Sheets", "JobID") }, cutoff);

            Assert.AreEqual(1, moved["Jobs"]);
            Assert.AreEqual(1, moved["Sheets"]);
            // What moved is on disk: a store opened afresh sees it.
            DataStore reopened = new DataStore(m_folder);
            CollectionAssert.AreEquivalent(new[] { "2", "3" }, reopened.GetTable("Jobs").GetAll().ConvertAll(r => r.Id));
            Assert.IsNotNull(reopened.GetArchiveTable("Jobs").Get("1"));
            CollectionAssert.AreEquivalent(new[] { 2, 3 }, reopened.GetTable("Sheets").GetAll().ConvertAll(r => r.GetInt("JobID")));
            CollectionAssert.AreEquivalent(new[] { 1 }, reopened.GetArchiveTable("Sheets").GetAll().ConvertAll(r => r.GetInt("JobID")));
        }
    }
}
