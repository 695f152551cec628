/*
 * Declares the contracts the application layer codes against. These cover busy-state monitoring
 * with enter and exit events, authentication, reset, file-name updates and file-system watching
 * with a helper for pending change events. The rest cover INI reading with nullable getters,
 * library listing, profiling cancel, spot measurement, the post-scan production prompt and the
 * toolbar job-info button. Only signatures are declared here, so behaviour, threading and call
 * order belong to the implementers.
 */
using System;
using System.Collections.Generic;
using AlraLio.Utility;
using AlraLio.Utility.IniFile;

namespace ATSII
{
    public interface IApplicationStateModel
    {
        event GenericEventHandler EnterBusyState;
        event GenericEventHandler ExitBusyState;
        bool IsInBusyState();
        void StartMonitor();
        void StopMonitor();
    }

    public interface IAuthenticator
    {
        bool Authenticate();
    }

    public interface IResetable
    {
        void Reset();
    }

    public interface IPolarizedState
    {
        bool GetPolarized();
    }

    public interface IFileNameUpdater
    {
        void UpdateFileName(string strFileName);
    }

    public interface IFileSystemWatcherConsolidatorHelper
    {
        /// <summary>
        /// Every method works on a path-to-DateTime dictionary passed in by the caller, so the
        /// pending-event state lives with the caller and the same dictionary must be handed to each
        /// call.
        /// </summary>
        void AddPendingEvent(Dictionary<string, DateTime> events, string path);
        List<string> FindReadyEvents(Dictionary<string, DateTime> events);
        void RemoveEvents(Dictionary<string, DateTime> events, List<string> paths);
        bool AnyPendingEvents(Dictionary<string, DateTime> events);
        void FireEvents(List<string> paths, GenericEventWithArgumentHandler<string> handler);
    }

    public interface IFileSystemWatcherWrapper
    {
        event GenericEventWithArgumentHandler<string> Modified;
        /// <summary>
        /// All three members are write-only setters, so callers can configure the watcher but
        /// cannot read those settings back through this interface.
        /// </summary>
        string Path { set; }
        bool Watch { set; }
        bool IncludeSubdirectories { set; }
    }

    public interface IExceptionThrowingIniFile : IINIFile
    {
        /// <summary>
        /// The nullable return types give implementers a way to report no value; which inputs
        /// produce null is left to the implementation.
        /// </summary>
        int? GetInt(string strSectionName, string strKeyName);
        double? GetDouble(string strSectionName, string strKeyName);
    }

    public interface IExceptionThrowingIniFileFactory
    {
        IExceptionThrowingIniFile Create(IINIFile iniFile);
    }

    public interface ILibrariesLogic
    {
        string[] GetAvailableLibraries();
        string[] GetAvailableNonPantoneLiveLibraries();
    }

    public interface IProfileCancel
    {
        bool IsProfileCancel();
        /// <summary>
        /// The flag is write-only here; reading it goes through IsProfileCancel.
        /// </summary>
        bool ProfileCancel { set; }
    }

    public interface ISpotActivationModel
    {
        event GenericEventHandler SpotMeasurementLaunchClosed;
        bool IsSpotMeasurementModeActive();
        bool Active { set; }
    }

    public interface IPostScanProductionPromptModel
    {
        event GenericEventHandler MeasurementComplete;
        bool IsInProductionMode();
        bool IsSwitchToProductionRequested();
        void SwitchToProduction();
    }

    public interface IToolBarTopToolsModel
    {
        event GenericEventHandler JobInfoButtonEnabledChange;
        bool JobInfoButtonEnabled { get; set; }
        bool JobInfoButtonAllowed { get; set; }
        void SubscribeToJobInfoButtonEnabledChange(GenericEventHandler handler);
    }
}
