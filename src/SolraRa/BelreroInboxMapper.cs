/*
 * Maps job files in an inbox to display strings and back, with an NUnit fixture and mocks
 * following the mapper. GetSolraRaNamesSortedByTimeStamp rebuilds two tables on every call: one
 * from display text to full path and one from position to full path. Both tables hold only files
 * whose ini status equals "Started", ignoring case. Both lookup methods call it first, so every
 * lookup reflects the inbox as it is now, and positions from an earlier list can point elsewhere
 * after a rebuild. The tests vary the job status through a static field read by the ini mock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlraLio.Utility;
using NUnit.Framework;

namespace SolraRa
{
	public class BelreroInboxMapper
	{
		private readonly BelreroInbox m_belreroInbox;
		private readonly BelreroIniFileFactory m_belreroIniFileFactory;
		/// <summary>
		/// Key is the display text, e.g. "Project / JobName (Job File 1)"; value is the full path.
		/// </summary>
		private readonly Hashtable m_hashJobNameToFile;
		/// <summary>
		/// Key is the position among Started entries (0, 1, 2, ...); value is the full path.
		/// </summary>
		private readonly Hashtable m_hashFileIndexToFile;
		
		// constructor
		public BelreroInboxMapper (BelreroInbox belreroInbox, BelreroIniFileFactory belreroIniFileFactory)
		{
			m_belreroInbox = belreroInbox;
			m_belreroIniFileFactory = belreroIniFileFactory;
			m_hashJobNameToFile = new Hashtable();
			m_hashFileIndexToFile = new Hashtable();
		}
	
		/// <summary>
		/// Default constructor.
		/// Should not be used since it creates an empty inbox. This is only needed for the unittest classes.
		/// </summary>
		public BelreroInboxMapper ()
		{	
		}
			
		/// <summary>
		/// THIS HAS MUTATING BEHAVIOR AND THUS INSTANCE METHODS THAT DEPEND ON IT HAVE MUTATING BEHAVIOR ALSO
		/// </summary>
		/// <returns>ArrayList of SolraRa Names to Display</returns>
		public virtual ArrayList GetSolraRaNamesSortedByTimeStamp()
		{
			// Clear the Hash Tables
			m_hashJobNameToFile.Clear();
			// Both tables are cleared first, so files that vanished or stopped being Started no
			// longer resolve.
			m_hashFileIndexToFile.Clear();

			// The order of this list fixes both the display order and the index keys.
			List<string> fileNames = m_belreroInbox.GetInboxFileNamesSortedByTimeStamp();

			ArrayList list = new ArrayList();
			foreach(string strFileName in fileNames)
			{
				// For example, "Path" and "Job File 1" combine with the platform's directory
				// separator.
				string strFullPath = System.IO.Path.Combine(m_belreroInbox.GetInboxPath(), strFileName);

				BelreroIniFile belreroIniFile = m_belreroIniFileFactory.CreateBelreroIniFile(strFullPath);

				// The comparison ignores case, so "started" is included and "NotStarted" is not.
				if(string.Compare(belreroIniFile.GetJobStatus(), "Started", true) == 0)
				{
					//format is "[Project name] / [Job name] ([timestamp])"
					string strItem = string.Format ("{0} / {1} ({2})", belreroIniFile.GetProjectName(), belreroIniFile.GetJobName(), strFileName);
					 list.Add (strItem);

					 // Hashtable.Add throws ArgumentException on a repeated key; because the text
					 // includes the file name, only a repeated file name would collide.
					 m_hashJobNameToFile.Add(strItem, strFullPath);

                    // The key is the current count, so keys follow Started entries only; for
                    // example, A Started, B not, C Started gives 0→A and 1→C.
                    m_hashFileIndexToFile.Add(m_hashFileIndexToFile.Count, strFullPath);
				}
			}
		
			// List position i and index key i refer to the same file.
			return list;
		}
		
		/// <summary>
		/// Rebuilds the tables, then needs an exact match of the display text; a missing or empty
		/// entry raises ApplicationException.
		/// </summary>
		public virtual string GetBelreroFullPathFileName(string strSolraRaName)
		{
            GetSolraRaNamesSortedByTimeStamp();		// sets up the hashtables internally that we need.

			if (m_hashJobNameToFile == null || !m_hashJobNameToFile.ContainsKey(strSolraRaName))
			{
				throw new ApplicationException("Error could not find entry");
			}

			string strFileName = (string)m_hashJobNameToFile[strSolraRaName];
			if(strFileName == null || strFileName.Length == 0)
			{
				throw new ApplicationException("Error could not find entry");
			}

			return strFileName;
		}

		/// <summary>
		/// Get the index of the selected solrara file and retrieve the 
		/// project template name from the solrara [belrero.ini] file
		/// </summary>
		/// <param name="solraRaIndex">the index of the solrara file</param>
		/// <returns></returns>
		public virtual string GetProjectTemplateForSolraRa(int solraRaIndex)
		{
			// Any exception, including one from the rebuild or from reading the ini file, yields
			// an empty string.
			try
			{
                GetSolraRaNamesSortedByTimeStamp();

                // The index must come from the latest list; for example, 17 with three entries is
                // not found and yields "".
                if (m_hashFileIndexToFile.ContainsKey(solraRaIndex))
			    {
                    string strFileName = (string) m_hashFileIndexToFile[solraRaIndex];
                    // Reads the ini file again to get the template name; the rebuild did not store
                    // it.
                    BelreroIniFile belreroIniFile = m_belreroIniFileFactory.CreateBelreroIniFile(strFileName);
                    return belreroIniFile.GetProjectTemplateName();
                }
			
			    // Need to be able to handle the case when a solrara is finished/complete, and the non-lite
			    // app [ATS] is running the Lite App interface.
			    // Equipped with this logic we just won't send the project template name.
			    return "";
			}
			catch
			{
			    return "";
			}
		}
	}

	/// <summary>
	/// Every ini mock returns the same project and job names, so the display strings differ only in
	/// their file names.
	/// </summary>
	[TestFixture]
	public class BelreroInboxMapperTest 
	{
		//------------------------------------------------------------
		#region Member Variables
		private BelreroInboxMock m_belreroInboxMock;
		private BelreroIniFileFactoryMock m_belreroIniFileFactoryMock;
		private BelreroInboxMapper m_belreroInboxMapper;
		#endregion

		//------------------------------------------------------------
		#region Setup & TearDown Methods
		
		[SetUp]
		public void SetUp() 
		{
			m_belreroInboxMock = new BelreroInboxMock();
			m_belreroInboxMock.m_alFileName.Add("Job File 1");
			m_belreroInboxMock.m_alFileName.Add("Job File 2");
			m_belreroInboxMock.m_alFileName.Add("Job File 3");
			m_belreroIniFileFactoryMock = new BelreroIniFileFactoryMock();
			// The status is static and changed by some tests, so it is reset to Started before
			// each test.
			JOB_STATUS_MOCK = "Started";
			m_belreroInboxMapper = new BelreroInboxMapper(m_belreroInboxMock, m_belreroIniFileFactoryMock);
		}
		#endregion

		//------------------------------------------------------------
		#region Tests
		
		// ------------------------------------------------------------
		[Test]
		public void test_GetSolraRaNamesSortedByTimeStamp()
		{
			ArrayList alJobName = m_belreroInboxMapper.GetSolraRaNamesSortedByTimeStamp();
			int iCount = alJobName.Count;

			// All three Started files are expected, in the inbox's order.
			Assert.AreEqual(3, iCount);
			for (int i = 0; i < iCount; ++i)
			{
				string strJobFile = m_belreroInboxMock.m_alFileName[i];
				string strJobName = ((string)alJobName[i]);

				Assert.AreEqual(string.Format("{0} / {1} ({2})", PROJECT_NAME_MOCK, JOB_NAME_MOCK, strJobFile), strJobName);
			}
		}

		// ------------------------------------------------------------
		[Test]
		public void test_GetSolraRaNamesSortedByTimeStamp_JobStatusWrongCase()
		{
			// A lowercase status still counts as Started.
			JOB_STATUS_MOCK = "started";
			ArrayList alJobName = m_belreroInboxMapper.GetSolraRaNamesSortedByTimeStamp();
			int iCount = alJobName.Count;

			Assert.AreEqual(3, iCount);
			for (int i = 0; i < iCount; ++i)
			{
				string strJobFile = m_belreroInboxMock.m_alFileName[i];
				string strJobName = ((string)alJobName[i]);

				Assert.AreEqual(string.Format("{0} / {1} ({2})", PROJECT_NAME_MOCK, JOB_NAME_MOCK, strJobFile), strJobName);
			}
		}

		// ------------------------------------------------------------
		[Test]
		public void test_GetSolraRaNamesSortedByTimeStamp_JobStatusNotStarted()
		{
			// With no file Started, the list is empty.
			JOB_STATUS_MOCK = "NotStarted";
			int iCount = m_belreroInboxMapper.GetSolraRaNamesSortedByTimeStamp().Count;
			Assert.AreEqual(0, iCount);
		}

		// ------------------------------------------------------------
		[Test]
		public void test_GetBelreroFullPathFileName()
		{
			// For each Job File
			int iCount = m_belreroInboxMapper.GetSolraRaNamesSortedByTimeStamp().Count;
			for (int i = 0; i < iCount; ++i)
			{
				string strJobFile = m_belreroInboxMock.m_alFileName[i];
				// The expected path is built the same way the mapper builds it, from the mock
				// inbox path.
				string strExpectedFullPath = System.IO.Path.Combine(INBOX_PATH_MOCK, strJobFile);
                string strJobName = string.Format("{0} / {1} ({2})", PROJECT_NAME_MOCK, JOB_NAME_MOCK, strJobFile);

                Assert.AreEqual(strExpectedFullPath, m_belreroInboxMapper.GetBelreroFullPathFileName(strJobName));
			}
		}
		#endregion

        // ------------------------------------------------------------
        [Test]
        public void test_GetProjectTemplateForSolraRa_noJobs()
        {
            // An empty inbox leaves no index 0, so the lookup yields "".
            m_belreroInboxMock.m_alFileName.Clear();

            m_belreroInboxMapper.GetSolraRaNamesSortedByTimeStamp();
            Assert.AreEqual("", m_belreroInboxMapper.GetProjectTemplateForSolraRa(0));
        }

		// ------------------------------------------------------------
		[Test]
		public void test_GetProjectTemplateForSolraRa_badIndex()
		{
            m_belreroInboxMapper.GetSolraRaNamesSortedByTimeStamp();
			// 17 is beyond the three entries.
			Assert.AreEqual("", m_belreroInboxMapper.GetProjectTemplateForSolraRa(17));
		}

		// ------------------------------------------------------------
		[Test]
		public void test_GetProjectTemplateForSolraRa()
		{
            m_belreroInboxMapper.GetSolraRaNamesSortedByTimeStamp();
			// Index 0 is the first Started file, whose mock ini returns the template name.
			Assert.AreEqual(PROJECT_TEMPLATE_NAME, m_belreroInboxMapper.GetProjectTemplateForSolraRa(0));
		}

		// ------------------------------------------------------------
		[Test]
		public void test_ReCallGetSolraRaNamesSortedByTimeStamp()
		{
			// Calls another test so the tables are filled and its assertions run first.
			test_GetBelreroFullPathFileName();				// Call it once to get everything stored in the internal data structures
			// The mock returns this same list, so removing an item changes the next rebuild.
			m_belreroInboxMock.m_alFileName.RemoveAt(0);		// change what we will do the second time

			int iCount = m_belreroInboxMapper.GetSolraRaNamesSortedByTimeStamp().Count;
			
			Assert.AreEqual(2, iCount);
			try
			{
				// This text matches the removed first file under the mock constants, so the
				// rebuild no longer contains it.
				m_belreroInboxMapper.GetBelreroFullPathFileName("Project / JobName (Job File 1)");
				Assert.Fail("Should have failed in previous line");
			}
			catch (System.ApplicationException ae)
			{
				Assert.IsNotNull(ae);
			}
		}

		#region Mock Classes
		// ------------------------------------------------------------
		private const string PROJECT_NAME_MOCK = "Project";
		private const string JOB_NAME_MOCK = "JobName";
		/// <summary>
		/// Static rather than const so tests can change it; the ini mock reads it at call time.
		/// </summary>
		private static string JOB_STATUS_MOCK = "Started";
        private static string PROJECT_TEMPLATE_NAME = "Some Project Template";
		private const string INBOX_PATH_MOCK = "Path";

		// ------------------------------------------------------------
		public class BelreroIniFileMock : BelreroIniFile
		{
			// ------------------------------------------------------------
			public override string GetProjectName()
			{
				return PROJECT_NAME_MOCK;
			}

			// ------------------------------------------------------------
			public override string GetJobName()
			{
				return JOB_NAME_MOCK;
			}

			// ------------------------------------------------------------
			public override string GetJobStatus()
			{
				return JOB_STATUS_MOCK;
			}

			public override string GetProjectTemplateName()
			{
				return PROJECT_TEMPLATE_NAME;
			}
        }

		// ------------------------------------------------------------
		public class BelreroInboxMock : BelreroInbox
		{
            /// <summary>
            /// The list is returned as is, so tests that change it change what the mapper sees on
            /// its next call.
            /// </summary>
            public System.Collections.Generic.List<string> m_alFileName = new System.Collections.Generic.List<string >();

			// ------------------------------------------------------------
			public override System.Collections.Generic.List<string> GetInboxFileNamesSortedByTimeStamp()
			{
				return m_alFileName;
			}

			// ------------------------------------------------------------
			public override string GetInboxPath()
			{
				return INBOX_PATH_MOCK;
			}
		}

		// ------------------------------------------------------------
		public class BelreroIniFileFactoryMock : BelreroIniFileFactory
		{
            // ------------------------------------------------------------
			public override BelreroIniFile CreateBelreroIniFile(string strFileName)
            {
                // Returns the same mock whatever the path, so every file reports the same values.
                return new BelreroIniFileMock();
            }
		}
		#endregion
	}
}
