/*
 * Keeps one user's personal preferences as a single shared object and moves it between memory, an
 * XML UserConfig row in CN_TUserSetting, a backup file and older values in the registry. Assigning
 * a new non-empty UserId replaces the shared instance: the row is deserialized when present,
 * otherwise a default instance is filled from whatever registry values exist. Save writes the
 * current object back under the current UserId, and static helpers back up, restore, copy and
 * delete rows for any user id. Colors, the font and several criteria objects are held in
 * serializable backing properties, and wrapper properties convert them on read or write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using Talmevik.Common;
using Talmevik.Common.BaseClass;
using Talmevik.Common.CustomAttribute;
using Talmevik.Common.Ultility;
using System.Drawing.Design;

using Microsoft.Win32;
using Talmevik.Core.Setting;

namespace ClinNetSetting
{
    /// <summary>
    /// The properties are plain auto-properties. Category, DisplayName, Description and Browsable
    /// shape how they appear in a property grid. DefaultSettingValue states a default, but the
    /// private constructor is what assigns starting values to an object built here. Properties the
    /// constructor skips stay at false, 0 or null on such an object, whatever their attribute says.
    /// </summary>
    public class PersonalSetting
    {
        #region Private Member
        /// <summary>
        /// The object handed out by Instance. It is replaced as a whole, not updated in place, when
        /// UserId changes or the registry loader runs. A caller that kept a reference to the old
        /// object keeps reading and saving that old object.
        /// </summary>
        private static PersonalSetting _instance = null;

        /// <summary>
        /// Static, so it belongs to the process rather than to any one object. LoadFromDatabase
        /// reads it instead of taking a parameter, and Save on any instance writes under this id.
        /// </summary>
        private static Guid _userId;
        
        /// <summary>
        /// Cache behind PatientPrompt, filled on the first read from PatientPromptCriteria. Later
        /// changes made only to that string do not refresh it.
        /// </summary>
        private PatientPrompt _patientPrompt;
        /// <summary>
        /// Cache behind PreventiveHealth, filled on the first read from the
        /// PreventiveHealthCriteria string. It is updated only by the property setter.
        /// </summary>
        private PreventiveHealthCriteria _preventiveHealth;

        #endregion

        #region Public Properties

        /// <summary>
        /// Builds a default object on first access when nothing has been loaded yet, for example
        /// before any UserId has been assigned. It also does this after LoadFromDatabase has stored
        /// a null.
        /// </summary>
        public static PersonalSetting Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PersonalSetting();
                }

                return _instance;
            }
        }

        public static Guid UserId
        {
            get { return _userId; }
            // A load runs only when the value actually changes. Assigning the same Guid again does
            // not reload, even after RestoreSetting has rewritten that user's row. Assigning
            // Guid.Empty records the id but keeps the current object.
            set
            {
                if (_userId != value)
                {
                    // The field is assigned before loading because LoadFromDatabase looks the row
                    // up through _userId.
                    _userId = value;
                    if (_userId != Guid.Empty)
                    {
                        // LoadFromDatabase returns false only when there is no row or UserConfig
                        // is NULL. A query or deserialization error is rethrown instead, leaving
                        // _userId already changed and skipping the registry fallback.
                        if (!LoadFromDatabase())
                        {
                            //If it's unable to load personal setting from DB then load the personal setting from existing setting.
                            LoadFromExistSetting();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hidden from the grid and changed only by code. The constructor starts this flag,
        /// PastHistoryFavourite and UsePastHistoryFavourite at false, an empty string and false.
        /// </summary>
        [Browsable(false)]
        [DefaultSettingValue("False")]
        public bool AllowAddPastHistoryFavourite { get; set; }

        [Browsable(false)]
        [DefaultSettingValue("")]
        public string PastHistoryFavourite{ get; set; }


        [Browsable(false)]
        [DefaultSettingValue("False")]
        public bool UsePastHistoryFavourite { get; set; }

       
        /// <summary>
        /// The constructor assigns these same ten names directly. LoadFromExistSetting can replace
        /// them with a string array deserialized from XML text in the registry.
        /// </summary>
        [Category("Investigation")]
        [DisplayName("Favourite pathology tests")]
        [DefaultSettingValue(@"<ArrayOfString>
                        <string>FBE</string>
                        <string>E/LFT</string>
                        <string>ESR</string>
                        <string>Se B-HCG</string>
                        <string>TSH</string>
                        <string>Urine M/C/S</string>
                        <string>HistoPathology</string>
                        <string>INR_</string>
                        <string>Pap smear</string>
                        <string>Hb A1C</string>
                        </ArrayOfString>")]
        public string[] Investigation_FavouritePathoTests { get; set; }

        /// <summary>
        /// Not assigned by the constructor, so it is null on a freshly built object and callers
        /// need to allow for that.
        /// </summary>
        [Category("Investigation")]
        [DisplayName("Favourite imaging tests")]
        public string[] Investigation_FavouriteImagingTests { get; set; }

        /// <summary>
        /// Starts null. SaveFavouriteEmails copes with that and grows the array by merging new
        /// addresses into it.
        /// </summary>
        [Category("Misc")]
        [DisplayName("Favourite email address")]
        public string[] FavouriteEmails { get; set; }

        [DefaultSettingValue("False")]
        [DisplayName("Advanced patient matching")]
        [Description("Show full search instead of quick search form when checking investigation results.")]
        [Category("Investigation")]
        public bool Investigation_UseAdvancedPatientMatching { get; set; }

        /// <summary>
        /// LoadFromExistSetting reads this name from the registry twice in a row; the second read
        /// simply sets the same value again.
        /// </summary>
        [Description("Auto match same patient 's other results once the 1st one is matched.")]
        [DisplayName("Auto match other results of same patient")]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("True")]
        [Category("Investigation")]
        public bool Investigation_UseResultAutoMatching { get; set; }

        /// <summary>
        /// The constructor does not assign this flag, so an object built here starts with false. It
        /// is hidden from the grid.
        /// </summary>
        [Category("Investigation")]
        [DisplayName("Auto match other results of same patient")]
        [Description("Auto match same patient 's other results once the 1st one is matched.")]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("True")]
        [Browsable(false)]
        public bool Investigation_SearchByDOB { get; set; }

        /// <summary>
        /// Set true by the constructor and overridable from the registry value of the same name.
        /// </summary>
        [Category("Investigation")]
        [DisplayName("Dock Pathology window")]
        [Description("Check result window is docked to Main form, allow switching to patient record without closing. If False, displayed as a modal dialog.")]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("True")]
        public bool Investigation_UseDockedPathologyWindow { get; set; }

        /// <summary>
        /// The pathology, imaging and cytology provider names start as empty strings in the
        /// constructor rather than null.
        /// </summary>
        [DisplayName("Pathology Select Provider")]
        [DefaultSettingValue("")]
        [Category("Investigation")]
        [ApplicationScopedSetting()]
        [Description("Pathology Select Provider.")]
        public string Investigation_PathologySelectProvider { get; set; }

        [Description("Imaging Select Provider.")]
        [Category("Investigation")]
        [DefaultSettingValue("")]
        [DisplayName("Imaging Select Provider")]
        [ApplicationScopedSetting()]
        public string Investigation_ImagingSelectProvider { get; set; }

        /// <summary>
        /// The constructor sets "X-Ray", the same text as the attribute.
        /// </summary>
        [Description("Imaging Default Request Type.")]
        [Category("Investigation")]
        [ApplicationScopedSetting()]
        [DisplayName("Imaging Default Request Type")]
        [DefaultSettingValue("X-Ray")]
        public string Investigation_ImagingDefaultRequestType { get; set; }

        [Category("Investigation")]
        [DisplayName("Imaging Use Plain Text")]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("False")]
        [Description("Imaging request, use plain text as default setting.")]
        public bool Investigation_ImagingUsePlainText { get; set; }

        /// <summary>
        /// Not assigned by the constructor, so it starts null.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("")]
        [Browsable(false)]
        public string Investigation_DefaultImagingForm { get; set; }

        [Category("Investigation")]
        [DisplayName("Cytology Select Provider")]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("")]
        [Description("Cytology Select Provider.")]
        public string Investigation_CytologySelectProvider { get; set; }

       
        /// <summary>
        /// The constructor sets false. The property is not read from the registry.
        /// </summary>
        [ApplicationScopedSetting()]
        [Category("Investigation")]
        [Description("Automatically show recall for urgent results, documents or letters.")]
        [DisplayName("Auto show recall for urgent results")]
        [DefaultSettingValue("false")]
        public bool Investigation_AutoShowRecallForUrgent { get; set; }


        /// <summary>
        /// Not assigned by the constructor, so it starts false.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("false")]
        [Browsable(false)]
        public bool PrintDiscuss { get; set; }

        /// <summary>
        /// Set true by the constructor.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("true")]
        [Browsable(false)]
        public bool PrintReturnUrgently { get; set; }

        /// <summary>
        /// Starts at 0 in the constructor.
        /// </summary>
        [Category("Investigation")]
        [DisplayName("")]
        [DefaultSettingValue("0")]
        [Description("")]
        public int SpliterDistance { get; set; }

        /// <summary>
        /// Set false by the constructor.
        /// </summary>
        [Description("The referral doctors will be added by default in Pathology Request")]
        [DisplayName("Add referral doctors by default")]
        [Category("Investigation")]        
        public bool AddReferralDoctorsByDefault { get; set; }

        /// <summary>
        /// If ticked, Abbrev MIMS CMI is shown, otherwise Full MIMS CMI.
        /// </summary>
        [Category("Prescribing")]
        [DisplayName("Default to Abbreviated PI")]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("false")]
        [Description("View MIMS Abbreviated PI instead of Full PI as default.")]
        public bool Prescribing_AbbrevDefault { get; set; }

        /// <summary>
        /// Prompting for a reason starts true here, and the registry may override it.
        /// Prescribing_PromptWhenDelete is also set true by the constructor but is never read from
        /// the registry.
        /// </summary>
        [ApplicationScopedSetting()]
        [Category("Prescribing")]
        [DisplayName("Prompt reason for prescription")]
        [DefaultSettingValue("true")]
        public bool Prescribing_PromptReason { get; set; }

        [DisplayName("Prompt reason when delete prescription")]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("true")]
        [Category("Prescribing")]
        public bool Prescribing_PromptWhenDelete { get; set; }

        /// <summary>
        /// Set false by the constructor. LoadFromExistSetting has no registry read for this flag,
        /// so it keeps that value when loading from the registry.
        /// </summary>
        [ApplicationScopedSetting()]
        [Category("Prescribing")]
        [DisplayName("Limited duration elapse")]
        [DefaultSettingValue("false")]
        public bool Prescribing_LimitedDurationElapse { get; set; }

        /// <summary>
        /// This flag and the two minimum-repeat flags below are all read from the registry when
        /// LoadFromExistSetting runs.
        /// </summary>
        [DefaultSettingValue("false")]
        [DisplayName("Prescribe single drug")]
        [Category("Prescribing")]
        [ApplicationScopedSetting()]
        public bool Prescribing_PrescribingSingle { get; set; }

        [ApplicationScopedSetting()]
        [Category("Prescribing")]
        [DefaultSettingValue("true")]
        [DisplayName("Prescribe min repeats for limited drug")]
        public bool Prescribing_MinRepeatForLimited { get; set; }

        [Category("Prescribing")]
        [DisplayName("Prescribe min repeats for long term drug")]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("false")]
        public bool Prescribing_MinRepeatForLongTerm { get; set; }

        [DefaultSettingValue("false")]
        [Category("Prescribing")]
        [DisplayName("Show Quantity/Repeats for regular drugs")]
        [ApplicationScopedSetting()]
        public bool Prescribing_ShowQtyForLongTerm { get; set; }

        /// <summary>
        /// Set true by the constructor and overridable from the registry.
        /// </summary>
        [DisplayName("Default scripts to limited duration")]
        [UserScopedSetting()]
        [DefaultSettingValue("true")]
        [Category("Prescribing")]
        public bool Prescribing_DefaultScriptslimited { get; set; }

        /// <summary>
        /// Set true by the constructor. It is not read from the registry.
        /// </summary>
        [Category("Prescribing")]
        [DefaultSettingValue("true")]
        [DisplayName("Show S8 warning")]
        [UserScopedSetting()]
        public bool Prescribing_ShowS8Warning { get; set; }

        /// <summary>
        /// A short, so the registry value is converted with Convert.ToInt16. A stored value outside
        /// -32768 to 32767 throws OverflowException, and that exception is not caught. The
        /// constructor starts it at 30.
        /// </summary>
        [DisplayName("Default quantity duration")]
        [DefaultSettingValue("30")]
        [Category("Prescribing")]
        [UserScopedSetting()]
        public short Prescribing_DefaultQuantity { get; set; }

        /// <summary>
        /// The constructor assigns the same text as the attribute.
        /// </summary>
        [Category("Prescribing")]
        [DefaultSettingValue("Oral - Swallowed")]
        [DisplayName("Default Route Of Admin")]
        [ApplicationScopedSetting()]
        public string Prescribing_DefaultRouteOfAdmin { get; set; }

        [Category("Prescribing")]
        [XmlIgnore()]
        [DisplayName("Old Medical Soft Drug Color")]
        [Description("Old Medical Soft Drug Color")]
        public Color OldMedicalSoftDrugColor
        {
            // The Color is built from the stored ARGB integer each time. A color read back this
            // way is not a named color, so it compares unequal to Color.LightSteelBlue even when
            // every channel matches. Compare ToArgb values instead.
            get
            {
                return Color.FromArgb(OldMedicalSoftDrugColorXML);
            }
            set
            {
                // The Color itself is excluded from XML, so this integer is the only form that is
                // stored.
                OldMedicalSoftDrugColorXML = value.ToArgb();
            }
        }

        /// <summary>
        /// The constructor fills this through OldMedicalSoftDrugColor. A value of 0 would read back
        /// as fully transparent black.
        /// </summary>
        [Browsable(false)]
        public int OldMedicalSoftDrugColorXML { get; set; }

        /// <summary>
        /// Set true by the constructor.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("true")]
        [Category("Prescribing")]
        [DisplayName("Use new search drug")]
        public bool Prescribing_UseNewSearchDrug { get; set; }

        /// <summary>
        /// Doses, Instructions and Frequencies are not assigned by the constructor, so they start
        /// null despite their empty-string attributes.
        /// </summary>
        [DefaultSettingValue("")]
        [Browsable(false)]
        public string Doses { get; set; }

        [Browsable(false)]
        [DefaultSettingValue("")]
        public string Instructions { get; set; }

        [DefaultSettingValue("")]
        [Browsable(false)]
        public string Frequencies { get; set; }

        /// <summary>
        /// Set false by the constructor.
        /// </summary>
        [UserScopedSetting()]
        [DisplayName("Allow update to new drug from old medical software")]
        [DefaultSettingValue("false")]
        [Category("Prescribing")]
        [Description("Allow update to new drug.")]
        public bool AllowUpdateDrug { get; set; }

        /// <summary>
        /// Set true by the constructor.
        /// </summary>
        [UserScopedSetting()]
        [Category("Prescribing")]
        [DisplayName("Show Dose form when alternating drug")]
        [DefaultSettingValue("true")]
        public bool ShowDoseFormAltDrug { get; set; }


        /// <summary>
        /// Hidden from the grid, unlike ShowMIMSAgreementScreen. The constructor starts both at
        /// false.
        /// </summary>
        [Browsable(false)]
        [Category("MIMS")]
        [DefaultSettingValue("false")]
        [DisplayName("MIMS agreement screen will not show when user click on Agree button.")]
        [UserScopedSetting()]
        public bool MIMSAgreemented { get; set; }

        [DisplayName("Show MIMS agreement screen after logon")]
        [UserScopedSetting()]
        [Category("MIMS")]
        [Browsable(true)]
        [DefaultSettingValue("false")]
        public bool ShowMIMSAgreementScreen { get; set; }

        
        //Tabs visible
        [Category("Medinet Tabs Visible")]
        [Description("Visible")]
        [DisplayName("Summary visible")]
        public bool SummaryTabVisible { get; set; }

        /// <summary>
        /// Starts false in the constructor. It and AcupuncturesTabVisible are the only tab flags
        /// set false there. Every tab flag in this group is also read from the registry under its
        /// own name.
        /// </summary>
        [DisplayName("Clinical visible")]
        [Description("Visible")]
        [Category("Medinet Tabs Visible")]
        public bool ClinicalRecordTabVisible { get; set; }

        [Description("Visible")]
        [DisplayName("Current drug visible")]
        [DefaultSettingValue("True")]
        [Category("Medinet Tabs Visible")]
        public bool CurrentDrugTabVisible { get; set; }

        [DisplayName("Progress note visible")]
        [DefaultSettingValue("True")]
        [Description("Visible")]
        [Category("Medinet Tabs Visible")]
        public bool ProgressTabVisible { get; set; }

        [DefaultSettingValue("True")]
        [Category("Medinet Tabs Visible")]
        [DisplayName("Health issue visible")]
        [Description("Visible")]
        public bool HealthIssueTabVisible { get; set; }

        [DisplayName("Result visible")]
        [DefaultSettingValue("True")]
        [Description("Visible")]
        [Category("Medinet Tabs Visible")]
        public bool ResultsTabVisible { get; set; }

        [Description("Visible")]
        [DefaultSettingValue("True")]
        [Category("Medinet Tabs Visible")]
        [DisplayName("Old script visible")]
        public bool OldScriptTabVisible { get; set; }


        [Category("Medinet Tabs Visible")]
        [DefaultSettingValue("True")]
        [Description("Visible")]
        [DisplayName("Imminisation visible")]
        public bool ImmunisationsTabVisible { get; set; }

        [Description("Visible")]
        [DisplayName("Letter visible")]
        [DefaultSettingValue("True")]
        [Category("Medinet Tabs Visible")]
        public bool LettersTabVisible { get; set; }

        [DefaultSettingValue("True")]
        [Category("Medinet Tabs Visible")]
        [DisplayName("Document visible")]
        [Description("Visible")]
        public bool DocumentsTabVisible { get; set; }

        [Category("Medinet Tabs Visible")]
        [DisplayName("Smear visible")]
        [DefaultSettingValue("True")]
        [Description("Visible")]
        public bool SmearsTabVisible { get; set; }

        [DisplayName("Pregnancy visible")]
        [Category("Medinet Tabs Visible")]
        [Description("Visible")]
        [DefaultSettingValue("True")]
        public bool PregnancyTabVisible { get; set; }

        [DisplayName("Acupuncture visible")]
        [DefaultSettingValue("False")]
        [Description("Visible")]
        [Category("Medinet Tabs Visible")]
        public bool AcupuncturesTabVisible { get; set; }

        /// <summary>
        /// Set true by the constructor.
        /// </summary>
        [DisplayName("Auto print Diabetes Assessment report")]
        [Category("Diabetes Assessment")]
        [DefaultSettingValue("True")]
        [Description("The Diabetes Assessment report will auto send to printer after user save the result.")]
        public bool AutoPrintDiabetesAssessment { get; set; }

        /// <summary>
        /// if TRUE will keep search result of SearchReferalDoctor when log off/ log on
        /// </summary>
        [DisplayName("Keep last results in Searching Referral Doctor")]
        [DefaultSettingValue("False")]
        [Description("")]
        [Category("Misc")]
        public bool KeepSearchReferralDoctor { get; set; }

        /// <summary>
        /// Not assigned by the constructor, so it starts false.
        /// </summary>
        [DefaultSettingValue("True")]
        [Description("Check holding results when log on")]
        [DisplayName("Check holding results when log on")]
        public bool CheckHoldingResultWhenLogOn { get; set; }



        /// <summary>
        /// The 0 to 5 range is declared for the grid editor, but nothing in this class enforces it.
        /// The registry loader accepts any byte from 0 to 255 through Convert.ToByte.
        /// </summary>
        [Editor(typeof(TrackBarUITypeEditor), typeof(UITypeEditor))]
        [Description("Interaction Severity")]
        [Category("MIMS")]
        [DisplayName("Interaction Severity")]
        [UserScopedSetting]
        [DefaultValue(((byte)(0)))]
        [NumValueAttribute(MinValue = 0, MaxValue = 5)]
        public byte InterationSeverity { get; set; }


        /// <summary>
        /// Set true by the constructor and read from the registry; SaveDuration below is treated
        /// the same way.
        /// </summary>
        [DefaultSettingValue("True")]
        [Description("SaveDuration")]
        [DisplayName("Save duration")]

        public bool TimerVisible { get; set; }

        [Description("Current Progress Duration")]
        [DisplayName("Current Progress Duration")]
        public bool SaveDuration { get; set; }

        /// <summary>
        /// Rebuilt from BinaryProgressFont on every read, so each call returns a new Font that the
        /// caller owns. Changing the returned font has no effect until it is assigned back.
        /// </summary>
        [XmlIgnore]
        public Font ProgressFont
        {
            get
            {
                try
                {
                    BinaryFormatter binForm = new BinaryFormatter();
                    // The binder limits which type names the stream may resolve. Any other name
                    // makes BindToType throw, and that lands in the catch below.
                    binForm.Binder = new FontSerializationBinder();
                    Object obj = binForm.Deserialize(new MemoryStream(BinaryProgressFont));
                    Font deserializedFont = (Font)obj;
                    return deserializedFont;
                }
                catch
                {
					// Reached on any failure. That includes a null BinaryProgressFont, because
					// MemoryStream rejects a null buffer, and data naming a type outside the
					// binder's list. The result is the default system font family at 11 points.
					return new Font(SystemFonts.DefaultFont.FontFamily, 11);
                }
            }
            set
            {
                // A null assignment is ignored, so the stored bytes cannot be cleared through this
                // property.
                if (value != null)
                {
                    BinaryFormatter bin = new BinaryFormatter();
                    MemoryStream bStream = new MemoryStream();
                    try
                    {
                        // The whole Font object graph is written. Reading it back works only if
                        // every type it names passes FontSerializationBinder.
                        bin.Serialize(bStream, value);
                        BinaryProgressFont = bStream.ToArray();
                    }
                    finally
                    {
                        bStream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// The form that is actually kept for the font. It starts null, and LoadFromExistSetting
        /// may fill it from registry text.
        /// </summary>
        [Browsable(false)]
        public byte[] BinaryProgressFont { get; set; }

        /// <summary>
        /// Set false by the constructor. It is also read from the registry.
        /// </summary>
        [Description("Single Patient Record")]
        [DisplayName("Single Patient Record")]
        [DefaultSettingValue("False")]
        public bool SinglePatientRecord { get; set; }

        /// <summary>
        /// Set false by the constructor.
        /// </summary>
        [Description("Show BMI result for children")]
        [DefaultSettingValue("False")]
        [DisplayName("Show Children BMI")]
        public bool ShowChildrenBMI { get; set; }

        /// <summary>
        /// The constructor sets true, although the attribute says false.
        /// </summary>
        [Description("Show Recall button on menu")]
        [DefaultSettingValue("false")]
        [DisplayName("Show Recall button on menu")]
        public bool ShowRecallMenu { get; set; }

        /// <summary>
        /// Store Tap color of patients
        /// </summary>
        [Description("Patient's tab color")]
        [XmlIgnore()]
        [DisplayName("Patient's tab color")]
        public Color PatientTabColor
        {
            get
            {
                return Color.FromArgb(PatientTabColorXML);
            }
            set
            {
                // Worked value: the constructor assigns FromArgb(255, 255, 192) with full alpha,
                // so this stores 0xFFFFFFC0, which is -64 as a signed int.
                PatientTabColorXML = value.ToArgb();
            }
        }

        /// <summary>
        /// The stored form of PatientTabColor. As with the drug color, a value of 0 would read back
        /// as transparent black.
        /// </summary>
        [Browsable(false)]
        public int PatientTabColorXML { get; set; }

        /// <summary>
        /// The constructor sets 0. The registry value, when present, goes through Convert.ToInt32.
        /// </summary>
        [DefaultSettingValue("1")]
        [Description("View mode")]
        [DisplayName("View mode")]
        public int ViewMode { get; set; }

        /// <summary>
        /// Set true by the constructor and overridable from the registry.
        /// </summary>
        [Category("Progress")]
        [DisplayName("Log all to progress")]
        [DefaultSettingValue("true")]
        [Description("Log all to progress")]
        public bool LogAllToProgress { get; set; }

        /// <summary>
        /// This flag and AllowSelectResults both start false in the constructor.
        /// </summary>
        [DefaultSettingValue("false")]
        [Category("Progress")]
        [DisplayName("Allow select Progress Notes")]
        [Description("Allow select some Progress Notes to write letter.")]
        public bool AllowSelectProgressNotes { get; set; }

         [DefaultSettingValue("false")]
        [Category("Result")]
        [DisplayName("Allow select results")]
        [Description("Allow select some results to write letter.")]
        public bool AllowSelectResults { get; set; }

        /// <summary>
        /// Set 0 by the constructor. It is read from the registry as an Int32.
        /// </summary>
        [Browsable(false)]
        [DefaultSettingValue("0")]
        [Description("InterpolationMode")]
         [DisplayName("InterpolationMode")]
        public int InterpolationMode { get; set; }

        /// <summary>
        /// Set to "LW" by the constructor.
        /// </summary>
        [Browsable(false)]
        [DefaultSettingValue("LW")]
        public string ShortCutTypeInLetterWriter { get; set; }

        /// <summary>
        /// The property name, misspelling included, is also the registry value name
        /// LoadFromExistSetting looks up and the XML element name in stored rows. Renaming it would
        /// stop both from matching. The constructor sets "Rx".
        /// </summary>
        [DefaultSettingValue("Rx")]
        [DisplayName("Default startup tab")]
        [TypeConverter(typeof(TabListConverter))]
        [Description("Default startup tab")]
        public string DefautlClinicalTab { get; set; }


        /// <summary>
        /// Set false by the constructor and overridable from the registry.
        /// </summary>
        [DisplayName("Display Empty Progress Notes")]
        [Description("Display / hide empty old progress notes in previous progress notes")]
        [Category("Progress")]
        public bool DisplayEmptyProgressNotes { get; set; }

        /// <summary>
        /// Set false by the constructor.
        /// </summary>
        [Description("Default auto hide bottom panel")]
        [DisplayName("Default auto hide bottom panel")]
        public bool AutoHideBottomPanel { get; set; }

        /// <summary>
        /// Waiting room, quick search and message form all start visible in the constructor.
        /// </summary>
        [Description("Default display / hide waiting room form")]
        [DisplayName("Default Show Waiting Room")]
        public bool DefaultShowWaitingRoom { get; set; }

        [DisplayName("Default Show Quick Search")]
        [Description("Default display / hide quick search form")]
        public bool DefaultShowQuickSearchRoom { get; set; }

        [Description("Default display / hide message form")]
        [DisplayName("Default Show Message Form")]
        public bool DefaultShowMessageFrom { get; set; }

        /// <summary>
        /// Set true by the constructor. HideWaitingRoomAfterOpen is not assigned there, so it
        /// starts false.
        /// </summary>
        [DefaultSettingValue("True")]
        [Description("Hide quick search form after open patient clinical record")]
        [DisplayName("Hide quick search form after open patient clinical record")]
        public bool HideQuickSearchAfterOpen { get; set; }

        [DisplayName("Hide waiting room form after open patient clinical record")]
        [DefaultSettingValue("True")]
        [Description("Hide waiting room form after open patient clinical record")]
        public bool HideWaitingRoomAfterOpen { get; set; }

        /// <summary>
        /// Set to the pattern "dd/MM/yyyy" by the constructor. It is hidden from the grid.
        /// </summary>
        [Description("Date pattern used in Medinet")]
        [Browsable(false)]
        [TypeConverter(typeof(ShortDatePatternList))]
        [DisplayName("Short Date Pattern")]
        public string ShortDatePattern{ get; set; }

        /// <summary>
        /// Set true by the constructor.
        /// </summary>
        [DefaultSettingValue("True")]
        [Description("Use the new version of ProgressEditor")]
        [Category("Progress")]
        [DisplayName("Use New Progress Editor")]
        public bool UseNewProgressVersion { get; set; }

        /// <summary>
        /// Not assigned by the constructor, so it starts false.
        /// </summary>
        [Description("Log change of progress note when save")]
        [DisplayName("Log change of progress note")]
        [DefaultSettingValue("False")]
        [Category("Progress")]
        public bool Progress_LogProgressNote { get; set; }

        [Description("Auto delete reminder have reason is [IMMUNISATION] when add immunisation")]
        [DefaultSettingValue("false")]
        [DisplayName("Auto delete reminder when add immunisation")]
        public bool AutoDeleteReminderAddImm { get; set; }

        /// <summary>
        /// Not assigned by the constructor, so it starts null rather than empty.
        /// </summary>
        [Description("Name of Fields will show in patinet record. Separated by |")]
        [DefaultSettingValue("")]
        [DisplayName("Show custom fields")]
        public string ShowCustomFields {get; set;}

        /// <summary>
        /// Set false by the constructor.
        /// </summary>
        [DefaultSettingValue("False")]
        [DisplayName("Ask to close patient when open other patient")]
        [Description("Ask to close patient when open other patient")]
        public bool AskClosePatientWhenOpenOtherPatient { get; set; }

        /// <summary>
        /// Set to 6 by the constructor.
        /// </summary>
        [Description("Number of month to review care plan")]
        [DisplayName("Month to review care plan")]
        [DefaultSettingValue("False")]
        public int MonthNoToReviewCarePlan { get; set; }

        [DisplayName("Use new travel medicine")]
        [DefaultSettingValue("False")]
        [Description("Use new travel medicine")]
        public bool NewTravelMedicine { get; set; }

        /// <summary>
        /// These leaflet strings and the review values below are hidden from the grid. Of the
        /// review values, only ReviewInterval is assigned by the constructor, starting at 1.
        /// </summary>
        [Browsable(false)]
        public string CustomLeafletLasted { get; set; }

        [Browsable(false)]
        public string SupplyLeafletLasted { get; set; }

        [Browsable(false)]
        public int ReviewInterval { get; set; }

        [Browsable(false)]
        public int ReviewIntervalType { get; set; }

        [Browsable(false)]
        public bool ReviewPRN { get; set; }

        [Browsable(false)]
        public bool ReviewWithResult { get; set; }

        /// <summary>
        /// Not assigned by the constructor, so it starts false.
        /// </summary>
        [DefaultSettingValue("True")]
        [DisplayName("Show filter row")]
        [Description("Show filter row")]
        public bool ShowFilterRow { get; set; }

        #region Scan dialog

        /// <summary>
        /// None of the scan options in this region is assigned by the constructor, so all of them
        /// start false.
        /// </summary>
        [DisplayName("Show scan dialog")]
        [Category("Scan")]
        [Description("Display / hide dialog when scan documents")]
        public bool ShowScanDialog { get; set; }

        [Category("Scan")]
        [DisplayName("Use document feeder")]
        [Description("Use document feeder")]
        public bool UseDocumentFeeder { get; set; }

        [Description("Use duplex")]
        [DisplayName("Use Duplex")]
        [Category("Scan")]
        public bool UseDuplex { get; set; }

        [DisplayName("Black & White")]
        [Category("Scan")]
        [Description("Black & White")]
        public bool BlackWhite { get; set; }

        [Description("Auto detect border")]
        [Category("Scan")]
        [DisplayName("Auto detect border")]
        public bool AutoDetectBorder { get; set; }

        [DisplayName("Auto Rotate")]
        [Category("Scan")]
        [Description("Auto rotate")]
        public bool AutoRotate { get; set; }

        [Description("Use new scan form")]
        [DisplayName("Use new scan from")]
        [Category("Scan")]
        public bool UseNewScanForm { get; set; }
        #endregion


        //PastHealthIssuesControl
        [Browsable(false)]
        public bool CatoDocForm_SavePMH { get; set; }

        /// <summary>
        /// Set true by the constructor.
        /// </summary>
        [Category("Health issue")]
        [Description("Thec check-box Save in Past Health issue will be ticked automatically  when opening ")]

        [DisplayName("Keep state of Save in Past Health issue")]
        public bool CatoDocForm_AllowSavePMH { get; set; }

        [Browsable(false)]
        public bool History_SaveReason { get; set; }

        /// <summary>
        /// As with DefautlClinicalTab, the spelling is also the XML element name. The constructor
        /// sets "All Records".
        /// </summary>
        [DefaultSettingValue("All Records")]
        [Category("Health issue")]
        [DisplayName("Default past history filter")]
        [Description("Default past history filter")]
        [TypeConverter(typeof(PastHistoryListConverter))]
        public string DefautlPastHistoryFilter { get; set; }

        /// <summary>
        /// Not assigned by the constructor, so it starts false.
        /// </summary>
        [DisplayName("Order by follow condition")]
        [DefaultSettingValue("True")]
        [Description("Order by follow condition")]
        [Category("Health issue")]
        public bool SortCondition { get; set; }

        [Browsable(false)]
        public bool AddHistory_DefaultActive { get; set; }

        [Browsable(false)]
        public bool AddHistory_DefaultSummary { get; set; }
        //End

        //LetterCtrl
        [DisplayName("Default on behalf doctor")]
        [Browsable(false)]
        [Description("Default on behalf doctor")]
        [Category("Letter")]
        public Guid? DefaultOnBehalf { get; set; }

        /// <summary>
        /// Set false by the constructor.
        /// </summary>
        [Description("Allow adding detail information after creating letter(K10 Test).")]
        [Category("Letter")]
        [DisplayName("Show letter detail form.")]
        public bool ShowLetterDetail { get; set; }

        /// <summary>
        /// Constructor assigns true.
        /// </summary>
        [DefaultSettingValue("True")]
        [Category("Letter")]
        [Description("Template from DB")]
        [DisplayName("Template from DB")]
        public bool TemplateFromDB { get; set; }


        /// <summary>
        /// This flag and BookmarkIntoProgressShortcut both start false in the constructor.
        /// </summary>
        [DisplayName("Use Bookmark inshortcut")]
        [DefaultSettingValue("False")]
        [Description("Allow include bookmark into shortcut.")]
        [Category("Letter")]
        public bool BookmarkIntoShortcut { get; set; }

        [DefaultSettingValue("False")]
        [Category("Progress")]
        [DisplayName("Use bookmark in shortcut")]
        [Description("Allow include bookmark into shortcut.")]
        public bool BookmarkIntoProgressShortcut { get; set; }

        /// <summary>
        /// The constructor sets "User defined". LoadFromExistSetting can replace it with the
        /// registry value's string form.
        /// </summary>
        [DisplayName("Template Expansion Nodes")]
        [DefaultSettingValue("User defined")]
        [Description("Expansion Nodes In Template. Separated by |")]
        [Category("Letter")]
        public string TemplateExpanNodes { get; set; }

        /// <summary>
        /// The constructor sets true. The registry value of the same name can override it.
        /// </summary>
        [Category("Letter")]
        [Description("Save a new letter when edit")]
        [DisplayName("Save a new letter when edit")]
        [DefaultSettingValue("False")]
        public bool NewLetterWhenEdit { get; set; }

        /// <summary>
        /// The constructor sets 30. The registry value, when present, goes through Convert.ToInt32,
        /// so a stored "30" and a DWORD 30 give the same result.
        /// </summary>
        [DisplayName("Second to auto save Letter")]
        [DefaultSettingValue("30")]
        [Description("Second to auto save Letter")]
        [Category("Letter")]
        public int SecondToAutoSaveLetter { get; set; }

        [Category("Letter")]
        [DefaultSettingValue("false")]
        [Description("Show cancel button when save Letter")]
        [DisplayName("Show cancel button when save Letter")]
        public bool ShowCancelWhenSaveLetter { get; set; }

        [DefaultSettingValue("False")]
        [DisplayName("Show/Hide data toolbar")]
        [Category("Letter")]
        [Description("Show/Hide data toolbar")]
        public bool LetterShowBookmarkToolbar { get; set; }


        /// <summary>
        /// Set to 700 by the constructor, like DocumentExpandedWidth.
        /// </summary>
        [Browsable(false)]
        public int LetterExpandedWidth { get; set; }

        [DisplayName("Use MS word to show letter")]
        [DefaultSettingValue("false")]
        [Description("Use MS word to show letter")]
        [Category("Letter")]
        public bool UseWordToShowLetter { get; set; }
        //End

        //ProgressControl's setting
        [DefaultSettingValue("false")]
        [Category("Letter")]
        [DisplayName("Progress note's date as ascending")]
        [Description("Sort progress note's date as ascending order.")]
        public bool SortProgressNoteAscending { get; set; }
        //End

        [DefaultSettingValue("false")]
        [Category("Letter")]
        [DisplayName("Apply font in template for bookmarks")]
        [Description("The font of bookmarks will be changed as the same font in letter template.")]
        public bool ApplyTemplateFontToBookmarks { get; set; }

        /// <summary>
        /// Set true by the constructor.
        /// </summary>
        [Description("The default referral doctor of the patient will be set as keyword when searching address book.")]
        [Category("Letter")]
        [DisplayName("Set referral doctor as default keyword")]
        public bool SearchPatientReferalDoctorAsDefault { get; set; }

        //Document control
        [Category("Document")]
        [Description("Hide author on document detail and scanned document form. Notice that Mn only hides author of document. It's not affected to results, letters or documents of Inbox.")]
        [DisplayName("Hide author on document detail form")]
        public bool HideAuthorOnDocumentDetail { get; set; }
        
        /// <summary>
        /// Set false by the constructor.
        /// </summary>
        [Description("Preview document before importing")]
        [Category("Document")]
        [DisplayName("Preview document before importing")]
        [DefaultSettingValue("False")]
        public bool PreviewDoccumentDeforeImporting { get; set; }

        /// <summary>
        /// Set false by the constructor.
        /// </summary>
        [Description("Document is group follow type")]
        [DefaultSettingValue("false")]
        [DisplayName("Document group by type")]
        [Category("Document")]
        public bool DocumentGroupByType { get; set; }

        /// <summary>
        /// Set true by the constructor.
        /// </summary>
        [Description("Set filename for subject when import")]
        [Category("Document")]
        [DisplayName("Set filename for subject")]
        [DefaultSettingValue("true")]
        public bool SetFileNameForSubject { get; set; }

        /// <summary>
        /// Set true by the constructor.
        /// </summary>
        [DisplayName("Convert image to pdf")]
        [Category("Document")]
        [DefaultSettingValue("true")]
        [Description("Convert image to pdf")]
        public bool ConvertImageToPdf { get; set; }


        /// <summary>
        /// The constructor sets 64 by 64.
        /// </summary>
        [DisplayName("Thumbnail size")]
        [Description("Size of thumbnail in document list")]
        [Category("Document")]
        public Size DocumentThumbnailSize { get; set; }


        [Browsable(false)]
        public int DocumentExpandedWidth { get; set; }

        /// <summary>
        /// Set true by the constructor.
        /// </summary>
        [Browsable(false)]
        public bool ImportDocAutoSendEmail { get; set; }

        /// <summary>
        /// Set true by the constructor.
        /// </summary>
        [Description("Show date on document by Side by Side feature.")]
        [DisplayName("Show date on document")]
        [Category("Document")]
        public bool ShowHideDateOnDocument { get; set; }

        [DefaultSettingValue("false")]
        [Category("Email setting")]
        [DisplayName("Use reminder mail address")]
        [Description("Mail address of 'Reminder' used to send email")]
        [UserScopedSetting()]
        public bool UseReminderEmail { get; set; }

        [DefaultSettingValue("")]
        [Category("Email setting")]
        [UserScopedSetting()]
        [Description("Mail server of the Server used to send email")]
        [DisplayName("Mail server")]
        public string EmailServer { get; set; }

        /// <summary>
        /// Not assigned by the constructor, so it starts 0 on an object built here.
        /// </summary>
        [DisplayName("Port")]
        [DefaultSettingValue("25")]
        [Category("Email setting")]
        [UserScopedSetting()]
        [Description("Port number on the Server that is used to send email")]
        public int EmailServerPort { get; set; }

        [Description("Email address used to send email")]
        [DisplayName("Email sender")]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [Category("Email setting")]
        public string EmailSender { get; set; }

        /// <summary>
        /// PasswordPropertyText masks the value when it is shown in the grid.
        /// </summary>
        [Category("Email setting")]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [PasswordPropertyText(true)]
        [Description("Email password")]
        [DisplayName("Email password")]
        public string EmailPassword { get; set; }

        [DefaultSettingValue("")]
        [UserScopedSetting()]
        [DisplayName("Display name")]
        [Description("Display name")]
        [Category("Email setting")]
        public string EmailTitle { get; set; }

        [UserScopedSetting()]
        [DisplayName("Use Secured Connection to the Mail Server")]
        [DefaultSettingValue("false")]
        [Description("Use Secured Connection to the Mail Server")]
        [Category("Email setting")]
        public bool EmailUseSSL { get; set; }

        [DisplayName("Use default Credentials")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        [Description("Use default Credentials")]
        [Category("Email setting")]
        public bool EmailUseDefaultCredentials { get; set; }

        [Description("Email reply")]
        [DefaultSettingValue("")]
        [UserScopedSetting()]
        [Category("Email setting")]
        [DisplayName("Email reply")]
        public string EmailReply { get; set; }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [Description("Display email sender")]
        [Category("Email setting")]
        [DisplayName("Display email sender")]
        public string DisplayEmailSender { get; set; }

        /// <summary>
        /// The constructor sets 25. The description gives the unit as megabytes.
        /// </summary>
        [UserScopedSetting()]
        [Description("Max size of attach file (MB)")]
        [DefaultSettingValue("25")]
        [Category("Email setting")]
        [DisplayName("Max size of attach file")]
        public int MaxSizeOfAttach { get; set; }


        /// <summary>
        /// Builds a new EmailConfig from the email properties on every read. Edits to the returned
        /// object are not copied back; to change the settings, set the properties here and call
        /// Save.
        /// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        public EmailConfig EmailConfig
        {
            get
            {
                EmailConfig config = new EmailConfig();
                config.Server = this.EmailServer;
                config.Port = this.EmailServerPort;
                config.Sender = this.EmailSender;
                config.Password = this.EmailPassword;
                config.UseSSL = this.EmailUseSSL;
                config.Title = this.EmailTitle;
                config.UseDefaultCredentials = this.EmailUseDefaultCredentials;
                config.MailSender = this.DisplayEmailSender;
                config.MailReply = this.EmailReply;
                config.MaxSizeOfAttach = this.MaxSizeOfAttach;
                return config;
            }
        }

        /// <summary>
        /// Set false by the constructor.
        /// </summary>
        [DefaultSettingValue("False")]
        [DisplayName("Run search at loading time")]
        [Description("Set true will run search address book at loading time.")]
        [Category("Address book")]
        public bool AddressBookSearchLoading { get; set; }

        /// <summary>
        /// XML text of InfluenzaSearchCriteria. The wrapper property is excluded from XML, so only
        /// this string is kept.
        /// </summary>
        [Browsable(false)]
        public string sInfuenzaSearchCriteria { get; set; }

        [XmlIgnore]
        [Browsable(false)]
        public InfluenzaSearchCriteria InfluenzaSearchCriteria
        {
            // Deserialized anew on every read, so changing the returned object changes nothing
            // stored until it is assigned back. Any exception while deserializing yields a new
            // default criteria object instead.
            get
            {
                try
                {
                    return XmlSerializeUtil.DeserializeFromString<InfluenzaSearchCriteria>(sInfuenzaSearchCriteria);
                }
                catch (Exception)
                {
                    return new InfluenzaSearchCriteria();
                }
            }
            set
            {
                // A null assignment is ignored, so the stored string cannot be cleared through
                // this property.
                if (value != null)
                {
                    sInfuenzaSearchCriteria = XmlSerializeUtil.SerializeToString(value);
                }
            }
        }

        /// <summary>
        /// XML text behind PneumococcalSearchCriteria, used the same way as the influenza string.
        /// </summary>
        [Browsable(false)]
        public string sPneumococcalSearchCriteria { get; set; }

        [Browsable(false)]
        [XmlIgnore]
        public PneumococcalSearchCriteria PneumococcalSearchCriteria
        {
            // Like the influenza wrapper, this returns a new object on each read and falls back to
            // a default object on any deserialization error.
            get
            {
                try
                {
                    return XmlSerializeUtil.DeserializeFromString<PneumococcalSearchCriteria>(sPneumococcalSearchCriteria);
                }
                catch (Exception)
                {
                    return new PneumococcalSearchCriteria();
                }
            }
            set
            {
                if (value != null)
                {
                    sPneumococcalSearchCriteria = XmlSerializeUtil.SerializeToString(value);
                }
            }
        }

        /// <summary>
        /// Kept only as raw text; no typed wrapper exists for it in this class.
        /// </summary>
        [Browsable(false)]
        public string sImmunisationSearchCriteria { get; set; }

        /// <summary>
        /// XML text that feeds the cached PatientPrompt on its first read, and that the setter
        /// rewrites.
        /// </summary>
        [Browsable(false)]
        public string PatientPromptCriteria { get; set; }

        [Browsable(false)]
        public PatientPrompt PatientPrompt
        {
            // Unlike the influenza and pneumococcal wrappers, the object is cached after the first
            // read. Repeated reads return the same object, and edits to it persist in memory. The
            // stored string is refreshed only when something is assigned through the setter.
            get
            {
                if (_patientPrompt == null)
                {
                    try
                    {
                        _patientPrompt = XmlSerializeUtil.DeserializeFromString<PatientPrompt>(PatientPromptCriteria);
                    }
                    catch
                    {
                        // When the text cannot be deserialized, the fallback prompt starts with
                        // ActionList switched on.
                        _patientPrompt = new PatientPrompt();
                        _patientPrompt.ActionList = true;
                    }
                }

                return _patientPrompt;
            }
            set
            {
                if (value != null)
                {
                    _patientPrompt = value;
                    // The cache and the text are updated together, so a later Save stores the new
                    // prompt.
                    PatientPromptCriteria = XmlSerializeUtil.SerializeToString(_patientPrompt);
                }
            }
        }

        /// <summary>
        /// XML text behind PreventiveHealth.
        /// </summary>
        [Browsable(false)]
        public string PreventiveHealthCriteria { get; set; }

        [Browsable(false)]
        public PreventiveHealthCriteria PreventiveHealth
        {
            // Caches the object on the first read, as PatientPrompt does. The fallback when
            // deserializing fails is a plain new object.
            get
            {
                if (_preventiveHealth == null)
                {
                    try
                    {
                        _preventiveHealth = XmlSerializeUtil.DeserializeFromString<PreventiveHealthCriteria>(PreventiveHealthCriteria);
                    }
                    catch
                    {
                        _preventiveHealth = new PreventiveHealthCriteria();
                    }
                }
                //for update purpose
                if (_preventiveHealth.YearsNoPAPSmear == null)
                {
                    _preventiveHealth.YearsNoPAPSmear = 2;
                }

                return _preventiveHealth;
            }
            set
            {
                if (value != null)
                {
                    _preventiveHealth = value;
                    PreventiveHealthCriteria = XmlSerializeUtil.SerializeToString(_preventiveHealth);
                }
            }
        }

        /// <summary>
        /// This height and the five widths below start at -1 in the constructor. All are hidden
        /// from the grid.
        /// </summary>
        [Browsable(false)]
        public int OldProgressCtrl_GridViewHeight { get; set; }


        [Browsable(false)]
        public int ProgressCtrl_ProgressEditorWidth { get; set; }

        [Browsable(false)]
        public int ResultCtrl_GridWidth { get; set; }

        [Browsable(false)]
        public int LetterCtrl_GridWidth { get; set; }

        [Browsable(false)]
        public int OldRxCtrl_GridWidth { get; set; }

        [Browsable(false)]
        public int DocumentCtrl_GridWidth { get; set; }

        /// <summary>
        /// The constructor sets this and Imm_DefaultSiteCode to empty strings.
        /// </summary>
        [Browsable(false)]
        public string Imm_DefaultType { get; set; }

        [Browsable(false)]
        public string Imm_DefaultSiteCode { get; set; }

        /// <summary>
        /// Not assigned by the constructor, so it starts false.
        /// </summary>
        [DisplayName("Enable assessment addins")]
        [UserScopedSetting()]
        [Description("Enable assessment addins.")]
        [DefaultSettingValue("false")]
        [Category("Addins")]
        public bool EnableAssessmentAddins { get; set; }

        /// <summary>
        /// The constructor sets 11.
        /// </summary>
        [DefaultSettingValue("11")]
        [Description("Diabetes mellitus reminder duration.")]
        [DisplayName("Diabetes mellitus reminder duration")]
        [Category("Addins")]
        [UserScopedSetting()]
        public int DiabetesMellitusReminderDuration { get; set; }

        /// <summary>
        /// Set true by the constructor, as is OpenFamilyMember.
        /// </summary>
        [Description("Visible/Invisible Next of kin fiels on Patient detail form.")]
        [DisplayName("Visible Next of kin")]
        [Category("Patient info")] 
        [DefaultSettingValue("True")]       
        public bool VisibleNextofKin { get; set; }

        [Category("Patient info")]
        [DefaultSettingValue("True")]
        [DisplayName("Open family member")]
        [Description("Quickly open a family member of current patient")]
        public bool OpenFamilyMember { get; set; }

        /// <summary>
        /// Set false by the constructor.
        /// </summary>
        [Category("Patient search")]
        [DefaultSettingValue("False")]
        [Description("Keep patient's information.")]
        [DisplayName("Keep patient's information")]
        public bool QuickSearchKeepResult { get; set; }

        /// <summary>
        /// Set true by the constructor.
        /// </summary>
        [DefaultSettingValue("True")]
        [Description("Show nick name instead first name.")]
        [Category("Patient info")]       
        [DisplayName("Show nick name instead first name")]
        public bool ShowNickName { get; set; }

        /// <summary>
        /// Set false by the constructor.
        /// </summary>
        [Category("Patient search")]
        [DefaultSettingValue("False")]
        [Description("Focus on File# instead FirstName as default when user open Find Patient screen.")]
        [DisplayName("Focus on File# instead FirstName")]
        public bool FocusFindNum { get; set; }

        /// <summary>
        /// This and the pregnancy warning below both start true in the constructor.
        /// </summary>
        [DisplayName("Show warning message for breastfeeding")]
        [DefaultSettingValue("true")]
        [Description("Show warning message if the patient has been breastfeeding for over some years.")]
        [Category("Patient info")]
        public bool Warningbreastfeeding { get; set; }

        [DefaultSettingValue("true")]
        [Description("Show warning message if the pregnancy lasts more than 41 weeks.")]
        [Category("Patient info")]
        [DisplayName("Show warning message for the pregnancy")]
        public bool WarningpregnancyOver41Weeks { get; set; }

        /// <summary>
        /// Set to 2 by the constructor.
        /// </summary>
        [DefaultSettingValue("2")]
        public int ReminderContactOption { get; set; }

        /// <summary>
        /// Not assigned by the constructor, so it starts false.
        /// </summary>
        [Description("Keep Contact status for next time")]
        [Category("Reminder")]
        [DisplayName("Keep Contact status")]       
        [DefaultSettingValue("False")]
        public bool SaveReminderContactStatus { get; set; }

        /// <summary>
        /// Set true by the constructor.
        /// </summary>
        [DefaultSettingValue("True")]
        [Description("Show inactive provider for search")]
        [DisplayName("Show inactive provider")]
        [Category("Reminder")]
        public bool Reminder_ShowInactiveProvider { get; set; }

        [DefaultSettingValue("False")]
        [Description("")]
        [DisplayName("Use Referal doctor as default ")]
        [Category("Investigation")]
        public bool UsePatientRefDocsIntoRequestPathology { get; set; }

        /// <summary>
        /// The constructor sets true, although the attribute says False.
        /// </summary>
        [DefaultSettingValue("False")]
        [Description("")]
        [Category("Message")]
        [DisplayName("Receive notification by email")]
        public bool ReceiveNotificationEmail { get; set; }

        /// <summary>
        /// Set false by the constructor.
        /// </summary>
        [DefaultSettingValue("False")]
        [Description("Show SurName, FirstName, FileNum, Age, DOB, Invoice columns only.")]
        [DisplayName("Show compact patient's information")]
        [Category("Waiting room")]
        public bool WaitingRoomShowCompactInfo{ get; set; }

        /// <summary>
        /// Set to 9 by the constructor.
        /// </summary>
        [Browsable(false)]
        [DefaultSettingValue("9")]
        public int WaitingRoomDocState { get; set; }

        /// <summary>
        /// The constructor sets Top, Left, Width and Height all to Int32.MaxValue, not the 0, 0,
        /// 400 and 200 given in the attributes.
        /// </summary>
        [Description("Top position will show Waiting room.")]
        [DisplayName("Top")]
        [Category("Waiting room")]
        [DefaultSettingValue("0")]
        public int WaitingRoomTop { get; set; }

        [DisplayName("Left")]
        [Category("Waiting room")]
        [DefaultSettingValue("0")]
        [Description("On left of waiting room.")]
        public int WaitingRoomLeft { get; set; }

        [DisplayName("Width")]
        [DefaultSettingValue("400")]
        [Description("Width left of waiting room.")]
        [Category("Waiting room")]
        public int WaitingRoomWidth { get; set; }

        [DefaultSettingValue("200")]
        [Description("Height left of waiting room.")]
        [Category("Waiting room")]
        [DisplayName("Height")]
        public int WaitingRoomHeight { get; set; }

        //End WaitingRoomCtrl's setting
        [TypeConverter(typeof(ExamTabListConverter))]
        [Category("Examination")]
        [DisplayName("Default examination tab")]
        [DefaultSettingValue("General")]
        [Description("Default startup tab for examination")]
        public string DefaultExamTab { get; set; }

        /// <summary>
        /// The constructor sets "Tympanic", although the attribute gives an empty string.
        /// </summary>
        [TypeConverter(typeof(TemporatureMeasurementListConverter))]
        [Category("Examination")]
        [DefaultSettingValue("")]
        [Description("Temporature measurement method")]
        [DisplayName("Temporature measurement")]

        public string TemperatureMeasurement { get; set; }

        /// <summary>
        /// Set false by the constructor, as is ClosePatientFirstopen.
        /// </summary>
        [DefaultSettingValue("False")]
        [Description("Show/hide filter row on Select form.")]
        [Category("General")]
        [DisplayName("")]
        public bool ShowFilterRowSelectForm { get; set; }

        [Description("")]
        [DefaultSettingValue("False")]
        [Category("General")]
        [DisplayName("Close patient first open")]
        public bool ClosePatientFirstopen { get; set; }

        /// <summary>
        /// Not assigned by the constructor, so it starts 0.
        /// </summary>
        [Category("General")]
        [DefaultSettingValue("0")]
        [ApplicationScopedSetting()]
        [Description("System will auto idle and when user resume, unlock screen will show to user enter password.")]
        [DisplayName("Auto lock screen after (minutes)")]
        public int AutoLockScreenAfter { get; set; }
        
        #endregion

        #region Constructors

        /// <summary>
        /// Private, so outside code builds this fully initialised form only through Instance and
        /// the loaders. The public constructor that takes a Guid assigns nothing.
        /// </summary>
        private PersonalSetting()
        {
            this.InterationSeverity = 0;
            // The same ten names as the attribute on this property.
            this.Investigation_FavouritePathoTests = new string[]{"FBE","E/LFT","ESR","Se B-HCG","TSH","Urine M/C/S","HistoPathology","INR_","Pap smear","Hb A1C"};

            this.Investigation_UseAdvancedPatientMatching = false;
            this.Investigation_UseResultAutoMatching = true;
            this.Investigation_UseResultAutoMatching = true;
            this.Investigation_UseDockedPathologyWindow = true;
            this.Prescribing_AbbrevDefault = false;
            this.Prescribing_PromptReason = true;
            this.Prescribing_LimitedDurationElapse = false;
            this.Prescribing_PrescribingSingle = false;
            this.Prescribing_MinRepeatForLimited = true;
            this.Prescribing_MinRepeatForLongTerm = false;
            this.Prescribing_ShowQtyForLongTerm = false;
            this.Prescribing_DefaultScriptslimited = true;
            this.Prescribing_DefaultQuantity = 30;

            this.AllowUpdateDrug = false;
            this.MaxSizeOfAttach = 25;
            this.SummaryTabVisible = true;
            this.ClinicalRecordTabVisible = false;
            this.CurrentDrugTabVisible = true;
            this.ProgressTabVisible = true;
            this.HealthIssueTabVisible = true;
            this.ResultsTabVisible = true;
            this.OldScriptTabVisible = true;
            this.ImmunisationsTabVisible = true;
            this.LettersTabVisible = true;
            this.DocumentsTabVisible = true;
            this.SmearsTabVisible = true;
            this.PregnancyTabVisible = true;
            this.AcupuncturesTabVisible = false;

            this.TimerVisible = true;
            this.SaveDuration = true;

            this.TemplateFromDB = true;//read letter template from database
            this.SinglePatientRecord = false;
            this.TemplateExpanNodes = "User defined";
            this.NewLetterWhenEdit = true;
            this.SecondToAutoSaveLetter = 30;
            this.ViewMode = 0;
            this.LogAllToProgress = true;
            this.InterpolationMode = 0;

            this.ShortCutTypeInLetterWriter = "LW";
            this.DefautlClinicalTab = "Rx";
            this.DisplayEmptyProgressNotes = false;

            this.DefaultShowWaitingRoom = true;
            this.DefaultShowQuickSearchRoom = true;
            this.DefaultShowMessageFrom = true;
            Investigation_CytologySelectProvider = "";
            Investigation_ImagingSelectProvider = "";
            Investigation_PathologySelectProvider = "";
            this.PreviewDoccumentDeforeImporting = false;
            this.DocumentGroupByType = false;
            this.Investigation_AutoShowRecallForUrgent = false;
            // The grid and editor sizes start at -1 and keep that value until something stores a
            // real size.
            this.OldProgressCtrl_GridViewHeight = -1;

            this.ProgressCtrl_ProgressEditorWidth = -1;

            this.ResultCtrl_GridWidth = -1;
            this.LetterCtrl_GridWidth = -1;
            this.OldRxCtrl_GridWidth = -1;
            this.DocumentCtrl_GridWidth = -1;
            this.AutoHideBottomPanel = false;
            this.HideQuickSearchAfterOpen = true;
            this.ShortDatePattern = "dd/MM/yyyy";
            this.Prescribing_DefaultRouteOfAdmin = "Oral - Swallowed";
            this.ShowRecallMenu = true;
            this.UseNewProgressVersion = true;
            this.SetFileNameForSubject = true;            
            this.AskClosePatientWhenOpenOtherPatient = false;
            this.PrintReturnUrgently = true;
            this.DefautlPastHistoryFilter = "All Records";
            this.ShowHideDateOnDocument = true;
            // Thumbnails start at 64 by 64.
            this.DocumentThumbnailSize = new Size(64,64);            

            // Stored through PatientTabColorXML as -64 (0xFFFFFFC0).
            this.PatientTabColor = Color.FromArgb(255, 255, 192);
            // Stored as this color's ARGB value. A later read gives an unnamed Color with the same
            // channels.
            this.OldMedicalSoftDrugColor = Color.LightSteelBlue;

            this.Investigation_ImagingDefaultRequestType = "X-Ray";
            this.Investigation_ImagingUsePlainText = false;

            this.Imm_DefaultType = string.Empty;
            this.Imm_DefaultSiteCode = string.Empty;

            this.ConvertImageToPdf = true;
            this.DefaultExamTab = "General";
            this.Prescribing_ShowS8Warning = true;

            this.DiabetesMellitusReminderDuration = 11;
            this.TemperatureMeasurement = "Tympanic";
            this.ShowChildrenBMI = false;
            this.VisibleNextofKin = true;

            this.OpenFamilyMember = true;

            this.ReminderContactOption = 2;
            this.Prescribing_UseNewSearchDrug = true;
            this.Reminder_ShowInactiveProvider = true;
            this.DocumentExpandedWidth = 700;
            this.LetterExpandedWidth = 700;
            this.MonthNoToReviewCarePlan = 6;
            this.AddressBookSearchLoading = false;
            this.Prescribing_PromptWhenDelete = true;

            this.WaitingRoomShowCompactInfo = false;
            this.WaitingRoomDocState = 9;
            // All four waiting room bounds start at Int32.MaxValue.
            this.WaitingRoomTop = Int32.MaxValue;
            this.WaitingRoomLeft = Int32.MaxValue;
            this.WaitingRoomWidth = Int32.MaxValue;
            this.WaitingRoomHeight = Int32.MaxValue;
            this.QuickSearchKeepResult = false;

            this.ImportDocAutoSendEmail = true;
            this.ShowNickName = true;
            PastHistoryFavourite = string.Empty;
            AllowAddPastHistoryFavourite = false;
            UsePastHistoryFavourite = false;
            this.SpliterDistance = 0;
            this.ShowDoseFormAltDrug = true;
            this.FocusFindNum = false;
            this.AllowSelectProgressNotes = false;
            this.AllowSelectResults = false;
            this.ShowFilterRowSelectForm = false;
            this.SortProgressNoteAscending = false;
           
            this.ReviewInterval = 1;
            this.BookmarkIntoShortcut = false;
            this.BookmarkIntoProgressShortcut = false;
            this.ApplyTemplateFontToBookmarks = false;
            this.AutoPrintDiabetesAssessment = true;
            this.CatoDocForm_AllowSavePMH = true;
            this.AddReferralDoctorsByDefault = false;
            this.SearchPatientReferalDoctorAsDefault = true;
            this.ShowLetterDetail = false;
            this.ReceiveNotificationEmail = true;
            this.MIMSAgreemented = false ;
            this.ShowMIMSAgreementScreen = false;
            this.KeepSearchReferralDoctor = true;
            this.ClosePatientFirstopen = false;
            this.Warningbreastfeeding = true;
            this.WarningpregnancyOver41Weeks = true;
            this.HideAuthorOnDocumentDetail = false;
        }

        /// <summary>
        /// Runs no assignments. Every property holds its type default (false, 0 or null), and both
        /// color properties read as transparent black.
        /// </summary>
        public PersonalSetting(Guid userGuid)
        {
        }

        #endregion
		#region methods
        // Get HKEY
		private static object RetrieveExistValue(string name)
        {
            object value = null;
            // Any exception from the registry is swallowed. A missing value and an unreadable key
            // both come back as null, and the caller then keeps the default.
            try
            {
                value = GetRegKeyValue(name);
            }
            catch
            { }

            return value;
        }
        /// <summary>
        /// Get return object HKEY assign in Windows registry
        /// </summary>
        /// <param name="name">Key name.</param>
        /// <returns>Key Assign.</returns>
        private static object GetRegKeyValue(string name)
        {
            // CreateSubKey opens the subkey under HKEY_CURRENT_USER and creates it when missing,
            // so even a read can leave an empty key behind. GetValue returns null for an absent
            // name, a string for REG_SZ and an int for REG_DWORD.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Talmevik\Pracnet"))
            {
                return key.GetValue(name);
            }
        }

        /// <summary>
        /// Load from Medinet existing registry
        /// </summary>
        private static void LoadFromExistSetting()
        {
            // Starts from a fresh default object and replaces the shared instance before any value
            // is read. Only the names looked up below are consulted, and only values that exist
            // overwrite a default. Every other property keeps its constructor value, so an empty
            // key yields plain defaults.
            _instance = new PersonalSetting();
            object value = RetrieveExistValue("InterationSeverity");
            if (value != null)
            {
                // A string "3" and a DWORD 3 both convert. A value above 255 or non-numeric text
                // throws. Only the two XML reads in this method are wrapped in try, so such an
                // error escapes to the UserId setter.
                _instance.InterationSeverity = Convert.ToByte(value);
            }
            value = RetrieveExistValue("Investigation_FavouritePathoTests");
            if (value != null)
            {
                try
                {
                    // The stored text is XML for a string array. If deserializing fails, the
                    // constructor's ten names stay.
                    _instance.Investigation_FavouritePathoTests = XmlSerializeUtil.DeserializeFromString(value.ToString(), typeof(string[])) as string[];
                }
                catch
                {

                }
            }
            value = RetrieveExistValue("Investigation_UseAdvancedPatientMatching");
            if (value != null)
            {
                // Convert.ToBoolean accepts the strings "True" and "False" in any case and turns a
                // DWORD into true when it is non-zero. A string such as "1" throws
                // FormatException, and that exception is not caught here.
                _instance.Investigation_UseAdvancedPatientMatching = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("Investigation_UseResultAutoMatching");
            if (value != null)
            {
                _instance.Investigation_UseResultAutoMatching = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("Investigation_UseResultAutoMatching");
            if (value != null)
            {
                _instance.Investigation_UseResultAutoMatching = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("Investigation_UseDockedPathologyWindow");
            if (value != null)
            {
                _instance.Investigation_UseDockedPathologyWindow = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("Prescribing_AbbrevDefault");
            if (value != null)
            {
                _instance.Prescribing_AbbrevDefault = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("Prescribing_PromptReason");
            if (value != null)
            {
                _instance.Prescribing_PromptReason = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("Prescribing_PrescribingSingle");
            if (value != null)
            {
                _instance.Prescribing_PrescribingSingle = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("Prescribing_MinRepeatForLimited");
            if (value != null)
            {
                _instance.Prescribing_MinRepeatForLimited = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("Prescribing_MinRepeatForLongTerm");
            if (value != null)
            {
                _instance.Prescribing_MinRepeatForLongTerm = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("Prescribing_ShowQtyForLongTerm");
            if (value != null)
            {
                _instance.Prescribing_ShowQtyForLongTerm = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("Prescribing_DefaultScriptslimited");
            if (value != null)
            {
                _instance.Prescribing_DefaultScriptslimited = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("Prescribing_DefaultQuantity");
            if (value != null)
            {
                // Converted to a short, so a value outside the Int16 range throws
                // OverflowException.
                _instance.Prescribing_DefaultQuantity = Convert.ToInt16(value);
            }
            value = RetrieveExistValue("SummaryTabVisible");
            if (value != null)
            {
                _instance.SummaryTabVisible = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("ClinicalRecordTabVisible");
            if (value != null)
            {
                _instance.ClinicalRecordTabVisible = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("CurrentDrugTabVisible");
            if (value != null)
            {
                _instance.CurrentDrugTabVisible = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("ProgressTabVisible");
            if (value != null)
            {
                _instance.ProgressTabVisible = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("HealthIssueTabVisible");
            if (value != null)
            {
                _instance.HealthIssueTabVisible = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("ResultsTabVisible");
            if (value != null)
            {
                _instance.ResultsTabVisible = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("OldScriptTabVisible");
            if (value != null)
            {
                _instance.OldScriptTabVisible = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("ImmunisationsTabVisible");
            if (value != null)
            {
                _instance.ImmunisationsTabVisible = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("LettersTabVisible");
            if (value != null)
            {
                _instance.LettersTabVisible = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("DocumentsTabVisible");
            if (value != null)
            {
                _instance.DocumentsTabVisible = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("SmearsTabVisible");
            if (value != null)
            {
                _instance.SmearsTabVisible = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("PregnancyTabVisible");
            if (value != null)
            {
                _instance.PregnancyTabVisible = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("AcupuncturesTabVisible");
            if (value != null)
            {
                _instance.AcupuncturesTabVisible = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("TimerVisible");
            if (value != null)
            {
                _instance.TimerVisible = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("SaveDuration");
            if (value != null)
            {
                _instance.SaveDuration = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("TemplateFromDB");
            if (value != null)
            {
                _instance.TemplateFromDB = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("SinglePatientRecord");
            if (value != null)
            {
                _instance.SinglePatientRecord = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("TemplateExpanNodes");
            if (value != null)
            {
                // Any stored value is taken through ToString, so a DWORD becomes its decimal text.
                _instance.TemplateExpanNodes = value.ToString();
            }
            value = RetrieveExistValue("NewLetterWhenEdit");
            if (value != null)
            {
                _instance.NewLetterWhenEdit = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("SecondToAutoSaveLetter");
            if (value != null)
            {
                // Convert.ToInt32 turns a string "45" or a DWORD 45 into 45.
                _instance.SecondToAutoSaveLetter = Convert.ToInt32(value);
            }

            value = RetrieveExistValue("ViewMode");
            if (value != null)
            {
                _instance.ViewMode = Convert.ToInt32(value);
            }

            value = RetrieveExistValue("LogAllToProgress");
            if (value != null)
            {
                _instance.LogAllToProgress = Convert.ToBoolean(value);
            }

            value = RetrieveExistValue("InterpolationMode");
            if (value != null)
            {
                _instance.InterpolationMode = Convert.ToInt32(value);
            }
            value = RetrieveExistValue("DefautlClinicalTab");
            if (value != null)
            {
                // The registry value name matches the property's spelling exactly.
                _instance.DefautlClinicalTab = value.ToString();
            }
            value = RetrieveExistValue("DisplayEmptyProgressNotes");
            if (value != null)
            {
                _instance.DisplayEmptyProgressNotes = Convert.ToBoolean(value);
            }
            value = RetrieveExistValue("BinaryProgressFont");
            if (value != null)
            {
                try
                {
                    // The byte array is deserialized from XML text. On failure BinaryProgressFont
                    // stays null, and ProgressFont then falls back to the 11-point default.
                    _instance.BinaryProgressFont = XmlSerializeUtil.DeserializeFromString(value.ToString(), typeof(byte[])) as byte[];
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Returns true and replaces the shared instance when a UserConfig exists for _userId.
        /// Returns false and leaves the instance alone when there is no row or the column is NULL.
        /// Any failure, from the query or from deserializing, is rethrown wrapped, with the
        /// original kept as the inner exception.
        /// </summary>
        private static bool LoadFromDatabase()
        {
            try
            {
                string xmlS = GetXmlString(_userId);
                if (xmlS != null)
                {
                    // The as cast gives null when the result is not a PersonalSetting. True is
                    // still returned in that case, and Instance then builds a default object on
                    // its next access.
                    _instance = XmlSerializeUtil.DeserializeFromString(xmlS, typeof(PersonalSetting)) as PersonalSetting;
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Fail to load data from TUserSetting", ex);
            }

            return false;
        }

        /// <summary>
        /// Does the same lookup as LoadFromDatabase, but for any user id. The result is returned
        /// rather than installed, so Instance and UserId stay as they are. Null means no row or a
        /// NULL column.
        /// </summary>
        public static PersonalSetting GetPersonalSettingFromDB(Guid userId)
        {
            try
            {
                string xmlS = GetXmlString(userId);
                if (xmlS != null)
                {
                    PersonalSetting setting = XmlSerializeUtil.DeserializeFromString(xmlS, typeof(PersonalSetting)) as PersonalSetting;
                    return setting;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Fail to load data from TUserSetting", ex);
            }

            return null;
        }

        /// <summary>
        /// Writes this object under the static _userId, not under an id of its own. An object
        /// obtained from GetPersonalSettingFromDB for another user is therefore saved to the
        /// current user's row.
        /// </summary>
        public void Save()
        {
            Save(_userId, this);
        }

        /// <summary>
        /// Writes the given XML text to PersonalSetting_ followed by the 36-character hyphenated
        /// Guid and .info, in the global document folder. Any exception yields false instead of
        /// propagating, so callers must check the result.
        /// </summary>
        public static bool BackupPersonalSetting(Guid userGuid, string setting)
        {
            try
            {
                string name = string.Format("PersonalSetting_{0}.info", userGuid.ToString());

                string userDocumentFolder = ClinNetGlobalSetting.Instance.General_DocumentPath;
                string fileName = Path.Combine(userDocumentFolder, name);

                // An existing backup for the same user is replaced, so only the latest copy is
                // kept.
                if (File.Exists(fileName))
                    File.Delete(fileName);

                File.WriteAllText(fileName, setting);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the file that BackupPersonalSetting writes and stores its text as the user's
        /// UserConfig. A missing or empty file returns false without touching the database.
        /// Database errors are rethrown wrapped. The shared instance is not reloaded, and assigning
        /// UserId the same id does not trigger a load.
        /// </summary>
        public static bool RestoreSetting(Guid userId)
        {
            try
            {
                string name = string.Format("PersonalSetting_{0}.info", userId.ToString());
                string userDocumentFolder = ClinNetGlobalSetting.Instance.General_DocumentPath;
                string fileName = Path.Combine(userDocumentFolder, name);
                string settingConfig = string.Empty;
                if (File.Exists(fileName))
                {
                    settingConfig = File.ReadAllText(fileName);
                }

                if (string.IsNullOrEmpty(settingConfig))
                {
                    return false;
                }

                string sql = "SELECT UserId, UserConfig FROM CN_TUserSetting WHERE UserId = @UserId";
                string conn = DatabaseSetting.Instance.ConnectionString(DatabaseSetting.eInitalCatalog.TALMEVIK);
                SqlDataAdapter adapter = new SqlDataAdapter(sql, conn);
                adapter.SelectCommand.Parameters.AddWithValue("@UserId", userId);
                // The command builder attaches to the adapter and generates the INSERT and UPDATE
                // statements that adapter.Update needs from this SELECT. The builder stays in use
                // even though no variable holds it.
                new SqlCommandBuilder(adapter);
                DataTable dataTable = new DataTable();
                adapter.Fill(dataTable);

                // With no row yet, a new one is added, and Update turns it into an INSERT.
                // Otherwise the first row's UserConfig is changed, and Update issues an UPDATE.
                if (dataTable.Rows.Count <= 0)
                {
                    DataRow newRow = dataTable.NewRow();
                    newRow["UserId"] = userId;
                    newRow["UserConfig"] = settingConfig;
                    dataTable.Rows.Add(newRow);
                }
                else if(dataTable.Rows.Count > 0)
                {
                    DataRow row = dataTable.Rows[0];
                    row["UserConfig"] = settingConfig;
                }

                adapter.Update(dataTable);

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("Can not restore personal setting.", ex);
            }
        }

        /// <summary>
        /// Copies the source user's UserConfig onto the target user. Both SELECTs fill the same
        /// DataTable. The target's row, if any, comes first and the source's row is appended after
        /// it, which is what the index checks below rely on. Any error is rethrown wrapped.
        /// </summary>
        public static void Copy(Guid existSetingUSerId, Guid newUSerId)
        {
            try
            {
                    //check if an user has set personal setting on this machine or not
                    string sql = "SELECT UserId, UserConfig FROM CN_TUserSetting WHERE UserId = @UserId";
                    string conn = DatabaseSetting.Instance.ConnectionString(DatabaseSetting.eInitalCatalog.TALMEVIK);
                    bool isNewUserAvailable = true;
                    SqlDataAdapter adapter = new SqlDataAdapter(sql, conn);
                    adapter.SelectCommand.Parameters.AddWithValue("@UserId", newUSerId);
                    new SqlCommandBuilder(adapter);
                    DataTable dataTable = new DataTable();
                    adapter.Fill(dataTable);

                    // Records whether the target user already has a stored row.
                    if (dataTable.Rows.Count <= 0)
                    {
                        isNewUserAvailable = false;
                    }


                    sql = "SELECT UserId, UserConfig FROM CN_TUserSetting WHERE UserId = @UserId";

                    adapter = new SqlDataAdapter(sql, conn);
                    adapter.SelectCommand.Parameters.AddWithValue("@UserId", existSetingUSerId);
                    new SqlCommandBuilder(adapter);
                    // Fill appends to the rows already in the table rather than replacing them.
                    adapter.Fill(dataTable);

                    if (!isNewUserAvailable)
                    {
                        // The target has no row, so the table holds only the source row at index
                        // 0. A copy of it under the target id is added and later inserted. If the
                        // source has no row either, nothing is written.
                        if (dataTable.Rows.Count > 0)
                        {
                            DataRow newRow = dataTable.NewRow();
                            newRow["UserId"] = newUSerId;
                            newRow["UserConfig"] = dataTable.Rows[0]["UserConfig"];
                            dataTable.Rows.Add(newRow);
                        }
                    }
                    else
                    {
                        // The target's row is at index 0, and a source row exists only when Count
                        // exceeds 1. Without a source row, the target keeps its own setting.
                        if (dataTable.Rows.Count > 1)
                        {
                            DataRow row = dataTable.Rows[0];

                             string currentSetting = row["UserConfig"].ToString();
                                // The target's old setting is written to a backup file first, so
                                // RestoreSetting can bring it back. The result of the backup is
                                // not checked, and the overwrite goes ahead either way.
                                BackupPersonalSetting(newUSerId, currentSetting);
                                row["UserConfig"] = dataTable.Rows[1]["UserConfig"];
                        }
                    }

                    // Runs through the second adapter. Its generated commands apply to every
                    // changed row in the table, including an added or modified target row.
                    adapter.Update(dataTable);
               
            }
            catch (Exception ex)
            {
                throw new Exception("Can not clone personal setting data.", ex);
            }
        }

        /// <summary>
        /// Removes every stored row for the user. A user with no row passes through without error.
        /// </summary>
        public static void Delete(Guid userId)
        {
            try
            {
                string sql = "Delete FROM CN_TUserSetting WHERE UserId = @UserId";
                string conn = DatabaseSetting.Instance.ConnectionString(DatabaseSetting.eInitalCatalog.TALMEVIK);
                SqlDataAdapter adapter = new SqlDataAdapter(sql, conn);
                adapter.SelectCommand.Parameters.AddWithValue("@UserId", userId);
                new SqlCommandBuilder(adapter);
                DataTable dataTable = new DataTable();
                // The DELETE text is the adapter's select command, so Fill itself removes the
                // user's rows in the database. It returns no result set, which leaves the table
                // empty and skips the loop below.
                adapter.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    while (dataTable.Rows.Count > 0)
                    {
                        dataTable.Rows[0].Delete();
                    }
                }

                dataTable.AcceptChanges();
            }
            catch (Exception ex)
            {
                throw new Exception("Fail to save data to TUserSetting", ex);
            }
        }

        /// <summary>
        /// Stores the serialized setting for a user. An existing row's UserConfig is updated, and
        /// otherwise a new row is inserted. Errors propagate wrapped with a save message.
        /// </summary>
        private static void Save(Guid userId, PersonalSetting setting)
        {
            try
            {
                string sql = "SELECT UserId, UserConfig FROM CN_TUserSetting WHERE UserId = @UserId";
                string conn = DatabaseSetting.Instance.ConnectionString(DatabaseSetting.eInitalCatalog.TALMEVIK);
                SqlDataAdapter adapter = new SqlDataAdapter(sql, conn);
                adapter.SelectCommand.Parameters.AddWithValue("@UserId", userId);
                new SqlCommandBuilder(adapter);
                DataTable dataTable = new DataTable();
                adapter.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    DataRow row = dataTable.Rows[0];
                    // Serialization happens inside the try, so a serialization failure is also
                    // reported as a save failure.
                    row["UserConfig"] = XmlSerializeUtil.SerializeToString(setting);
                }
                else
                {
                    DataRow row = dataTable.NewRow();
                    row["UserId"] = _userId;
                    row["UserConfig"] = XmlSerializeUtil.SerializeToString(setting);
                    dataTable.Rows.Add(row);
                }

                // The command builder attached above supplies the UPDATE or INSERT statement for
                // the changed row.
                adapter.Update(dataTable);
            }
            catch (Exception ex)
            {
                throw new Exception("Fail to save data to TUserSetting", ex);
            }
        }

        /// <summary>
        /// Returns the raw UserConfig text for a user, or null. Connection and query errors are not
        /// caught here, so callers see them directly.
        /// </summary>
        private static string GetXmlString(Guid userid)
        {
            string xmlS = null;

            string sql = "SELECT UserConfig FROM CN_TUserSetting WHERE UserId = @UserId";
            string conn = DatabaseSetting.Instance.ConnectionString(DatabaseSetting.eInitalCatalog.TALMEVIK);
            using (SqlConnection connection = new SqlConnection(conn))
            {

                connection.Open();
                SqlCommand command = new SqlCommand(sql, connection);
                command.Parameters.AddWithValue("@UserId", userid);
                // ExecuteScalar returns the first column of the first row. It gives null when no
                // row matches and DBNull when UserConfig is NULL; both become null below.
                object obj = command.ExecuteScalar();
                if (obj != DBNull.Value && obj != null)
                {
                    xmlS = obj.ToString();
                }
            }

            return xmlS;
        }

        /// <summary>
        /// Merges the addresses in a comma- or semicolon-separated string into FavouriteEmails,
        /// then saves. For example, "p, q;p" becomes "p; q;p", splits into "p", " q" and "p", and
        /// after trimming adds p and q once each. Null or empty input returns before anything is
        /// saved.
        /// </summary>
        public void SaveFavouriteEmails(string addresses)
        {
            if (string.IsNullOrEmpty(addresses))
            {
                return;
            }
            addresses = addresses.Replace(',', ';');

            string[]  multiAdd = addresses.Split(';');
            // Split on a non-empty string yields at least one element, so this branch is taken for
            // every input that gets this far.
            if (multiAdd.Length > 0)
            {

                List<string> sList = new List<string>();
                if (this.FavouriteEmails != null)
                {
                    sList.AddRange(this.FavouriteEmails);
                }
                for (int i = 0; i < multiAdd.Length; i++)
                {
                    string em = multiAdd[i].Trim();
                    // Contains compares case-sensitively, so "Abc" and "abc" are both kept. Blank
                    // pieces, such as the gap in "p;;q", are skipped.
                    if (!string.IsNullOrEmpty(em) && !sList.Contains(em))
                        sList.Add(em);
                }
                this.FavouriteEmails = sList.ToArray();
                // Save runs even when no new address was added. It stores the whole object under
                // the current user id, not just this list.
                this.Save();
            }
        }

        /// <summary>
        /// Only lets the stored font data resolve to the types a font is made of.
        /// </summary>
        private sealed class FontSerializationBinder : SerializationBinder
        {
            /// <summary>
            /// Called for each type name in the stream. The assembly name is ignored, and only the
            /// full names of Font, FontStyle and GraphicsUnit resolve.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(Font).FullName)
                {
                    return typeof(Font);
                }
                if (typeName == typeof(FontStyle).FullName)
                {
                    return typeof(FontStyle);
                }
                if (typeName == typeof(GraphicsUnit).FullName)
                {
                    return typeof(GraphicsUnit);
                }

                // Any other type name stops deserialization here. The ProgressFont getter catches
                // the exception and returns its fallback font.
                throw new SerializationException("Unexpected type in font data: " + typeName);
            }
        }
        #endregion
    }
}
