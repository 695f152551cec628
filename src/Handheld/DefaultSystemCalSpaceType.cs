using AlraLio.ColorEnumerations;
using AlraLio.Utility.Application;
using ATSIICore;
using ATSIICore.Measurement;
using ATSIICore.Util;

namespace Handheld
{
    /// <summary>
    /// The calibration space the system measures in by default: the scanning instrument's
    /// calibration standard for the scanning instrument tool, the instrument's (eXact) standard
    /// for the other tools. Both are settings of the instrument options; how the system scans
    /// (the measurement options) does not change them.
    /// </summary>
    public class DefaultSystemCalSpaceType : IDefaultSystemCalSpaceType
    {
        private readonly IInstrumentOptions m_instrumentOptions;
        private readonly EApplicationType m_applicationType;

        public DefaultSystemCalSpaceType(IMeasurementOptions measurementOptions, IInstrumentOptions instrumentOptions,
            EApplicationType applicationType)
        {
            m_instrumentOptions = instrumentOptions;
            m_applicationType = applicationType;
        }

        public ECalSpaceType GetDefaultSystemCalSpaceType()
        {
            IInstrumentCalSpaceOptions calSpaceOptions = m_instrumentOptions as IInstrumentCalSpaceOptions;
            if (calSpaceOptions == null)
            {
                return ECalSpaceType.XRGA;
            }
            return m_applicationType == EApplicationType.IntelliTrax
                ? calSpaceOptions.GetITXCalSpaceStandardType()
                : calSpaceOptions.GetCalSpaceStandardType();
        }
    }
}
