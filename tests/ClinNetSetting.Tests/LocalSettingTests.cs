/*
 * Checks that three per-machine setting classes save to and read from the current user's registry
 * key Software\Talmevik\Pracnet. After Save, a newly made instance is expected to see the saved
 * values, and Stored reads the raw value for comparison. CreateSubKey opens the key, or creates it
 * when it is missing.
 */
namespace ClinNetSetting.Tests
{
    using Microsoft.Win32;
    using Xunit;

    public class LocalSettingTests
    {
        private const string KeyPath = @"Software\Talmevik\Pracnet";

        private static object Stored(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                return key.GetValue(name);
            }
        }

        [Fact]
        public void ClinNetSettingIsSavedInTheRegistryAndReadBack()
        {
            ClinNetSetting setting = new ClinNetSetting();
            setting.ScannedImageW = 999;
            setting.Investigation_PreprocessCommand = new[] { "unzip", "convert" };
            setting.Save();

            ClinNetSetting reread = new ClinNetSetting();
            Assert.Equal(999, reread.ScannedImageW);
            Assert.Equal(new[] { "unzip", "convert" }, reread.Investigation_PreprocessCommand);
            // The number is expected in the registry as the string "999", not as a DWORD.
            Assert.Equal("999", Stored("ScannedImageW"));
        }

        [Fact]
        public void CNSummarySettingIsSavedInTheRegistryAndReadBack()
        {
            CNSummarySetting setting = new CNSummarySetting();
            setting.FamilyHistoryVisible = false;
            setting.Save();

            Assert.False(new CNSummarySetting().FamilyHistoryVisible);
            // A bool is expected to be stored as the text of its ToString, "False".
            Assert.Equal("False", Stored("FamilyHistoryVisible"));
        }

        [Fact]
        public void BackupSettingIsSavedAndAValueNeverSavedGivesItsDefault()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                // The value is removed first so that the true read next is the default and not
                // something saved by an earlier run. The false argument keeps this from throwing
                // when the value is absent.
                key.DeleteValue("MNBackupIncludeIn", false);
            }
            BackupSetting setting = new BackupSetting();
            Assert.True(setting.MNBackupIncludeIn);
            setting.MNBackupFolder = "/backup/clinic";
            setting.Save();

            Assert.Equal("/backup/clinic", new BackupSetting().MNBackupFolder);
        }
    }
}
