// Replacement for the maker's resource bundle of attribute names (ResourceBundleEAttributeType), written from this
// program's calls: the names come from the program's own string table ATSII.Strings.
using System.Collections.Generic;
using System.Resources;

namespace ATSIICore.Help
{
    /// <summary>
    /// The localized names of the attributes (ATSII.Strings keys ATTRIBUTE_..._NAME); an attribute
    /// without a name there is shown by its type name.
    /// </summary>
    public class ResourceBundleEAttributeType
    {
        private static readonly ResourceBundleEAttributeType s_instance = new ResourceBundleEAttributeType();

        private static readonly Dictionary<EAttributeType, string> s_keys = new Dictionary<EAttributeType, string>
        {
            { EAttributeType.Density, "ATTRIBUTE_DENSITY_NAME" },
            { EAttributeType.DotGain, "ATTRIBUTE_DOT_GAIN_NAME" },
            { EAttributeType.Trapping, "ATTRIBUTE_TRAPPING_NAME" },
            { EAttributeType.DE76, "ATTRIBUTE_DELTAE_LAB_NAME" },
            { EAttributeType.DeltaECIE94, "ATTRIBUTE_DELTAE_CIE94_NAME" },
            { EAttributeType.DeltaECIE2000, "ATTRIBUTE_DELTAE_CIE2000_NAME" },
            { EAttributeType.DeltaECMC, "ATTRIBUTE_DELTAE_CMC_NAME" },
            { EAttributeType.DeltaE, "DELTA_E_AB" },
            { EAttributeType.HueError, "ATTRIBUTE_HUE_ERROR_NAME" },
            { EAttributeType.Grayness, "ATTRIBUTE_GRAYNESS_NAME" },
            { EAttributeType.GrayBalance, "ATTRIBUTE_GRAY_BALANCE_NAME" },
            { EAttributeType.PrintContrast, "ATTRIBUTE_PRINT_CONTRAST_NAME" },
            { EAttributeType.Brightness, "ATTRIBUTE_BRIGHTNESS_NAME" },
            { EAttributeType.CTV, "ATTRIBUTE_CTV_NAME" },
            { EAttributeType.ColorAtEquivalentDensity, "ATTRIBUTE_COLOR_AT_EQUIVALENT_DENSITY_NAME" },
            { EAttributeType.NeutralTintDensity, "ATTRIBUTE_G7_NEUTRAL_TINT_DENSITY_NAME" },
        };

        private readonly ResourceManager _strings = new ResourceManager("ATSII.Strings", typeof(ResourceBundleEAttributeType).Assembly);

        public static ResourceBundleEAttributeType GetResourceBundle()
        {
            return s_instance;
        }

        /// <summary>
        /// The key of the attribute's name in ATSII.Strings (ATTRIBUTE_..._NAME). The attribute
        /// types share values among their spellings, so the name of a value can't be read off the
        /// enum; an attribute with no entry gets its type name with _NAME.
        /// </summary>
        public static string GetNameKey(EAttributeType eAttributeType)
        {
            string key;
            return s_keys.TryGetValue(eAttributeType, out key) ? key : eAttributeType + "_NAME";
        }

        public string GetString(AttributeType attributeType)
        {
            string key;
            string name = null;
            if (attributeType != null && s_keys.TryGetValue(attributeType.Value, out key))
            {
                name = _strings.GetString(key);
            }
            return string.IsNullOrEmpty(name) && attributeType != null ? attributeType.Value.ToString() : (name ?? string.Empty);
        }
    }
}
