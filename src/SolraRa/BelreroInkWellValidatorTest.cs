/*
 * Unit tests pin down how BelreroInkWellValidator.Validate turns an ink well into a ColorKey,
 * using test doubles for the well, the library determiner and the color key finder. Each test sets
 * the well's Has flags and values, calls Validate with a ref key, then checks the returned flag,
 * the key written back and the arguments each double recorded. The assertions expect a search
 * library plus a name to go through the determiner, with the custom ink name tried before the
 * plain ink name; otherwise a Lab value goes through the finder; otherwise the call returns false
 * or throws. SetUp runs before each test, and Initialize there supplies the settings the finder
 * assertions expect.
 */
using System;
using NUnit.Framework;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using ATSIICore;
using ATSIICore.ColorLookUp;

namespace SolraRa
{
	[TestFixture]
	public class BelreroInkWellValidatorTest
	{
		/// <summary>
		/// Color key search double that records every argument of its latest GetBestMatchFor call
		/// and always returns m_ck. A test can therefore check both what the validator passed in
		/// and whether the returned key reached the caller.
		/// </summary>
		public class ColorKeyFinderMock : ColorKeyFinder
		{
			public ATSIICore.ColorData m_cdTarget;
			public EDEType m_eDEType;
			public double m_dL;
			public double m_dC;
			public double m_dH;
			/// <summary>
			/// Key returned from every call; tests compare the validator's output against
			/// ("red","library") to show that the Lab path produced the key.
			/// </summary>
			public ATSIICore.ColorKey m_ck = new ATSIICore.ColorKey("red", "library");

			public override ColorKey GetBestMatchFor(ColorData cdTarget, EDEType eDEType, double dL, double dC, double dH)
			{
				m_cdTarget = cdTarget;
				m_eDEType = eDEType;
				m_dL = dL;
				m_dC = dC;
				m_dH = dH;
				return m_ck;
			}
		}

		/// <summary>
		/// Library lookup double that can be told to throw: while m_ex is set, the first
		/// m_iFailures calls throw it, and later calls record their arguments and return
		/// m_strFoundLibraryName.
		/// </summary>
		public class BelreroSearchLibraryDeterminerMock : BelreroSearchLibraryDeterminer
		{
			public string m_strFoundLibraryName;
			public Exception m_ex;
			/// <summary>
			/// Count of calls that throw when m_ex is set, decremented on each throw. The default
			/// of 1 gives one failure and then success, for example a failed custom name followed
			/// by a successful plain ink name; 2 makes both of those attempts fail.
			/// </summary>
			public int m_iFailures = 1;
			public EBelreroSearchLibrary m_eSearchLibrary;
			public string m_strInkName;

			public override string GetLibraryName(EBelreroSearchLibrary eSearchLibrary, string strInkName)
			{
				// The throw happens before the arguments are recorded, so m_eSearchLibrary and
				// m_strInkName hold only the arguments of the last successful call; a failed
				// attempt leaves them unchanged.
				if (m_ex != null && m_iFailures > 0)
				{
					m_iFailures--;
					throw m_ex;
				}

				m_eSearchLibrary = eSearchLibrary;
				m_strInkName = strInkName;
				return m_strFoundLibraryName;
			}
		}

		/// <summary>
		/// Well double whose answers come straight from public fields. Each Has flag is independent
		/// of the value it guards, and all flags start false, so a new mock reports an empty well.
		/// </summary>
		public class BelreroInkWellMock : BelreroInkWell
		{
			public string m_strInkName;
			public string m_strCustomInkName;
			public CIELABCOORD m_lab;
			public EBelreroSearchLibrary m_eSearchLibrary;
			public bool m_bHasCustomInkName;
			public bool m_bHasInkName;
			public bool m_bHasLab;
			public bool m_bHasSearchLibrary;

			public override string GetInkName()
			{
				return m_strInkName;
			}

			public override string GetCustomInkName()
			{
				return m_strCustomInkName;
			}

			public override CIELABCOORD GetLab()
			{
				return m_lab;
			}

			public override EBelreroSearchLibrary GetSearchLibrary()
			{
				return m_eSearchLibrary;
			}

			public override bool HasCustomInkName()
			{
				return m_bHasCustomInkName;
			}

			public override bool HasInkName()
			{
				return m_bHasInkName;
			}

			public override bool HasLAB()
			{
				return m_bHasLab;
			}

			public override bool HasSearchLibrary()
			{
				return m_bHasSearchLibrary;
			}
		}

		/// <summary>
		/// Recreated in SetUp for every test, so failure counters and recorded arguments never
		/// carry over between tests.
		/// </summary>
		public BelreroSearchLibraryDeterminerMock m_determiner;
		public BelreroInkWellValidator m_validator;
		public ColorKeyFinderMock m_ckFinder;

		[SetUp]
		public void SetUp()
		{
			m_determiner = new BelreroSearchLibraryDeterminerMock();
			m_ckFinder = new ColorKeyFinderMock();
			// The determiner is fixed at construction, while the finder only arrives through
			// Initialize; test_Validate_NotInitialized relies on this split by building a
			// validator that never gets Initialize.
			m_validator = new BelreroInkWellValidator(m_determiner);
			// The tests expect the DE type, the first two tolerances, and the illuminant, density
			// status and calibration space given here to reappear in the finder call. Changing any
			// of these values means changing those assertions too.
			m_validator.Initialize(m_ckFinder, EDEType.deTypeCIELab, 1, 1, 1, EIllumObs.io_D50, EDensityStatus.dsT, ECalSpaceType.calSpace_TruShade);
		}

		/// <summary>
		/// An initialized validator returns false for the same empty well (see test_NothingSet), so
		/// the ApplicationException here comes from the missing Initialize, not from the well's
		/// content.
		/// </summary>
		[Test]
		public void test_Validate_NotInitialized()
		{
			m_validator = new BelreroInkWellValidator(m_determiner);
			BelreroInkWellMock well = new BelreroInkWellMock();
			ColorKey ck = new ColorKey("", "");

			try
			{
				m_validator.Validate(well, ref ck);
				Assert.Fail("should have thrown");
			}
			catch (ApplicationException)
			{
			}
		}

		/// <summary>
		/// An empty well is not an error: Validate returns false instead of throwing, unlike wells
		/// that have only a name or only a library.
		/// </summary>
		[Test]
		public void test_NothingSet()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			ColorKey ck = new ColorKey("", "");

			Assert.IsFalse(m_validator.Validate(well, ref ck));
		}

		/// <summary>
		/// Lab alone is enough: the validator asks the finder for a best match and passes that key
		/// back through the ref parameter.
		/// </summary>
		[Test]
		public void test_LabOnly()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasLab = true;
			well.m_lab = new CIELABCOORD(1, 1, 1);
			ColorKey ck = new ColorKey("", "");

			Assert.IsTrue(m_validator.Validate(well, ref ck));
			Assert.AreEqual(EDEType.deTypeCIELab, m_ckFinder.m_eDEType);
			// Both 1 values trace back to the tolerances passed to Initialize in SetUp; the mock
			// also records dH, but no test checks it.
			Assert.AreEqual(1, m_ckFinder.m_dL);
			Assert.AreEqual(1, m_ckFinder.m_dC);
			// The finder's target must pair the well's Lab value with the illuminant, density
			// status and calibration space from Initialize.
			Assert.AreEqual(new ColorData(well.m_lab, EIllumObs.io_D50, EDensityStatus.dsT, ECalSpaceType.calSpace_TruShade), m_ckFinder.m_cdTarget);
			Assert.AreEqual(new ColorKey("red", "library"), ck);
		}

		/// <summary>
		/// An ink name with neither a library nor a Lab value cannot be resolved, so Validate
		/// throws ApplicationException.
		/// </summary>
		[Test]
		public void test_InkNameOnly()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasInkName = true;
			well.m_strInkName = "InkName";
			ColorKey ck = new ColorKey("", "");

			try
			{
				m_validator.Validate(well, ref ck);
				Assert.Fail("should have thrown");
			}
			catch (ApplicationException)
			{
			}
		}

		/// <summary>
		/// Without a search library the ink name is ignored, and the key is still the finder's
		/// ("red","library").
		/// </summary>
		[Test]
		public void test_InkNameLab()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasLab = true;
			well.m_lab = new CIELABCOORD(1, 1, 1);
			well.m_bHasInkName = true;
			well.m_strInkName = "InkName";
			ColorKey ck = new ColorKey("", "");

			Assert.IsTrue(m_validator.Validate(well, ref ck));
			Assert.AreEqual(EDEType.deTypeCIELab, m_ckFinder.m_eDEType);
			Assert.AreEqual(1, m_ckFinder.m_dL);
			Assert.AreEqual(1, m_ckFinder.m_dC);
			Assert.AreEqual(new ColorData(well.m_lab, EIllumObs.io_D50, EDensityStatus.dsT, ECalSpaceType.calSpace_TruShade), m_ckFinder.m_cdTarget);
			Assert.AreEqual(new ColorKey("red", "library"), ck);
		}

		/// <summary>
		/// A library with no ink name and no Lab value throws, since the determiner has no name to
		/// look up.
		/// </summary>
		[Test]
		public void test_LibOnly()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasSearchLibrary = true;
			well.m_eSearchLibrary = EBelreroSearchLibrary.STD;
			ColorKey ck = new ColorKey("", "");

			try
			{
				m_validator.Validate(well, ref ck);
				Assert.Fail("should have thrown");
			}
			catch (ApplicationException)
			{
			}
		}

		/// <summary>
		/// A library plus Lab but no ink name falls back to the finder; only the finder's arguments
		/// are checked here, not the returned key.
		/// </summary>
		[Test]
		public void test_LibNameLab()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasLab = true;
			well.m_lab = new CIELABCOORD(1, 1, 1);
			well.m_bHasSearchLibrary = true;
			well.m_eSearchLibrary = EBelreroSearchLibrary.STD;
			ColorKey ck = new ColorKey("", "");

			Assert.IsTrue(m_validator.Validate(well, ref ck));
			Assert.AreEqual(EDEType.deTypeCIELab, m_ckFinder.m_eDEType);
			Assert.AreEqual(1, m_ckFinder.m_dL);
			Assert.AreEqual(1, m_ckFinder.m_dC);
			Assert.AreEqual(new ColorData(well.m_lab, EIllumObs.io_D50, EDensityStatus.dsT, ECalSpaceType.calSpace_TruShade), m_ckFinder.m_cdTarget);
		}

		/// <summary>
		/// A library plus an ink name takes the determiner path: the key pairs the ink name with
		/// the library name the determiner reports, giving ("InkName","Standard").
		/// </summary>
		[Test]
		public void test_LibInkName_DeterminerSuccess()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasInkName = true;
			well.m_strInkName = "InkName";
			well.m_bHasSearchLibrary = true;
			well.m_eSearchLibrary = EBelreroSearchLibrary.STD;
			m_determiner.m_strFoundLibraryName = "Standard";
			ColorKey ck = new ColorKey("", "");

			Assert.IsTrue(m_validator.Validate(well, ref ck));
			Assert.AreEqual(new ColorKey("InkName", "Standard"), ck);
			Assert.AreEqual(EBelreroSearchLibrary.STD, m_determiner.m_eSearchLibrary);
			Assert.AreEqual("InkName", m_determiner.m_strInkName);
		}

		/// <summary>
		/// With only the plain ink name to try, Validate does not catch the determiner's exception,
		/// and that same exception object reaches the caller.
		/// </summary>
		[Test]
		public void test_LibInkName_DeterminerFail()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasInkName = true;
			well.m_strInkName = "InkName";
			well.m_bHasSearchLibrary = true;
			well.m_eSearchLibrary = EBelreroSearchLibrary.STD;
			m_determiner.m_ex = new Exception("gotcha");
			ColorKey ck = new ColorKey("", "");

			try
			{
				// If Validate returned instead of throwing, Assert.Fail's own exception would land
				// in this catch, and AreSame would then fail because it is not m_ex, so the test
				// still fails.
				Assert.IsTrue(m_validator.Validate(well, ref ck));
				Assert.Fail("should have thrown");
			}
			catch (Exception ex)
			{
				Assert.AreSame(m_determiner.m_ex, ex);
			}
		}

		/// <summary>
		/// With a library, an ink name and Lab all set, the determiner path wins, and the key is
		/// not the finder's ("red","library").
		/// </summary>
		[Test]
		public void test_Everything_DeterminerSuccess()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasInkName = true;
			well.m_strInkName = "InkName";
			well.m_bHasSearchLibrary = true;
			well.m_eSearchLibrary = EBelreroSearchLibrary.STD;
			m_determiner.m_strFoundLibraryName = "Standard";
			well.m_bHasLab = true;
			well.m_lab = new CIELABCOORD(1, 1, 1);
			ColorKey ck = new ColorKey("", "");

			Assert.IsTrue(m_validator.Validate(well, ref ck));
			Assert.AreEqual(new ColorKey("InkName", "Standard"), ck);
			Assert.AreEqual(EBelreroSearchLibrary.STD, m_determiner.m_eSearchLibrary);
			Assert.AreEqual("InkName", m_determiner.m_strInkName);
		}

		/// <summary>
		/// A Lab value does not rescue a failed library lookup: the determiner's exception still
		/// propagates instead of the finder being used.
		/// </summary>
		[Test]
		public void test_Everything_DeterminerFail()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasInkName = true;
			well.m_strInkName = "InkName";
			well.m_bHasSearchLibrary = true;
			well.m_eSearchLibrary = EBelreroSearchLibrary.STD;
			well.m_bHasLab = true;
			well.m_lab = new CIELABCOORD(1, 1, 1);
			m_determiner.m_ex = new Exception("gotcha");
			ColorKey ck = new ColorKey("", "");

			try
			{
				Assert.IsTrue(m_validator.Validate(well, ref ck));
				Assert.Fail("should have thrown");
			}
			catch (Exception ex)
			{
				Assert.AreSame(m_determiner.m_ex, ex);
			}
		}

		/// <summary>
		/// On the Lab path the custom ink name plays no part, and the key is still the finder's.
		/// </summary>
		[Test]
		public void test_LabOnly_HasCustomInk()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasLab = true;
			well.m_lab = new CIELABCOORD(1, 1, 1);
			well.m_bHasCustomInkName = true;
			well.m_strCustomInkName = "custom";
			ColorKey ck = new ColorKey("", "");

			Assert.IsTrue(m_validator.Validate(well, ref ck));
			Assert.AreEqual(EDEType.deTypeCIELab, m_ckFinder.m_eDEType);
			Assert.AreEqual(1, m_ckFinder.m_dL);
			Assert.AreEqual(1, m_ckFinder.m_dC);
			Assert.AreEqual(new ColorData(well.m_lab, EIllumObs.io_D50, EDensityStatus.dsT, ECalSpaceType.calSpace_TruShade), m_ckFinder.m_cdTarget);
			Assert.AreEqual(new ColorKey("red", "library"), ck);
		}

		/// <summary>
		/// A custom name plus an ink name, with no library and no Lab, is still unresolvable and
		/// throws.
		/// </summary>
		[Test]
		public void test_InkNameOnly_HasCustomInk()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasInkName = true;
			well.m_strInkName = "InkName";
			well.m_bHasCustomInkName = true;
			well.m_strCustomInkName = "custom";
			ColorKey ck = new ColorKey("", "");

			try
			{
				m_validator.Validate(well, ref ck);
				Assert.Fail("should have thrown");
			}
			catch (ApplicationException)
			{
			}
		}

		/// <summary>
		/// With no library, neither name affects the result, and the Lab path supplies the finder's
		/// key.
		/// </summary>
		[Test]
		public void test_InkNameLab_HasCustomInk()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasLab = true;
			well.m_lab = new CIELABCOORD(1, 1, 1);
			well.m_bHasInkName = true;
			well.m_strInkName = "InkName";
			well.m_bHasCustomInkName = true;
			well.m_strCustomInkName = "custom";
			ColorKey ck = new ColorKey("", "");

			Assert.IsTrue(m_validator.Validate(well, ref ck));
			Assert.AreEqual(EDEType.deTypeCIELab, m_ckFinder.m_eDEType);
			Assert.AreEqual(1, m_ckFinder.m_dL);
			Assert.AreEqual(1, m_ckFinder.m_dC);
			Assert.AreEqual(new ColorData(well.m_lab, EIllumObs.io_D50, EDensityStatus.dsT, ECalSpaceType.calSpace_TruShade), m_ckFinder.m_cdTarget);
			Assert.AreEqual(new ColorKey("red", "library"), ck);
		}

		/// <summary>
		/// With a library, the custom ink name alone is enough for the determiner path, and the key
		/// pairs "custom" with the found library.
		/// </summary>
		[Test]
		public void test_LibOnly_HasCustomInk_determinerSuccess()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasSearchLibrary = true;
			well.m_eSearchLibrary = EBelreroSearchLibrary.STD;
			well.m_bHasCustomInkName = true;
			well.m_strCustomInkName = "custom";
			m_determiner.m_strFoundLibraryName = "Standard";
			ColorKey ck = new ColorKey("", "");

			Assert.IsTrue(m_validator.Validate(well, ref ck));
			Assert.AreEqual(new ColorKey("custom", "Standard"), ck);
			Assert.AreEqual(EBelreroSearchLibrary.STD, m_determiner.m_eSearchLibrary);
			Assert.AreEqual("custom", m_determiner.m_strInkName);
		}

		/// <summary>
		/// The custom name is the only candidate here, so its single failure passes straight to the
		/// caller.
		/// </summary>
		[Test]
		public void test_LibOnly_HasCustomInk_determinerFail()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasSearchLibrary = true;
			well.m_eSearchLibrary = EBelreroSearchLibrary.STD;
			well.m_bHasCustomInkName = true;
			well.m_strCustomInkName = "custom";
			m_determiner.m_strFoundLibraryName = "Standard";
			m_determiner.m_ex = new Exception("gotcha");
			ColorKey ck = new ColorKey("", "");

			try
			{
				Assert.IsTrue(m_validator.Validate(well, ref ck));
				Assert.Fail("should have thrown");
			}
			catch (Exception ex)
			{
				Assert.AreSame(m_determiner.m_ex, ex);
			}
		}

		/// <summary>
		/// The custom name with a library still goes through the determiner even though Lab is set,
		/// and the finder's key is not used.
		/// </summary>
		[Test]
		public void test_LibNameLab_HasCustomInk_DeterminerSuccess()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasLab = true;
			well.m_lab = new CIELABCOORD(1, 1, 1);
			well.m_bHasSearchLibrary = true;
			well.m_eSearchLibrary = EBelreroSearchLibrary.STD;
			well.m_bHasCustomInkName = true;
			well.m_strCustomInkName = "custom";
			m_determiner.m_strFoundLibraryName = "Standard";
			ColorKey ck = new ColorKey("", "");

			Assert.IsTrue(m_validator.Validate(well, ref ck));
			Assert.AreEqual(new ColorKey("custom", "Standard"), ck);
			Assert.AreEqual(EBelreroSearchLibrary.STD, m_determiner.m_eSearchLibrary);
			Assert.AreEqual("custom", m_determiner.m_strInkName);
		}

		/// <summary>
		/// The failed custom lookup propagates; the Lab value is not tried as a fallback.
		/// </summary>
		[Test]
		public void test_LibNameLab_HasCustomInk_DeterminerFail()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasLab = true;
			well.m_lab = new CIELABCOORD(1, 1, 1);
			well.m_bHasSearchLibrary = true;
			well.m_eSearchLibrary = EBelreroSearchLibrary.STD;
			well.m_bHasCustomInkName = true;
			well.m_strCustomInkName = "custom";
			m_determiner.m_strFoundLibraryName = "Standard";
			m_determiner.m_ex = new Exception("gotcha");
			ColorKey ck = new ColorKey("", "");

			try
			{
				Assert.IsTrue(m_validator.Validate(well, ref ck));
				Assert.Fail("should have thrown");
			}
			catch (Exception ex)
			{
				Assert.AreSame(m_determiner.m_ex, ex);
			}
		}

		/// <summary>
		/// When both names are present the custom name is preferred: the determiner records
		/// "custom", and the key is ("custom","Standard").
		/// </summary>
		[Test]
		public void test_LibInkName_DeterminerSuccess_HasCustomInk()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasInkName = true;
			well.m_strInkName = "InkName";
			well.m_bHasSearchLibrary = true;
			well.m_bHasCustomInkName = true;
			well.m_strCustomInkName = "custom";
			well.m_eSearchLibrary = EBelreroSearchLibrary.STD;
			m_determiner.m_strFoundLibraryName = "Standard";

			ColorKey ck = new ColorKey("", "");

			Assert.IsTrue(m_validator.Validate(well, ref ck));
			Assert.AreEqual(new ColorKey("custom", "Standard"), ck);
			Assert.AreEqual(EBelreroSearchLibrary.STD, m_determiner.m_eSearchLibrary);
			Assert.AreEqual("custom", m_determiner.m_strInkName);
		}

		/// <summary>
		/// With m_iFailures left at 1, the lookup for the custom name throws and the validator
		/// retries with the plain ink name, which succeeds. The recorded arguments and the key
		/// therefore show "InkName".
		/// </summary>
		[Test]
		public void test_LibInkName_HasCustomInk_DeterminerFailsForCustom_DeterminerSucessForInkName()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasInkName = true;
			well.m_strInkName = "InkName";
			well.m_bHasSearchLibrary = true;
			well.m_eSearchLibrary = EBelreroSearchLibrary.STD;
			well.m_bHasCustomInkName = true;
			well.m_strCustomInkName = "custom";
			m_determiner.m_strFoundLibraryName = "Standard";
			m_determiner.m_ex = new Exception("gotcha");
			ColorKey ck = new ColorKey("", "");

			Assert.IsTrue(m_validator.Validate(well, ref ck));
			Assert.AreEqual(new ColorKey("InkName", "Standard"), ck);
			Assert.AreEqual(EBelreroSearchLibrary.STD, m_determiner.m_eSearchLibrary);
			Assert.AreEqual("InkName", m_determiner.m_strInkName);
		}

		/// <summary>
		/// With m_iFailures at 2, both the custom-name and the ink-name lookups throw, and the
		/// exception reaches the caller instead of being swallowed.
		/// </summary>
		[Test]
		public void test_LibInkName_HasCustomInk_DeterminerFailsForCustom_DeterminerFailureForInkName()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasInkName = true;
			well.m_strInkName = "InkName";
			well.m_bHasSearchLibrary = true;
			well.m_eSearchLibrary = EBelreroSearchLibrary.STD;
			well.m_bHasCustomInkName = true;
			well.m_strCustomInkName = "custom";
			m_determiner.m_strFoundLibraryName = "Standard";
			m_determiner.m_ex = new Exception("gotcha");
			m_determiner.m_iFailures = 2;
			ColorKey ck = new ColorKey("", "");

			try
			{
				Assert.IsTrue(m_validator.Validate(well, ref ck));
				Assert.Fail("should have thrown");
			}
			catch (Exception ex)
			{
				Assert.AreSame(m_determiner.m_ex, ex);
			}
		}

		/// <summary>
		/// Everything set and the lookup succeeds: the custom name wins over the ink name, and the
		/// determiner wins over Lab.
		/// </summary>
		[Test]
		public void test_Everything_DeterminerSuccess_HasCustomInk()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasInkName = true;
			well.m_strInkName = "InkName";
			well.m_bHasSearchLibrary = true;
			well.m_eSearchLibrary = EBelreroSearchLibrary.STD;
			m_determiner.m_strFoundLibraryName = "Standard";
			well.m_bHasCustomInkName = true;
			well.m_strCustomInkName = "custom";
			well.m_bHasLab = true;
			well.m_lab = new CIELABCOORD(1, 1, 1);
			ColorKey ck = new ColorKey("", "");

			Assert.IsTrue(m_validator.Validate(well, ref ck));
			Assert.AreEqual(new ColorKey("custom", "Standard"), ck);
			Assert.AreEqual(EBelreroSearchLibrary.STD, m_determiner.m_eSearchLibrary);
			Assert.AreEqual("custom", m_determiner.m_strInkName);
		}

		/// <summary>
		/// Both name lookups fail, and the Lab value is still not used as a fallback, so the
		/// exception propagates.
		/// </summary>
		[Test]
		public void test_Everything_DeterminerFail_HasCustomInk()
		{
			BelreroInkWellMock well = new BelreroInkWellMock();
			well.m_bHasInkName = true;
			well.m_strInkName = "InkName";
			well.m_bHasSearchLibrary = true;
			well.m_eSearchLibrary = EBelreroSearchLibrary.STD;
			well.m_bHasCustomInkName = true;
			well.m_strCustomInkName = "custom";
			well.m_bHasLab = true;
			well.m_lab = new CIELABCOORD(1, 1, 1);
			m_determiner.m_iFailures = 2;
			m_determiner.m_ex = new Exception("gotcha");
			ColorKey ck = new ColorKey("", "");

			try
			{
				Assert.IsTrue(m_validator.Validate(well, ref ck));
				Assert.Fail("should have thrown");
			}
			catch (Exception ex)
			{
				Assert.AreSame(m_determiner.m_ex, ex);
			}
		}

        /*
            Lab Target value and search library selected and "PANTONER Some Color" custom ink name
            The ink name gets the trademark character conversion, but the library does not.
         *  We should see the following after validation: 
         *  EBelreroSearchLibrary.ALL
            "PANTONE® Some Color"
            "Pantone Found Lib"
        */
        [Test]
        public void Test_Validate_CustomPantoneInkWithInvalidChar()
        {
            BelreroInkWellMock well = new BelreroInkWellMock();
            well.m_bHasInkName = true;
            well.m_strInkName = "InkName";
            well.m_bHasSearchLibrary = true;
            well.m_eSearchLibrary = EBelreroSearchLibrary.ALL;
            well.m_bHasCustomInkName = true;
            well.m_strCustomInkName = "PANTONER Some Color";
            well.m_bHasLab = true;
            well.m_lab = new CIELABCOORD(1, 1, 1);
            // Two failures are configured, the same count that makes
            // test_Everything_DeterminerFail_HasCustomInk throw, yet this test expects success.
            // The validator must therefore make a further lookup after two failing calls, and that
            // successful call carries the converted custom name.
            m_determiner.m_iFailures = 2;
            m_determiner.m_ex = new Exception("Can't find it!");
            m_determiner.m_strFoundLibraryName = "Pantone Found Lib";
            ColorKey ck = new ColorKey("", "");

            Assert.IsTrue(m_validator.Validate(well, ref ck));
            Assert.AreEqual(EBelreroSearchLibrary.ALL, m_determiner.m_eSearchLibrary); 
            // The determiner received the converted name, and the key's ColorName carries the same
            // converted text, while GroupName is the library name returned unchanged.
            Assert.AreEqual("PANTONE® Some Color", m_determiner.m_strInkName); 
            Assert.AreEqual("Pantone Found Lib", ck.GroupName);
            Assert.AreEqual("PANTONE® Some Color", ck.ColorName);
        }
	}
}
