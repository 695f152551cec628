/*
 * Saves the ink in the currently selected ink well as a named target in a library the user picks,
 * and reports when saving becomes possible. The constructor builds a template data source from the
 * job's settings and subscribes to ink-well selection changes, which it passes on as
 * AvailableUpdate. Available simply mirrors whether a well is selected. SaveTargetToLibrary exits
 * early when there is no selection, the descriptor is not an Ink, or the chooser or name dialog is
 * cancelled. Otherwise it builds a target whose color group is named after the library and stores
 * it.
 */
using ATSII.InkWells;
using ATSII.Libraries;
using ATSII.UI;
using ATSIICore.Targets;
using LibraryUI;
using System;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Inks;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.Utility.Application;

namespace ATSII.SaveToLibrary
{
    public class SaveTargetToLibraryModel : ISaveTargetToLibraryModel
    {
        private readonly IInkWellsSelectionModel m_inkWellSelection;
        private readonly IListChooserShower m_libraryChooser;
        private readonly IJobTargetGetter m_targetGetter;
        private readonly DlgInkWellsBusinessLogic m_inkWellLogic;
        private readonly ILibrariesModel m_libraries;

        private readonly ATSIICore.Targets.ITargetDataSource _templateTargetDataSource;
        private readonly UIFactory _uiFactory;
        private readonly SaveTargetToLibraryGoodItemNameModel _goodItemNameModel;
        private readonly IGoodItemNameInformationShower _goodItemNameInfoShower;

        public SaveTargetToLibraryModel(
            IInkWellsSelectionModel inkWellSelection,
            IListChooserShower libraryChooser,
            IJobTargetGetter targetGetter,
            DlgInkWellsBusinessLogic inkWellLogic,
            ATSIICore.Targets.TargetDataSourceFactory targetDataSourceFactory, 
            ATSIICore.Jobs.Job job,
            ILibrariesModel libraries,
            UIFactory uiFactory,
            SaveTargetToLibraryGoodItemNameModel goodItemNameModel,
            ATSIICore.IGoodItemNameInformationShower goodItemNameInfoShower
            )
        {
            m_inkWellSelection = inkWellSelection;
            m_libraryChooser = libraryChooser;
            m_targetGetter = targetGetter;
            m_inkWellLogic = inkWellLogic;
            m_libraries = libraries;
            _uiFactory = uiFactory;
            _goodItemNameModel = goodItemNameModel;
            _goodItemNameInfoShower = goodItemNameInfoShower;

	        _templateTargetDataSource = targetDataSourceFactory.CreateTemplateTargetDataSource(
		        job.GetDefaultDeltaECalculation(),
		        job.GetIllumOBS(),
		        job.GetDensityStatus(),
		        job.GetValidPrintContrast(),
		        ATSIICore.ApplicationOptions.ApplicationType);
			// Selection changes are forwarded so that listeners can re-read Available; the handler
			// does no other work.
			m_inkWellSelection.SelectionChanged += SelectedInkChanged;
        }

        void SelectedInkChanged()
        {
            GenericEventHandlerHelper.FireEvent(AvailableUpdate);
        }

        public event GenericEventHandler AvailableUpdate;

        public void SaveTargetToLibrary(IWin32Window parent, string selectedLibrary)
        {
            if (!Available)
            {
                return;
            }

            var info = m_inkWellSelection.Selection;
            // The descriptor at the selected index and sheet side is used only if it is an Ink;
            // any other descriptor type, or null, makes the cast yield null and the method returns
            // silently.
            var ink = m_inkWellLogic.GetInkDescriptor(info.Index, info.IsTop) as Ink;
            if (ink == null)
            {
                return;
            }

            string libraryName = m_libraryChooser.Show(parent, selectedLibrary);
            if (libraryName == null)
            {
                return;
            }

            // This is set before the name control is created, so name checks use the chosen
            // library.
            _goodItemNameModel.SetLibraryName(libraryName);
            string name = AlraLio.Utility.TargetColorNamer.RemoveSheetSideInkWellStringFromColorName(ink.GetColorName());
            var resourceBundle = ResourceBundlePressTool.GetResourceBundlePressTool();
            string longText = resourceBundle.GetString("Enter New Target Name");
            INameUserControl control = _uiFactory.CreateNameUserControl(longText, name, true, resourceBundle.GetString("Finish"));

            if (_goodItemNameInfoShower.Show(control))
            {
                // The group carries only the library name, which is how the getter learns which
                // library the new ink target belongs to.
                TemplateColorGroup group = new TemplateColorGroup();
                group.Name = libraryName;
                var colorDataList = ink.GetInkColorList();
                // The selection's side and index are passed along with the ink's color list and
                // the confirmed name.
                var inkTarget = m_targetGetter.GetTargetInk(info.IsTop, info.Index, colorDataList, control.ItemName, group);
                _templateTargetDataSource.StoreTarget(inkTarget);
                m_libraries.Selection = libraryName;
            }
        }

        /// <summary>
        /// True exactly when an ink well is selected. It does not check whether that well holds an
        /// Ink, so SaveTargetToLibrary can still return without doing anything.
        /// </summary>
        public bool Available
        {
            get { return m_inkWellSelection.IsSelected; }
        }
    }
}
