/*
 * Tests how SolrerexJobDefinitionParserHelper reads a job request from an ini file: how it
 * classifies the integer in section Status, key Value, and how it turns the numbered entries of
 * section InkInformation into SolrerexInkInformation objects for one press side. Each test first
 * records the ini reads it expects on a Rhino Mocks strict mock, then passes the calls under test
 * to ReplayAndVerify as a delegate. Because the mocks are strict, the recorded calls also pin down
 * which keys the parser reads, in what order, and where it stops. The status tests share the mock
 * built in SetupImpl, while each ink test builds its own IINIFile mock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using AlraLio.Utility.IniFile;
using AlraLio.Utility.Rhino;
using Rhino.Mocks;
using NUnit.Framework;

#pragma warning disable 0436

namespace ATSII.PELTETIX
{
	/// <summary>Unit tests for the <see cref="SolrerexJobDefinitionParserHelper"/> class</summary>
	[TestFixture]
	public class TestSolrerexJobDefinitionParserHelper : MockTestClass
	{
		#region Private Fields

		/// <summary>The class under test</summary>
		private SolrerexJobDefinitionParserHelper m_target;

		/// <summary>The ini file that contains the job request</summary>
		private IExceptionThrowingIniFile m_iniFile;

		#endregion

		/// <summary>Initialize this instance</summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected override void SetupImpl()
		{
			// Rebuilt before every test, so expectations recorded by one test never carry over
			// into another. CreateMock gives a strict mock: any ini read that the test did not
			// record makes the test fail.
			m_iniFile = Mocks.CreateMock<IExceptionThrowingIniFile>();
			// The helper is built with no arguments and gets the ini file only as a method
			// parameter, so one instance can serve every test in the fixture.
			m_target = new SolrerexJobDefinitionParserHelper();
		}

		#region Open Job Tests

		/// <summary>Test the IsOpenJobRequest method when the status is 1</summary>
		[Test]
		public void IsAnOpenJobRequestWhenStatusIs1()
		{
			// Each status test records exactly one GetInt read of Status/Value. The helper must
			// therefore decide with a single read, and a second read of the same key would break
			// these tests.
			Expect.Call(m_iniFile.GetInt("Status", "Value")).Return(1);

			// The assertions inside the delegate are the only code that touches the mock after
			// recording, so the helper call under test must happen in here, not before.
			ReplayAndVerify(delegate {
				Assert.IsTrue(m_target.IsOpenJobRequest(m_iniFile));
			});
		}

		/// <summary>Test the IsOpenJobRequest method when the status is 2</summary>
		[Test]
		public void IsAnOpenJobRequestWhenStatusIs2()
		{
			Expect.Call(m_iniFile.GetInt("Status", "Value")).Return(2);

			ReplayAndVerify(delegate {
				Assert.IsTrue(m_target.IsOpenJobRequest(m_iniFile));
			});
		}

		/// <summary>Test the IsOpenJobRequest method when the status is 3</summary>
		[Test]
		public void IsAnOpenJobRequestWhenStatusIs3()
		{
			// Status 3 is the highest value expected to count as an open request. Together with
			// the next test, it fixes the boundary between open and close at 3 and 4.
			Expect.Call(m_iniFile.GetInt("Status", "Value")).Return(3);

			ReplayAndVerify(delegate {
				Assert.IsTrue(m_target.IsOpenJobRequest(m_iniFile));
			});
		}

		/// <summary>Test the IsOpenJobRequest method when the status is 4</summary>
		[Test]
		public void IsNotAnOpenJobRequestWhenStatusIsGreaterThan3()
		{
			// 4 is the lowest close status, which the close tests confirm, so a status is never
			// both an open and a close request.
			Expect.Call(m_iniFile.GetInt("Status", "Value")).Return(4);

			ReplayAndVerify(delegate {
				Assert.IsFalse(m_target.IsOpenJobRequest(m_iniFile));
			});
		}

		/// <summary>Test the IsOpenJobRequest method when the status is not specified in the ini file</summary>
		[Test]
		public void IsNotAnOpenJobRequestWhenStatusIsNotSpecified()
		{
			// GetInt can return null when the key is absent. The helper has to treat that as
			// neither open nor close, not as zero or as an error.
			Expect.Call(m_iniFile.GetInt("Status", "Value")).Return(null);

			ReplayAndVerify(delegate {
				Assert.IsFalse(m_target.IsOpenJobRequest(m_iniFile));
			});
		}

		#endregion Open Job Tests

		#region Close Job Tests

		/// <summary>Test the IsCloseJobRequest method when the status is 4</summary>
		[Test]
		public void IsACloseJobRequestWhenStatusIs4()
		{
			// The close range tested here runs from 4 through 7. Statuses above 7 are not covered
			// by any test.
			Expect.Call(m_iniFile.GetInt("Status", "Value")).Return(4);

			ReplayAndVerify(delegate {
				Assert.IsTrue(m_target.IsCloseJobRequest(m_iniFile));
			});
		}

		/// <summary>Test the IsCloseJobRequest method when the status is 5</summary>
		[Test]
		public void IsACloseJobRequestWhenStatusIs5()
		{
			Expect.Call(m_iniFile.GetInt("Status", "Value")).Return(5);

			ReplayAndVerify(delegate {
				Assert.IsTrue(m_target.IsCloseJobRequest(m_iniFile));
			});
		}

		/// <summary>Test the IsCloseJobRequest method when the status is 6</summary>
		[Test]
		public void IsACloseJobRequestWhenStatusIs6()
		{
			Expect.Call(m_iniFile.GetInt("Status", "Value")).Return(6);

			ReplayAndVerify(delegate {
				Assert.IsTrue(m_target.IsCloseJobRequest(m_iniFile));
			});
		}

		/// <summary>Test the IsCloseJobRequest method when the status is 7</summary>
		[Test]
		public void IsACloseJobRequestWhenStatusIs7()
		{
			Expect.Call(m_iniFile.GetInt("Status", "Value")).Return(7);

			ReplayAndVerify(delegate {
				Assert.IsTrue(m_target.IsCloseJobRequest(m_iniFile));
			});
		}

		/// <summary>Test the IsCloseJobRequest method when the status is less than 4</summary>
		[Test]
		public void IsNotACloseJobRequestWhenStatusIsLessThan4()
		{
			// 3 is the highest open status, so this pins the lower edge of the close range from
			// the other side.
			Expect.Call(m_iniFile.GetInt("Status", "Value")).Return(3);

			ReplayAndVerify(delegate {
				Assert.IsFalse(m_target.IsCloseJobRequest(m_iniFile));
			});
		}

		/// <summary>Test the IsCloseJobRequest method when the status is not specified in the ini file</summary>
		[Test]
		public void IsNotACloseJobRequestWhenStatusIsNotSpecified()
		{
			// With no status at all, both IsOpenJobRequest and IsCloseJobRequest return false, so
			// a caller can get "neither" from the helper.
			Expect.Call(m_iniFile.GetInt("Status", "Value")).Return(null);

			ReplayAndVerify(delegate {
				Assert.IsFalse(m_target.IsCloseJobRequest(m_iniFile));
			});
		}

		/// <summary>Test the IsSaveOnClose method when the status is neither 5 nor 7</summary>
		[Test]
		public void SaveOnCloseIfStatusIsNot5Or7()
		{
			// Status 1 is an open status, not a close one, yet IsSaveOnClose still returns true.
			// Among the values tried, only 5 and 7 turn saving off, whatever the request type.
			Expect.Call(m_iniFile.GetInt("Status", "Value")).Return(1);

			ReplayAndVerify(delegate {
				Assert.IsTrue(m_target.IsSaveOnClose(m_iniFile));
			});
		}

		/// <summary>Test the IsSaveOnClose method when the status is 5</summary>
		[Test]
		public void NoSaveOnCloseIfStatusIs5()
		{
			// 5 and 7 are both close statuses, so these two tests split the close range into
			// saving closes (4 and 6) and non-saving ones, as far as the values tried show.
			Expect.Call(m_iniFile.GetInt("Status", "Value")).Return(5);

			ReplayAndVerify(delegate {
				Assert.IsFalse(m_target.IsSaveOnClose(m_iniFile));
			});
		}

		/// <summary>Test the IsSaveOnClose method when the status is 7</summary>
		[Test]
		public void NoSaveOnCloseIfStatusIs7()
		{
			Expect.Call(m_iniFile.GetInt("Status", "Value")).Return(7);

			ReplayAndVerify(delegate {
				Assert.IsFalse(m_target.IsSaveOnClose(m_iniFile));
			});
		}

		#endregion Close Job Tests

		#region Open Existing Job Tests

		/// <summary>Test the IsReopen method when the status is 2</summary>
		[Test]
		public void IsAnOpenExistingJobRequestIfStatusIs2()
		{
			// Status 2 is also an open request (see the open tests), so a reopen is one kind of
			// open request.
			Expect.Call(m_iniFile.GetInt("Status", "Value")).Return(2);

			ReplayAndVerify(delegate {
				Assert.IsTrue(m_target.IsReopen(m_iniFile));
			});
		}

		/// <summary>Test the IsReopen method when the status is not 2</summary>
		[Test]
		public void IsNotAnOpenExistingJobRequestIfNotStatus2()
		{
			Expect.Call(m_iniFile.GetInt("Status", "Value")).Return(1);

			ReplayAndVerify(delegate {
				Assert.IsFalse(m_target.IsReopen(m_iniFile));
			});
		}

		#endregion Open Existing Job Tests

		#region Reorder Tests

		/// <summary>Test the IsReorder method when the status is 3</summary>
		[Test]
		public void IsAnOpenReorderJobRequestIfStatusIs3()
		{
			// Status 3 is likewise an open request, so reorder is the second special kind of open
			// request, next to reopen at 2.
			Expect.Call(m_iniFile.GetInt("Status", "Value")).Return(3);

			ReplayAndVerify(delegate {
				Assert.IsTrue(m_target.IsReorder(m_iniFile));
			});
		}

		/// <summary>Test the IsReorder method when the status is not 3</summary>
		[Test]
		public void IsNotAnOpenReorderJobRequestIfStatusIsNot3()
		{
			// Status 2 is not a reorder, so the reopen and reorder statuses stay distinct.
			Expect.Call(m_iniFile.GetInt("Status", "Value")).Return(2);

			ReplayAndVerify(delegate {
				Assert.IsFalse(m_target.IsReorder(m_iniFile));
			});
		}

		#endregion Reorder Tests

		#region ParseInkInformation Tests

		/// <summary>Test the ParseInkInformation method when the ini contains only front inks</summary>
		[Test]
		public void GetsTheFrontInkNamesWhenThereAreNoBackInks()
		{
			// ParseInkInformation takes an IINIFile rather than the fixture's
			// IExceptionThrowingIniFile, so each ink test creates its own mock of that interface.
			IINIFile iniFile = Mocks.CreateMock<IINIFile>();
			// Entries are comma-separated. The first field becomes InkName, the second
			// TargetDensity, and the fourth selects the side, with 0 meaning front. The third
			// field is not checked by any assertion here. The key number itself becomes
			// UnitNumber.
			Expect.Call(iniFile.GetString("InkInformation", "1", null)).Return("K, 1.8, K, 0");

			// Add a few extra that aren't valid to make sure they aren't converted
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary1", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "2", null)).Return("C, 1.6, C, 0");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary2", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "3", null)).Return("M, 1.5, M, 0");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary3", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "4", null)).Return("Y, 1.4, Y, 0");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary4", null)).Return(null);
			// A null for key 5 ends the scan. InkLibrary5 is never recorded, so the parser must
			// stop at the first missing unit key without reading its library.
			Expect.Call(iniFile.GetString("InkInformation", "5", null)).Return(null);

			ReplayAndVerify(delegate {
				// The second argument picks the side to return: true keeps the units whose side
				// field is 0.
				List<SolrerexInkInformation> inkInfo = m_target.ParseInkInformation(iniFile, true);

				// All four units are front units here, so every entry is returned, in key order.
				Assert.AreEqual(4, inkInfo.Count);
				Assert.AreEqual("K", inkInfo[0].InkName);
				Assert.AreEqual(1, inkInfo[0].UnitNumber);
				Assert.IsTrue(inkInfo[0].IsFront);
				// InkLibrary<n> returned null, so no library is marked as specified.
				Assert.IsFalse(inkInfo[0].HasSpecifiedInkLibrary());
				Assert.IsTrue(inkInfo[0].HasSpecifiedTargetDensity());
				Assert.AreEqual(1.8, inkInfo[0].TargetDensity);
				// A four-field entry has no fifth field, so no shifted-to unit is set.
				Assert.IsFalse(inkInfo[0].HasShiftedToUnitNumber());
				Assert.IsFalse(inkInfo[0].IsEmptyInkwell);
				
				Assert.AreEqual("C", inkInfo[1].InkName);
				Assert.AreEqual(2, inkInfo[1].UnitNumber);
				Assert.IsTrue(inkInfo[1].IsFront);
				Assert.IsFalse(inkInfo[1].HasSpecifiedInkLibrary());
				Assert.IsTrue(inkInfo[1].HasSpecifiedTargetDensity());
				Assert.AreEqual(1.6, inkInfo[1].TargetDensity);
				Assert.IsFalse(inkInfo[1].HasShiftedToUnitNumber());
				Assert.IsFalse(inkInfo[1].IsEmptyInkwell);
				
				Assert.AreEqual("M", inkInfo[2].InkName);
				Assert.AreEqual(3, inkInfo[2].UnitNumber);
				Assert.IsTrue(inkInfo[2].IsFront);
				Assert.IsFalse(inkInfo[2].HasSpecifiedInkLibrary());
				Assert.IsTrue(inkInfo[2].HasSpecifiedTargetDensity());
				Assert.AreEqual(1.5, inkInfo[2].TargetDensity);
				Assert.IsFalse(inkInfo[2].HasShiftedToUnitNumber());
				Assert.IsFalse(inkInfo[2].IsEmptyInkwell);
				
				Assert.AreEqual("Y", inkInfo[3].InkName);
				Assert.AreEqual(4, inkInfo[3].UnitNumber);
				Assert.IsTrue(inkInfo[3].IsFront);
				Assert.IsFalse(inkInfo[3].HasSpecifiedInkLibrary());
				Assert.IsTrue(inkInfo[3].HasSpecifiedTargetDensity());
				Assert.AreEqual(1.4, inkInfo[3].TargetDensity);
				Assert.IsFalse(inkInfo[3].HasShiftedToUnitNumber());
				Assert.IsFalse(inkInfo[3].IsEmptyInkwell);
			});
		}

		/// <summary>Test the ParseInkInformation method with shifted units and no backs</summary>
		[Test]
		public void GetsTheFrontInkNamesShiftedUnits()
		{
			IINIFile iniFile = Mocks.CreateMock<IINIFile>();
			// The optional fifth field, here 4, becomes ShiftedToUnitNumber. It is written
			// straight after the side field with no space.
			Expect.Call(iniFile.GetString("InkInformation", "1", null)).Return("K, 1.8, K, 0,4");

			// Add a few extra that aren't valid to make sure they aren't converted
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary1", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "2", null)).Return("C, 1.6, C, 0,3");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary2", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "3", null)).Return("M, 1.5, M, 0,2");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary3", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "4", null)).Return("Y, 1.4, Y, 0,1");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary4", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "5", null)).Return(null);

			ReplayAndVerify(delegate {
				List<SolrerexInkInformation> inkInfo = m_target.ParseInkInformation(iniFile, true);

				Assert.AreEqual(4, inkInfo.Count);
				Assert.AreEqual("K", inkInfo[0].InkName); 
				Assert.AreEqual(1, inkInfo[0].UnitNumber);
				Assert.IsTrue(inkInfo[0].IsFront);
				Assert.IsFalse(inkInfo[0].HasSpecifiedInkLibrary());
				Assert.IsTrue(inkInfo[0].HasSpecifiedTargetDensity());
				Assert.AreEqual(1.8, inkInfo[0].TargetDensity);
				// Unit 1 is shifted to 4 while its UnitNumber stays 1, so the shift is kept apart
				// from the key-derived unit number.
				Assert.IsTrue(inkInfo[0].HasShiftedToUnitNumber());
				Assert.AreEqual(4, inkInfo[0].ShiftedToUnitNumber);
				Assert.IsFalse(inkInfo[0].IsEmptyInkwell);
				
				Assert.AreEqual("C", inkInfo[1].InkName);
				Assert.AreEqual(2, inkInfo[1].UnitNumber);
				Assert.IsTrue(inkInfo[1].IsFront);
				Assert.IsFalse(inkInfo[1].HasSpecifiedInkLibrary());
				Assert.IsTrue(inkInfo[1].HasSpecifiedTargetDensity());
				Assert.AreEqual(1.6, inkInfo[1].TargetDensity);
				Assert.IsTrue(inkInfo[1].HasShiftedToUnitNumber());
				Assert.AreEqual(3, inkInfo[1].ShiftedToUnitNumber);
				Assert.IsFalse(inkInfo[1].IsEmptyInkwell);
				
				Assert.AreEqual("M", inkInfo[2].InkName);
				Assert.AreEqual(3, inkInfo[2].UnitNumber);
				Assert.IsTrue(inkInfo[2].IsFront);
				Assert.IsFalse(inkInfo[2].HasSpecifiedInkLibrary());
				Assert.IsTrue(inkInfo[2].HasSpecifiedTargetDensity());
				Assert.AreEqual(1.5, inkInfo[2].TargetDensity);
				Assert.IsTrue(inkInfo[2].HasShiftedToUnitNumber());
				Assert.AreEqual(2, inkInfo[2].ShiftedToUnitNumber);
				Assert.IsFalse(inkInfo[2].IsEmptyInkwell);
				
				Assert.AreEqual("Y", inkInfo[3].InkName);
				Assert.AreEqual(4, inkInfo[3].UnitNumber);
				Assert.IsTrue(inkInfo[3].IsFront);
				Assert.IsFalse(inkInfo[3].HasSpecifiedInkLibrary());
				Assert.IsTrue(inkInfo[3].HasSpecifiedTargetDensity());
				Assert.AreEqual(1.4, inkInfo[3].TargetDensity);
				Assert.IsTrue(inkInfo[3].HasShiftedToUnitNumber());
				// The shifts in this file reverse the units (1 to 4 through 4 to 1). The parser
				// keeps each value as given and does not check it against the other units.
				Assert.AreEqual(1, inkInfo[3].ShiftedToUnitNumber);
				Assert.IsFalse(inkInfo[3].IsEmptyInkwell);
			});
		}

		/// <summary>Test the ParseInkInformation method when the information is missing</summary>
		[Test]
		public void ReturnsEmptyListWhenNoFrontInkNamesInFile()
		{
			IINIFile iniFile = Mocks.CreateMock<IINIFile>();
			// A missing key 1 means no ink units at all. It is the only read recorded, so nothing
			// else is looked up.
			Expect.Call(iniFile.GetString("InkInformation", "1", null)).Return(null);

			ReplayAndVerify(delegate {
				List<SolrerexInkInformation> inkInfo = m_target.ParseInkInformation(iniFile, true);

				// An absent section gives an empty list, not null and not an exception.
				Assert.AreEqual(0, inkInfo.Count);
			});
		}

		/// <summary>Test the ParseInkInformation method when some inkwells are empty</summary>
		[Test]
		public void FillsInNullForEmptyInkUnit()
		{
			IINIFile iniFile = Mocks.CreateMock<IINIFile>();
			// A density of -1 means no target density: HasSpecifiedTargetDensity is false, yet the
			// unit is still a real ink, not an empty inkwell.
			Expect.Call(iniFile.GetString("InkInformation", "1", null)).Return("K, -1, K, 0");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary1", null)).Return(null);
			// Name P with density 0 marks an empty inkwell. Its InkName and other fields are never
			// asserted, only UnitNumber, IsFront and IsEmptyInkwell.
			Expect.Call(iniFile.GetString("InkInformation", "2", null)).Return("P, 0, K, 0");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary2", null)).Return(null);
			// The shifted-to field here has a space before the 5, and it still parses to unit 5.
			Expect.Call(iniFile.GetString("InkInformation", "3", null)).Return("M, 1.5, M, 0, 5");
			// A non-null InkLibrary<n> value is stored as InkLibrary, and HasSpecifiedInkLibrary
			// then returns true.
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary3", null)).Return("My Custom Lib");
			Expect.Call(iniFile.GetString("InkInformation", "4", null)).Return("P, 0, K, 0");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary4", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "5", null)).Return(null);
			
			ReplayAndVerify(delegate {
				List<SolrerexInkInformation> inkInfo = m_target.ParseInkInformation(iniFile, true);

				Assert.AreEqual(4, inkInfo.Count);
				Assert.AreEqual("K", inkInfo[0].InkName);
				Assert.AreEqual(1, inkInfo[0].UnitNumber);
				Assert.IsTrue(inkInfo[0].IsFront);
				Assert.IsFalse(inkInfo[0].HasSpecifiedInkLibrary());
				Assert.IsFalse(inkInfo[0].HasSpecifiedTargetDensity());
				Assert.IsFalse(inkInfo[0].HasShiftedToUnitNumber());
				Assert.IsFalse(inkInfo[0].IsEmptyInkwell);
				
				// Empty inkwells stay in the list at their own index, so list positions still line
				// up with unit order: 4 entries for units 1 through 4.
				Assert.AreEqual(2, inkInfo[1].UnitNumber);
				Assert.IsTrue(inkInfo[1].IsFront);
				Assert.IsTrue(inkInfo[1].IsEmptyInkwell);
				
				Assert.AreEqual("M", inkInfo[2].InkName);
				Assert.AreEqual(3, inkInfo[2].UnitNumber);
				Assert.IsTrue(inkInfo[2].IsFront);
				Assert.IsTrue(inkInfo[2].HasSpecifiedInkLibrary());
				Assert.AreEqual("My Custom Lib", inkInfo[2].InkLibrary);
				Assert.IsTrue(inkInfo[2].HasSpecifiedTargetDensity());
				Assert.AreEqual(1.5, inkInfo[2].TargetDensity);
				Assert.IsTrue(inkInfo[2].HasShiftedToUnitNumber());
				Assert.AreEqual(5, inkInfo[2].ShiftedToUnitNumber);
				Assert.IsFalse(inkInfo[2].IsEmptyInkwell);

				Assert.AreEqual(4, inkInfo[3].UnitNumber);
				Assert.IsTrue(inkInfo[3].IsFront);
				Assert.IsTrue(inkInfo[3].IsEmptyInkwell);
			});
		}

		/// <summary>Test the ParseInkInformation method when different marker is used for empty inkwells on fronts and backs</summary>
		[Test]
		public void UnderstandsSidesForEmptyInkUnits()
		{
			IINIFile iniFile = Mocks.CreateMock<IINIFile>();
			Expect.Call(iniFile.GetString("InkInformation", "1", null)).Return("K, 1.8, K, 0");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary1", null)).Return(null);
			// Space before the comma in "P ,0": the empty-inkwell marker must still be recognised
			// once the fields are trimmed.
			Expect.Call(iniFile.GetString("InkInformation", "2", null)).Return("P ,0, K, 0");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary2", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "3", null)).Return("M, 1.5, M, 1");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary3", null)).Return(null);
			// A lowercase p with density 0 on a back unit (side 1) is still an empty inkwell, even
			// though its third field is Foo.
			Expect.Call(iniFile.GetString("InkInformation", "4", null)).Return("p, 0, Foo, 1");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary4", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "5", null)).Return(null);

			// The same nine reads are recorded a second time because ParseInkInformation is called
			// twice below. By default each Rhino Mocks expectation is met only once, so the second
			// pass needs its own set.
			Expect.Call(iniFile.GetString("InkInformation", "1", null)).Return("K, 1.8, K, 0");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary1", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "2", null)).Return("P ,0, K, 0");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary2", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "3", null)).Return("M, 1.5, M, 1");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary3", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "4", null)).Return("p, 0, Foo, 1");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary4", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "5", null)).Return(null);

			ReplayAndVerify(delegate {
				// For the front side, units 3 and 4 (side 1) are dropped, leaving 2 entries: K at
				// unit 1 and the empty unit 2.
				List<SolrerexInkInformation> inkInfo = m_target.ParseInkInformation(iniFile, true);

				Assert.AreEqual(2, inkInfo.Count);
				Assert.AreEqual(1, inkInfo[0].UnitNumber);
				Assert.IsFalse(inkInfo[0].IsEmptyInkwell);
				Assert.AreEqual(2, inkInfo[1].UnitNumber);
				Assert.IsTrue(inkInfo[1].IsEmptyInkwell);

				// The back pass re-reads the whole section from key 1. The side filter is applied
				// per entry after reading, not by jumping to the back units.
				inkInfo = m_target.ParseInkInformation(iniFile, false);

				Assert.AreEqual(2, inkInfo.Count);
				// Back entries keep their key numbers, 3 and 4, not list positions starting from
				// 1.
				Assert.AreEqual(3, inkInfo[0].UnitNumber);
				Assert.IsFalse(inkInfo[0].IsEmptyInkwell);
				Assert.AreEqual(4, inkInfo[1].UnitNumber);
				Assert.IsTrue(inkInfo[1].IsEmptyInkwell);
			});
		}

		/// <summary>Test the ParseInkInformation method when there are back inks too</summary>
		[Test]
		public void GetsTheFrontInkNamesWhenThereAreBackInksAlso()
		{
			IINIFile iniFile = Mocks.CreateMock<IINIFile>();
			// Names may contain spaces ("Color A"), and only the fields around them are split on
			// commas.
			Expect.Call(iniFile.GetString("InkInformation", "1", null)).Return("Color A, 1.8, K, 0");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary1", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "2", null)).Return("Color B, 1.6, C, 0");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary2", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "3", null)).Return("Color C, 1.5, M, 0");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary3", null)).Return(null);
			// Color A appears again on back unit 4. Duplicate names across units are allowed, and
			// the side field alone decides which list an entry lands in.
			Expect.Call(iniFile.GetString("InkInformation", "4", null)).Return("Color A, 1.4, Y, 1");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary4", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "5", null)).Return(null);
			
			ReplayAndVerify(delegate {
				List<SolrerexInkInformation> inkInfo = m_target.ParseInkInformation(iniFile, true);
				
				// Three of the four units have side 0, so the front list holds 3 entries and the
				// back unit 4 is left out.
				Assert.AreEqual(3, inkInfo.Count);
				Assert.AreEqual("Color A", inkInfo[0].InkName);
				Assert.AreEqual(1, inkInfo[0].UnitNumber);
				Assert.IsTrue(inkInfo[0].IsFront);
				Assert.IsFalse(inkInfo[0].HasSpecifiedInkLibrary());
				Assert.IsTrue(inkInfo[0].HasSpecifiedTargetDensity());
				Assert.AreEqual(1.8, inkInfo[0].TargetDensity);
				Assert.IsFalse(inkInfo[0].HasShiftedToUnitNumber());
				Assert.IsFalse(inkInfo[0].IsEmptyInkwell);
				
				Assert.AreEqual("Color B", inkInfo[1].InkName);
				Assert.AreEqual(2, inkInfo[1].UnitNumber);
				Assert.IsTrue(inkInfo[1].IsFront);
				Assert.IsFalse(inkInfo[1].HasSpecifiedInkLibrary());
				Assert.IsTrue(inkInfo[1].HasSpecifiedTargetDensity());
				Assert.AreEqual(1.6, inkInfo[1].TargetDensity);
				Assert.IsFalse(inkInfo[1].HasShiftedToUnitNumber());
				Assert.IsFalse(inkInfo[1].IsEmptyInkwell);
				
				Assert.AreEqual("Color C", inkInfo[2].InkName);
				Assert.AreEqual(3, inkInfo[2].UnitNumber);
				Assert.IsTrue(inkInfo[2].IsFront);
				Assert.IsFalse(inkInfo[2].HasSpecifiedInkLibrary());
				Assert.IsTrue(inkInfo[2].HasSpecifiedTargetDensity());
				Assert.AreEqual(1.5, inkInfo[2].TargetDensity);
				Assert.IsFalse(inkInfo[2].HasShiftedToUnitNumber());
				Assert.IsFalse(inkInfo[2].IsEmptyInkwell);
			});
		}

		/// <summary>Test the ParseInkInformation method when the ini has back inks</summary>
		[Test]
		public void GetsTheBackInkNamesWhenTheyAreAllAfterTheFrontInks()
		{
			IINIFile iniFile = Mocks.CreateMock<IINIFile>();
			Expect.Call(iniFile.GetString("InkInformation", "1", null)).Return("K, 1.8, K, 0");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary1", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "2", null)).Return("C, 1.6, C, 0");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary2", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "3", null)).Return("M, 1.5, M, 1");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary3", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "4", null)).Return("Y, 1.4, Y, 1");
			Expect.Call(iniFile.GetString("InkInformation", "InkLibrary4", null)).Return(null);
			Expect.Call(iniFile.GetString("InkInformation", "5", null)).Return(null);
			
			ReplayAndVerify(delegate {
				// Passing false returns only the units whose fourth field is 1. Units 1 and 2 are
				// still read from the ini, since their reads are recorded, but they are filtered
				// out.
				List<SolrerexInkInformation> inkInfo = m_target.ParseInkInformation(iniFile, false);
				
				Assert.AreEqual(2, inkInfo.Count);
				Assert.AreEqual("M", inkInfo[0].InkName);
				Assert.AreEqual(3, inkInfo[0].UnitNumber);
				// IsFront is false for back entries, so the flag reflects the side field, not the
				// argument alone.
				Assert.IsFalse(inkInfo[0].IsFront);
				Assert.IsFalse(inkInfo[0].HasSpecifiedInkLibrary());
				Assert.IsTrue(inkInfo[0].HasSpecifiedTargetDensity());
				Assert.AreEqual(1.5, inkInfo[0].TargetDensity);
				Assert.IsFalse(inkInfo[0].HasShiftedToUnitNumber());
				Assert.IsFalse(inkInfo[0].IsEmptyInkwell);
				
				Assert.AreEqual("Y", inkInfo[1].InkName);
				Assert.AreEqual(4, inkInfo[1].UnitNumber);
				Assert.IsFalse(inkInfo[1].IsFront);
				Assert.IsFalse(inkInfo[1].HasSpecifiedInkLibrary());
				Assert.IsTrue(inkInfo[1].HasSpecifiedTargetDensity());
				Assert.AreEqual(1.4, inkInfo[1].TargetDensity);
				Assert.IsFalse(inkInfo[1].HasShiftedToUnitNumber());
				Assert.IsFalse(inkInfo[1].IsEmptyInkwell);
			});
		}

		/// <summary>Test the ParseInkInformation method when the ini has a bogus format</summary>
		[Test]
		public void RaisesApplicationExceptionWhenTheFormatIsBad()
		{
			IINIFile iniFile = Mocks.CreateMock<IINIFile>();
			// A value with a single field cannot be split into the expected parts. No InkLibrary1
			// read is recorded, so the parser must throw before looking up the library.
			Expect.Call(iniFile.GetString("InkInformation", "1", null)).Return("Foo");

			ReplayAndVerify(delegate {
				try {
					// If this call returned normally, Assert.Fail would throw an exception that
					// the catch below also takes. The message check would then fail on that
					// message instead.
					m_target.ParseInkInformation(iniFile, false);
					Assert.Fail("Should have thrown exception");
				} catch (Exception e) {
					// The message carries the raw value, the section and the key, in square
					// brackets, so a bad entry can be found in the file.
					Assert.AreEqual("Error parsing file. Invalid value [Foo] in section [InkInformation], key [1].", e.Message);
				}
			});
		}

		#endregion ParseInkInformation Tests
	}
}

#pragma warning restore 0436
