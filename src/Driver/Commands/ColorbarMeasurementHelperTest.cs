/*
 * Tests for ColorbarMeasurementHelper covering both paths of BuildPaperRefls (stored reflectances
 * returned as is, or converted from Lab) and the slot-by-slot layout of the byte buffer from
 * BuildInksArrayStream. SetupImpl creates strict Rhino mocks for the paper path and passes
 * StoreConstructor a delegate that builds the helper plus an inkwell set holding five flat-curve
 * inks. Each test records its Expect.Call expectations first and then runs the code under test
 * inside ReplayAndVerify. The ink test decodes every TInk slot back out of the buffer and checks
 * its enable flag and its 31 reflectance values.
 */
using System;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using AlraLio.ColorEnumerations;
using ATSII.Driver.Components;
using System.Collections.Generic;
using AlraLio.Utility;
using AlraLio.ColorEnumerations.ColorStructs;
namespace ATSII.Driver.Commands
{
	/// <summary>
	/// Test class for ColorbarMeasurementHelper.cs
	/// </summary>
	[TestFixture]
	public class ColorbarMeasurementHelperTest : MockTestClass
	{
		/// <summary>
		/// Helper under test, assigned only inside the stored constructor delegate.
		/// </summary>
		private ColorbarMeasurementHelper	instance;
		private InkWellsInterface inkwells;

		/// <summary>
		/// Each ink has a flat curve at its own level (100, 90, 80, 70, 60), so a decoded slot can
		/// be matched to its ink by checking a single repeated value.
		/// </summary>
		private Ink blackInk;
		private Ink cyanInk;
		private Ink magentaInk;
		private Ink yellowInk;
		private Ink orangeInk;

		/// <summary>
		/// Paper-path mocks used only by the BuildPaperRefls tests; the ink test uses real Ink and
		/// InkWellsInterface objects instead.
		/// </summary>
		private IPaperRefls paperReflsMock;
		private ColorData colorDataMock;

		/// <summary>
		/// Create mocks to used in the tests.
		/// </summary>
		protected override void SetupImpl()
		{
			// CreateMock makes strict mocks, so any call not set up with Expect.Call fails
			// verification; this is how the tests also prove that the unused branch was never
			// entered.
			paperReflsMock = Mocks.CreateMock<IPaperRefls>();
			colorDataMock = Mocks.CreateMock<ColorData>();

			// Construction is passed as a delegate rather than run directly here.
			StoreConstructor(
				delegate {
					// construct an container to use in the tests.
					instance = new ColorbarMeasurementHelper();
					inkwells = new InkWellsInterface( 1, 8 );
					this.CreateInks();
					// Well 5 is left empty on purpose, so the fifth slot of the buffer exercises
					// the null-ink branch of GetTInks.
					inkwells.FillInk( blackInk, 1 );
					inkwells.FillInk( cyanInk, 2 );
					inkwells.FillInk( magentaInk, 3 );
					inkwells.FillInk( yellowInk, 4 );
					inkwells.FillInk( orangeInk, 6 );
				}
				);
		}

		/// <summary>
		/// Test the constructors.
		/// </summary>
		[Test]
		public void TestConstructor() 
		{
			// No expectations are recorded, so this passes only if building the helper and the
			// inkwells makes no calls on the strict mocks.
			ReplayAndVerify(
				delegate
				{
				} );
		}

		/// <summary>
		/// Standard call tests.  (1 of 1)
		/// </summary>
		[Test]
		public void TestBuildPaperRefls()
		{
			// An empty array is enough here, because the refls-available branch returns whatever
			// GetRefls gives without checking or converting it.
			double[] paperRefls = new double[0];
			Expect.Call( paperReflsMock.GetPaperColorData() ).Return( colorDataMock );
			Expect.Call( this.colorDataMock.IsReflsAvailable() ).Return( true );
			Expect.Call( colorDataMock.GetRefls() ).Return( paperRefls );
			ReplayAndVerify( delegate 
			{ 
				// GetLab and GetIllumObs are not expected, so a call to the Lab conversion on this
				// path would fail the strict mock.
				Assert.AreEqual( paperRefls, instance.BuildPaperRefls( paperReflsMock ) );
			} );
		}

		/// <summary>
		/// refls aren't available, need to calculate from lab.
		/// </summary>
		[Test]
		public void TestBuildPaperReflsReflsNotAvailable()
		{
			Expect.Call( paperReflsMock.GetPaperColorData() ).Return( colorDataMock );
			Expect.Call( this.colorDataMock.IsReflsAvailable() ).Return( false );
			// The Lab value is arbitrary; only the length of the converted curve is checked, not
			// its values.
			CIELABCOORD lab = new CIELABCOORD( 80, .5, -.5 );
			Expect.Call( colorDataMock.GetLab() ).Return( lab );
			Expect.Call( colorDataMock.GetIllumObs() ).Return( EIllumObs.D50_2 );
			ReplayAndVerify( delegate 
			{ 
				double[] calcRefls = instance.BuildPaperRefls( paperReflsMock );
				// 31 matches the curve length used for every ink slot, including the zero curves
				// of empty wells.
				Assert.AreEqual( 31, calcRefls.Length );
			} );
		}

		/// <summary>
		/// Standard call tests.  (1 of 1)
		/// </summary>
		[Test]
		public void TestBuildInksArrayStream()
		{
			ReplayAndVerify( delegate 
			{ 
				byte[] tInkBuffer = instance.BuildInksArrayStream( inkwells );
				// The slot size comes from a default TInk, the same Marshal.SizeOf measure
				// BuildInksArrayStream uses for tInks[0], so the offsets below line up with the
				// helper's packing.
				int sizeOfTInk = System.Runtime.InteropServices.Marshal.SizeOf( new TInk() );
				// The buffer always holds MAX_NUMBER_OF_INKWELLS (16) slots, however many wells
				// are filled; with five inks, 11 slots are padding.
				Assert.AreEqual( sizeOfTInk * 16, tInkBuffer.Length );
				byte [] tempTInk = new byte[sizeOfTInk];
				int index = 0;
				Array.Copy( tInkBuffer, index, tempTInk, 0, sizeOfTInk );
				// Each slot is copied into a scratch buffer and deserialized on its own; slot 0
				// holds the ink filled into well 1.
				TInk inkInfo = (TInk) AlraLio.Utility.Marshal.RawDeserializeEx( tempTInk, typeof(TInk ) );
				Assert.AreEqual( 1, inkInfo.bEnabled );
				Assert.AreEqual( 31, inkInfo.arrDRefls.Length );
				foreach ( double val in inkInfo.arrDRefls )
				{
					Assert.AreEqual( 100, val );
				}
				index += sizeOfTInk;
				Array.Copy( tInkBuffer, index, tempTInk, 0, sizeOfTInk );
				inkInfo = (TInk) AlraLio.Utility.Marshal.RawDeserializeEx( tempTInk, typeof(TInk ) );
				Assert.AreEqual( 1, inkInfo.bEnabled );
				Assert.AreEqual( 31, inkInfo.arrDRefls.Length );
				foreach ( double val in inkInfo.arrDRefls )
				{
					Assert.AreEqual( 90, val );
				}
				index += sizeOfTInk;
				Array.Copy( tInkBuffer, index, tempTInk, 0, sizeOfTInk );
				inkInfo = (TInk) AlraLio.Utility.Marshal.RawDeserializeEx( tempTInk, typeof(TInk ) );
				Assert.AreEqual( 1, inkInfo.bEnabled );
				Assert.AreEqual( 31, inkInfo.arrDRefls.Length );
				foreach ( double val in inkInfo.arrDRefls )
				{
					Assert.AreEqual( 80, val );
				}
				index += sizeOfTInk;
				Array.Copy( tInkBuffer, index, tempTInk, 0, sizeOfTInk );
				inkInfo = (TInk) AlraLio.Utility.Marshal.RawDeserializeEx( tempTInk, typeof(TInk ) );
				Assert.AreEqual( 1, inkInfo.bEnabled );
				Assert.AreEqual( 31, inkInfo.arrDRefls.Length );
				foreach ( double val in inkInfo.arrDRefls )
				{
					Assert.AreEqual( 70, val );
				}
				// the fifth inkwell is empty.
				index += sizeOfTInk;
				Array.Copy( tInkBuffer, index, tempTInk, 0, sizeOfTInk );
				inkInfo = (TInk) AlraLio.Utility.Marshal.RawDeserializeEx( tempTInk, typeof(TInk ) );
				// Empty well: GetTInks writes bEnabled 0 and a new double[31], so all values read
				// back as zero.
				Assert.AreEqual( 0, inkInfo.bEnabled );
				Assert.AreEqual( 31, inkInfo.arrDRefls.Length );
				foreach ( double val in inkInfo.arrDRefls )
				{
					Assert.AreEqual( 0, val );
				}
				// the fifth ink is in the sixth inkwell.
				index += sizeOfTInk;
				// The orange ink, filled into well 6, lands in slot 5, which shows slots keep
				// their well positions rather than being packed together.
				Array.Copy( tInkBuffer, index, tempTInk, 0, sizeOfTInk );
				inkInfo = (TInk) AlraLio.Utility.Marshal.RawDeserializeEx( tempTInk, typeof(TInk ) );
				Assert.AreEqual( 1, inkInfo.bEnabled );
				Assert.AreEqual( 31, inkInfo.arrDRefls.Length );
				foreach ( double val in inkInfo.arrDRefls )
				{
					Assert.AreEqual( 60, val );
				}
				// the rest aren't present or on.
				for ( int i = 7; i <=16; i++ )
				{
					index += sizeOfTInk;
					Array.Copy( tInkBuffer, index, tempTInk, 0, sizeOfTInk );
					inkInfo = (TInk) AlraLio.Utility.Marshal.RawDeserializeEx( tempTInk, typeof(TInk ) );
					Assert.AreEqual( 0, inkInfo.bEnabled );
					Assert.AreEqual( 31, inkInfo.arrDRefls.Length );
					foreach ( double val in inkInfo.arrDRefls )
					{
						Assert.AreEqual( 0, val );
					}
				}
				
			} );
		}

		/// <summary>
		/// Create some inks to present in the tests.
		/// </summary>
		private void CreateInks()
		{
			// Create five inks with flat reflectance curves.
			TemplateColorGroup colorgroup = new TemplateColorGroup();
			// One color group is shared by all five test inks.
			colorgroup.Name = "colors";

			// Each ink carries an explicit 31-value reflectance curve; the ink test's exact-value
			// checks depend on these values reaching the buffer unchanged.
			blackInk = new Ink("Black", colorgroup, 0, null, EDensityResponse.DENSITYRESPONSE_STATUSA, 
				new List<ColorData>(
					new ColorData[]{ new ColorData( 
										 new double[] {
														  100, 100, 100, 100, 100,
														  100, 100, 100, 100, 100,
														  100, 100, 100, 100, 100,
														  100, 100, 100, 100, 100,
														  100, 100, 100, 100, 100,
														  100, 100, 100, 100, 100,
														  100 },
											EIllumObs.D50_2, 
											EDensityStatus.STATUSA, 
											0, 
											null, 
											0, 
											null, 
											null, 
											null) }));

			cyanInk = new Ink("Cyan", colorgroup, 0, null, EDensityResponse.DENSITYRESPONSE_STATUSA, 
				new List<ColorData>(
					new ColorData[]{ new ColorData( 
										 new double[] {
														  90, 90, 90, 90, 90,
														  90, 90, 90, 90, 90,
														  90, 90, 90, 90, 90,
														  90, 90, 90, 90, 90,
														  90, 90, 90, 90, 90,
														  90, 90, 90, 90, 90,
														  90 },
											EIllumObs.D50_2, 
											EDensityStatus.STATUSA, 
											0, 
											null, 
											0, 
											null, 
											null,
											null) }));

			magentaInk = new Ink("Magenta", colorgroup, 0, null, EDensityResponse.DENSITYRESPONSE_STATUSA, 
				new List<ColorData>(
					new ColorData[]{  new ColorData( 
										 new double[] {
														  80, 80, 80, 80, 80,
														  80, 80, 80, 80, 80,
														  80, 80, 80, 80, 80,
														  80, 80, 80, 80, 80,
														  80, 80, 80, 80, 80,
														  80, 80, 80, 80, 80,
														  80 },
											EIllumObs.D50_2, 
											EDensityStatus.STATUSA, 
											0, 
											null, 
											0, 
											null, 
											null,
											null) }));

			yellowInk = new Ink("Yellow", colorgroup, 0, null, EDensityResponse.DENSITYRESPONSE_STATUSA, 
				new List<ColorData>(
					new ColorData[]{  new ColorData( 
										 new double[] {
														  70, 70, 70, 70, 70,
														  70, 70, 70, 70, 70,
														  70, 70, 70, 70, 70,
														  70, 70, 70, 70, 70,
														  70, 70, 70, 70, 70,
														  70, 70, 70, 70, 70,
														  70 },
											EIllumObs.D50_2, 
											EDensityStatus.STATUSA, 
											0, 
											null, 
											0, 
											null, 
											null,
											null) }));

			orangeInk = new Ink("Orange", colorgroup, 0, null, EDensityResponse.DENSITYRESPONSE_STATUSA, 
				new List<ColorData>(
					new ColorData[]{  new ColorData( 
										 new double[] {
														  60, 60, 60, 60, 60,
														  60, 60, 60, 60, 60,
														  60, 60, 60, 60, 60,
														  60, 60, 60, 60, 60,
														  60, 60, 60, 60, 60,
														  60, 60, 60, 60, 60,
														  60 },
											EIllumObs.D50_2, 
											EDensityStatus.STATUSA, 
											0, 
											null, 
											0, 
											null, 
											null,
											null) }));
		}
	}
}
