/*
 * Reads one job file through an IINIFile reader and returns its job, paper, ink, colour bar, JDF
 * and template entries as strings, doubles, ints or colour bar locations. Every read goes through
 * GetBelreroIniValue, which never hands a null to callers. The double and int readers parse on top
 * of that. Per-ink and per-bar keys are built from a prefix, a number and an optional suffix, so
 * ink 4's custom name is stored under "Ink4Custom". The ink name, search library and custom name
 * getters first pass their key to RegistrationMarkCorrector.Correct, and a nested NUnit fixture
 * exercises every getter.
 */
using System;
using ATSIICore.Util;
using atsIII.Utilities;
using NUnit.Framework;
using PressInterface;
using AlraLio.Utility.IniFile;
using System.Text;
using AlraLio.Utility;
using AlraLio.ColorEnumerations;


namespace SolraRa {
    /// <summary>
    /// Reads one press job file, a sectioned key/value file, and exposes its job, paper, ink and
    /// colour bar settings. Missing required keys raise BelreroIniFileException, and numbers that do
    /// not parse raise ApplicationException.
    /// </summary>
    public class BelreroIniFile {
       /// <summary>
       /// Section names passed straight to the reader: SECTION_CIP4 holds the JDF path key, and
       /// SECTION_PROJECT_TEMPLATE holds the optional template name.
       /// </summary>
       private const string SECTION_JOB_INFORMATION = "Job Information";
       private const string SECTION_PAPER_INFORMATION = "Paper Information";
       private const string SECTION_INK_INFORMATION = "Ink Information";
       private const string SECTION_COLORBAR_INFORMATION = "Colorbar Information";
       private const string SECTION_CIP4 = "Job Identification";
       private const string SECTION_PROJECT_TEMPLATE = "Project Template";

       private const string KEY_PROJECT_NAME = "ProjectName";
        private const string KEY_JOB_NAME = "JobName";
        private const string KEY_JOB_STATUS = "JobStatus";
        private const string KEY_THICKNESS = "Thickness";
        private const string KEY_WIDTH = "Width";
        private const string KEY_LENGTH = "Length";
        private const string KEY_NUM_INKS = "NumInks";
        private const string KEY_NUM_COLORBARS = "NumColorbars";
        private const string KEY_JDF_FILE_NAME = "JDFFilePath";
       private const string KEY_PROJECT_TEMPLATE_NAME = "Name";

       /// <summary>
       /// Parts of numbered keys: INK plus a number gives "Ink1", and adding SEARCH_LIBRARY or
       /// CUSTOM gives "Ink1SearchLibrary" or "Ink1Custom". COLORBAR_NAME plus a number plus
       /// LOCATION gives "CBR2Location".
       /// </summary>
       private const string INK = "Ink";
       private const string SEARCH_LIBRARY = "SearchLibrary";
       private const string LOCATION = "Location";
       private const string COLORBAR_NAME = "CBR";
       private const string CUSTOM = "Custom";
       /// <summary>
       /// STATUS_STARTED is public for outside comparison with GetJobStatus. JOB_STATUS_NOTSTARTED
       /// is only the default passed for a missing JobStatus key.
       /// </summary>
       public const string STATUS_STARTED = "Started";
       private const string JOB_STATUS_NOTSTARTED = "NotStarted";

       /// <summary>
       /// Set only by the public constructor and kept for every later lookup; the protected
       /// constructor leaves it null.
       /// </summary>
       private readonly IINIFile m_iniFileReader;

       public BelreroIniFile(string strFileName) {
         // Checks for the file up front so a missing path fails here with the file name. A null
         // path also fails this check, so it raises BelreroIniFileException rather than
         // ArgumentNullException, as testConstructorNull expects.
         if(!System.IO.File.Exists(strFileName)) {
           throw new BelreroIniFileException(string.Format(ATSII.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Could not find file [{0}]"),
                                                          strFileName) );
         }
         // strFileName is passed on unchanged, with an empty directory argument and
         // Encoding.Default, after the existence check above has passed.
         m_iniFileReader = INIFileFactory.CreateSpecifiedDirectoryINIFile( "", strFileName,
                                                                           System.Text.Encoding.Default );
        }

       /// <summary>
       /// Leaves m_iniFileReader null, so any base getter reached through an instance made this way
       /// would hit a NullReferenceException; subclasses must override the getters they use.
       /// </summary>
       protected BelreroIniFile() {
        }

       /// <summary>
       /// Required read. The reader signals a missing key with null, and this turns that into
       /// BelreroIniFileException carrying the file name, section and key. An empty but present
       /// value is returned as is.
       /// </summary>
       protected virtual string GetBelreroIniValue(string strSectionName, string strKeyName) {
            string ret = m_iniFileReader.GetIniValue(strSectionName, strKeyName);
            if (ret == null) {
                throw new BelreroIniFileException(m_iniFileReader.INIFileName, strSectionName, strKeyName);
            }
            return ret;
        }

       /// <summary>
       /// Optional read. defaultValue goes to the reader, and the exception fires only if the
       /// reader still yields null. The tests expect a file without a Project Template section to
       /// give the "" default.
       /// </summary>
       protected virtual string GetBelreroIniValue(string strSectionName, string strKeyName, string defaultValue) {
          string ret = m_iniFileReader.GetIniValue(strSectionName, strKeyName, defaultValue);
          if (ret == null) {
             throw new BelreroIniFileException(m_iniFileReader.INIFileName, strSectionName, strKeyName);
          }
          return ret;
       }

       /// <summary>
       /// A missing key raises BelreroIniFileException first. Text that is present but not a number
       /// raises ApplicationException. Double.Parse uses the current culture, so "0.3" can fail
       /// under a comma decimal locale.
       /// </summary>
       protected virtual double GetBelreroDoubleIniValue(string strSectionName, string strKeyName) {
            string ret = this.GetBelreroIniValue(strSectionName, strKeyName);
            try {
                return Double.Parse(ret);
            } catch (FormatException e) {
                throw new ApplicationException(
                    String.Format(
                        ATSII.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Error parsing Belrero file.  Invalid value [{0}] in section [{1}], key [{2}]."),
                        ret, strSectionName, strKeyName), e);
            }
        }

       /// <summary>
       /// Takes the same path as the double reader: a missing key throws BelreroIniFileException
       /// before parsing, and text such as "Test 4cSTD1" becomes ApplicationException with the
       /// FormatException inside. A value outside the Int32 range raises OverflowException, which
       /// this catch does not wrap.
       /// </summary>
       protected virtual int GetBelreroInt32IniValue(string strSectionName, string strKeyName) {
            string ret = this.GetBelreroIniValue(strSectionName, strKeyName);
            try {
                return Int32.Parse(ret);
            } catch (FormatException e) {
                throw new ApplicationException(
                    String.Format(
                        ATSII.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Error parsing Belrero file.  Invalid value [{0}] in section [{1}], key [{2}]."),
                        ret, strSectionName, strKeyName), e);
            }
        }

       public virtual string GetProjectName() {
            return GetBelreroIniValue(SECTION_JOB_INFORMATION, KEY_PROJECT_NAME);
        }



       public virtual string GetProjectTemplateName() {
          // A file without a template name yields "" rather than throwing, so callers test for
          // empty instead of catching.
          return GetBelreroIniValue( SECTION_PROJECT_TEMPLATE, KEY_PROJECT_TEMPLATE_NAME, "" );
        }

       public virtual string GetJobName() {
            return GetBelreroIniValue(SECTION_JOB_INFORMATION, KEY_JOB_NAME);
        }

       public virtual string GetJobStatus() {
          // A file without JobStatus reports "NotStarted" instead of throwing.
          return GetBelreroIniValue(SECTION_JOB_INFORMATION, KEY_JOB_STATUS, JOB_STATUS_NOTSTARTED);
        }

       /// <summary>
       /// Width and Length are required and parsed as doubles; the main fixture gives 939 and 636.
       /// </summary>
       public virtual double GetPaperWidth() {
            return GetBelreroDoubleIniValue(SECTION_PAPER_INFORMATION, KEY_WIDTH);
        }

       public virtual double GetPaperLength() {
            return GetBelreroDoubleIniValue(SECTION_PAPER_INFORMATION, KEY_LENGTH);
        }

       /// <summary>
       /// NumInks is required, and IsValidBelreroFile relies on it as well.
       /// </summary>
       public virtual int GetNumInks() {
            return GetBelreroInt32IniValue(SECTION_INK_INFORMATION, KEY_NUM_INKS);
        }

       public virtual string GetInkName(int iInkNumber) {
         // Correct gets the reader, the section and the exact key, here "Ink1" for ink 1, before
         // the value is read, so the read sees whatever that call leaves in the reader. iInkNumber
         // is not range checked, and a number the file lacks throws BelreroIniFileException.
         RegistrationMarkCorrector.Correct( m_iniFileReader, SECTION_INK_INFORMATION, INK + iInkNumber.ToString() );
            return GetBelreroIniValue(SECTION_INK_INFORMATION, INK + iInkNumber.ToString());
        }

       public virtual string GetInkSearchLibrary(int iInkNumber) {
         // Follows the same pattern with key "Ink{n}SearchLibrary", for example
         // "Ink2SearchLibrary"; the main fixture gives "STD" for inks 1 to 4.
         RegistrationMarkCorrector.Correct( m_iniFileReader, SECTION_INK_INFORMATION, INK + iInkNumber.ToString() + SEARCH_LIBRARY );
            return GetBelreroIniValue(SECTION_INK_INFORMATION, INK + iInkNumber.ToString() + SEARCH_LIBRARY);
        }

       public virtual int GetNumColorbars() {
            // The bare catch turns every failure into a count of 1, whether the key is missing,
            // the text is not numeric or the number is out of range, so this getter does not
            // throw.
            try
            {
                return GetBelreroInt32IniValue(SECTION_COLORBAR_INFORMATION, KEY_NUM_COLORBARS);
            }
            catch
            {
                return 1;
            }
        }

       public virtual string GetJDFFileName() {
            return GetBelreroIniValue(SECTION_CIP4, KEY_JDF_FILE_NAME);
        }

       public virtual int GetColorbarLocation(int iCBRNumber) {
            // Returns the raw number from "CBR{n}Location", for example "CBR1Location", without a
            // range check; GetBelreroColorBarLocation applies that.
            return GetBelreroInt32IniValue(SECTION_COLORBAR_INFORMATION, COLORBAR_NAME + iCBRNumber.ToString() + LOCATION);
        }

       public virtual EBelreroColorBarLocation GetBelreroColorbarLocation(int iCBRNumber) {
            // Kept in two steps so the raw number stays available through GetColorbarLocation,
            // while this method enforces the 0 to 3 mapping.
            int iLocation = GetColorbarLocation(iCBRNumber);
            return GetBelreroColorBarLocation(iLocation);
        }

       /// <summary>
       /// Not virtual and independent of the file, so it maps any caller's number. For example, 2
       /// gives TRAILING_BACK, while 4 or -1 raises ApplicationException with the number in the
       /// message.
       /// </summary>
       public EBelreroColorBarLocation GetBelreroColorBarLocation(int iLocation) {
          switch (iLocation) {
          case 0:
            return EBelreroColorBarLocation.GRIPPER_FRONT;
          case 1:
            return EBelreroColorBarLocation.TRAILING_FRONT;
          case 2:
            return EBelreroColorBarLocation.TRAILING_BACK;
          case 3:
            return EBelreroColorBarLocation.GRIPPER_BACK;
          default:
            throw new ApplicationException(string.Format(ATSII.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Invalid ColorBar Location was found [{0}]"),
                                                         iLocation));
          }
          }

       public virtual string GetCBRName(int iCBRNumber) {
            // Reads the bare "CBR{n}" key, for example "CBR1", which holds "BELRERO/GATF40-4c" in
            // the main fixture. This read makes no RegistrationMarkCorrector call.
            return GetBelreroIniValue(SECTION_COLORBAR_INFORMATION,
                                     COLORBAR_NAME + iCBRNumber.ToString());
        }

       /// <summary>
       /// A file fits a press when the press has at least as many ink units as NumInks, so 4 inks
       /// fit a press with 4 or 10 units but not one with 3. A missing or non-numeric NumInks
       /// throws instead of returning false.
       /// </summary>
       public virtual bool IsValidBelreroFile(Press press) {
            if (press == null) {
                throw new ArgumentNullException("press");
            }
            int iPressInkCount = press.GetInkUnits();
            int iBelreroInkCount = GetNumInks();
            if (iPressInkCount < iBelreroInkCount) {
                return false;
            }
            return true;
        }

       public virtual string GetInkCustomName(int iInkNumber) {
          // Key "Ink{n}Custom". A well with no custom ink has no such key, so its absence shows up
          // as BelreroIniFileException and not as null.
          RegistrationMarkCorrector.Correct( m_iniFileReader, SECTION_INK_INFORMATION, INK + iInkNumber.ToString() + CUSTOM );
            return GetBelreroIniValue(SECTION_INK_INFORMATION, INK + iInkNumber.ToString() + CUSTOM);
        }

       public virtual string GetL(int iInkNumber) {
            // L, A and B come back as unparsed strings from "Ink{n}L", "Ink{n}A" and "Ink{n}B",
            // with no corrector call. For example, ink 5 of job12 gives "94.55", "-6.81" and
            // "53.19".
            return GetBelreroIniValue( SECTION_INK_INFORMATION, INK + iInkNumber.ToString() + "L" );

        }

       public virtual string GetA(int iInkNumber) {
            return GetBelreroIniValue( SECTION_INK_INFORMATION, INK + iInkNumber.ToString() + "A" );
        }

       public virtual string GetB(int iInkNumber) {
            return GetBelreroIniValue( SECTION_INK_INFORMATION, INK + iInkNumber.ToString() + "B" );
        }


       /// <summary>
       /// These tests read fixture files under BelreroTestFiles relative to the working directory,
       /// so they depend on those files' contents.
       /// </summary>
       [TestFixture]
       public class BelreroIniFileTest {
         /// <summary>
         /// Public and replaced by SetUp before each test; some tests reassign it to a different
         /// fixture file.
         /// </summary>
         public BelreroIniFile m_belreroIniFile;

         [SetUp]
         public void SetUp() {
           m_belreroIniFile = new BelreroIniFile (@"BelreroTestFiles/Belrero.job01");
         }

         [Test]
         public void testConstructor() {
            // Being nested in BelreroIniFile, the fixture can read the private reader field and
            // call the protected readers with the private constants.
            Assert.IsNotNull( m_belreroIniFile.m_iniFileReader );
         }


         [Test]
         [ExpectedException(typeof(BelreroIniFileException))]
         public void testConstructorInvalidFile() {
            // The file does not exist, so the constructor's existence check throws before any
            // reader is created.
            new BelreroIniFile( "CrazyInvalidFileName.ini.file" );
         }

         [Test]
         [ExpectedException(typeof(BelreroIniFileException))]
         public void testConstructorNull() {
            new BelreroIniFile( null );
         }

         [Test]
         public void testGetBelreroIniValue() {
                // Calls the required reader directly to check the raw string path without any
                // getter in between.
                Assert.AreEqual( "BELRERO",
                                 m_belreroIniFile.GetBelreroIniValue( SECTION_JOB_INFORMATION, KEY_PROJECT_NAME ) );
         }

         [Test]
         [ExpectedException(typeof(BelreroIniFileException))]
            public void testGetBelreroIniValueInvalid() {
                // Neither the section nor the key exists, so the reader's null becomes
                // BelreroIniFileException.
                m_belreroIniFile.GetBelreroIniValue( "invalid", "invalid" );
         }

         [Test]
         public void testGetProjectName() {
                Assert.AreEqual( "BELRERO", m_belreroIniFile.GetProjectName() );
         }
         [Test]
         public void test_GetJobStatus()
         {
             Assert.AreEqual("Started", m_belreroIniFile.GetJobStatus());
         }


         [Test]
         public void test_GetProjectTemplateName_notThere() {
            // The main fixture has no template entry, so this checks the "" default.
            Assert.AreEqual( "", m_belreroIniFile.GetProjectTemplateName() );
         }
       [Test]
       public void test_GetProjectTemplateName() {
          // A second fixture that does carry the template section.
          m_belreroIniFile = new BelreroIniFile(@"BelreroTestFiles/Belrero_projectTemplate.job01" );
          Assert.AreEqual( "Example Template Name", m_belreroIniFile.GetProjectTemplateName() );
       }

       [Test]
         public void testGetJobName() {
                Assert.AreEqual( "Test 4cSTD1", m_belreroIniFile.GetJobName() );
         }

       [Test]
       public void testGetJobStatus()
       {
           Assert.AreEqual("Started", m_belreroIniFile.GetJobStatus());
       }
         [Test]
         public void testGetBelreroDoubleIniValue() {
                // Thickness has no public getter, so it is read through the protected double
                // reader.
                Assert.AreEqual(0.3,
                                m_belreroIniFile.GetBelreroDoubleIniValue( SECTION_PAPER_INFORMATION, KEY_THICKNESS ) );
         }

         [Test]
         [ExpectedException(typeof(BelreroIniFileException))]
            public void testGetBelreroDoubleIniValueInvalid() {
                // The key is missing, so BelreroIniFileException comes before any parsing.
                m_belreroIniFile.GetBelreroDoubleIniValue( SECTION_PAPER_INFORMATION, "whateverman" );
         }

         [Test]
         [ExpectedException(typeof(ApplicationException))]
            public void testGetBelreroDoubleIniValueNotANumber() {
                // JobName holds text, so the parse step fails and its FormatException is wrapped
                // in ApplicationException.
                m_belreroIniFile.GetBelreroDoubleIniValue( SECTION_JOB_INFORMATION, KEY_JOB_NAME );
         }

         [Test]
         public void testGetBelreroInt32IniValue() {
                Assert.AreEqual( 4,
                                 m_belreroIniFile.GetBelreroInt32IniValue( SECTION_INK_INFORMATION, KEY_NUM_INKS ) );
         }

         [Test]
         [ExpectedException(typeof(BelreroIniFileException))]
            public void testGetBelreroInt32IniValueInvalid() {
                // The int reader also throws BelreroIniFileException for a missing key, before any
                // parsing.
                m_belreroIniFile.GetBelreroInt32IniValue( SECTION_INK_INFORMATION, "whateverman" );
         }

         [Test]
         [ExpectedException(typeof(ApplicationException))]
            public void testGetBelreroInt32IniValueNotANumber() {
                // As with the double reader, text that is present but not a number gives
                // ApplicationException.
                m_belreroIniFile.GetBelreroInt32IniValue( SECTION_JOB_INFORMATION, KEY_JOB_NAME );
         }

         [Test]
         public void testGetPaperWidth() {
                Assert.AreEqual( 939, m_belreroIniFile.GetPaperWidth() );
         }

         [Test]
         public void testGetPaperLength() {
                Assert.AreEqual( 636, m_belreroIniFile.GetPaperLength() );
            }

         [Test]
            public void testGetNumInks() {
                Assert.AreEqual( 4, m_belreroIniFile.GetNumInks() );
            }

         [Test]
         public void testGetInkName() {
                Assert.AreEqual( "Black", m_belreroIniFile.GetInkName( 1 ) );
                Assert.AreEqual( "Cyan", m_belreroIniFile.GetInkName( 2 ) );
                Assert.AreEqual( "Magenta", m_belreroIniFile.GetInkName( 3 ) );
                Assert.AreEqual( "Yellow", m_belreroIniFile.GetInkName( 4 ) );
         }

         [Test]
         public void testGetInkLibraryName() {
             Assert.AreEqual("STD", m_belreroIniFile.GetInkSearchLibrary(1));
             Assert.AreEqual("STD", m_belreroIniFile.GetInkSearchLibrary(2));
             Assert.AreEqual("STD", m_belreroIniFile.GetInkSearchLibrary(3));
             Assert.AreEqual("STD", m_belreroIniFile.GetInkSearchLibrary(4));
         }

         [Test]
         public void testGetNumColorbars() {
                // GetNumColorbars would also return 1 for a missing or broken key, so this assert
                // does not tell those cases apart from a stored 1.
                Assert.AreEqual( 1, m_belreroIniFile.GetNumColorbars() );
         }

         [Test]
         public void testGetColorbarLocation() {
                // Returns the raw location number, which GetBelreroColorbarLocation would map to
                // GRIPPER_FRONT.
                Assert.AreEqual( 0, m_belreroIniFile.GetColorbarLocation( 1 ) );
         }

         [Test]
         public void testGetBelreroColorbarLocation() {
                // job02 has colour bars 1 to 4 at locations 0 to 3, which covers every non-default
                // case of the mapping.
                m_belreroIniFile = new BelreroIniFile (@"BelreroTestFiles/Belrero.job02");
                Assert.AreEqual( EBelreroColorBarLocation.GRIPPER_FRONT, m_belreroIniFile.GetBelreroColorbarLocation( 1 ) );
                Assert.AreEqual( EBelreroColorBarLocation.TRAILING_FRONT, m_belreroIniFile.GetBelreroColorbarLocation( 2 ) );
                Assert.AreEqual( EBelreroColorBarLocation.TRAILING_BACK, m_belreroIniFile.GetBelreroColorbarLocation( 3 ) );
                Assert.AreEqual( EBelreroColorBarLocation.GRIPPER_BACK, m_belreroIniFile.GetBelreroColorbarLocation( 4 ) );
            }

            [Test]
            public void testGetCBRName()
            {
                Assert.AreEqual("BELRERO/GATF40-4c", m_belreroIniFile.GetCBRName(1));
            }
            [Test]
            [ExpectedException(typeof(ArgumentNullException))]
            public void testIsValidBelreroFileNull() {
            // The null check comes before any file read, so this throws even though the file
            // itself is valid.
            m_belreroIniFile.IsValidBelreroFile( null );
         }

            [Test]
            public void testIsValidBelreroFile() {
                // The two presses differ only in the fourth argument, 0 and then 10. With the
                // file's 4 inks, the first press is rejected and the second accepted.
                Press press = PressFactory.Create( "", "", PressInterface.EPressType.e_SUBLIMATION, 0, 0.0, 0.0, 0, true, false, -1 );
                Assert.IsFalse( m_belreroIniFile.IsValidBelreroFile( press ) );
                press = PressFactory.Create( "", "", PressInterface.EPressType.e_SUBLIMATION, 10, 0.0, 0.0, 0, true, false, -1 );
                Assert.IsTrue( m_belreroIniFile.IsValidBelreroFile( press ) );
         }

         [Test]
         public void testGetCustomInkName() {
                // The custom name lives under "Ink4Custom" in the main fixture.
                Assert.AreEqual( "CustomYellow", m_belreroIniFile.GetInkCustomName( 4 ) );
            }

            [Test]
            public void testGetCustomInkNameNoCustomInk()
            {
                // Assert.Fail throws an NUnit assertion exception, which the
                // BelreroIniFileException catch does not catch, so the test fails if no exception
                // comes.
                try {
                    m_belreroIniFile.GetInkCustomName(1);
                    Assert.Fail("should have thrown");
                } catch (BelreroIniFileException  ) {
                }
            }

            [Test]
            public void testGetInkLAB()
            {
                m_belreroIniFile = new BelreroIniFile( "BelreroTestFiles/Belrero.job12" );
                // Compared as strings, because GetL, GetA and GetB do not parse.
                Assert.AreEqual( "94.55", m_belreroIniFile.GetL( 5 ) );
                Assert.AreEqual( "-6.81", m_belreroIniFile.GetA( 5 ) );
                Assert.AreEqual( "53.19", m_belreroIniFile.GetB( 5 ) );
            }

            [Test]
            public void testGetInkLABNoLAB()
            {
                m_belreroIniFile = new BelreroIniFile( "BelreroTestFiles/Belrero.job12" );

                // Each getter has its own try, so one getter that wrongly returns a value cannot
                // hide the other two.
                try {
                    m_belreroIniFile.GetL( 4 );
                    Assert.Fail( "should have thrown" );
                } catch (BelreroIniFileException  ) {
                }
                try {
                    m_belreroIniFile.GetA( 4 );
                    Assert.Fail( "should have thrown" );
                } catch (BelreroIniFileException  ) {
                }
                try {
                    m_belreroIniFile.GetB( 4 );
                    Assert.Fail( "should have thrown" );
                } catch (BelreroIniFileException  ) {
                }
            }

        }

    }
}
