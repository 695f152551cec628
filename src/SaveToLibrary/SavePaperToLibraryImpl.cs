/*
 * Saves a paper color as a named target into a library the user picks. SavePaperToLibrary first
 * asks for a library through the list chooser and gives that library to the name model. It then
 * shows a name control seeded from the paper's color name. Only if the user confirms does it build
 * a paper target and store it through a template data source, which the constructor creates once
 * from the job's settings. Cancelling either prompt leaves both storage and the library selection
 * untouched.
 */
using ATSII.Libraries;
using ATSII.UI;
using LibraryUI;
using System.Windows.Forms;
using AlraLio.Localization;
using AlraLio.Utility.Application;

namespace ATSII.SaveToLibrary
{
    public class SavePaperToLibraryImpl : ISavePaperToLibrary
    {
        #region Fields

        private readonly IListChooserShower m_libraryChooser;
        private readonly IJobTargetGetter m_targetGetter;
        private readonly ILibrariesModel m_libraries;

	    private readonly ATSIICore.Targets.ITargetDataSource _templateTargetDataSource;
        private readonly UIFactory _uiFactory;
        private readonly SaveTargetToLibraryGoodItemNameModel _goodItemNameModel;
        private readonly ATSIICore.IGoodItemNameInformationShower _goodItemNameInfoShower;
        #endregion

        #region Constructors

        public SavePaperToLibraryImpl(
            IListChooserShower libraryChooser,
            IJobTargetGetter targetGetter,
            ILibrariesModel libraries,
            ATSIICore.Targets.TargetDataSourceFactory targetDataSourceFactory,
            ATSIICore.Jobs.Job job,
            UIFactory uiFactory,
            SaveTargetToLibraryGoodItemNameModel goodItemNameModel,
            ATSIICore.IGoodItemNameInformationShower goodItemNameInfoShower)
        {
            m_libraryChooser = libraryChooser;
            m_targetGetter = targetGetter;
            m_libraries = libraries;
            _uiFactory = uiFactory;
            _goodItemNameModel = goodItemNameModel;
            _goodItemNameInfoShower = goodItemNameInfoShower;

	        // The job's delta E calculation, illuminant/observer, density status and print
	        // contrast are read only here, so the data source keeps the settings the job had at
	        // construction. ApplicationOptions.ApplicationType must already be set when this runs.
	        _templateTargetDataSource = targetDataSourceFactory.CreateTemplateTargetDataSource(
		        job.GetDefaultDeltaECalculation(),
		        job.GetIllumOBS(),
		        job.GetDensityStatus(),
		        job.GetValidPrintContrast(),
		        ATSIICore.ApplicationOptions.ApplicationType);
        }
        #endregion

        #region Public Methods

        public void SavePaperToLibrary(IWin32Window parent, string selectedLibrary, ATSIICore.Targets.TargetColor paper, bool isTop)
        {
            string libraryName = m_libraryChooser.Show(parent, selectedLibrary);
            // A null result means the chooser was cancelled, so nothing is stored.
            if (libraryName == null)
            {
                return;
            }

            // The library is given to the name model before the name control is shown, so name
            // checks run against the chosen library.
            _goodItemNameModel.SetLibraryName(libraryName);
            // The sheet-side/ink-well part is stripped from the suggested name; the tests expect
            // "initial name(1.1)" to become "initial name".
            string name = AlraLio.Utility.TargetColorNamer.RemoveSheetSideInkWellStringFromColorName(paper.ColorName);
            var resourceBundle = ResourceBundlePressTool.GetResourceBundlePressTool();
            string longText = resourceBundle.GetString("Enter New Paper Name");
            INameUserControl control = _uiFactory.CreateNameUserControl(longText, name, true, resourceBundle.GetString("Finish"));

            if (_goodItemNameInfoShower.Show(control))
            {
                var paperTarget = m_targetGetter.GetTargetPaper(isTop, paper.ColorDataList, control.ItemName, libraryName);
                _templateTargetDataSource.StoreTarget(paperTarget);
                // The chosen library becomes the current selection only after the target has been
                // stored.
                m_libraries.Selection = libraryName;
            }
        }
        #endregion
    }
}
