/*
 * Tests CustomTargetProcessor.Process with strict mocks for the scan model, data holder, CGATS
 * writer and patch iterator factory. A scan that is cancelled or fails must raise
 * CustomChartScanException, which reports the chart page count taken from the data holder. A
 * successful scan must build a patch iterator from the measured profile and the input's patches,
 * write it twice, once under M0 and once under M3, and return the file name the writer gives back.
 */
using System.Collections.Generic;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Rhino;
using ATSII.Profile.Data;

namespace ATSII.Measurement.CustomChart
{
	[TestFixture]
	public class TestCustomTargetProcessor : MockTestClass
	{
		private ICustomTargetScan _customTargetScanModelMock;
		private CustomTargetProcessor _customTargetProcessor; //Test class
		private ICustomTargetInputInformation _customTargetInputInfoMock;
		private MeasuredProfileDataHolder _customTargetDataHolderMock;
		private ICustomTargetCgatsWriter _customTargetCgatsWriterMock;
		private MeasuredPatchIteratorFactory _measuredPatchIteratorFactoryMock;
		private MeasuredPatchIterator _measuredPatchIteratorMock;

		/// <summary>
		/// Rhino's Do needs a delegate whose signature matches the mocked method, including the ref
		/// parameter, so that the fake can set wasCancelled for the caller.
		/// </summary>
		private delegate bool RequestCustomTargetScanDelegate(ICustomTargetInputInformation customTargetInputInfo, ref bool wasCancelled);

		//Install
		protected override void SetupImpl()
		{
			_customTargetScanModelMock = Mocks.CreateMock<ICustomTargetScan>();
			_customTargetDataHolderMock = Mocks.CreateMock<MeasuredProfileDataHolder>();
			_customTargetCgatsWriterMock = Mocks.CreateMock<ICustomTargetCgatsWriter>();
			_measuredPatchIteratorFactoryMock = Mocks.CreateMock<MeasuredPatchIteratorFactory>();

			_customTargetProcessor =
				new CustomTargetProcessor
					(_customTargetScanModelMock, _customTargetDataHolderMock,
					 _customTargetCgatsWriterMock, _measuredPatchIteratorFactoryMock);

			_customTargetInputInfoMock = Mocks.CreateMock<ICustomTargetInputInformation>();
			_measuredPatchIteratorMock = Mocks.CreateMock<MeasuredPatchIterator>();
		}

		//Tests

		[Test]
		public void Test_Process_Cancelled()
		{
			bool wasCancelled = false;

			// The ref argument here only matches the recorded call; the Do delegate then writes
			// true back through the ref parameter to simulate a user cancel, while the call itself
			// still returns true.
			Expect.Call(_customTargetScanModelMock.RequestCustomTargetScan(_customTargetInputInfoMock, ref wasCancelled))
				.Do((RequestCustomTargetScanDelegate)delegate(ICustomTargetInputInformation customTargetInputInfo, ref bool wasCancelledParam)
				{
					wasCancelledParam = true;
					return true;
				});
			// The page count is read only on the error path, and 2 is the value the exception must
			// carry.
			Expect.Call(_customTargetDataHolderMock.NumberOfPages).Return(2);

			AssertProcessThrows();
		}

		/// <summary>
		/// Shared by the cancel and failure tests: Process must throw, and the exception's page
		/// count must equal the 2 recorded from NumberOfPages.
		/// </summary>
		private void AssertProcessThrows()
		{
			ReplayAndVerify(
				delegate
				{
					try
					{
						_customTargetProcessor.Process(_customTargetInputInfoMock);
						Assert.Fail("Should have thrown.");
					}
					catch (CustomChartScanException Ex)
					{
						Assert.AreEqual(2, Ex.ChartPagesDefined);
					}
				});
		}

		[Test]
		public void Test_Process_Failed()
		{
			bool wasCancelled = false;

			// A plain false return with no cancel flag also has to produce the same exception.
			Expect.Call(_customTargetScanModelMock.RequestCustomTargetScan(_customTargetInputInfoMock, ref wasCancelled)).
				Return(false);
			Expect.Call(_customTargetDataHolderMock.NumberOfPages).Return(2);

			AssertProcessThrows();
		}

		[Test]
		public void Test_Process()
		{
			bool wasCancelled = false;
			Expect.Call(_customTargetScanModelMock.RequestCustomTargetScan(_customTargetInputInfoMock, ref wasCancelled))
				.Return(true);
			// TargetName and OutputSpectralData are each expected twice, one read for each of the
			// two Write calls below.
			Expect.Call(_customTargetInputInfoMock.TargetName).Return("Some Target Name").Repeat.Twice();
			Expect.Call(_customTargetInputInfoMock.OutputSpectralData).Return(false).Repeat.Twice();

			MeasuredProfile measuredProfileMock = Mocks.CreateMock<MeasuredProfile>();
			Expect.Call(_customTargetDataHolderMock.ProfiledData).Return(measuredProfileMock);

			var customTargetPatches = new Dictionary<int, CustomTargetPatch>();
			Expect.Call(_customTargetInputInfoMock.CustomTargetPatches).Return(customTargetPatches);

			// The iterator must be created from the exact profile and patch dictionary the mocks
			// returned, since recorded arguments are compared on replay.
			Expect.Call(_measuredPatchIteratorFactoryMock.CreateMeasuredPatchIterator(measuredProfileMock, customTargetPatches)).
				Return(_measuredPatchIteratorMock);
			// Both patch counts are 13 so that the processor's comparison of measured and defined
			// patches passes and it goes on to writing.
			Expect.Call(_measuredPatchIteratorMock.NumberOfPatches).Return(13);
			Expect.Call(_customTargetInputInfoMock.NumberOfPatches).Return(13);

			// Each measurement condition gets its own Write call with the same iterator and flag;
			// both return the same name, which is the value Process must return.
			Expect.Call(_customTargetCgatsWriterMock.Write("Some Target Name", DeviceMeasurementCondition.M0, _measuredPatchIteratorMock, false)).Return("some file name");
			Expect.Call(_customTargetCgatsWriterMock.Write("Some Target Name", DeviceMeasurementCondition.M3, _measuredPatchIteratorMock, false)).Return("some file name");
			// Reset is expected twice, so the iterator is rewound while writing the two condition
			// files.
			_measuredPatchIteratorMock.Reset();
			_measuredPatchIteratorMock.Reset();
			// A 31-value M3 reflectance array is returned, the same length the iterator tests use
			// for reflectances.
			Expect.Call(_measuredPatchIteratorMock.M3Refls).Return(new double[31]);

			ReplayAndVerify(
				delegate
				{
					var result = _customTargetProcessor.Process(_customTargetInputInfoMock);
					Assert.AreEqual("some file name", result);
				});
		}

	}
}
