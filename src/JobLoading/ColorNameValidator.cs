/*
 * Checks whether a color name exists in a named group. It builds a template color data source for
 * the given obs and density status and then tries to load the target color from it.
 */
using AlraLio.ColorEnumerations;
using ATSIICore;

namespace ATSII.JobLoading
{
    public class ColorNameValidator : IColorNameValidator
    {
        private readonly ATSIICore.ColorLibrary.ColorDataSourceFactory m_colorDataSourceFactory;

        public ColorNameValidator(ATSIICore.ColorLibrary.ColorDataSourceFactory colorDataSourceFactory)
        {
            m_colorDataSourceFactory = colorDataSourceFactory;
        }

        public bool ValidColorName(EIllumObs obs, EDensityStatus densityStatus, string strColorName, string strGroupName)
        {
            ATSIICore.ColorLibrary.ColorDataSource colorSource = m_colorDataSourceFactory.CreateTemplateColorDataSource(obs, densityStatus, ApplicationOptions.ApplicationType);
            try
            {
                colorSource.LoadTargetColor(strColorName, strGroupName);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
