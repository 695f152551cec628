/*
 * Resolves which configured color library an ink name belongs to and checks that the ink really
 * exists there. The constructor stores the three library names in a Hashtable keyed by
 * EBelreroSearchLibrary. Each existence check fetches that library's ink-name list from the
 * ColorDataSource and scans it for an exact match. A specific library either confirms the ink or
 * causes an ApplicationException, while ALL probes STD, then USR, then OTHER and returns the first
 * library that holds the ink. A nested NUnit fixture runs these paths against a mock data source
 * whose ink lists the tests fill directly.
 */
using System;
using System.Collections;
using NUnit.Framework;
using ATSII;
using ATSIICore;
using ATSIICore.Targets;
using ATSIICore.Inks;
using ATSIICore.ColorLibrary;

namespace SolraRa
{
  public class BelreroSearchLibraryDeterminer
  {
    /// <summary>
    /// Queried on every existence check; ink lists are not cached between calls.
    /// </summary>
    private ColorDataSource m_colorDataSource;
    /// <summary>
    /// Holds only the STD, USR and OTHER keys. ALL has no entry, so the indexer returns null for
    /// it.
    /// </summary>
    private Hashtable m_hash;

    /// <summary>
    /// All four arguments are required, and the library names are stored without further
    /// validation.
    /// </summary>
    public BelreroSearchLibraryDeterminer (string strStdLibrary, string strUsrLibrary, string strOtherLibrary, ColorDataSource colorDataSource)
    {
      if (colorDataSource == null)
      {
        throw new ArgumentNullException ("colorDataSource");
      }
      if (strStdLibrary == null)
      {
        throw new ArgumentNullException ("strStdLibrary");
      }
      if (strUsrLibrary == null)
      {
        throw new ArgumentNullException ("strUsrLibrary");
      }
      if (strOtherLibrary == null)
      {
        throw new ArgumentNullException ("strOtherLibrary");
      }
      // The three keys are distinct enum values, so Hashtable.Add does not hit a duplicate key
      // here.
      m_hash = new Hashtable ();
      m_hash.Add(EBelreroSearchLibrary.STD, strStdLibrary);
      m_hash.Add(EBelreroSearchLibrary.USR, strUsrLibrary);
      m_hash.Add(EBelreroSearchLibrary.OTHER, strOtherLibrary);
      m_colorDataSource = colorDataSource;
    }
    
    /// <summary>
    /// Leaves m_hash and m_colorDataSource null, and the base lookup methods read both.
    /// </summary>
    protected BelreroSearchLibraryDeterminer() {}
    
    /// <summary>
    /// Plain map lookup with no ink check. A key without an entry, such as ALL, yields null rather
    /// than an exception.
    /// </summary>
    public virtual string GetLibraryName (EBelreroSearchLibrary eSearchLibrary)
    {
      return (string)m_hash[eSearchLibrary];
    }
    
    /// <summary>
    /// For a specific library, the configured name is returned only if the ink is listed there. For
    /// ALL, the search below chooses the library. In both cases a missing ink ends in
    /// ApplicationException instead of a null result.
    /// </summary>
    public virtual string GetLibraryName (EBelreroSearchLibrary eSearchLibrary, string strInkName)
    {
      if (strInkName == null)
      {
        throw new ArgumentNullException("strInkName");
      }

      string strResult = null;
      if (eSearchLibrary != EBelreroSearchLibrary.ALL)
      {
        // Fetched before the existence check so that the error message can name the library that
        // was searched.
        strResult = GetLibraryName(eSearchLibrary);
        if (!MatchingInkNameExists(eSearchLibrary, strInkName))
        {
          throw new ApplicationException (string.Format (ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Could not find the ink name [{0}] in the library [{1}]"), strInkName, strResult));
        }
      }
      else
      {
        strResult = SearchIInAllLibraries(strInkName, eSearchLibrary);
      }

      return strResult;
    }

    /// <summary>
    /// Order matters: an ink listed in several libraries resolves to the first one probed. For
    /// example, an ink in USR and OTHER but not STD returns the USR name, which is the case
    /// test_AllInkLibraryName_FoundInUSR checks.
    /// </summary>
    private string SearchIInAllLibraries(string strInkName, EBelreroSearchLibrary eSearchLibrary)
    {
        string strResult;
      
        if (MatchingInkNameExists(EBelreroSearchLibrary.STD, strInkName))
        {
          strResult = GetLibraryName(EBelreroSearchLibrary.STD);
        }
        else if (MatchingInkNameExists(EBelreroSearchLibrary.USR, strInkName))
        {
          strResult = GetLibraryName(EBelreroSearchLibrary.USR);
        }
        else if (MatchingInkNameExists(EBelreroSearchLibrary.OTHER, strInkName))
        {
          strResult = GetLibraryName(EBelreroSearchLibrary.OTHER);
        }
        else
        {
          // Reports the enum name of the requested search, ALL on this path, because no single
          // library applies.
          throw new ApplicationException (string.Format (ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Could not find the ink name [{0}] in the library [{1}]"), strInkName, eSearchLibrary.ToString()));
        }
        return strResult;
    }

    private bool MatchingInkNameExists (EBelreroSearchLibrary eSearchLibrary, string strTargetInkName)
    {
      // Each call resolves the configured name and requests a fresh ink list from the data source,
      // so up to three lists are fetched for an ALL search.
      string strLibraryName = (string)m_hash[eSearchLibrary];
      ArrayList alInkNamesAvailable = m_colorDataSource.ListInkNames(strLibraryName);
      return MatchingInkNameExists(alInkNamesAvailable, strTargetInkName);
    }

    private bool MatchingInkNameExists(ArrayList alCandidateNames, string strTargetInkName)
    {
      // Each element is cast to string as the loop runs. An empty list returns false.
      foreach (string strCandidateName in alCandidateNames)
      {
        // Ordinal, case-sensitive comparison called on the target, which the public entry point
        // has already checked for null, so a null candidate just fails to match.
        if (strTargetInkName.Equals(strCandidateName))
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Nested inside the class under test. SetUp runs before each test and builds a fresh mock and
    /// determiner, so names added in one test never carry over to another.
    /// </summary>
    [TestFixture]
    public class BelreroSearchLibraryDeterminerTest
    {
      public string m_strStdLibrary;
      public string m_strUsrLibrary;
      public string m_strOtherLibrary;
      public ColorDataSourceMock m_dsMock;
      public BelreroSearchLibraryDeterminer m_determiner;
      
      [SetUp]
      public void SetUp()
      {
        // The three names must differ because the mock chooses which ink list to return by
        // comparing against them.
        m_strStdLibrary = "I am the Standard Library";
        m_strUsrLibrary = "I am the User Library";
        m_strOtherLibrary = "I am the Other Library";
        m_dsMock = new ColorDataSourceMock(m_strStdLibrary, m_strUsrLibrary, m_strOtherLibrary);
        m_determiner = new BelreroSearchLibraryDeterminer(m_strStdLibrary, m_strUsrLibrary, m_strOtherLibrary, m_dsMock);
      }

      /// <summary>
      /// Each of these three tests puts one other name in the queried library, so the scan runs
      /// over a non-empty list and still misses.
      /// </summary>
      [Test]
      [ExpectedException(typeof(ApplicationException))]
      public void test_UserCantFindInk()
      {
        m_dsMock.m_alValidInkNamesUsr.Add("I Exist");
        m_determiner.GetLibraryName(EBelreroSearchLibrary.USR, "I DONT Exist");
      }

      [Test]
      [ExpectedException(typeof(ApplicationException))]
      public void test_StdCantFindInk()
      {
        m_dsMock.m_alValidInkNamesStd.Add("I Exist");
        m_determiner.GetLibraryName(EBelreroSearchLibrary.STD, "I DONT Exist");
      }

      [Test]
      [ExpectedException(typeof(ApplicationException))]
      public void test_OtherCantFindInk()
      {
        m_dsMock.m_alValidInkNamesOther.Add("I Exist");
        m_determiner.GetLibraryName(EBelreroSearchLibrary.OTHER, "I DONT Exist");
      }

      /// <summary>
      /// The ink is present in every library, so a specific search must return the requested
      /// library's name rather than the first library that matches.
      /// </summary>
      [Test]
      public void test_UserInkLibraryName()
      {
        m_dsMock.m_alValidInkNamesUsr.Add("I Exist");
        m_dsMock.m_alValidInkNamesStd.Add("I Exist");
        m_dsMock.m_alValidInkNamesOther.Add("I Exist");
        m_dsMock.m_alValidInkNamesUsr.Add("Another");
        m_dsMock.m_alValidInkNamesStd.Add("Another");
        m_dsMock.m_alValidInkNamesOther.Add("Another");
        string strLibraryName = m_determiner.GetLibraryName(EBelreroSearchLibrary.USR, "I Exist");
        Assert.AreEqual(m_strUsrLibrary, strLibraryName, "Found the wrong library");
      }

      /// <summary>
      /// Same data as the USR case; only the requested library changes, and the result must follow
      /// it.
      /// </summary>
      [Test]
      public void test_STDInkLibraryName()
      {
        m_dsMock.m_alValidInkNamesUsr.Add("I Exist");
        m_dsMock.m_alValidInkNamesStd.Add("I Exist");
        m_dsMock.m_alValidInkNamesOther.Add("I Exist");
        m_dsMock.m_alValidInkNamesUsr.Add("Another");
        m_dsMock.m_alValidInkNamesStd.Add("Another");
        m_dsMock.m_alValidInkNamesOther.Add("Another");
        string strLibraryName = m_determiner.GetLibraryName(EBelreroSearchLibrary.STD, "I Exist");
        Assert.AreEqual(m_strStdLibrary, strLibraryName, "Found the wrong library");
      }

      /// <summary>
      /// Same data again, with OTHER requested, so the OTHER name must come back even though STD
      /// also holds the ink.
      /// </summary>
      [Test]
      public void test_OtherInkLibraryName()
      {
        m_dsMock.m_alValidInkNamesUsr.Add("I Exist");
        m_dsMock.m_alValidInkNamesStd.Add("I Exist");
        m_dsMock.m_alValidInkNamesOther.Add("I Exist");
        m_dsMock.m_alValidInkNamesUsr.Add("Another");
        m_dsMock.m_alValidInkNamesStd.Add("Another");
        m_dsMock.m_alValidInkNamesOther.Add("Another");
        string strLibraryName = m_determiner.GetLibraryName(EBelreroSearchLibrary.OTHER, "I Exist");
        Assert.AreEqual(m_strOtherLibrary, strLibraryName, "Found the wrong library");
      }

      /// <summary>
      /// The requested ink is absent from every list, so the lookup must end in
      /// ApplicationException.
      /// </summary>
      [Test]
      [ExpectedException(typeof(ApplicationException))]
      public void test_AllInkLibraryName_NothingFound()
      {
        m_dsMock.m_alValidInkNamesUsr.Add("I Exist");
        m_dsMock.m_alValidInkNamesStd.Add("I Exist");
        m_dsMock.m_alValidInkNamesOther.Add("I Exist");
        m_dsMock.m_alValidInkNamesUsr.Add("Another");
        m_dsMock.m_alValidInkNamesStd.Add("Another");
        m_dsMock.m_alValidInkNamesOther.Add("Another");
        m_determiner.GetLibraryName(EBelreroSearchLibrary.OTHER, "I DONT Exist");
      }

      /// <summary>
      /// With the ink in all three libraries, the ALL search must stop at STD, the first one
      /// probed.
      /// </summary>
      [Test]
      public void test_AllInkLibraryName_FoundInStd()
      {
        m_dsMock.m_alValidInkNamesUsr.Add("I Exist");
        m_dsMock.m_alValidInkNamesStd.Add("I Exist");
        m_dsMock.m_alValidInkNamesOther.Add("I Exist");
        m_dsMock.m_alValidInkNamesUsr.Add("Another");
        m_dsMock.m_alValidInkNamesStd.Add("Another");
        m_dsMock.m_alValidInkNamesOther.Add("Another");
        string strLibraryName = m_determiner.GetLibraryName(EBelreroSearchLibrary.ALL, "I Exist");
        Assert.AreEqual(m_strStdLibrary, strLibraryName, "Found the wrong library.  Should have found Std library");
      }

      /// <summary>
      /// STD lacks the ink, so the search moves on and must stop at USR even though OTHER also
      /// holds it.
      /// </summary>
      [Test]
      public void test_AllInkLibraryName_FoundInUSR()
      {
        m_dsMock.m_alValidInkNamesUsr.Add("I Exist");
        m_dsMock.m_alValidInkNamesStd.Add("I DONT Exist");
        m_dsMock.m_alValidInkNamesOther.Add("I Exist");
        m_dsMock.m_alValidInkNamesUsr.Add("Another");
        m_dsMock.m_alValidInkNamesStd.Add("Another");
        m_dsMock.m_alValidInkNamesOther.Add("Another");
        string strLibraryName = m_determiner.GetLibraryName(EBelreroSearchLibrary.ALL, "I Exist");
        Assert.AreEqual(m_strUsrLibrary, strLibraryName, "Found the wrong library.  Should have found Usr library");
      }

      /// <summary>
      /// Only OTHER holds the ink, so the search falls through both STD and USR before matching.
      /// </summary>
      [Test]
      public void test_AllInkLibraryName_FoundInOther()
      {
        m_dsMock.m_alValidInkNamesUsr.Add("I DONT Exist");
        m_dsMock.m_alValidInkNamesStd.Add("I DONT Exist");
        m_dsMock.m_alValidInkNamesOther.Add("I Exist");
        m_dsMock.m_alValidInkNamesUsr.Add("Another");
        m_dsMock.m_alValidInkNamesStd.Add("Another");
        m_dsMock.m_alValidInkNamesOther.Add("Another");
        string strLibraryName = m_determiner.GetLibraryName(EBelreroSearchLibrary.ALL, "I Exist");
        Assert.AreEqual(m_strOtherLibrary, strLibraryName, "Found the wrong library.  Should have found Other library");
      }

      /// <summary>
      /// Stub data source in which only ListInkNames has behavior. The other members return 0, null
      /// or false, except HasTargetColor, which returns true, and the void members do nothing.
      /// </summary>
      public class ColorDataSourceMock : ColorDataSource
      {
        /// <summary>
        /// Public so tests can fill them directly. ListInkNames hands back these same instances, so
        /// names added after construction are seen by the determiner.
        /// </summary>
        public ArrayList m_alValidInkNamesStd = new ArrayList();
        public ArrayList m_alValidInkNamesUsr = new ArrayList();
        public ArrayList m_alValidInkNamesOther = new ArrayList();
        
        private string m_strStd;
        private string m_strUsr;
        private string m_strOther;
        
        /// <summary>
        /// Keeps the library names used for routing; they should match those given to the
        /// determiner in SetUp.
        /// </summary>
        public ColorDataSourceMock(string strStd, string strUsr, string strOther)
        {
          m_strStd = strStd;
          m_strUsr = strUsr;
          m_strOther = strOther;
        }

        public override int AddColor (string strGroupName, Ink ink)
        {
          return 0;
        }

        public override int AddColorGroup (string strColorGroupName, string plPaletteOID, int plVersion, DateTime? plExpiration, int plStatus)
        {
          return 0;
        }

        public override bool CanDeleteColor (string strColorGroupName, string strColorName)
        {
          return false;
        }

        public override bool CanDeleteColorGroup (string strColorGroupName)
        {
          return false;
        }

        public override void DeleteColor (string strColorGroupName, string strColorName)
        {
        }

        public override void DeleteColorGroup (string strColorGroupName)
        {
        }

        public override void DeletePantoneLiveColorGroups()
        {
        }

        public override void InvalidatePantoneLiveColorGroups()
        {
        }

        public override System.Collections.Generic.List <TemplateColorGroup> ListColorGroups()
        {
          return null;
        }

        /// <summary>
        /// Routes by string equality against the constructor's names. An unknown name gets a new
        /// empty list, so the determiner finds no match instead of failing.
        /// </summary>
        public override ArrayList ListInkNames (string strColorGroupName)
        {
          if (strColorGroupName == m_strStd)
          {
            return m_alValidInkNamesStd;
          }
          if (strColorGroupName == m_strUsr)
          {
            return m_alValidInkNamesUsr;
          }
          if (strColorGroupName == m_strOther)
          {
            return m_alValidInkNamesOther;
          }
          return new ArrayList();
        }

        public override ArrayList ListTargetColorNames (string strColorGroupName, ColorBar.EPatchType ePatchType)
        {
          return null;
        }

        public override TemplateColorGroup LoadTemplateColorGroup(string colorGroupName)
        {
          return null;
        }

        public override Ink LoadInk (string strColorGroupName, string strColorName)
        {
          return null;
        }

        public override InkDefinition LoadInkDefinition (string name)
        {
          return null;
        }

        public override TargetColor LoadTargetColor (string strColorName, string strColorGroupName)
        {
          return null;
        }

        public override TargetColor LoadTargetColor (System.Guid plGuid)
        {
          return null;
        }

        public override int RenameColorGroup (string strCurrentName, string strNewName)
        {
          return 0;
        }

        public override int RenameTargetColor (string strColorGroupName, string strColorName, string strNewColorName)
        {
          return 0;
        }

        public override int StoreInkDefinition (InkDefinition inkDefn)
        {
          return 0;
        }

        public override void UpdateInk (string strColorGroupName, Ink ink, string strInkOldName)
        {
        }

        public override bool HasTargetColor(string strColorName, string strColorGroupName)
        {
          return true;
        }

        public override System.Collections.Generic.IList <TemplateColorGroup> GetTemplateColorGroups()
        {
          return null;
        }

        public override void UpdateColorGroup (int coGrId, string colorGroupName, string plPaletteOID, int plVersion, DateTime? plExpiration, int plStatus)
        {
        }
      }
    }
  }
}
