/*
 * Holds per-user display settings for the sections of a summary view, one Visible and one Expanded
 * flag per section, on top of the .NET ApplicationSettingsBase store. Each property reads and
 * writes the base indexer under its own name, and the DefaultSettingValue string supplies the
 * value when nothing has been stored. The Category, DisplayName and Description attributes let a
 * property-grid style editor group each pair under its section heading. Callers normally share one
 * object through Instance, so every part of the program sees the same in-memory values.
 */
using System;
using System.Configuration;
using System.ComponentModel;
using Talmevik.Common.Setting;
namespace ClinNetSetting
{
    /// <summary>
    /// The provider attribute sends loading and saving of every setting in this class to the
    /// provider type named here rather than the default config-file provider.
    /// </summary>
    [SettingsProvider(typeof(RegistrySettingsProvider))]
    public class CNSummarySetting : ApplicationSettingsBase
    {
        protected const string _databaseConfig = "Summary";
        private const string _systemColor = "System Color";
        private const string _otherConfig = "Others";
        private const string _mainFormConfig = "Main form setting";
        private const string _emailSetting = "Email setting";
        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read.
        /// </summary>
        private static CNSummarySetting _instance;

        /// <summary>
        /// Every section below repeats this pattern: Visible decides whether the section is shown,
        /// and Expanded decides whether it opens unfolded. UserScopedSetting makes each value per
        /// user and writable at run time.
        /// </summary>
        [DisplayName("Visible")]
        [Description("Visible")]
        [Category("Family History")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool FamilyHistoryVisible
        {
            // The indexer returns object, so the cast is needed. The key must match the property
            // name exactly; a mismatched key makes ApplicationSettingsBase throw because no
            // setting of that name is defined.
            get { return (bool)this["FamilyHistoryVisible"]; }
            // Assigning only changes the in-memory value; it reaches the provider when Save is
            // called on the settings object.
            set { this["FamilyHistoryVisible"] = value; }
        }

        [DisplayName("Expanded")]
        [Description("Expanded")]
        [Category("Family History")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool FamilyHistoryExpanded
        {
            get { return (bool)this["FamilyHistoryExpanded"]; }
            set { this["FamilyHistoryExpanded"] = value; }
        }

        [DisplayName("Visible")]
        [Description("Visible")]
        [Category("Social History")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool SocialHistoryVisible
        {
            get { return (bool)this["SocialHistoryVisible"]; }
            set { this["SocialHistoryVisible"] = value; }
        }

        [DisplayName("Expanded")]
        [Description("Expanded")]
        [Category("Social History")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool SocialHistoryExpanded
        {
            get { return (bool)this["SocialHistoryExpanded"]; }
            set { this["SocialHistoryExpanded"] = value; }
        }

        [DisplayName("Visible")]
        [Description("Visible")]
        [Category("Current Rx")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool CurrentRxVisible
        {
            get { return (bool)this["CurrentRxVisible"]; }
            set { this["CurrentRxVisible"] = value; }
        }

        [DisplayName("Expanded")]
        [Description("Expanded")]
        [Category("Current Rx")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool CurrentRxExpanded
        {
            get { return (bool)this["CurrentRxExpanded"]; }
            set { this["CurrentRxExpanded"] = value; }
        }

        /// <summary>
        /// Progress is the first section hidden by default ("False"), but its Expanded default is
        /// still True, so it opens unfolded once the user turns it on.
        /// </summary>
        [DisplayName("Visible")]
        [Description("Visible")]
        [Category("Progress")]
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool ProgressVisible
        {
            // The default string "False" is converted to the bool false when no stored value
            // exists.
            get { return (bool)this["ProgressVisible"]; }
            set { this["ProgressVisible"] = value; }
        }

        [DisplayName("Expanded")]
        [Description("Expanded")]
        [Category("Progress")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool ProgressExpanded
        {
            get { return (bool)this["ProgressExpanded"]; }
            set { this["ProgressExpanded"] = value; }
        }

        [DisplayName("Visible")]
        [Description("Visible")]
        [Category("Past History")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool PastHistoryVisible
        {
            get { return (bool)this["PastHistoryVisible"]; }
            set { this["PastHistoryVisible"] = value; }
        }

        [DisplayName("Expanded")]
        [Description("Expanded")]
        [Category("Past History")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool PastHistoryExpanded
        {
            get { return (bool)this["PastHistoryExpanded"]; }
            set { this["PastHistoryExpanded"] = value; }
        }

        [DisplayName("Visible")]
        [Description("Visible")]
        [Category("Results")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool ResultsVisible
        {
            get { return (bool)this["ResultsVisible"]; }
            set { this["ResultsVisible"] = value; }
        }

        [DisplayName("Expanded")]
        [Description("Expanded")]
        [Category("Results")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool ResultsExpanded
        {
            get { return (bool)this["ResultsExpanded"]; }
            set { this["ResultsExpanded"] = value; }
        }

        /// <summary>
        /// Old Script, Letters, Documents, Smears, Pregnancy and Acupunctures also default to
        /// hidden; Family History, Social History, Current Rx, Past History, Results, Immunisations
        /// and Preventive health default to visible.
        /// </summary>
        [DisplayName("Visible")]
        [Description("Visible")]
        [Category("Old Script")]
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool OldScriptVisible
        {
            get { return (bool)this["OldScriptVisible"]; }
            set { this["OldScriptVisible"] = value; }
        }

        [DisplayName("Expanded")]
        [Description("Expanded")]
        [Category("Old Script")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool OldScriptExpanded
        {
            get { return (bool)this["OldScriptExpanded"]; }
            set { this["OldScriptExpanded"] = value; }
        }

        [DisplayName("Visible")]
        [Description("Visible")]
        [Category("Immunisations")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool ImmunisationsVisible
        {
            get { return (bool)this["ImmunisationsVisible"]; }
            set { this["ImmunisationsVisible"] = value; }
        }

        [DisplayName("Expanded")]
        [Description("Expanded")]
        [Category("Immunisations")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool ImmunisationsExpanded
        {
            get { return (bool)this["ImmunisationsExpanded"]; }
            set { this["ImmunisationsExpanded"] = value; }
        }

        [DisplayName("Visible")]
        [Description("Visible")]
        [Category("Letters")]
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool LettersVisible
        {
            get { return (bool)this["LettersVisible"]; }
            set { this["LettersVisible"] = value; }
        }

        [DisplayName("Expanded")]
        [Description("Expanded")]
        [Category("Letters")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool LettersExpanded
        {
            get { return (bool)this["LettersExpanded"]; }
            set { this["LettersExpanded"] = value; }
        }

        [DisplayName("Visible")]
        [Description("Visible")]
        [Category("Documents")]
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool DocumentsVisible
        {
            get { return (bool)this["DocumentsVisible"]; }
            set { this["DocumentsVisible"] = value; }
        }

        [DisplayName("Expanded")]
        [Description("Expanded")]
        [Category("Documents")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool DocumentsExpanded
        {
            get { return (bool)this["DocumentsExpanded"]; }
            set { this["DocumentsExpanded"] = value; }
        }

        [DisplayName("Visible")]
        [Description("Visible")]
        [Category("Smears")]
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool SmearsVisible
        {
            get { return (bool)this["SmearsVisible"]; }
            set { this["SmearsVisible"] = value; }
        }

        [DisplayName("Expanded")]
        [Description("Expanded")]
        [Category("Smears")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool SmearsExpanded
        {
            get { return (bool)this["SmearsExpanded"]; }
            set { this["SmearsExpanded"] = value; }
        }

        [DisplayName("Visible")]
        [Description("Visible")]
        [Category("Pregnancy")]
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool PregnancyVisible
        {
            get { return (bool)this["PregnancyVisible"]; }
            set { this["PregnancyVisible"] = value; }
        }

        [DisplayName("Expanded")]
        [Description("Expanded")]
        [Category("Pregnancy")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool PregnancyExpanded
        {
            get { return (bool)this["PregnancyExpanded"]; }
            set { this["PregnancyExpanded"] = value; }
        }

        [DisplayName("Visible")]
        [Description("Visible")]
        [Category("Acupunctures")]
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool AcupuncturesVisible
        {
            get { return (bool)this["AcupuncturesVisible"]; }
            set { this["AcupuncturesVisible"] = value; }
        }

        [DisplayName("Expanded")]
        [Description("Expanded")]
        [Category("Acupunctures")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool AcupuncturesExpanded
        {
            get { return (bool)this["AcupuncturesExpanded"]; }
            set { this["AcupuncturesExpanded"] = value; }
        }

        /// <summary>
        /// The Category text "Preventive health" differs from the property prefix; only the
        /// property name is used as the storage key, so the heading can be renamed without losing
        /// stored values.
        /// </summary>
        [DisplayName("Visible")]
        [Description("Visible")]
        [Category("Preventive health")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool PreventiveVisible
        {
            get { return (bool)this["PreventiveVisible"]; }
            set { this["PreventiveVisible"] = value; }
        }

        [DisplayName("Expanded")]
        [Description("Expanded")]
        [Category("Preventive health")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool PreventiveExpanded
        {
            get { return (bool)this["PreventiveExpanded"]; }
            set { this["PreventiveExpanded"] = value; }
        }        
        
        /// <summary>
        /// Public, so separate objects can still be created; each one loads its own values and does
        /// not share unsaved changes with Instance.
        /// </summary>
        public CNSummarySetting()
        {
        }
        /// <summary>
        /// Lazily creates the shared settings object on first read and returns that same object on
        /// every later read.
        /// </summary>
        public static CNSummarySetting Instance
        {
            get
            {

                // The first call creates the object; every later call skips this branch.
                if (_instance == null)
                {
                    _instance = new CNSummarySetting();
                }
                return _instance;
            }
        }
    }
}
