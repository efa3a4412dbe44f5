/*
 * Checks the per-user PersonalSetting: the font kept as binary data, and the prompt and preventive
 * health objects carried as XML strings. It also checks the defaults filled in when older XML
 * lacks parts, and the database rows, backup files, copy and delete, all keyed by user GUID.
 * Setting the static UserId changes which user's setting Instance gives, so each test sets it
 * before using Instance. The file tests first point the clinic document path at a temp folder,
 * where backups are named PersonalSetting_{guid}.info.
 */
namespace ClinNetSetting.Tests
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;
    using Microsoft.Win32;
    using Talmevik.Common.Ultility;
    using Xunit;

    public class PersonalSettingTests
    {
        [Fact]
        public void ProgressFontIsKeptAndForeignFontDataGivesTheDefaultFont()
        {
            PersonalSetting setting = PersonalSetting.Instance;
            setting.ProgressFont = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold);
            Assert.Equal(14f, setting.ProgressFont.Size);
            Assert.True(setting.ProgressFont.Bold);

            // Bytes that deserialize to something other than a Font are expected to give the
            // default 11 point font rather than throw.
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, new ArrayList { "not a font" });
                setting.BinaryProgressFont = stream.ToArray();
            }
            Assert.Equal(11f, setting.ProgressFont.Size);
        }

        [Fact]
        public void PromptsAndPreventiveHealthComeBackThroughTheirXmlStrings()
        {
            // A fresh GUID gives a user with no row, so the read-back through
            // GetPersonalSettingFromDB shows that Save stored both XML strings.
            PersonalSetting.UserId = Guid.NewGuid();
            PersonalSetting.Instance.PatientPrompt = new PatientPrompt { BirthdayAlert = true, ReminderEmailDaysAgo = 45 };
            PersonalSetting.Instance.PreventiveHealth = new PreventiveHealthCriteria { Mammogram = true, YearsNoPAPSmear = 3 };
            PersonalSetting.Instance.Save();

            PersonalSetting reread = PersonalSetting.GetPersonalSettingFromDB(PersonalSetting.UserId);
            Assert.True(reread.PatientPrompt.BirthdayAlert);
            Assert.Equal(45, reread.PatientPrompt.ReminderEmailDaysAgo);
            Assert.True(reread.PreventiveHealth.Mammogram);
            // YearsNoPAPSmear is a nullable byte, so the expected value is cast to the same type
            // for Assert.Equal.
            Assert.Equal((byte?)3, reread.PreventiveHealth.YearsNoPAPSmear);
        }

        [Fact]
        public void AnOlderStoredSettingGetsTheDefaultPromptsAndPapSmearYears()
        {
            PreventiveHealthCriteria older = new PreventiveHealthCriteria { Mammogram = true };
            // The criteria go into the element as text, XML inside XML, which is why they are
            // escaped. The built setting has no PatientPrompt at all.
            string xml = "<PersonalSetting><PreventiveHealthCriteria>"
                + System.Security.SecurityElement.Escape(XmlSerializeUtil.SerializeToString(older))
                + "</PreventiveHealthCriteria></PersonalSetting>";

            PersonalSetting setting = XmlSerializeUtil.DeserializeFromString<PersonalSetting>(xml);

            // The missing prompt is expected to get its defaults: action list on, 30 days for
            // reminder emails, and 2 years for the smear.
            Assert.True(setting.PreventiveHealth.Mammogram);
            Assert.Equal((byte?)2, setting.PreventiveHealth.YearsNoPAPSmear);
            Assert.True(setting.PatientPrompt.ActionList);
            Assert.Equal(30, setting.PatientPrompt.ReminderEmailDaysAgo);
        }
    }

    public class PersonalSettingDatabaseTests
    {
        private static void UseDocumentFolder()
        {
            // Backup and copy write files under General_DocumentPath, so it must name a folder
            // that exists.
            string folder = Path.Combine(Path.GetTempPath(), "ClinNetSettingDocuments");
            Directory.CreateDirectory(folder);
            ClinNetGlobalSetting.Instance.General_DocumentPath = folder;
        }

        private static string BackupFile(Guid userId)
        {
            return Path.Combine(ClinNetGlobalSetting.Instance.General_DocumentPath, string.Format("PersonalSetting_{0}.info", userId));
        }

        /// <summary>
        /// Leaves the given user with a saved row holding the given severity, and leaves that user
        /// current.
        /// </summary>
        private static void SaveUser(Guid userId, byte severity)
        {
            PersonalSetting.UserId = userId;
            PersonalSetting.Instance.InterationSeverity = severity;
            PersonalSetting.Instance.Save();
        }

        [Fact]
        public void ANewUserStartsFromTheLegacyValuesAndKeepsWhatIsSaved()
        {
            Guid user = Guid.NewGuid();
            // The legacy values exist in the registry only while UserId is set. The finally block
            // removes them so that no later user or test picks them up.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Talmevik\Pracnet"))
            {
                key.SetValue("SummaryTabVisible", "False");
                key.SetValue("InterationSeverity", "3");
            }
            try
            {
                PersonalSetting.UserId = user;
            }
            finally
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Talmevik\Pracnet"))
                {
                    key.DeleteValue("SummaryTabVisible");
                    key.DeleteValue("InterationSeverity");
                }
            }
            Assert.False(PersonalSetting.Instance.SummaryTabVisible);
            Assert.Equal(3, PersonalSetting.Instance.InterationSeverity);
            // Setting UserId only loaded the legacy values into Instance; no row exists until
            // Save.
            Assert.Null(PersonalSetting.GetPersonalSettingFromDB(user));

            PersonalSetting.Instance.Save();
            // A second new user, with the registry values now gone, is expected to get the default
            // true. Switching back then reads the first user's saved row.
            PersonalSetting.UserId = Guid.NewGuid();
            Assert.True(PersonalSetting.Instance.SummaryTabVisible);
            PersonalSetting.UserId = user;

            Assert.False(PersonalSetting.Instance.SummaryTabVisible);
            Assert.Equal(3, PersonalSetting.Instance.InterationSeverity);
            Assert.Equal(3, PersonalSetting.GetPersonalSettingFromDB(user).InterationSeverity);
            Assert.Null(PersonalSetting.GetPersonalSettingFromDB(Guid.NewGuid()));
        }

        [Fact]
        public void FavouriteEmailsKeepEachAddressOnceAndAreSaved()
        {
            Guid user = Guid.NewGuid();
            PersonalSetting.UserId = user;
            // Saving an empty list is expected to create no row.
            PersonalSetting.Instance.SaveFavouriteEmails(string.Empty);
            Assert.Null(PersonalSetting.GetPersonalSettingFromDB(user));

            PersonalSetting.Instance.FavouriteEmails = new[] { "c@z.org" };
            // The text is expected to be split on commas and semicolons and trimmed. The addresses
            // are added after the ones already held, each only once: c, then a, then b, with the
            // repeated a dropped.
            PersonalSetting.Instance.SaveFavouriteEmails("a@x.org, b@y.org;a@x.org");

            Assert.Equal(new[] { "c@z.org", "a@x.org", "b@y.org" }, PersonalSetting.Instance.FavouriteEmails);
            Assert.Equal(new[] { "c@z.org", "a@x.org", "b@y.org" }, PersonalSetting.GetPersonalSettingFromDB(user).FavouriteEmails);
        }

        [Fact]
        public void ABackupIsRestoredIntoTheUsersRow()
        {
            UseDocumentFolder();
            Guid withRow = Guid.NewGuid();
            Guid withoutRow = Guid.NewGuid();
            // With no backup file for the user there is nothing to restore, so false is expected.
            Assert.False(PersonalSetting.RestoreSetting(withoutRow));

            SaveUser(withRow, 1);
            PersonalSetting backup = PersonalSetting.GetPersonalSettingFromDB(withRow);
            backup.InterationSeverity = 4;
            string xml = XmlSerializeUtil.SerializeToString(backup);

            Assert.True(PersonalSetting.BackupPersonalSetting(withoutRow, xml));
            // The backup file is expected to hold the XML exactly as given. Restoring then creates
            // a row for a user who had none.
            Assert.Equal(xml, File.ReadAllText(BackupFile(withoutRow)));
            Assert.True(PersonalSetting.RestoreSetting(withoutRow));
            Assert.Equal(4, PersonalSetting.GetPersonalSettingFromDB(withoutRow).InterationSeverity);

            // For a user who already has a row, the restore is expected to overwrite that row's
            // severity of 1 with 4.
            Assert.True(PersonalSetting.BackupPersonalSetting(withRow, xml));
            Assert.True(PersonalSetting.RestoreSetting(withRow));
            Assert.Equal(4, PersonalSetting.GetPersonalSettingFromDB(withRow).InterationSeverity);
        }

        [Fact]
        public void CopyGivesTheSettingToAUserWithOrWithoutARow()
        {
            UseDocumentFolder();
            Guid from = Guid.NewGuid();
            Guid withoutRow = Guid.NewGuid();
            Guid withRow = Guid.NewGuid();
            SaveUser(from, 5);
            SaveUser(withRow, 2);

            PersonalSetting.Copy(from, withoutRow);
            PersonalSetting.Copy(from, withRow);

            Assert.Equal(5, PersonalSetting.GetPersonalSettingFromDB(withoutRow).InterationSeverity);
            Assert.Equal(5, PersonalSetting.GetPersonalSettingFromDB(withRow).InterationSeverity);
            // Copy is expected to back up the target's existing setting before overwriting it, so
            // withRow's file still holds severity 2.
            PersonalSetting old = XmlSerializeUtil.DeserializeFromString<PersonalSetting>(File.ReadAllText(BackupFile(withRow)));
            Assert.Equal(2, old.InterationSeverity);
        }

        [Fact]
        public void DeleteRemovesTheUsersRow()
        {
            Guid user = Guid.NewGuid();
            SaveUser(user, 1);
            Assert.NotNull(PersonalSetting.GetPersonalSettingFromDB(user));

            PersonalSetting.Delete(user);

            Assert.Null(PersonalSetting.GetPersonalSettingFromDB(user));
        }
    }
}
