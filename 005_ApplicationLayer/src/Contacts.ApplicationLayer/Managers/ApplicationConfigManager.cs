/*
 * Reads appSettings values by key and converts them to the requested type through that type's
 * TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using Contacts.Interfaces.Managers;

namespace Contacts.ApplicationLayer.Managers
{
    /// <summary>
    /// Ustawienia programu z pliku konfiguracyjnego (appSettings).
    /// </summary>
    public class ApplicationConfigManager : IApplicationConfigManager
    {
        public T GetConfigWithType<T>(string key)
        {
            var value = ConfigurationManager.AppSettings[key];
            if (value == null)
            {
                // A missing key throws, naming the key, instead of returning a default.
                throw new ConfigurationErrorsException("Brak ustawienia " + key + " w konfiguracji programu.");
            }

            // The invariant culture makes "1.5" parse as 1.5 for decimal on every machine; a value
            // the converter cannot parse throws.
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(null, CultureInfo.InvariantCulture, value);
        }
    }
}
