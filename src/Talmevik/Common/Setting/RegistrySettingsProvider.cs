/*
 * Reads and writes settings for the .NET settings framework as strings under
 * HKEY_CURRENT_USER\Software\Talmevik\Pracnet, with one registry value per property name. Both
 * calls open the key with CreateSubKey, so a missing key is created rather than causing a failure.
 * The key is closed before each call returns.
 */
namespace Talmevik.Common.Setting
{
    using System.Collections.Specialized;
    using System.Configuration;
    using Microsoft.Win32;

    /// <summary>
    /// Keeps each setting as a string value, named after its property, under the key
    /// from which PersonalSetting reads the legacy values.
    /// </summary>
    public class RegistrySettingsProvider : SettingsProvider
    {
        private const string KeyPath = @"Software\Talmevik\Pracnet";

        public override string ApplicationName { get; set; }

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(string.IsNullOrEmpty(name) ? "RegistrySettingsProvider" : name, config);
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                foreach (SettingsProperty property in collection)
                {
                    SettingsPropertyValue value = new SettingsPropertyValue(property);
                    // A value missing from the key gives null, which leaves the property at its
                    // default. A non-string registry value, such as a DWORD, is read back through
                    // ToString.
                    object stored = key.GetValue(property.Name);
                    if (stored != null)
                    {
                        value.SerializedValue = stored.ToString();
                    }
                    // The value is marked clean so that only later changes count as edits.
                    value.IsDirty = false;
                    values.Add(value);
                }
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                foreach (SettingsPropertyValue value in collection)
                {
                    object serialized = value.SerializedValue;
                    // Every value that has something serialized is written, whether it is dirty or
                    // not. A null leaves the stored registry value as it is.
                    if (serialized != null)
                    {
                        // Passing a string to SetValue stores it as a REG_SZ value.
                        key.SetValue(value.Name, serialized.ToString());
                    }
                }
            }
        }
    }
}
