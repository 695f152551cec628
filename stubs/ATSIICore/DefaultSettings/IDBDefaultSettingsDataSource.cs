// P5: a replacement for the maker's type, written from this program's calls (skeleton; P5 fills it in).
using AlraLio.ColorEnumerations;
using ATSIICore.TargetTolerance;
using ColorBar;

namespace ATSIICore.DefaultSettings
{
    public interface IDBDefaultSettingsDataSource
    {
        /// <summary>
        /// The default target and tolerances of an attribute of a patch type under a measurement
        /// condition. (Added by P4: JobLoaderFromSolrerexFile and TarTolTargetCalculator read it;
        /// P5 owns this type.)
        /// </summary>
        TarTolData LoadDefaultTargetTolerance(EAttributeType eAttr, EPatchType ePatchType, DeviceMeasurementCondition measCond);
    }
}
