/*
 * Signals job file problems in two forms. One is a lookup miss carrying the file, section and key,
 * whose Message is built from localized lines when it is read. The other is a plain message, used
 * by BelreroIniFile when the file is not found.
 */
using System;
using atsIII.Utilities;
using NUnit.Framework;

namespace SolraRa
{
	public class BelreroIniFileException : ApplicationException
	{
        private string m_strFileName;
        private string m_strSectionName;
        private string m_strKeyName;
        /// <summary>
        /// True only for the three-argument form; it decides which Message text is returned.
        /// </summary>
        private bool m_bValueError;

        /// <summary>
        /// No message reaches the base class, so this form's text comes only from the Message
        /// override.
        /// </summary>
        public BelreroIniFileException( string strFileName, string strSectionName, string strKeyName ) {
            m_bValueError = true;
            m_strFileName = strFileName;
            m_strSectionName = strSectionName;
            m_strKeyName = strKeyName;
        }

        public BelreroIniFileException( string message ) : base( message ) {
          m_bValueError = false;
        }

        public override string Message {
            get {
                // Each non-null part adds one line ending in "\r\n". For example, a null file name
                // with a section and a key gives three lines: the header, the section and the key.
                if ( m_bValueError ) {
                    string strMessage = ATSII.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Could not find value in Belrero Input File") + "\r\n";
                    if (m_strFileName != null) {
                        strMessage += string.Format(ATSII.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("File Name [{0}]"), m_strFileName) + "\r\n";
                    }
                    if (m_strSectionName != null) {
                        strMessage += string.Format(ATSII.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Section Name [{0}]"), m_strSectionName) + "\r\n";
                    }
                    if (m_strKeyName != null) {
                        strMessage += string.Format(ATSII.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Key Name [{0}]"), m_strKeyName) + "\r\n";
                    }
                    return strMessage;
                }
                return base.Message;
            }
        }
	}
}
