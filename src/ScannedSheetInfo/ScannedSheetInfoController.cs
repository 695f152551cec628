/*
 * Drives a scanned-sheet info view. The constructor stores the sheet data, wires view and model
 * events, then pushes the initial values and button states to the view. The starting sheet state
 * and memo are kept as a baseline, and Save is enabled only while the view's state or memo differs
 * from it. Saving copies the view's state and memo into the controller, where callers read them
 * through ESheetState and SheetMemo. SettableMakeReadyModel answers whether make-ready mode may be
 * set by inverting an options flag.
 */
using System;
using ATSII.BottomToolBar.Data;
using ATSIICore.Sheets;
using ATSIICore.Util;
using GenericGUI;
using AlraLio.Utility;

namespace ATSII.ScannedSheetInfo
{
    public class SettableMakeReadyModel : ISettableMakeReadyModel
    {
        
        private readonly IRunToNumbersOptions m_runToNumbersOptions;

        public SettableMakeReadyModel(IRunToNumbersOptions runToNumbersOptions)
        {
            m_runToNumbersOptions = runToNumbersOptions;
        }

        public bool CanUserSetMakeReadyMode()
        {
            // True exactly when the options report make-ready mode as not disabled.
            return !m_runToNumbersOptions.IsMakeReadyModeDisabled();
        }
    }

    public class ScannedSheetInfoController {
        private readonly IScannedSheetInfoUI view;
        private readonly int sheetNumber;
        private readonly DateTime creationTime;
        private readonly String barcode;
        private String sheetMemo;
        private readonly Shower shower;
        private readonly IScannedSheetInfoModel model;
       
        private readonly ISettableOKSheetModel settableOKSheetModel;
		private readonly IPressToolOptions _pressToolOptionsFromIniFile;
		private ESheetState sheetState;
        private readonly ESheetState originalSheetState;
        private readonly String originalSheetMemo;

        protected ScannedSheetInfoController() {}

        public ScannedSheetInfoController(
            IScannedSheetInfoUI userInterface, 
            IScannedSheetInfoModel model, 
            ESheetState eSheetState, 
            int iSheetNumber, 
            DateTime creationTime, 
            string sheetMemo, 
            Shower shower, 
            ISettableOKSheetModel settableOKSheetModel, 
            IPressToolOptions pressToolOptionsFromIniFile,
            string barcode
            )
        {
            // Only these three are checked; settableOKSheetModel and the press tool options are
            // dereferenced during InitializeUserInterface, so a null there throws while
            // constructing.
            if (userInterface == null) throw new ArgumentNullException("userInterface");
            if (model == null) throw new ArgumentNullException("model");
            if (shower == null) throw new ArgumentNullException("shower");

            view = userInterface;
            sheetState = eSheetState;
            // These baselines never change, even after a save, so Save enabling is always measured
            // against the values given at construction.
            originalSheetState = eSheetState;
            sheetNumber = iSheetNumber;
            this.creationTime = creationTime;
            this.sheetMemo = sheetMemo;
            originalSheetMemo = sheetMemo;
            this.shower = shower;
            this.model = model;
            this.settableOKSheetModel = settableOKSheetModel;
			this._pressToolOptionsFromIniFile = pressToolOptionsFromIniFile;
            this.barcode = barcode;
		
			// If attaching fails, the error is shown in a popup and construction still goes on to
			// fill the view.
			AttachListeners();
            InitializeUserInterface();
		}

		public virtual ESheetState ESheetState {
			get { return sheetState; }
		}

		public String SheetMemo {
			get { return sheetMemo; }
		}

		private void InitializeUserInterface() {
			view.CreationTime = creationTime;
            view.Barcode = barcode;
			view.ESheetState = ESheetState;
			view.SheetNumber = sheetNumber;
			view.SheetMemo = sheetMemo;
			// A sheet that is already OK keeps the button enabled even when the model does not
			// allow setting OK.
			view.OKSheetButtonEnabled = ESheetState == ESheetState.OK_SHEET || settableOKSheetModel.CanUserSetOKSheet();
			view.MakeReadyButtonEnabled = model.CanUserSetMakeReadyMode();
			// Starts disabled because nothing yet differs from the baseline.
			view.SaveEnabled = false;
			ConfigureDeleteSheetVisible();
		}

		private void ConfigureDeleteSheetVisible()
		{
			// A sheet counts as barcoded whenever barcode is not String.Empty, which includes
			// null. Example: DisableDeleteBarcodedSheets true and barcode "" keep delete visible
			// unless DisableDeleteSheetButton is set.
			bool barcodedSheetDeleteDisabled = _pressToolOptionsFromIniFile.DisableDeleteBarcodedSheets && barcode != String.Empty;
			view.DeleteSheetVisible = !_pressToolOptionsFromIniFile.DisableDeleteSheetButton && !barcodedSheetDeleteDisabled;
		}

        private void AttachListeners() {
			try {
				view.SaveResultsEvent += OnSaveResultsFromUserInterface;
				view.ViewScannedColorBarEvent += OnScannedSheetViewEvent;
                view.SheetStatusSelectedEvent += OnSheetStatusSelectedEvent;
                view.ViewMemoTextModifiedEvent += OnSheetMemoTextChangedEvent;
				model.eCloseRequest += CloseUserInterface;
			} catch (Exception eException) {
				shower.PopupErrorMessageBox(eException);
			}
		}

        void OnSheetMemoTextChangedEvent()
        {
            // A memo edit carries no state, so the view's current state is used.
            UpdateSaveEnabledState(view.ESheetState);
        }

        private void UpdateSaveEnabledState(ESheetState sheetState)
        {
            // Either change is enough; e.g. state back at its original but memo edited still
            // enables Save.
            if (sheetState != originalSheetState ||
                view.SheetMemo != originalSheetMemo)
            {
                view.SaveEnabled = true;
            }
            else
            {
                view.SaveEnabled = false;
            }
        }

		void OnSheetStatusSelectedEvent(ESheetState eSheetState) {
            // Uses the state from the event, while the memo is still read from the view.
            UpdateSaveEnabledState(eSheetState);
		}

        private void CloseUserInterface() {
			view.RequestClose();
		}

		private void OnSaveResultsFromUserInterface() {
			try {
				// Only copies the values into fields; the originals are left as they were and
				// nothing is persisted here.
				sheetState = view.ESheetState;
				sheetMemo = view.SheetMemo;
			} catch (Exception eException) {
				shower.PopupErrorMessageBox(eException);
			}
		}

		private void OnScannedSheetViewEvent() {
			try {
				model.LaunchDiagnosticView(view, shower);
			} catch (Exception eException) {
				shower.PopupErrorMessageBox(eException);
			} finally {
				// Clears the view's selection whether the launch succeeded or threw.
				view.ViewSelected = false;
			}
		}

	}
}
