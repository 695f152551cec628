/*
 * Wraps another INI file and passes reads, writes and reloads to it unchanged, except for the
 * nullable GetInt and GetDouble overloads. Those read the raw string and return null when it is
 * missing. They turn an unparsable or out-of-range value into an ApplicationException that names
 * the value, section and key and keeps the parse error as its inner exception.
 */
using System;
using AlraLio.Utility;
using AlraLio.Utility.IniFile;


namespace ATSII
{
	public class ExceptionThrowingIniFile : IExceptionThrowingIniFile, IINIFile
    {
        readonly IINIFile m_iniFile;

        public ExceptionThrowingIniFile(IINIFile iniFile)
        {
            m_iniFile = iniFile;
        }

        public void SetValue(string appName, string keyName, string value)
        {
            m_iniFile.SetValue(appName, keyName, value);
        }

        public void SetValue(string appName, string keyName, double value)
        {
            m_iniFile.SetValue(appName, keyName, value);
        }

        public void SetValue(string appName, string keyName, int value)
        {
            m_iniFile.SetValue(appName, keyName, value);
        }

        public void SetValue(string appName, string keyName, bool value)
        {
            m_iniFile.SetValue(appName, keyName, value);
        }

        public string GetIniValue(string appName, string keyName, string defaultValue)
        {
            return m_iniFile.GetIniValue(appName, keyName, defaultValue);
        }

        public string GetIniValue(string appName, string keyName)
        {
            return m_iniFile.GetIniValue(appName, keyName);
        }

        public string GetString(string strSectionName, string strKeyName, string defaultValue)
        {
            return m_iniFile.GetString(strSectionName, strKeyName, defaultValue);
        }

        public bool GetBool(string appName, string keyName, bool defaultValue)
        {
            return m_iniFile.GetBool(appName, keyName, defaultValue);
        }

        public bool IsTrue(string appName, string keyName, bool defaultValue)
        {
            return m_iniFile.IsTrue(appName, keyName, defaultValue);
        }

        public void SetBool(string appName, string keyName, bool value)
        {
            m_iniFile.SetBool(appName, keyName, value);
        }

        public double GetDouble(string appName, string keyName, double defaultValue)
        {
            return m_iniFile.GetDouble(appName, keyName, defaultValue);
        }

        public int GetInt(string section, string key, int defaultValue)
        {
            return m_iniFile.GetInt(section, key, defaultValue);
        }

        /// <summary>
        /// A null string from GetString is treated as a missing key. An empty or blank value is not
        /// null, so it reaches Convert and is reported as invalid.
        /// </summary>
        public int? GetInt(string strSectionName, string strKeyName)
        {
            string strVal = m_iniFile.GetString(strSectionName, strKeyName, null);

            if (strVal == null)
                return null;

            try
            {
                // Parses with the current culture. For example, "12" gives 12, "1.5" raises
                // FormatException and "3000000000" raises OverflowException; both errors are
                // rethrown as ApplicationException.
                return Convert.ToInt32(strVal);
            }
            catch (FormatException x)
            {
                ThrowException(x, strSectionName, strKeyName, strVal);
            }
            catch (OverflowException x)
            {
                ThrowException(x, strSectionName, strKeyName, strVal);
            }

            // Not reached, because ThrowException always throws; C# still requires every path to
            // return a value.
            return null;

        }

        public double? GetDouble(string strSectionName, string strKeyName)
        {
        
        string strVal = m_iniFile.GetString(strSectionName, strKeyName, null);

                if (strVal == null)
                {
                return null;
            }

			try
			{
				// Parses with the current culture's separators. Where "." is the decimal
				// separator, "1,5" is read as 15 rather than rejected.
				return Convert.ToDouble(strVal);
			}
			catch (FormatException x)
			{
                ThrowException(x, strSectionName, strKeyName, strVal);
			}
			catch (OverflowException x)
			{
                ThrowException(x, strSectionName, strKeyName, strVal);
			}

			return null;
        }

        private void ThrowException(Exception exception, string strSectionName, string strKeyName, string strVal)
		{
            // The template text itself is passed to ResourceBundlePressTool as the lookup key, and
            // the result is filled with the value, section and key in that order.
            throw new ApplicationException(string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Error parsing file. Invalid value [{0}] in section [{1}], key [{2}]."), strVal, strSectionName, strKeyName), exception);
        }

        public void ReloadIniFile()
        {
            m_iniFile.ReloadIniFile();
        }

        public string INIFileName
        {
            get
            {
                return m_iniFile.INIFileName;
            }
        }

        public event IniLibraryLoadedDelegate IniLibraryLoaded;
    }
}
