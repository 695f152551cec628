/*
 * Model for gathering handheld readings per device measurement condition. It signals new readings
 * through HandheldEvent and failures through HandheldError, and it answers whether data exists for
 * one condition or for all required ones. It can also merge readings into one combined event or
 * clear that event.
 */
using ATSIICore;
using ATSIICore.Util;
using System;
using AlraLio.ColorEnumerations;

namespace ATSII.Handheld
{
	interface IHandheldMeasurementCollectorModel
	{
		event Action HandheldEvent;
		event Action<Exception> HandheldError;
		void CreateCombinedHandheldEvent();

		ColorData GetAvailableHandheldColorData(DeviceMeasurementCondition mc);
		bool HaveAllRequiredMeasConditions();
		bool HasHandheldColorDataFor(DeviceMeasurementCondition mc);
		void ClearHandheldEvent();
	}
}
