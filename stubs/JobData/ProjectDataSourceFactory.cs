// Replacement for the maker's JobData.ProjectDataSourceFactory, written from this program's calls.
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Database;
using ATSIICore.Util;

namespace JobData
{
    /// <summary>
    /// Makes the data source of the project templates new jobs are made from.
    /// </summary>
    public class ProjectDataSourceFactory
    {
        public virtual ProjectDataSource CreateTemplateProjectDataSource(IConfigurationSettings configurationSettings, PressToolOptionsFromIniFile pressToolIniFile,
                                                                         ATS2IniFile ats2IniFile, ColorDataSourceFactory colorDataSourceFactory,
                                                                         IDefaultSystemCalSpaceType defaultSystemCalSpaceType)
        {
            return new ProjectDataSource(DataStore.Current, configurationSettings, pressToolIniFile, ats2IniFile, colorDataSourceFactory,
                                         defaultSystemCalSpaceType, null);
        }

        /// <summary>
        /// As CreateTemplateProjectDataSource, with colours a job file gives in place of the
        /// libraries' (when bUseLibraryColors is false).
        /// </summary>
        public virtual ProjectDataSource CreateTemplateProjectDataSourceColorCorrection(ColorKeyLABMapper colorMapper, bool bUseLibraryColors,
                                                                                        IConfigurationSettings configurationSettings,
                                                                                        PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2IniFile,
                                                                                        ColorDataSourceFactory colorDataSourceFactory,
                                                                                        IDefaultSystemCalSpaceType defaultSystemCalSpaceType)
        {
            return new ProjectDataSource(DataStore.Current, configurationSettings, pressToolIniFile, ats2IniFile, colorDataSourceFactory,
                                         defaultSystemCalSpaceType, bUseLibraryColors ? null : colorMapper);
        }
    }
}
