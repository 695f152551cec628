// Replacement for the maker's AlraLio.Localization.ResourceBundle, written from this program's calls.
using System.Collections.Generic;
using System.Resources;

namespace AlraLio.Localization
{
    /// <summary>
    /// Translated text from the embedded string resources a subclass names (its
    /// GetResXStringLocation, e.g. "ATSII.PressToolStrings"), in the culture CultureManager holds.
    /// A key with no text comes back as the key itself, since the program's keys are the English
    /// text; a subclass whose ShouldThrowIfKeyNotFound says so throws instead.
    /// </summary>
    public abstract class ResourceBundle
    {
        private readonly object m_lock = new object();
        private ResourceManager m_resourceManager;

        /// <summary>Base name of the embedded resources, without ".resources".</summary>
        protected abstract string GetResXStringLocation();

        protected virtual bool ShouldThrowIfKeyNotFound()
        {
            return false;
        }

        public string GetString(string key)
        {
            string text = Lookup(key);
            if (text != null)
            {
                return text;
            }
            if (ShouldThrowIfKeyNotFound())
            {
                throw new KeyNotFoundException(string.Format("No text for key [{0}] in {1}", key, GetResXStringLocation()));
            }
            return key;
        }

        public bool KeyExists(string key)
        {
            return Lookup(key) != null;
        }

        private string Lookup(string key)
        {
            if (key == null)
            {
                return null;
            }
            try
            {
                return GetResourceManager().GetString(key, CultureManager.Culture);
            }
            catch (MissingManifestResourceException)
            {
                // No resources under this name at all: every key is missing.
                return null;
            }
        }

        private ResourceManager GetResourceManager()
        {
            lock (m_lock)
            {
                if (m_resourceManager == null)
                {
                    m_resourceManager = new ResourceManager(GetResXStringLocation(), GetType().Assembly);
                }
                return m_resourceManager;
            }
        }
    }
}
