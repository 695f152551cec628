using System;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Connection.Exact;
using ATSIICore.Util;

namespace Handheld
{
    /// <summary>
    /// The program's one handheld (spot measurement device). Listeners register through
    /// HandheldEventHelper; a measurement goes to the newest listener first and on to older ones
    /// until one uses it, so a dialog that listens gets the readings before the main window.
    /// The device here is a stand-in: there is no handheld to talk to, its readings come from the
    /// virtual handheld helper (scan files) through OnHandheldMeasurement. It measures spectrally.
    /// </summary>
    public class HandheldDeviceManager : IHandheldConnectionStatus, IBluetoothSystemInfo
    {
        private static readonly HandheldDeviceManager s_instance = new HandheldDeviceManager();

        private readonly object m_lock = new object();
        private readonly List<KeyValuePair<HandheldDelegate, ErrorEventHandler>> m_listeners =
            new List<KeyValuePair<HandheldDelegate, ErrorEventHandler>>();
        private InstrumentOptions m_instrumentOptions;
        private bool m_bConnected;

        private HandheldDeviceManager()
        {
        }

        public static HandheldDeviceManager GetInstance()
        {
            return s_instance;
        }

        /// <summary>
        /// The options the handheld's connection settings (USB or Bluetooth device) are kept in.
        /// </summary>
        public void SetInstrumentOptions(InstrumentOptions instrumentOptions)
        {
            m_instrumentOptions = instrumentOptions;
        }

        public InstrumentOptions InstrumentOptions
        {
            get { return m_instrumentOptions; }
        }

        /// <summary>
        /// The measurement conditions the handheld measures under (those of the window that
        /// listens last); null until a window listens.
        /// </summary>
        public ICurrentMeasurementConditionHolder MeasurementConditionHolder { get; set; }

        /// <summary>
        /// Connects the handheld the instrument options name.
        /// </summary>
        public void Initialize()
        {
            if (m_instrumentOptions == null)
            {
                throw new InvalidOperationException("The handheld needs the instrument options before it connects.");
            }
            UpdateConnectionStatus(true);
        }

        /// <summary>
        /// Disconnects the handheld and forgets its listeners (the program closes).
        /// </summary>
        public void RemoveDevice()
        {
            lock (m_lock)
            {
                m_listeners.Clear();
            }
            UpdateConnectionStatus(false);
        }

        public void UpdateConnectionStatus(bool bConnected)
        {
            lock (m_lock)
            {
                m_bConnected = bConnected;
            }
        }

        public bool IsDeviceConnected
        {
            get
            {
                lock (m_lock)
                {
                    return m_bConnected;
                }
            }
        }

        public bool IsDensityOnlyDevice
        {
            get { return false; }
        }

        /// <summary>
        /// The Bluetooth devices the handheld can be connected through: those the eXact connection
        /// finds, none without one.
        /// </summary>
        public IBluetoothSystemInfo BluetoothSystemInfo
        {
            get { return this; }
        }

        public string[] GetAvailableBluetoothDevices()
        {
            IInstrumentConnectionAries deviceExact = HandheldDeviceFactory.GetDeviceExact();
            return deviceExact == null ? new string[0] : deviceExact.GetAvailableBluetoothDevices();
        }

        public void AddHandheldListener(HandheldDelegate handheldListener, ErrorEventHandler errorListener)
        {
            lock (m_lock)
            {
                m_listeners.Add(new KeyValuePair<HandheldDelegate, ErrorEventHandler>(handheldListener, errorListener));
            }
        }

        /// <summary>
        /// Removes the newest registration of that listener.
        /// </summary>
        public void RemoveHandheldListener(HandheldDelegate handheldListener)
        {
            lock (m_lock)
            {
                int iIndex = m_listeners.FindLastIndex(listener => listener.Key == handheldListener);
                if (iIndex >= 0)
                {
                    m_listeners.RemoveAt(iIndex);
                }
            }
        }

        /// <summary>
        /// A measurement of the handheld: its readings go to the listeners, newest first, until one
        /// uses them. Returns whether one did. Nothing is measured while the handheld is not
        /// connected.
        /// </summary>
        public bool OnHandheldMeasurement(IList<HandheldData> datas)
        {
            if (!IsDeviceConnected)
            {
                return false;
            }
            EventHandheld handheldEvent = new EventHandheld(datas);
            foreach (KeyValuePair<HandheldDelegate, ErrorEventHandler> listener in GetListenersNewestFirst())
            {
                if (listener.Key(handheldEvent))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An error of the handheld goes to the newest listener.
        /// </summary>
        public void OnHandheldError(Exception handheldError)
        {
            foreach (KeyValuePair<HandheldDelegate, ErrorEventHandler> listener in GetListenersNewestFirst())
            {
                if (listener.Value != null)
                {
                    listener.Value(handheldError);
                    return;
                }
            }
        }

        private List<KeyValuePair<HandheldDelegate, ErrorEventHandler>> GetListenersNewestFirst()
        {
            lock (m_lock)
            {
                var listeners = new List<KeyValuePair<HandheldDelegate, ErrorEventHandler>>(m_listeners);
                listeners.Reverse();
                return listeners;
            }
        }
    }
}
