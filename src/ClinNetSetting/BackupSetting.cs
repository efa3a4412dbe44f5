/*
 * Keeps per-user backup settings, three strings and two flags, in one lazily created shared
 * instance of an ApplicationSettingsBase subclass. Each property reads and writes through the base
 * indexer under a key equal to its own name. Storage is handled by the provider named in the
 * SettingsProvider attribute, and changes stay in memory until the base class's Save is called.
 */
namespace ClinNetSetting
{
    using Talmevik.Common.BaseClass;
    using Talmevik.Common.Setting;
    using System.Configuration;
    using System.ComponentModel;
    using System.Drawing.Design;
    
    [SettingsProvider(typeof(RegistrySettingsProvider))]
    public class BackupSetting : ApplicationSettingsBase
    {
        /// <summary>
        /// Null until Instance is first read and then reused, so every caller edits the same
        /// values.
        /// </summary>
        private static BackupSetting _instance;

        public static BackupSetting Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new BackupSetting();
                }
                return _instance;
            }
        }

        [DefaultSettingValue(""), UserScopedSetting]
        public string MNBackupDocuments
        {
            get
            {
                // The key must match the property name exactly: the indexer looks it up at
                // runtime, so an unknown name throws instead of failing to compile.
                return (string) this["MNBackupDocuments"];
            }
            set
            {
                this["MNBackupDocuments"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string MNBackupFile
        {
            get
            {
                return (string) this["MNBackupFile"];
            }
            set
            {
                this["MNBackupFile"] = value;
            }
        }

        [DefaultSettingValue(""), UserScopedSetting]
        public string MNBackupFolder
        {
            get
            {
                return (string) this["MNBackupFolder"];
            }
            set
            {
                this["MNBackupFolder"] = value;
            }
        }

        /// <summary>
        /// The "true" text is converted to bool, so this flag starts on until a stored value says
        /// otherwise.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("true")]
        public bool MNBackupIncludeIn
        {
            get
            {
                return (bool)this["MNBackupIncludeIn"];
            }
            set
            {
                this["MNBackupIncludeIn"] = value;
            }
        }

        /// <summary>
        /// The Editor attribute makes a property grid use CheckBoxInPropertyGridEditor for this
        /// flag.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("true"), Editor(typeof(CheckBoxInPropertyGridEditor), typeof(UITypeEditor))]
        public bool MNBackupOptionFile
        {
            get
            {
                return (bool)this["MNBackupOptionFile"];
            }
            set
            {
                this["MNBackupOptionFile"] = value;
            }
        }
    }
}
