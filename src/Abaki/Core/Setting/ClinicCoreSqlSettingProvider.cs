/*
 * Stores clinic-wide settings for the .NET settings framework as name and value strings in
 * CN_TGlobalSetting of the TALMEVIK catalog. GetPropertyValues reads the whole table once per call
 * into a dictionary and hands each requested property its stored string. A property with no row,
 * or with a NULL value, keeps its default. SetPropertyValues writes only changed values: it
 * updates the row by name and inserts one when no row matched. Each call opens its own connection
 * through Open and closes it before returning.
 */
namespace Abaki.Core.Setting
{
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Configuration;
    using System.Data.SqlClient;
    using Talmevik.Core.Setting;

    /// <summary>
    /// Keeps each clinic-wide setting by name in the table CN_TGlobalSetting of the clinic database.
    /// </summary>
    public class ClinicCoreSqlSettingProvider : SettingsProvider
    {
        public override string ApplicationName { get; set; }

        public override void Initialize(string name, NameValueCollection config)
        {
            // Falls back to the class name when the config gives none, because
            // ProviderBase.Initialize rejects a null or empty name.
            base.Initialize(string.IsNullOrEmpty(name) ? "ClinicCoreSqlSettingProvider" : name, config);
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            Dictionary<string, string> stored = new Dictionary<string, string>();
            using (SqlConnection connection = Open())
            {
                SqlCommand command = new SqlCommand("SELECT SettingName, SettingValue FROM CN_TGlobalSetting", connection);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // If a SettingName appears twice, the last row read wins. A NULL value is
                        // kept as null so that the check below skips it.
                        stored[reader.GetString(0)] = reader.IsDBNull(1) ? null : reader.GetString(1);
                    }
                }
            }

            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                SettingsPropertyValue value = new SettingsPropertyValue(property);
                string serialized;
                if (stored.TryGetValue(property.Name, out serialized) && serialized != null)
                {
                    value.SerializedValue = serialized;
                }
                // The value is marked clean so that a later save writes back only what the caller
                // changes.
                value.IsDirty = false;
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            using (SqlConnection connection = Open())
            {
                foreach (SettingsPropertyValue value in collection)
                {
                    // Unchanged values, and values with nothing serialized, stay as stored, so a
                    // null never overwrites a row.
                    if (!value.IsDirty || value.SerializedValue == null)
                    {
                        continue;
                    }
                    SqlCommand update = new SqlCommand("UPDATE CN_TGlobalSetting SET SettingValue = @Value WHERE SettingName = @Name", connection);
                    update.Parameters.AddWithValue("@Name", value.Name);
                    update.Parameters.AddWithValue("@Value", value.SerializedValue.ToString());
                    // No row had this name, so the same command is run again as an INSERT with the
                    // same parameters. For example, the first save of a setting that is not yet in
                    // the table adds its row.
                    if (update.ExecuteNonQuery() == 0)
                    {
                        update.CommandText = "INSERT INTO CN_TGlobalSetting (SettingName, SettingValue) VALUES (@Name, @Value)";
                        update.ExecuteNonQuery();
                    }
                    value.IsDirty = false;
                }
            }
        }

        private static SqlConnection Open()
        {
            // Uses the connectionStrings entry named TALMEVIK from the application's config.
            SqlConnection connection = new SqlConnection(DatabaseSetting.Instance.ConnectionString(DatabaseSetting.eInitalCatalog.TALMEVIK));
            connection.Open();
            return connection;
        }
    }
}
