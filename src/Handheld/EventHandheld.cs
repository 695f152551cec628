using System.Collections.Generic;
using System.Linq;
using AlraLio.ColorEnumerations;

namespace Handheld
{
    /// <summary>
    /// One handheld measurement: a reading per measurement condition the device measured (a
    /// device with a switch measures one condition at a time, so readings of further conditions
    /// can be added).
    /// </summary>
    public class EventHandheld
    {
        private readonly List<HandheldData> m_datas;

        public EventHandheld(IList<HandheldData> datas)
        {
            m_datas = datas == null ? new List<HandheldData>() : new List<HandheldData>(datas);
        }

        public IList<HandheldData> Data
        {
            get { return m_datas; }
        }

        public void AddHandheldDatas(IList<HandheldData> datas)
        {
            if (datas != null)
            {
                m_datas.AddRange(datas);
            }
        }

        /// <summary>
        /// The colorimetric measurement conditions of the readings, each once.
        /// </summary>
        public IList<DeviceMeasurementCondition> MeasuredColorimetricMeasurementConditions()
        {
            return m_datas.Select(data => data.ColorimetricMeasurementCondition).Distinct().ToList();
        }

        /// <summary>
        /// The last reading taken under that colorimetric condition, or null.
        /// </summary>
        public HandheldData GetHandheldDataForColorimetricMC(DeviceMeasurementCondition mc)
        {
            return m_datas.LastOrDefault(data => data.ColorimetricMeasurementCondition == mc);
        }
    }
}
