/*
 * Keeps two press-tool display defaults, a graph mode and a values-on flag, as plain booleans and
 * supports ISerializable serialization under the keys ActualMode and ValuesOn. GraphMode maps the
 * boolean to EGraphMode: true is Actual, false is Relative.
 */
using System;
using System.Runtime.Serialization;
using ATSIICore;

namespace ATSII
{
    [Serializable]
    public class PressToolDefaults : ISerializable
    {
        bool m_bActualMode;
        bool m_bValuesOn;

        /// <summary>
        /// Deserialization constructor paired with GetObjectData; the key names must match those
        /// written there, or GetValue throws.
        /// </summary>
        public PressToolDefaults(SerializationInfo info, StreamingContext ctxt)
        {
            m_bActualMode = (Boolean)info.GetValue("ActualMode", typeof(Boolean));
            m_bValuesOn = (Boolean)info.GetValue("ValuesOn", typeof(Boolean));
        }

        public PressToolDefaults(bool bActualMode, bool bValuesOn)
        {
            m_bActualMode = bActualMode;
            m_bValuesOn = bValuesOn;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ActualMode", m_bActualMode);
            info.AddValue("ValuesOn", m_bValuesOn);
        }

        public EGraphMode GraphMode
        {
            get
            {
                if (m_bActualMode)
                    return EGraphMode.Actual;
                else
                    return EGraphMode.Relative;
            }
            set
            {
                // Any mode other than Actual stores false, so it reads back as Relative.
                if (value == EGraphMode.Actual)
                    m_bActualMode = true;
                else
                    m_bActualMode = false;
            }
        }

        public bool ValuesOn
        {
            get
            {
                return m_bValuesOn;
            }
            set
            {
                m_bValuesOn = value;
            }
        }
    }
}
