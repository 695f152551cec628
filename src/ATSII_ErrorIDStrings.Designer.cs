namespace ATSII {

    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ATSII_ErrorIDStrings {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ATSII_ErrorIDStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ATSII.ATSII_ErrorIDStrings", typeof(ATSII_ErrorIDStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATSII.SelectionBasedAvailableTargets:Invalid selection returned.
        /// </summary>
        internal static string _2001 {
            get {
                return ResourceManager.GetString("2001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATSII.SelectionBasedAvailableTargets:Could not instantiate object for rolling page which had type {0}.
        /// </summary>
        internal static string _2002 {
            get {
                return ResourceManager.GetString("2002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The device is either damaged or out of battery..
        /// </summary>
        internal static string _2003 {
            get {
                return ResourceManager.GetString("2003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USB FW Download.
        /// </summary>
        internal static string _2004 {
            get {
                return ResourceManager.GetString("2004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware download you requested failed. Refer to the technical log for details..
        /// </summary>
        internal static string _2005 {
            get {
                return ResourceManager.GetString("2005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USB Goldilocks Mode.
        /// </summary>
        internal static string _2006 {
            get {
                return ResourceManager.GetString("2006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware download and goldilocks mode connection you requested failed because DLL is either damaged or out of battery.
        /// </summary>
        internal static string _2007 {
            get {
                return ResourceManager.GetString("2007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USB Mass Erase and Goldilocks Mode.
        /// </summary>
        internal static string _2008 {
            get {
                return ResourceManager.GetString("2008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mass Erase and Goldilocks Mode connection you requested failed because DLL is either damaged or out of battery.
        /// </summary>
        internal static string _2009 {
            get {
                return ResourceManager.GetString("2009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DLL Firmware Revision is  .
        /// </summary>
        internal static string _2010 {
            get {
                return ResourceManager.GetString("2010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware Version is .
        /// </summary>
        internal static string _2011 {
            get {
                return ResourceManager.GetString("2011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DLL Hardware Revision is  .
        /// </summary>
        internal static string _2012 {
            get {
                return ResourceManager.GetString("2012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hardware Version is .
        /// </summary>
        internal static string _2013 {
            get {
                return ResourceManager.GetString("2013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Battery load %.
        /// </summary>
        internal static string _2014 {
            get {
                return ResourceManager.GetString("2014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3467TS was nod detected. Please verify this is the correct product if the problem persists contact your rep..
        /// </summary>
        internal static string _2015 {
            get {
                return ResourceManager.GetString("2015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to usbErrorMsg: .
        /// </summary>
        internal static string _2016 {
            get {
                return ResourceManager.GetString("2016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DLL GetFirmwareRevision returned {0}.
        /// </summary>
        internal static string _2017 {
            get {
                return ResourceManager.GetString("2017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DLL GetBatteryLoad  returned {0}.
        /// </summary>
        internal static string _2018 {
            get {
                return ResourceManager.GetString("2018", resourceCulture);
            }
        }
    }
}
