// Replacement for the maker's ATSIICore.DefaultSettings.IDBDefaultSettingsDataSource, written from this program's calls.
using AlraLio.ColorEnumerations;
using ATSIICore.TargetTolerance;
using ColorBar;

namespace ATSIICore.DefaultSettings
{
    /// <summary>
    /// The default settings kept in the data store.
    /// </summary>
    public interface IDBDefaultSettingsDataSource : IDefaultSettingsDataSource
    {
        /// <summary>
        /// The default target and tolerances of an attribute of a patch type under a measurement
        /// condition (JobLoaderFromSolrerexFile and TarTolTargetCalculator call it).
        /// </summary>
        TarTolData LoadDefaultTargetTolerance(EAttributeType eAttr, EPatchType ePatchType, DeviceMeasurementCondition measCond);
    }
}
