/*
 * Declares deletion of front-side and back-side measurements for continuous measurement. It also
 * declares queries for whether the mode is allowed and which sheet side is current, plus a
 * settable back-side completion flag.
 */
using ATSIICore;
using ATSIICore.Sheets;
using PressInterface;
using ATSII.Localization;

namespace ATSII.ContinuousMeasurement
{
    public interface ICMScanDeleter
    {
        void DeleteFrontSideMeasurement(bool bOnFront);
        void DeleteBackSideMeasurement();
        bool IsCMModeAllowed();
        bool IsSheetFront();
        bool IsBackSideMeasurementCompleted();
        void SetBackSideMeasurementCompleted(bool isBackSideCompleted);
    }
}
