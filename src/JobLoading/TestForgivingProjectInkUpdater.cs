/*
 * Tests ForgivingProjectInkUpdater against a strict mocked IColorNameValidator. UpdateInks
 * overwrites entries of the colour-name and library arrays in place from the ink list. It does so
 * only where the validator accepts the ink's name and group under the project's illuminant and
 * density status. Empty inkwells clear their slot to null.
 */
using ATSII.PELTETIX;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace ATSII.JobLoading
{
	[TestFixture]
	public class TestForgivingProjectInkUpdater : MockTestClass
	{
		ForgivingProjectInkUpdater _target;
		IColorNameValidator _colorNameValidator;
		JobData.Project _project;
		protected override void SetupImpl()
		{
			_colorNameValidator = Mocks.CreateMock<IColorNameValidator>();
			_target = new ForgivingProjectInkUpdater(_colorNameValidator);
			// A fresh project for each test. The second test sets its illuminant and density
			// status so the validator expectations can check those values are passed through.
			_project = new JobData.Project(true);
		}

		[Test]
		public void UpdatesAllPassedInInksWhenAllValid()
		{
			var colorNames = new string[5] { "butters", "cookies", "grovers", "grovers", "grovers" };
			var libraryNames = new string[5] { "Library 1", "Library 1", "Library 1", "Library 1", "Library 1" };
			var inks = new System.Collections.Generic.List<SolrerexInkInformation>();
			inks.Add(SolrerexInkInformation.CreateInkInformation(1, "Color 1", "Library 1", 1.0, true, -1));
			inks.Add(SolrerexInkInformation.CreateInkInformation(2, "Color 2", "Library 1", 1.3, true, -1));
			inks.Add(SolrerexInkInformation.CreateInkInformation(3, "Color 3", "Library 2", 1.5, true, -1));
			inks.Add(SolrerexInkInformation.CreateEmptyInkwell(4, true));
			inks.Add(SolrerexInkInformation.CreateEmptyInkwell(5, true));

			// The stub accepts every name for any arguments, so this test covers only the copying.
			// Inks 1 to 3 replace the names and libraries, including "Library 2" for ink 3, and
			// the two empty inkwells set their slots to null.
			SetupResult.For(_colorNameValidator.ValidColorName(EIllumObs.DEFAULT, EDensityStatus.DEFAULT, null, null)).IgnoreArguments().Return(true);

			ReplayAndVerify(() =>
			{
				_target.UpdateInks(_project, colorNames, libraryNames, inks, 0);
				var expectedInks = new string[5] { "Color 1", "Color 2", "Color 3", null, null };
				var expectedLibraries = new string[5] { "Library 1", "Library 1", "Library 2", null, null };
				Assert.AreEqual(expectedInks, colorNames);
				Assert.AreEqual(expectedLibraries, libraryNames);
			});
		}

		[Test]
		public void OnlyUpdatesValidColorNames()
		{
			_project.EIllObs = EIllumObs.D50_10;
			_project.EDensityStatus = EDensityStatus.E_STATUS_E;

			var colorNames = new string[3] { "butters", "cookies", "grovers" };
			var colorGroups = new string[3] { "butters group", "cookies group", "grovers group" };
			var inks = new System.Collections.Generic.List<SolrerexInkInformation>();
			inks.Add(SolrerexInkInformation.CreateInkInformation(1, "yellow", "butters group", 1.0, true, -1));
			inks.Add(SolrerexInkInformation.CreateInkInformation(2, "green", "green group", 1.3, true, -1));
			inks.Add(SolrerexInkInformation.CreateInkInformation(3, "white", "grovers group", 1.5, true, -1));

			// Strict expectations: each ink must be checked once, with the project's D50_10 and
			// E_STATUS_E values and its own name and group.
			Expect.Call(_colorNameValidator.ValidColorName(EIllumObs.D50_10, EDensityStatus.E_STATUS_E, "yellow", "butters group")).Return(true);
			Expect.Call(_colorNameValidator.ValidColorName(EIllumObs.D50_10, EDensityStatus.E_STATUS_E, "green", "green group")).Return(false);
			Expect.Call(_colorNameValidator.ValidColorName(EIllumObs.D50_10, EDensityStatus.E_STATUS_E, "white", "grovers group")).Return(true);

			ReplayAndVerify(() =>
			{
				_target.UpdateInks(_project, colorNames, colorGroups, inks, 0);
				// Only the rejected "green" slot keeps its old values ("cookies", "cookies
				// group"). The accepted inks' groups already equal the groups passed in, so the
				// group array is unchanged.
				Assert.AreEqual(new string[3] { "yellow", "cookies", "white" }, colorNames);
				Assert.AreEqual(new string[3] { "butters group", "cookies group", "grovers group" }, colorGroups);
			});
		}
	}
}
