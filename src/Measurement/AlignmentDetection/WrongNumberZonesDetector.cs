/*
 * Reports NumberZonesChanged when the measured-zone error handler holds a warning. The signatures
 * are ignored.
 */
using System.Collections.Generic;
using ATSII.ZoneCalculationEngine;

namespace ATSII.Measurement.AlignmentDetection
{
    public class WrongNumberZonesDetector : IColorbarAlignmentDetector
    {
        private readonly IMeasuredZoneErrorHandler _zoneErrorHandler;

        public WrongNumberZonesDetector(IMeasuredZoneErrorHandler zoneErrorHandler)
        {
            _zoneErrorHandler = zoneErrorHandler;
        }

        public EColorbarAlignmentStatus PerformCheck(List<ColorBar.TPatchSignature> solidInkTPatchSignatures)
        {
            if (_zoneErrorHandler.HasWarning())
            {
                // Clearing consumes the warning, so the next check returns Ok unless a new warning
                // has been raised.
                _zoneErrorHandler.ClearWarning();
                return EColorbarAlignmentStatus.NumberZonesChanged;
            }
            return EColorbarAlignmentStatus.Ok;
        }
    }
}
