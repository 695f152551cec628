/*
 * Turns a pending warning from the measured-zone error handler into a NumberZonesChanged status,
 * consuming the warning so each one is reported once.
 */
using ATSII.ZoneCalculationEngine;

namespace ATSII.Measurement.Capricorn.AlignmentDetection
{
    public class WrongNumberZonesDetector : IColorbarAlignmentDetector
    {
        private readonly IMeasuredZoneErrorHandler _zoneErrorHandler;


        public WrongNumberZonesDetector(IMeasuredZoneErrorHandler zoneErrorHandler)
        {
            _zoneErrorHandler = zoneErrorHandler;
        }


        public EColorbarAlignmentStatus PerformCheck(System.Collections.Generic.List<ColorBar.TPatchSignature> solidInkTPatchSignatures)
        {
            if (_zoneErrorHandler.HasWarning())
            {
                // Clearing here means the next check returns Ok unless the handler raises a new
                // warning.
                _zoneErrorHandler.ClearWarning();
                return EColorbarAlignmentStatus.NumberZonesChanged;
            }
            return EColorbarAlignmentStatus.Ok;
        }
    }
}
