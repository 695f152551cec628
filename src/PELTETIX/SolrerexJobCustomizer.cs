/*
 * Supplies the project, press and ink setup that JobLoaderFromSolrerexFile builds a job from.
 * LoadProject opens the named template project, falling back to "Default Job", and sets fixed
 * alignment, origin and an optional sheet length. LoadPress opens a press template and applies any
 * unit and zone overrides from the definition. UpdateProjectInks writes the definition's inks into
 * the project's front and back ink name arrays through the injected ink updater, passing a
 * per-side tumbler offset that depends on the press type. The settings objects given to the
 * constructor are shared by every load.
 */
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.JobLoading;
using ATSIICore.Jobs;
using ATSIICore.Util;
using Handheld;
using JobData;
using ATSII.JobLoading;
using PressInterface;
using PressLibrary.Data;
using System;
using System.Collections.Generic;
using AlraLio.ColorLibIII;

namespace ATSII.PELTETIX
{
    public class SolrerexJobCustomizer : IJobCustomizer
    {
        private readonly ProjectDataSourceFactory _projectDataSourceFactory;
        private readonly PressDataSourceFactory _pressDataSourceFactory;
        private readonly IProjectInkUpdater _projectInkUpdater;
        private readonly IConfigurationSettings _configurationSettings;
        private readonly PressToolOptionsFromIniFile _pressToolIniFile;
        private readonly ATS2IniFile _ats2INIFile;
        private readonly ColorDataSourceFactory _colorDataSourceFactory;
        private readonly IDefaultSystemCalSpaceType _defaultSystemCalSpaceType;

        public SolrerexJobCustomizer(
                                ProjectDataSourceFactory projectDataSourceFactory, 
                                PressDataSourceFactory pressDataSourceFactory, 
                                IProjectInkUpdater projectInkUpdater,
                                IConfigurationSettings configurationSettings,
                                PressToolOptionsFromIniFile pressToolIniFile, 
                                ATS2IniFile ats2INIFile, 
                                ColorDataSourceFactory colorDataSourceFactory,
                                IDefaultSystemCalSpaceType defaultSystemCalSpaceType)
        {
            this._projectDataSourceFactory = projectDataSourceFactory;
            this._pressDataSourceFactory = pressDataSourceFactory;
            this._projectInkUpdater = projectInkUpdater;
            this._configurationSettings = configurationSettings;
            this._pressToolIniFile = pressToolIniFile;
            this._ats2INIFile = ats2INIFile;
            this._colorDataSourceFactory = colorDataSourceFactory;
            this._defaultSystemCalSpaceType = defaultSystemCalSpaceType;
        }

        public Project LoadProject(IJobDefinition jobDefinition)
        {
            // Any exception from loading the named template falls back to the "Default Job"
            // template. If that load also throws, the exception reaches the caller.
            var projectDataSource = _projectDataSourceFactory.CreateTemplateProjectDataSource(_configurationSettings, _pressToolIniFile, _ats2INIFile, _colorDataSourceFactory, _defaultSystemCalSpaceType);
            Project project; 
            try
            {
                project = projectDataSource.LoadProject(jobDefinition.GetProjectTemplateName());
            }
            catch (Exception)
            {
                project = projectDataSource.LoadProject("Default Job");
            }

            // Every loaded project is set to left edge alignment with zero offset, whatever the
            // template held.
            project.eSheetAlignment = ESheetAlignment.EDGE_ALIGNMENT_LEFT;
            project.dAlignmentOffsetMM = 0.0;

            var sheetLength = jobDefinition.GetSheetLength();
            // Sheet length is nullable, and when it is absent the template's length is kept.
            if (sheetLength != null)
            {
                project.DSheetLength = (double)sheetLength;
            }

            // Marks the project as coming from a control strip.
            project.JobOriginType = EJobOriginType.CONTROL_STRIP;
            return project;
        }       

        public Press LoadPress(IJobDefinition jobDefinition, string strDefaultPressName)
        {
            // The press named in the definition wins. Otherwise the name given by the caller is
            // used, which JobLoaderFromSolrerexFile takes from the project's StrPress.
            var currentPressName = jobDefinition.GetPressName() ?? strDefaultPressName;
            Press press = _pressDataSourceFactory.CreateTemplatePressDataSource().LoadPress(currentPressName);
            // Each override is optional, and a null value keeps the press template's setting.
            var inkUnits = jobDefinition.GetPressInkUnits();
            if (inkUnits != null)
            {
                press.SetInkUnits((int)inkUnits);
            }
            var zoneCount = jobDefinition.GetPressZoneCount();
            if (zoneCount != null)
            {
                press.ZoneCount = (int)zoneCount;
            }

            var zoneWidth = jobDefinition.GetPressZoneWidth();
            if (zoneWidth != null)
            {
                press.ZoneWidth = (double)zoneWidth;
            }
            return press;
        }

        public void UpdateProjectInks(Project project, Press press, IJobDefinition jobDefinition)
        {
            var pressType = press.GetPressType();
            // Single-sided presses take only front inks, with no offset, and any back ink
            // information is ignored.
            if (!Press.IsPerfectedPress(pressType))
            {
                var frontInkNames = jobDefinition.GetFrontInkInformation();
                if (frontInkNames != null)
                {
                    UpdateInks(project, project.ArrStrFrontInkColorNames, project.ArrStrFrontColorLibraryNames, frontInkNames, 0);
                }
            }
            else if (pressType == EPressType.ePERFECTED_FU)
            {
                var frontInkNames = jobDefinition.GetFrontInkInformation();
                if (frontInkNames != null)
                {
                    // On an FU press only the front ink units are offset by TumblerLocation, and
                    // the back passes 0.
                    UpdateInks(project, project.ArrStrFrontInkColorNames, project.ArrStrFrontColorLibraryNames, frontInkNames, GetTumblerInkAdjustmentForSide(press, true));
                }

                var backInkNames = jobDefinition.GetBackInkInformation();
                if (backInkNames != null)
                {
                    UpdateInks(project, project.ArrStrBackInkColorNames, project.ArrStrBackColorLibraryNames, backInkNames, GetTumblerInkAdjustmentForSide(press, false));
                }
            }
            else if (pressType == EPressType.ePERFECTED_FWU)
            {
                var frontInkNames = jobDefinition.GetFrontInkInformation();
                if (frontInkNames != null)
                {
                    // On an FWU press the offset moves to the back, the reverse of FU.
                    UpdateInks(project, project.ArrStrFrontInkColorNames, project.ArrStrFrontColorLibraryNames, frontInkNames, GetTumblerInkAdjustmentForSide(press, true));
                }

                var backInkNames = jobDefinition.GetBackInkInformation();
                if (backInkNames != null)
                {
                    UpdateInks(project, project.ArrStrBackInkColorNames, project.ArrStrBackColorLibraryNames, backInkNames, GetTumblerInkAdjustmentForSide(press, false));
                }
            }
            else
            {
                // Any other perfected press type is refused with a localized message naming that
                // type.
                throw new Exception(string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("NotSupportedPELTETIXPress"), pressType));
            }
        }

        /// <summary>
        /// Gives the offset that ProjectInkUpdater subtracts from file units. FU offsets the front,
        /// FWU offsets the back, and the other side gets 0. This mirrors
        /// GetTumblerLocationAdjustment in JobLoaderFromSolrerexFile, and the two must stay in
        /// step.
        /// </summary>
        private int GetTumblerInkAdjustmentForSide(Press press, bool isFront)
        {
            // Example with TumblerLocation 8: FU gives 8 for the front and 0 for the back, while
            // FWU gives 0 for the front and 8 for the back. Any other perfected type reaching the
            // else branch is treated as FWU.
            if (press is PressPerfected) // It should always be PressPerfected, this is just sanity checking
            {
                if (press.GetPressType() == EPressType.ePERFECTED_FU)
                {
                    return isFront ? (press as PressPerfected).TumblerLocation : 0;
                }
                else // Always ePERFECTED_FWU
                {
                    return isFront ? 0 : (press as PressPerfected).TumblerLocation;
                }
            }
            return 0;
        }

        private void UpdateInks(Project project, string[] currentInkColorNames, string[] currentColorLibraryNames, List<SolrerexInkInformation> inkNames, int tumblerLocationAdjustment)
        {
            // The offset is passed on unchanged, and this class does not check the unit numbers
            // itself.
            _projectInkUpdater.UpdateInks(project, currentInkColorNames, currentColorLibraryNames, inkNames, tumblerLocationAdjustment);
        }
    }
}
