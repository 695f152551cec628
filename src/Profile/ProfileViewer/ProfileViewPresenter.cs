/*
 * Connects a profile viewer window to its model, to handheld measurements, to vacuum hot keys and
 * to a filename-change dialog. The constructor stores its collaborators, subscribes to the view's
 * events and the handheld listener, then loads the model's current tier and refreshes the view.
 * Each user action calls into the model or a launcher and shows any exception through the shower.
 * Handheld readings are run on the view's creating thread before they write into the model.
 * Cancelling the view removes the hot-key listener and the handheld callback.
 */
using System;
using ATSII.Instrument;
using ATSIICore;
using ATSIICore.Connection.Handheld;
using ATSIICore.Util;
using GenericGUI;
using Handheld;
using AlraLio.UI.Scalable.Form;
using AlraLio.Utility;
namespace ATSII.Profile.ProfileViewer
{
    public class ProfileViewPresenter
    {
        private readonly Shower m_shower;
        private readonly IProfileViewModel m_model;
        private readonly IProfileViewView m_view;
        private readonly IVacuumHotKeyHelper m_vacuumHotKeyHelper;
        private readonly HandheldConnectionLauncher m_hhConnectionLauncher;
        private readonly IHandheldConnectionStatus m_hhConnectionStatus;
        private readonly ProfileViewChangeFilenameLauncher m_profileViewChangeFilenameLauncher;
        private readonly IProfileViewChangeFilenameModel m_profileViewChangeFilenameModel;
        private readonly IHandheldEventHelper m_handheldEventHelper;
        private readonly InstrumentOptions _instrumentOptions;
        private readonly ATS2IniFile _ats2INIFile;
        private readonly ICurrentSystemCalSpaceType _currentSystemCalSpaceType;
        private readonly ICurrentMeasurementConditionHolder _currentMeasurementConditionHolder;

        public ProfileViewPresenter(IProfileViewModel model, IProfileViewView view, Shower shower,
                                    IVacuumHotKeyHelper vacuumHotKeyHelper,
                                    HandheldConnectionLauncher hhConnectionLauncher,
                                    IHandheldConnectionStatus hhConnectionStatus,
                                    ProfileViewChangeFilenameLauncher profileViewChangeFilenameLauncher,
                                    IProfileViewChangeFilenameModel profileViewChangeFilenameModel,
                                    IHandheldEventHelper handheldEventHelper,
                                    InstrumentOptions instrumentOptions,
                                    ATS2IniFile ats2INIFile,
                                    ICurrentSystemCalSpaceType currentSystemCalSpaceType,
                                    ICurrentMeasurementConditionHolder currentMeasurementConditionHolder)
        {
            m_model = model;
            m_view = view;
            m_shower = shower;
            m_vacuumHotKeyHelper = vacuumHotKeyHelper;
            m_hhConnectionLauncher = hhConnectionLauncher;
            m_hhConnectionStatus = hhConnectionStatus;
            m_profileViewChangeFilenameLauncher = profileViewChangeFilenameLauncher;
            m_profileViewChangeFilenameModel = profileViewChangeFilenameModel;
            m_handheldEventHelper = handheldEventHelper;
            _instrumentOptions = instrumentOptions;
            _ats2INIFile = ats2INIFile;
            _currentSystemCalSpaceType = currentSystemCalSpaceType;
            _currentMeasurementConditionHolder = currentMeasurementConditionHolder;

            // Listeners are hooked before the first load, so button events and handheld readings
            // reach this presenter from the start.
            InitializeEventListeners();

            // Reloads whatever tier the model already points at, so the view opens on that tier's
            // data.
            m_model.LoadTier(m_model.CurrentTier);
            // True makes the initial refresh also set the generate-profile button from the loaded
            // data.
            UpdateView(true);
        }

        #region Private Methods

        /// <summary>
        /// Copies the model's tier state to the view, clears both tier selections and enables the
        /// tier buttons from CanTierUp and CanTierDown. The dud scan runs only when bCheckForDuds
        /// is true; otherwise GenerateProfileButtonEnable keeps its previous value. Tier moves and
        /// handheld connection pass false, and incoming handheld data passes true.
        /// </summary>
        private void UpdateView(bool bCheckForDuds)
        {
            m_view.CurrentTier = m_model.CurrentTier;
            m_view.TierUpSelected = false;
            m_view.TierDownSelected = false;

            m_view.TierUpEnabled = m_model.CanTierUp;
            m_view.TierDownEnabled = m_model.CanTierDown;

            m_view.HandheldConnectionStatus = m_hhConnectionStatus.IsDeviceConnected;
            m_view.ChangeFilenameVisible = m_profileViewChangeFilenameModel.IsEditable();
            if (bCheckForDuds)
            {
                m_view.GenerateProfileButtonEnable = !m_model.DoesProfileDataContainDuds();
            }
        }

        private void InitializeEventListeners()
        {
            m_view.eTierUpEvent += OnTierUpEvent;
            m_view.eTierDownEvent += OnTierDownEvent;
            m_view.eOnCancelEvent += OnFinishedViewEvent;
            m_view.eHandheldConnectionEvent += OnHandheldConnectionEvent;
            m_view.eChangeFilenameEvent += OnChangeFilenameEvent;
            m_vacuumHotKeyHelper.AddVacuumHotKeyListener(m_view);
            InitializeHandheld();
        }

        private void InitializeHandheld()
        {
            // Passes OnHandheldEvent and OnHandheldErrorEvent as callbacks, plus the settings the
            // helper needs for a measurement.
            m_handheldEventHelper.ConfigureHandheldListener(OnHandheldEvent, OnHandheldErrorEvent,
                                                            m_view, m_view, _instrumentOptions,
                                                            _currentSystemCalSpaceType,
                                                            _currentMeasurementConditionHolder, _ats2INIFile);
        }

        /// <summary>
        /// Moves one tier up, for example from tier 2 to tier 3. The finally block refreshes the
        /// view even after a failed load, so the buttons match whatever tier the model still holds.
        /// </summary>
        private void OnTierUpEvent()
        {
            try
            {
                m_model.LoadTier(m_model.CurrentTier + 1);
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
            finally
            {
                UpdateView(false);
            }
        }

        private void OnTierDownEvent()
        {
            try
            {
                // Mirror of tier up, for example from tier 3 to tier 2; the button is only enabled
                // when CanTierDown is true.
                m_model.LoadTier(m_model.CurrentTier - 1);
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
            finally
            {
                UpdateView(false);
            }
        }

        /// <summary>
        /// Runs on cancel and unhooks the hot-key listener and the handheld callback, so later
        /// device events no longer reach this presenter.
        /// </summary>
        private void OnFinishedViewEvent()
        {
            m_vacuumHotKeyHelper.RemoveVacuumHotKeyListener(m_view);
            RemoveAndRestoreHandheldListeners();
        }

        private void RemoveAndRestoreHandheldListeners()
        {
            // Removal is keyed on the OnHandheldEvent delegate that InitializeHandheld registered.
            m_handheldEventHelper.RemoveHandheldListener(OnHandheldEvent);
        }

        /// <summary>
        /// Stores the reading for the model's current tier at the view's selected measured index,
        /// using the colorimetric measurement condition. Returns true once ExecuteOnCreateThread
        /// returns.
        /// </summary>
        private bool OnHandheldEvent(EventHandheld e)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(m_view, (() =>
            {
                try
                {
                    m_model.UpdateColorRegionWithData(m_model.CurrentTier, m_view.SelectedMeasuredIndex,
                                                      e.GetHandheldDataForColorimetricMC(_currentMeasurementConditionHolder.ColorimetricMeasurementCondition));
                }
                catch (Exception ex)
                {
                    m_shower.PopupErrorMessageBox(ex);
                }
                finally
                {
                    // True rescans for duds, because the new reading can change whether the
                    // profile data contains any.
                    UpdateView(true);
                }
            }));
            return true;
        }

        private void OnHandheldErrorEvent(Exception handheldError)
        {
            // Shows the device error's own message under a localized title, on the view's creating
            // thread.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(m_view, (() => m_shower.PopupMessageBoxWithTitle(
                handheldError.Message,
                ResourceBundlePressTool.GetResourceBundlePressTool().GetString("HandheldMeasurementError"))));
        }

        /// <summary>
        /// After the connection dialog, the handheld callback is removed and configured again with
        /// the current settings. If Launch throws, the existing listener is left as it was, and the
        /// view still refreshes its connection status.
        /// </summary>
        private void OnHandheldConnectionEvent()
        {
            try
            {
                m_hhConnectionLauncher.Launch(m_view);
                RemoveAndRestoreHandheldListeners();
                InitializeHandheld();
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
            finally
            {
                UpdateView(false);
            }
        }

        /// <summary>
        /// The dialog edits the shared filename model; no view refresh follows, so the view's flags
        /// are left unchanged here.
        /// </summary>
        private void OnChangeFilenameEvent()
        {
            try
            {
                m_profileViewChangeFilenameLauncher.LaunchChangeFilenameView(m_view,
                                                                             m_profileViewChangeFilenameModel);
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        #endregion
    }
}
