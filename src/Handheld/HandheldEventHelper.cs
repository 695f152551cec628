using System.Windows.Forms;
using AlraLio.UI.Scalable.Form;
using ATSIICore;
using ATSIICore.UI;
using ATSIICore.Util;

namespace Handheld
{
    /// <summary>
    /// Registers a window's listeners with the handheld device manager and lets the virtual
    /// handheld measure from that window.
    /// </summary>
    public class HandheldEventHelper : IHandheldEventHelper
    {
        private readonly HandheldDeviceManagerInstanceGetter m_deviceManagerGetter;
        private readonly VirtualHandheldHelperFactory m_virtualHandheldHelperFactory;

        public HandheldEventHelper(HandheldDeviceManagerInstanceGetter deviceManagerGetter,
            VirtualHandheldHelperFactory virtualHandheldHelperFactory)
        {
            m_deviceManagerGetter = deviceManagerGetter;
            m_virtualHandheldHelperFactory = virtualHandheldHelperFactory;
        }

        /// <summary>
        /// The handheld measures under the conditions of the holder from now on. A manager that has
        /// no instrument options yet takes these.
        /// </summary>
        public void ConfigureHandheldListener(HandheldDelegate handheldListener, ErrorEventHandler errorListener,
            IWin32Window owner, IKeyCallThrough keyCallThrough, InstrumentOptions instrumentOptions,
            ICurrentSystemCalSpaceType currentSystemCalSpaceType,
            ICurrentMeasurementConditionHolder currentMeasurementConditionHolder, ATS2IniFile ats2IniFile)
        {
            HandheldDeviceManager deviceManager = m_deviceManagerGetter.GetInstance();
            if (deviceManager.InstrumentOptions == null && instrumentOptions != null)
            {
                deviceManager.SetInstrumentOptions(instrumentOptions);
            }
            deviceManager.MeasurementConditionHolder = currentMeasurementConditionHolder;
            deviceManager.AddHandheldListener(handheldListener, errorListener);

            if (keyCallThrough != null && m_virtualHandheldHelperFactory != null)
            {
                m_virtualHandheldHelperFactory.CreateVirtualHandheldHelper(deviceManager, keyCallThrough, currentSystemCalSpaceType);
            }
        }

        public void RemoveHandheldListener(HandheldDelegate handheldListener)
        {
            m_deviceManagerGetter.GetInstance().RemoveHandheldListener(handheldListener);
        }
    }
}
