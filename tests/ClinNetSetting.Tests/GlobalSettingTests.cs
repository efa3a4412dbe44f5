/*
 * Checks the clinic-wide setting singleton against the database. A saved value is expected to land
 * in CN_TGlobalSetting, and a change made there is expected to come back through Reload. The link
 * file values are expected to reach GlobalInfo, and invalid customer IDs are expected to be
 * refused. Execute opens its own connection on the TALMEVIK connection string for every statement,
 * so the tests need that connectionStrings entry and a database that answers on it.
 */
namespace ClinNetSetting.Tests
{
    using System.Data.SqlClient;
    using System.Reflection;
    using Abaki.Core.Dal;
    using Talmevik.Core.Setting;
    using Xunit;

    public class GlobalSettingTests
    {
        /// <summary>
        /// Gives the first column of the first row of the result, or null when there are no rows.
        /// </summary>
        private static object Execute(string sql)
        {
            using (SqlConnection connection = new SqlConnection(DatabaseSetting.Instance.ConnectionString(DatabaseSetting.eInitalCatalog.TALMEVIK)))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(sql, connection);
                return command.ExecuteScalar();
            }
        }

        [Fact]
        public void ASavedValueIsInTheClinicDatabaseAndComesBackOnReload()
        {
            ClinNetGlobalSetting setting = ClinNetGlobalSetting.Instance;
            setting.Hl7ClinicName = "Northside Clinic";
            setting.Save();
            Assert.Equal("Northside Clinic", Execute("SELECT SettingValue FROM CN_TGlobalSetting WHERE SettingName = 'Hl7ClinicName'"));

            // The row is changed directly in the table. That way Reload can only pass by reading
            // the database again, not by keeping its cached value.
            Execute("UPDATE CN_TGlobalSetting SET SettingValue = 'Southside Clinic' WHERE SettingName = 'Hl7ClinicName'");
            setting.Reload();

            Assert.Equal("Southside Clinic", setting.Hl7ClinicName);
        }

        [Fact]
        public void GlobalInfoReceivesTheLinkFileSettings()
        {
            ClinNetGlobalSetting setting = ClinNetGlobalSetting.Instance;
            setting.EnableLinkFileProcessor = true;
            setting.TransferDotOutFilePath = "/transfer/out";
            setting.IsPatientsDotInAscii3 = false;
            setting.Save();
            // Clearing the private static _instance by reflection makes the next Instance call
            // build a new object. The GlobalInfo checks then hold whether the values are handed on
            // when saving or when loading.
            typeof(ClinNetGlobalSetting).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);

            Assert.NotSame(setting, ClinNetGlobalSetting.Instance);
            Assert.True(GlobalInfo.EnableLinkFileProcessor);
            Assert.Equal("/transfer/out", GlobalInfo.TransferDotOutFilePath);
            Assert.False(GlobalInfo.IsPatientsDotInAscii3);
        }

        [Fact]
        public void MedClaimsCustomerIDKeepsOnlyAValidId()
        {
            ClinNetGlobalSetting setting = ClinNetGlobalSetting.Instance;
            // Only the first value, three letters and five digits, is expected to stay. Digits
            // first, a ninth character and a space are each refused without replacing the last
            // valid ID.
            setting.MedClaimsCustomerID = "ABC12345";
            setting.MedClaimsCustomerID = "12345ABC";
            setting.MedClaimsCustomerID = "ABC123456";
            setting.MedClaimsCustomerID = "AB 12345";

            Assert.Equal("ABC12345", setting.MedClaimsCustomerID);
        }
    }
}
