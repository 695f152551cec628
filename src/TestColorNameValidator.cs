/*
 * Tests that ColorNameValidator treats a color name as valid exactly when the template color data
 * source loads it without throwing. Each test gets the data source from a mocked factory, so the
 * test controls whether loading succeeds.
 */
using ATSII.JobLoading;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Targets;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Application;
using AlraLio.Utility.Rhino;
using VoidDelegate = AlraLio.Utility.Rhino.MockTestClass.VoidDelegate;

namespace ATSII
{
    [TestFixture]
    public class TestColorNameValidator : MockTestClass
    {
        private ColorNameValidator m_target;
        private ColorDataSourceFactory m_colorDataSourceFactory;
        private ColorDataSource m_colorDataSource;

        protected override void SetupImpl()
        {
            m_colorDataSourceFactory = Mocks.CreateMock<ColorDataSourceFactory>();
            m_target = new ColorNameValidator(m_colorDataSourceFactory);
            m_colorDataSource = Mocks.CreateMock<ColorDataSource>();
            // The Pro application type set here matches the EApplicationType.Pro argument that
            // both tests expect the factory to receive.
            ApplicationOptions.SetApplicationMode(EApplicationMode.DesignMode, false, EApplicationType.Pro, false, true);
        }

        [Test]
        public void ColorNameIsNotValidIfCantLoadColorByName()
        {
            Expect.Call(m_colorDataSourceFactory.CreateTemplateColorDataSource(EIllumObs.ILL_D50_OBS_2, EDensityStatus.StatusAT, EApplicationType.Pro)).Return(m_colorDataSource);
            // The exception must be caught inside ValidColorName, because the test asserts a false
            // result rather than expecting a throw.
            Expect.Call(m_colorDataSource.LoadTargetColor("Green", "The Colors")).Throw(new System.ApplicationException("fail fail fail"));

            ReplayAndVerify(() =>
            {
                Assert.IsFalse(m_target.ValidColorName(EIllumObs.ILL_D50_OBS_2, EDensityStatus.StatusAT, "Green", "The Colors"));
            });
        }

        [Test]
        public void ColorNameIsValidIfCanLoadColorByName()
        {
            TargetColor targetColor = Mocks.CreateMock<TargetColor>();
            Expect.Call(m_colorDataSourceFactory.CreateTemplateColorDataSource(EIllumObs.ILL_D50_OBS_2, EDensityStatus.StatusAT, EApplicationType.Pro)).Return(m_colorDataSource);
            // Any returned TargetColor counts as success; the color name and library name reach
            // LoadTargetColor in the same order they were given to ValidColorName.
            Expect.Call(m_colorDataSource.LoadTargetColor("Green", "The Colors")).Return(targetColor);

            ReplayAndVerify(() =>
            {
                Assert.IsTrue(m_target.ValidColorName(EIllumObs.ILL_D50_OBS_2, EDensityStatus.StatusAT, "Green", "The Colors"));
            });
        }
    }
}
