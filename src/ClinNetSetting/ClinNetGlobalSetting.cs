/*
 * Exposes clinic-wide options as typed properties on ApplicationSettingsBase, with values loaded
 * and saved through the provider type named on the class. Category, DisplayName, Description,
 * Browsable and Editor attributes arrange the options for a PropertyGrid. Each property reads and
 * writes the base indexer under a key equal to its own name. Most properties supply a
 * DefaultSettingValue string, which the settings infrastructure converts to the property type when
 * nothing is stored. Instance lazily creates one shared object, copies three link-file values into
 * Abaki.Core.Dal.GlobalInfo at creation, and pauses once if the SettingsLoaded event has not fired
 * yet.
 */
using System;
using System.Linq;
using Abaki.Core.Setting;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms.Design;
using System.Text.RegularExpressions;

namespace ClinNetSetting
{
    /// <summary>
    /// The class-level SettingsProvider attribute sends every property here through
    /// ClinicCoreSqlSettingProvider instead of the default configuration-file provider. A single
    /// property would need its own SettingsProvider attribute to go elsewhere. The constructor is
    /// private, so Instance is the only way to get an object.
    /// </summary>
    [SettingsProvider(typeof(ClinicCoreSqlSettingProvider))]
    public class ClinNetGlobalSetting : ApplicationSettingsBase
    {


        /// <summary>
        /// Every getter in this class unboxes this[...] with a direct cast, so the indexer must
        /// return a boxed value of exactly the property type. The key string must match the
        /// property name exactly: ApplicationSettingsBase builds its property collection from
        /// property names, and an unknown key throws SettingsPropertyNotFoundException.
        /// </summary>
        [DefaultSettingValue("15")]
        [Category("Clinical"), Description("Age to show Obstetrics tab"), DisplayName("Obstetrics start age")]
        [UserScopedSetting]
        public int Clinical_SocHistStartAge
        {
            get { return (Int32)this["Clinical_SocHistStartAge"]; }
            set { this["Clinical_SocHistStartAge"] = value; }
        }
        /// <summary>
        /// Same shape as the obstetrics age, an Int32 whose default comes from the string "15". The
        /// order of attributes on a property has no meaning, so this property listing its
        /// attributes in a different order changes nothing.
        /// </summary>
        [Category("Clinical"), Description("Age to show Pap Smears tab"), DisplayName("Pap Smears start age")]
        [UserScopedSetting]
        [DefaultSettingValue("15")]
        public int Clinical_PapSmearStartAge
        {
            get { return (Int32)this["Clinical_PapSmearStartAge"]; }
            set { this["Clinical_PapSmearStartAge"] = value; }
        }
        /// <summary>
        /// The Editor attribute makes a PropertyGrid open a folder browser for this string. The
        /// declared default is the empty string, so the getter below supplies the real fallback.
        /// </summary>
        [Category("General")]
        [DisplayName("Document Path")]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [Editor(typeof(FolderNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string General_DocumentPath
        {
            get 
            {
                // When the stored value is null or has zero length, the application base directory
                // is written back through the indexer before returning. From then on this object
                // holds that path as the value, and a later Save passes it to the provider instead
                // of the empty string. Example: stored "" returns
                // AppDomain.CurrentDomain.BaseDirectory, while stored "D:\Docs" is returned
                // unchanged. Writing through the indexer also raises SettingChanging and
                // PropertyChanged, so a plain read can fire those events.
                if (this["General_DocumentPath"] == null || (this["General_DocumentPath"] != null && this["General_DocumentPath"].ToString().Length == 0))
                    this["General_DocumentPath"] = AppDomain.CurrentDomain.BaseDirectory;
                return (string)this["General_DocumentPath"]; 
            }
            set { this["General_DocumentPath"] = value; }
        }
        /// <summary>
        /// FileNameEditor gives a PropertyGrid a file-open dialog for this string, not a folder
        /// browser.
        /// </summary>
        [Category("General")]
        [DisplayName("Main Background")]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [Editor(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string General_MainBackground
        {
            get 
            {
                // Null and empty both end up as the empty string, so this getter never returns
                // null. Any non-empty file path comes back exactly as stored.
                if (this["General_MainBackground"] == null || (this["General_MainBackground"] != null && this["General_MainBackground"].ToString().Length == 0))
                    this["General_MainBackground"] = "";
                return (string)this["General_MainBackground"]; 
            }
            set { this["General_MainBackground"] = value; }
        }

        /// <summary>
        /// Boolean defaults in this class are spelled "True", "true", "False" and "false". The
        /// conversion to Boolean ignores case, so both spellings produce the same value.
        /// </summary>
        [Category("General")]
        [DisplayName("Use Authentication")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool UseAuthenticate
        {
            get { return (bool)this["UseAuthenticate"]; }
            set { this["UseAuthenticate"] = value; }
        }

        /// <summary>
        /// The DisplayName text is only what a PropertyGrid shows. Storage is keyed by the property
        /// name, so renaming this property changes which stored value is read, while editing the
        /// DisplayName does not.
        /// </summary>
        [Category("General")]
        [DisplayName("Disable Practie 2000's Toolbar")]
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool DisableP2000
        {
            get { return (bool)this["DisableP2000"]; }
            set { this["DisableP2000"] = value; }
        }

        /// <summary>
        /// The Description text fills the help pane of a PropertyGrid when this row is selected. It
        /// plays no part in storage or loading.
        /// </summary>
        [Category("General")]
        [Description("Show / hide medicare card number on the quick search result")]
        [DisplayName("Show Medicare Number")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool ShowMedicareNumber
        {
            get { return (bool)this["ShowMedicareNumber"]; }
            set { this["ShowMedicareNumber"] = value; }
        }

        #region Setting group
        /// <summary>
        /// The #region lines only group code for the editor. The Category attribute alone decides
        /// which PropertyGrid group a property lands in. This default is a fixed local path escaped
        /// in a normal string literal, and no folder Editor is attached, so the grid edits it as
        /// plain text.
        /// </summary>
        [Category("Setting"), DisplayName("Clinical Audit")]
        [UserScopedSetting()]
        [DefaultSettingValue("C:\\ClinicalAudit")]
        public string ClinicalAudit
        {
            get { return (string)this["ClinicalAudit"]; }
            set { this["ClinicalAudit"] = value; }
        }

        /// <summary>
        /// The value is stored exactly as entered, with default 60. This class applies no unit or
        /// limit, so whoever consumes the value decides what the number means.
        /// </summary>
        [Category("Setting"), DisplayName("Wait Room Timer Period")]
        [UserScopedSetting()]
        [DefaultSettingValue("60")]
        public int WaitRoomTimerPeriod
        {
            get { return (int)this["WaitRoomTimerPeriod"]; }
            set { this["WaitRoomTimerPeriod"] = value; }
        }

        /// <summary>
        /// Per its Description, the refresh interval is this number times 30 seconds. The default 4
        /// gives 4 × 30 = 120 seconds, and a value of 1 gives 30 seconds.
        /// </summary>
        [Category("Setting"), DisplayName("Message Timer Period"), Description("The number will multiply with 30s to refresh message")]
        [UserScopedSetting()]
        [DefaultSettingValue("4")]
        public int MessageTimerPeriod
        {
            get { return (int)this["MessageTimerPeriod"]; }
            set { this["MessageTimerPeriod"] = value; }
        }

        /// <summary>
        /// A free string with an empty default. Nothing here parses or compares it as a version.
        /// </summary>
        [Category("Setting")]
        [DisplayName("Apptbook version")]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string ApptBookVersion
        {
            get { return (string)this["ApptBookVersion"]; }
            set { this["ApptBookVersion"] = value; }
        }

        /// <summary>
        /// The setter writes only values that ValidateCustomerID accepts. Anything else is dropped
        /// silently: the previous value stays, and no exception or change event is raised. The
        /// default "UNAVAILABLE" does not fit the pattern, so it can appear only as the unset
        /// default and can never be assigned through this setter.
        /// </summary>
        [Category("Setting")]
        [DisplayName("Customer ID")]
        [UserScopedSetting()]
        [DefaultSettingValue("UNAVAILABLE")]
        public string MedClaimsCustomerID
        {
            get { return (string)this["MedClaimsCustomerID"]; }
            set
            {
                // Example: "ABC12345" matches and is stored. "AB123456" (two letters), "ABC1234"
                // (four digits) and "ABC12345X" (extra trailing letter) all fail and are ignored.
                if (ValidateCustomerID(value))
                {
                    this["MedClaimsCustomerID"] = value;
                }
            }
        }

        /// <summary>
        /// Returns true only when the whole string is exactly three Latin letters, either case,
        /// followed by exactly five digits; the ^ and $ anchors reject extra text at either end. A
        /// new Regex is built on every call. A null argument makes IsMatch throw
        /// ArgumentNullException, and the setter does not catch it.
        /// </summary>
        private bool ValidateCustomerID(string value)
        {
            // Without RegexOptions.ECMAScript, \d in .NET matches any Unicode decimal digit.
            // Digits from other scripts therefore also satisfy the five-digit part.
            string patern = @"^[A-Za-z]{3}\d{5}$";
            Regex regexCustomerID = new Regex(patern);
            return regexCustomerID.IsMatch(value);
        }

        //HealthLink
        [Category("Setting")]
        [DisplayName("Practice 's external id")]
        [Description("ID used by third party software to identify the practice, for e.g Healthlink 's EDI account name.")]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string PracticeExternalID
        {
            // A free-text identifier with an empty default. This class stores it verbatim and does
            // no format check, unlike the customer ID above.
            get { return (string)this["PracticeExternalID"]; }
            set { this["PracticeExternalID"] = value; }
        }
        /// <summary>
        /// Kept as a string rather than an int, so a code with leading zeros keeps them and
        /// comparisons are textual. The default is "8511".
        /// </summary>
        [Category("Setting")]
        [DisplayName("Clinic role code")]
        [Description("Practice's role code (Must come from ANZIC codes).")]
        [UserScopedSetting()]
        [DefaultSettingValue("8511")]
        public string ClinicRoleCode
        {
            get { return (string)this["ClinicRoleCode"]; }
            set { this["ClinicRoleCode"] = value; }
        }
        [Category("Setting")]
        [DisplayName("Clinic role description")]
        [Description("Practice's role description.")]
        [UserScopedSetting()]
        [DefaultSettingValue("General Practice Medical Services")]
        public string ClinicRoleDescription
        {
            get { return (string)this["ClinicRoleDescription"]; }
            set { this["ClinicRoleDescription"] = value; }
        }
        /// <summary>
        /// Default name text for outgoing messages. No length or character rules are applied on
        /// assignment.
        /// </summary>
        [Category("Setting")]
        [DisplayName("Clinic name")]
        [Description("Practice 's name used in outgoing messages.")]
        [UserScopedSetting()]
        [DefaultSettingValue("Medinet Clinic")]
        public string Hl7ClinicName
        {
            get { return (string)this["Hl7ClinicName"]; }
            set { this["Hl7ClinicName"] = value; }
        }
        //setting group
        [Category("Setting")]
        [DisplayName("Allow doctor change print option")]
        [UserScopedSetting()]
        [DefaultSettingValue("true")]
        public bool AllowDocChangePrintOption
        {
            // This default is lowercase "true"; the Boolean conversion accepts it the same as
            // "True".
            get { return (bool)this["AllowDocChangePrintOption"]; }
            set { this["AllowDocChangePrintOption"] = value; }
        }

        /// <summary>
        /// A participation flag, default false. The related number below is stored separately, and
        /// this class does not tie the two together when either one is set.
        /// </summary>
        [Category("Setting")]
        [DisplayName("Participation in the CTG Co-Payment measure")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool CoPaymentMeasure
        {
            get { return (bool)this["CoPaymentMeasure"]; }
            set { this["CoPaymentMeasure"] = value; }
        }

        /// <summary>
        /// Browsable(false) hides this row from a PropertyGrid even though it has a Category, so
        /// only code sets it. It has no DefaultSettingValue, unlike the neighbouring properties.
        /// </summary>
        [Category("Setting")]
        [Browsable(false)]
        [DisplayName("CTG Co-Payment measure number")]
        [UserScopedSetting()]
        public string CoPaymentMeasureNum
        {
            get { return (string)this["CoPaymentMeasureNum"]; }
            set { this["CoPaymentMeasureNum"] = value; }
        }

        /// <summary>
        /// Two independent flags follow, one for the report button and one for the letter button.
        /// Both default to true, and changing one does not touch the other.
        /// </summary>
        [Category("Setting")]
        [DisplayName("Show HL7 Report")]
        [UserScopedSetting()]
        [DefaultSettingValue("true")]
        [Description("Show or hide HL7 Report button.")]
        public bool ShowHL7Report
        {
            get { return (bool)this["ShowHL7Report"]; }
            set { this["ShowHL7Report"] = value; }
        }
        [Category("Setting")]
        [DisplayName("Show HL7 Letter")]
        [UserScopedSetting()]
        [DefaultSettingValue("true")]
        [Description("Show or hide HL7 Letter button.")]
        public bool ShowHL7Letter
        {
            get { return (bool)this["ShowHL7Letter"]; }
            set { this["ShowHL7Letter"] = value; }
        }

        /// <summary>
        /// Default false. The Description and DisplayName carry the same text, so the grid shows it
        /// twice.
        /// </summary>
        [Category("Setting"), Description("Enable typing list.")]
        [DisplayName("Enable typing list")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool EnableTypingList
        {
            get { return (bool)this["EnableTypingList"]; }
            set { this["EnableTypingList"] = value; }
        }
        /// <summary>
        /// A flag, default false. It sits beside the age threshold that follows; this class stores
        /// and reads the two separately and does not link them.
        /// </summary>
        [Category("Setting")]
        [DisplayName("Display message for allergy, alcohol, smoking status"), Description("Display warning message when the allergy, alcohol or smoking status have not been recorded.")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool ForceAllergiesSmoking
        {
            get { return (bool)this["ForceAllergiesSmoking"]; }
            set { this["ForceAllergiesSmoking"] = value; }
        }
        /// <summary>
        /// An Int32 age threshold, default 18, converted from its string default. The stored value
        /// is returned as is, with no bounds applied.
        /// </summary>
        [Category("Setting")]
        [DisplayName("Age will check alcohol and smoking"), Description("Age will check smoking/Alcohol when patients first arrive.")]
        [UserScopedSetting()]
        [DefaultSettingValue("18")]
        public int AgeWillCheckAlcoholSmoking
        {
            get { return (int)this["AgeWillCheckAlcoholSmoking"]; }
            set { this["AgeWillCheckAlcoholSmoking"] = value; }
        }

        /// <summary>
        /// Two separate flags for adding occupation and ATSI entries to social history. Both
        /// default to false.
        /// </summary>
        [Category("Setting"), Description("Allow add Occupation to Social History.")]
        [DisplayName("Allow add Occupation to Social History")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool AllowAddOccupationSocialHistory
        {
            get { return (bool)this["AllowAddOccupationSocialHistory"]; }
            set { this["AllowAddOccupationSocialHistory"] = value; }
        }

        [Category("Setting"), Description("Allow add ATSI to Social History.")]
        [DisplayName("Allow add ATSI to Social History")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool AllowAddATSISocialHistory
        {
            get { return (bool)this["AllowAddATSISocialHistory"]; }
            set { this["AllowAddATSISocialHistory"] = value; }
        }
        #endregion
        /// <summary>
        /// Category "RX" starts another PropertyGrid group. The grid groups rows by this attribute,
        /// not by their position in the source.
        /// </summary>
        [Category("RX"), Description("Check interaction when open patient.")]
        [DisplayName("Check interaction when open patient")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool AllergyInteractionWhenOpen
        {
            get { return (bool)this["AllergyInteractionWhenOpen"]; }
            set { this["AllergyInteractionWhenOpen"] = value; }
        }
        [Category("RX"), Description("Check interaction all in one screen.")]
        [DisplayName("Check interaction all in one screen")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool InteractionAllInOne
        {
            get { return (bool)this["InteractionAllInOne"]; }
            set { this["InteractionAllInOne"] = value; }
        }

        /// <summary>
        /// Default false.
        /// </summary>
        [Category("RX"), Description("Print DOB on prescription.")]
        [DisplayName("Print DOB on prescription")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool PrintDOBOnPrescription
        {
            get { return (bool)this["PrintDOBOnPrescription"]; }
            set { this["PrintDOBOnPrescription"] = value; }
        }
       

        /// <summary>
        /// Default false.
        /// </summary>
        [Category("RX"), Description("Show actonel enrolment form.")]
        [DisplayName("Show actonel enrolment form")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool ShowActonelForm
        {
            get { return (bool)this["ShowActonelForm"]; }
            set { this["ShowActonelForm"] = value; }
        }

        /// <summary>
        /// An Int32 cap, default 20. Nothing here stops zero or negative values from being stored.
        /// </summary>
        [Category("RX"), Description("Max number items of Quick script show.")]
        [DisplayName("Max num items of Quick Script")]
        [UserScopedSetting()]
        [DefaultSettingValue("20")]
        public int QuickScriptMaxNumItem
        {
            get { return (int)this["QuickScriptMaxNumItem"]; }
            set { this["QuickScriptMaxNumItem"] = value; }
        }


        /// <summary>
        /// Placed after the RX properties but tagged "Setting", so the grid shows it in the Setting
        /// group.
        /// </summary>
        [Category("Setting"), Description("Show payer's message."), DisplayName("Show payer's message")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool ShowPayerMessage
        {
            get { return (bool)this["ShowPayerMessage"]; }
            set { this["ShowPayerMessage"] = value; }
        }

        /// <summary>
        /// Default true.
        /// </summary>
        [Category("Setting"), Description("Show Recall button on menu"), DisplayName("Show Recall button on menu")]
        [UserScopedSetting()]
        [DefaultSettingValue("true")]
        public bool GlobalShowRecallMenu
        {
            get { return (bool)this["GlobalShowRecallMenu"]; }
            set { this["GlobalShowRecallMenu"] = value; }
        }
        #region Progress setting
        /// <summary>
        /// Per its Description, several field names share this one string, separated by '|'. This
        /// class stores the raw text and does no splitting or trimming.
        /// </summary>
        [Category("Setting"), Description("Name of Fields will show in patient record. Separated by |"), DisplayName("Show custom fields")]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string ShowCustomFields
        {
            get { return (string)this["ShowCustomFields"]; }
            set { this["ShowCustomFields"] = value; }
        }

        /// <summary>
        /// Inside the Progress region, but its Category is "Setting", so the grid lists it there
        /// and not under Progress.
        /// </summary>
        [Category("Setting"), DisplayName("Show contact management tool")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool Setting_ShowContactManagement
        {
            get { return (bool)this["Setting_ShowContactManagement"]; }
            set { this["Setting_ShowContactManagement"] = value; }
        }

        /// <summary>
        /// The Progress properties from here on are independent Boolean flags. Each is read and
        /// written only through its own key.
        /// </summary>
        [Category("Progress"), Description("In progress editor, keep the order of progress note as user's input.")]
        [DisplayName("Keep Text Order")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool ProgressKeepTextOrder
        {
            get { return (bool)this["ProgressKeepTextOrder"]; }
            set { this["ProgressKeepTextOrder"] = value; }
        }
        /// <summary>
        /// Default false.
        /// </summary>
        [Category("Progress"), Description("In progress editor, generated text insert at the cursor position.")]
        [DisplayName("Insert text at cursor")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool InsertTextAtCursor
        {
            get { return (bool)this["InsertTextAtCursor"]; }
            set { this["InsertTextAtCursor"] = value; }
        }
        /// <summary>
        /// Default false. Note that its SMS counterpart just below defaults to true.
        /// </summary>
        [Category("Progress"), Description("Show email button on progress."), DisplayName("Show email button")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool ShowEmailButton
        {
            get { return (bool)this["ShowEmailButton"]; }
            set { this["ShowEmailButton"] = value; }
        }

        /// <summary>
        /// Default true.
        /// </summary>
        [Category("Progress"), Description("Show SMS button on progress."), DisplayName("Show SMS button")]
        [UserScopedSetting()]
        [DefaultSettingValue("true")]
        public bool ProgressShowSMSButton
        {
            get { return (bool)this["ProgressShowSMSButton"]; }
            set { this["ProgressShowSMSButton"] = value; }
        }

        /// <summary>
        /// Default false.
        /// </summary>
        [Category("Progress"), Description("Log email-SMS's body to progress."), DisplayName("Log Email-SMS body")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool Progress_LogEmailSMSBody
        {
            get { return (bool)this["Progress_LogEmailSMSBody"]; }
            set { this["Progress_LogEmailSMSBody"] = value; }
        }

        /// <summary>
        /// Default false.
        /// </summary>
        [Category("Progress"), Description("Allow user to open the same patient concurrently on others computer."), DisplayName("Allow concurrent progress note")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool AllowConcurrentProgressNote
        {
            get { return (bool)this["AllowConcurrentProgressNote"]; }
            set { this["AllowConcurrentProgressNote"] = value; }
        }

        /// <summary>
        /// Default false.
        /// </summary>
        [Category("Progress"), Description("Force doctor input reason for visit."), DisplayName("Force input reason for visit")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool ForceInputReason
        {
            get { return (bool)this["ForceInputReason"]; }
            set { this["ForceInputReason"] = value; }
        }

        /// <summary>
        /// Default true. The key keeps the spelling "Progress_CapitalzeReason", and changing that
        /// string would point the property at a different stored entry.
        /// </summary>
        [Category("Progress"), Description("Capitalize reason, history, procedure."), DisplayName("Capitalize Reason")]
        [UserScopedSetting()]
        [DefaultSettingValue("true")]
        public bool Progress_CapitalzeReason
        {
            get { return (bool)this["Progress_CapitalzeReason"]; }
            set { this["Progress_CapitalzeReason"] = value; }
        }

        /// <summary>
        /// Default false.
        /// </summary>
        [Category("Progress"), Description("Log date for action"), DisplayName("Log date for action")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool Progress_LogDateForAction
        {
            get { return (bool)this["Progress_LogDateForAction"]; }
            set { this["Progress_LogDateForAction"] = value; }
        }
        #endregion

        #region Document Tab
        /// <summary>
        /// Empty default string. No leading dot or format is enforced here.
        /// </summary>
        [Category("Document tab")]
        [DisplayName("Document default extension")]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string General_DocumentDefaultExtension
        {
            get { return (string)this["General_DocumentDefaultExtension"]; }
            set { this["General_DocumentDefaultExtension"] = value; }
        }

        /// <summary>
        /// Hidden from the grid by Browsable(false) even though it has a Category and Description.
        /// It can only be changed from code.
        /// </summary>
        [Category("Document tab")]
        [DisplayName("Hide author on document detail form"), Description("Hide author on document detail form")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        [Browsable(false)]
        public bool GlobalHideAuthorOnDocumentDetail
        {
            get { return (bool)this["GlobalHideAuthorOnDocumentDetail"]; }
            set { this["GlobalHideAuthorOnDocumentDetail"] = value; }
        }

        /// <summary>
        /// The nullable type gives three states: true, false and not set. The (bool?) cast turns a
        /// stored null into null instead of failing. There is no DefaultSettingValue.
        /// </summary>
        [Category("Document tab")]
        [DisplayName("Convert image to pdf"), Description("Convert image to pdf")]
        [UserScopedSetting()]
        public bool? ConvertImageToPdf
        {
            get { return (bool?)this["ConvertImageToPdf"]; }
            set { this["ConvertImageToPdf"] = value; }
        }

        /// <summary>
        /// A plain bool with no DefaultSettingValue. Unlike ConvertImageToPdf above, it is not
        /// nullable.
        /// </summary>
        [Category("Document tab")]
        [DisplayName("Visible filter on document")]
        [UserScopedSetting()]
        public bool VisibleFilterOnDocument
        {
            get { return (bool)this["VisibleFilterOnDocument"]; }
            set { this["VisibleFilterOnDocument"] = value; }
        }

        /// <summary>
        /// An Int32 count with default 0, converted from the string "0".
        /// </summary>
        [Category("Document tab")]
        [DisplayName("Number of auto show photo")]
        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int NumberOfAutoShowPhoto
        {
            get { return (int)this["NumberOfAutoShowPhoto"]; }
            set { this["NumberOfAutoShowPhoto"] = value; }
        }

        /// <summary>
        /// A string default of "All". It is stored as free text, so this class does not restrict it
        /// to any set of choices.
        /// </summary>
        [Category("Document tab")]
        [DisplayName("Default document filter")]
        [UserScopedSetting()]
        [DefaultSettingValue("All")]
        public string DefaultDocumentFilter
        {
            get { return (string)this["DefaultDocumentFilter"]; }
            set { this["DefaultDocumentFilter"] = value; }
        }
        #endregion

        #region "Assessment" group
        /// <summary>
        /// Default false.
        /// </summary>
        [Category("Assessment"), Description("Enable assessment addins."), DisplayName("Enable assessment addins")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool EnableAssessmentAddins
        {
            get { return (bool)this["EnableAssessmentAddins"]; }
            set { this["EnableAssessmentAddins"] = value; }
        }

        /// <summary>
        /// An Int32 age, default 18.
        /// </summary>
        [Category("Assessment"), Description("Min age of patient need diabetes review."), DisplayName("Min age need diabetes review")]
        [UserScopedSetting()]
        [DefaultSettingValue("18")]
        public int MinAgeNeedDiabetesReview
        {
            get { return (int)this["MinAgeNeedDiabetesReview"]; }
            set { this["MinAgeNeedDiabetesReview"] = value; }
        }
        #endregion

        /// <summary>
        /// Default false.
        /// </summary>
        [Category("Health Issue"), Description("Health issue group by active colunm"), DisplayName("Health issue group by active colunm")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool HealthIssueGroupByActive
        {
            get { return (bool)this["HealthIssueGroupByActive"]; }
            set { this["HealthIssueGroupByActive"] = value; }
        }

        /// <summary>
        /// Default false.
        /// </summary>
        [Category("Health Issue"), Description("Health issue get summary for letter only"), DisplayName("Health issue get summary for letter only")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool HealthIssueGetSummaryForLetterOnly
        {
            get { return (bool)this["HealthIssueGetSummaryForLetterOnly"]; }
            set { this["HealthIssueGetSummaryForLetterOnly"] = value; }
        }

        /// <summary>
        /// Default true. The key keeps the spelling "AlwayAskSaveNewLetter".
        /// </summary>
        [Category("Letter"), DisplayName("Always ask save new letter")]
        [UserScopedSetting()]
        [DefaultSettingValue("true")]
        public bool AlwayAskSaveNewLetter
        {
            get { return (bool)this["AlwayAskSaveNewLetter"]; }
            set { this["AlwayAskSaveNewLetter"] = value; }
        }

        /// <summary>
        /// Default false.
        /// </summary>
        [Category("Letter"), DisplayName("Auto print favourite letter")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool AutoPrintFavouriteLetter
        {
            get { return (bool)this["AutoPrintFavouriteLetter"]; }
            set { this["AutoPrintFavouriteLetter"] = value; }
        }

        /// <summary>
        /// Default false.
        /// </summary>
        [Category("Setting"), DisplayName("Show short name for patient tab")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool ShowShortName
        {
            get { return (bool)this["ShowShortName"]; }
            set { this["ShowShortName"] = value; }
        }

        /// <summary>
        /// Default true.
        /// </summary>
        [Category("Setting"), DisplayName("Note past health issue with reason")]
        [UserScopedSetting()]
        [DefaultSettingValue("true")]
        public bool NotePHIWithReason
        {
            get { return (bool)this["NotePHIWithReason"]; }
            set { this["NotePHIWithReason"] = value; }
        }

        /// <summary>
        /// A user-scoped output folder with a folder-browser editor and an empty default. Nothing
        /// here checks that the folder exists.
        /// </summary>
        [Category("ReportNet"), Description("Medinet exports letters/reports to this folder for ReportNet to pick up."), DisplayName("ReportNet folder")]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [Editor(typeof(FolderNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string HL7OutgoingMessage_OutFolder
        {
            get { return (string)this["HL7OutgoingMessage_OutFolder"]; }
            set { this["HL7OutgoingMessage_OutFolder"] = value; }
        }

        /// <summary>
        /// Default false. This is a separate flag from OutgoingMessage_PlainText further down; the
        /// two are stored and read independently.
        /// </summary>
        [Category("ReportNet"), Description("Tick if you want send plain text for letter via ReportNet."), DisplayName("Send plain text via ReportNet")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool OutgoingMessageReportNet_PlainText
        {
            get { return (bool)this["OutgoingMessageReportNet_PlainText"]; }
            set { this["OutgoingMessageReportNet_PlainText"] = value; }
        }

        /// <summary>
        /// A second outgoing folder with the same editor and empty default as the one above, stored
        /// under its own key.
        /// </summary>
        [Category("Outgoing message")]
        [DisplayName("Outgoing folder"), Description("Medinet exports letters/reports to this folder for secure messaging software to pick up.")]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [Editor(typeof(FolderNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string OutgoingMessage_OutFolder
        {
            get { return (string)this["OutgoingMessage_OutFolder"]; }
            set { this["OutgoingMessage_OutFolder"] = value; }
        }

        /// <summary>
        /// The verbatim Description literal keeps its line break and the leading spaces of its
        /// second line, so the grid's help pane shows them. Default true.
        /// </summary>
        [Category("Outgoing message")]
        [DisplayName("Use base64 encoding"), Description(@" Tick if 3rd party software requires messages to be base64 encoded.
        This should be ticked for Argus and unticked for Healthlink.")]
        [UserScopedSetting()]
        [DefaultSettingValue("true")]
        public bool OutgoingMessage_UseBase64Encoding
        {
            get { return (bool)this["OutgoingMessage_UseBase64Encoding"]; }
            set { this["OutgoingMessage_UseBase64Encoding"] = value; }
        }

        /// <summary>
        /// Attributes can also be listed inside one bracket separated by commas, as here; that is
        /// equivalent to separate brackets. Default false.
        /// </summary>
        [Category("Outgoing message"),
        DisplayName("Use EDI"),
        Description(@"Tick if 3rd party software identify sender and recipient by EDI.
        Otherwise untick to use provider number(if provider number is blank, email address will be used instead).
        This should be ticked for Healthlink and unticked for Argus.")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool OutgoingMessage_UseEDI
        {
            get { return (bool)this["OutgoingMessage_UseEDI"]; }
            set { this["OutgoingMessage_UseEDI"] = value; }
        }

        /// <summary>
        /// Default false.
        /// </summary>
        [Category("Outgoing message"), DisplayName("Send plain text"), Description("Tick if you want send plain text for letter.")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool OutgoingMessage_PlainText
        {
            get { return (bool)this["OutgoingMessage_PlainText"]; }
            set { this["OutgoingMessage_PlainText"] = value; }
        }

        /// <summary>
        /// The Investigation (global) properties start as user-scoped. From the import folder
        /// onward they are ApplicationScopedSetting, yet every setter still writes through the
        /// indexer in the same way.
        /// </summary>
        [Category("Investigation (global)"), DisplayName("Include doctor & date in log"), Description("Including doctor full name and date in generated log")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool Pathology_IncludeDoctorAndDateInLog
        {
            get { return (bool)this["Pathology_IncludeDoctorAndDateInLog"]; }
            set { this["Pathology_IncludeDoctorAndDateInLog"] = value; }
        }

        /// <summary>
        /// Default false.
        /// </summary>
        [Category("Investigation (global)"), DisplayName("Allow adding patient")]
        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        public bool Pathology_AllowAddingPatient
        {
            get { return (bool)this["Pathology_AllowAddingPatient"]; }
            set { this["Pathology_AllowAddingPatient"] = value; }
        }

        /// <summary>
        /// An Int32 with default 1. This class only stores it; nothing here increments it.
        /// </summary>
        [Category("Investigation (global)"), DisplayName("ACK message ID")]
        [UserScopedSetting()]
        [DefaultSettingValue("1")]
        public int Pathology_ACK_ID
        {
            get { return (int)this["Pathology_ACK_ID"]; }
            set { this["Pathology_ACK_ID"] = value; }
        }

        /// <summary>
        /// Default true.
        /// </summary>
        [Category("Investigation (global)"), DisplayName("Include Lab Name In Request Log")]
        [UserScopedSetting()]
        [DefaultSettingValue("true")]
        public bool IncludeLabNameRequestLog
        {
            get { return (bool)this["IncludeLabNameRequestLog"]; }
            set { this["IncludeLabNameRequestLog"] = value; }
        }

        /// <summary>
        /// ApplicationScopedSetting marks this property for the provider as application scope. How
        /// the provider stores or limits each scope is decided there, not in this class.
        /// </summary>
        [Category("Investigation (global)"), DisplayName("Pathology import folder"), Description("Medinet reads Pathology reports from this folder.")]
        [Editor(typeof(FolderNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("")]
        public string Investigation_ImportFolder
        {
            get { return (string)this["Investigation_ImportFolder"]; }
            set { this["Investigation_ImportFolder"] = value; }
        }
        /// <summary>
        /// Same pattern as the import folder above: folder editor, application scope, empty
        /// default.
        /// </summary>
        [Category("Investigation (global)"), DisplayName("RSD import folder"), Description("Medinet reads RSD reports from this folder.")]
        [Editor(typeof(FolderNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("")]
        public string Investigation_RSDImportFolder
        {
            get { return (string)this["Investigation_RSDImportFolder"]; }
            set { this["Investigation_RSDImportFolder"] = value; }
        }
        /// <summary>
        /// Same pattern: folder editor, application scope, empty default.
        /// </summary>
        [Category("Investigation (global)"), DisplayName("Pathology backup folder"), Description("Medinet backups Pathology reports to this folder.")]
        [Editor(typeof(FolderNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("")]
        public string Investigation_BackupFolder
        {
            get { return (string)this["Investigation_BackupFolder"]; }
            set { this["Investigation_BackupFolder"] = value; }
        }

        /// <summary>
        /// Same pattern: folder editor, application scope, empty default.
        /// </summary>
        [Category("Investigation (global)"), DisplayName("HL7 ack folder"), Description("Medinet generates HL7 ack into this folder.")]
        [Editor(typeof(FolderNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("")]
        public string Investigation_HL7AckFolder
        {
            get { return (string)this["Investigation_HL7AckFolder"]; }
            set { this["Investigation_HL7AckFolder"] = value; }
        }

        /// <summary>
        /// Same pattern: folder editor, application scope, empty default.
        /// </summary>
        [Category("Investigation (global)"), DisplayName("RSD rri folder"), Description("Medinet generates RSD rri into this folder.")]
        [Editor(typeof(FolderNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("")]
        public string Investigation_RSDRriFolder
        {
            get { return (string)this["Investigation_RSDRriFolder"]; }
            set { this["Investigation_RSDRriFolder"] = value; }
        }

        /// <summary>
        /// One comma-separated string of wildcard patterns; the default holds three. This class
        /// neither splits nor validates the patterns.
        /// </summary>
        [Category("Investigation (global)"), DisplayName("Pathology file extensions"), Description("Medinet reads Pathology files that have these extensions.")]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("*.pit,*.oru,*.hl7")]
        public string Investigation_FileExtensions
        {
            get { return (string)this["Investigation_FileExtensions"]; }
            set { this["Investigation_FileExtensions"] = value; }
        }

        /// <summary>
        /// Default "False".
        /// </summary>
        [Category("Investigation (global)"), DisplayName("Isolate faulty results"), Description("Isolate faulty results.")]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("False")]
        public bool Investigation_IsolateFaultyResults
        {
            get { return (bool)this["Investigation_IsolateFaultyResults"]; }
            set { this["Investigation_IsolateFaultyResults"] = value; }
        }

        /// <summary>
        /// Default "True".
        /// </summary>
        [Category("Investigation (global)"), DisplayName("Tick Bulk Bill on the pathology request form"), Description("Tick Bulk Bill on the pathology request form.")]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("True")]
        public bool Investigation_TickBulkBillOnPathologyForm
        {
            get { return (bool)this["Investigation_TickBulkBillOnPathologyForm"]; }
            set { this["Investigation_TickBulkBillOnPathologyForm"] = value; }
        }

        /// <summary>
        /// Default "True". Per the Description, false routes letter-type results to documents
        /// instead.
        /// </summary>
        [Category("Investigation (global)"),
        DisplayName("Move to letter when type is letter"),
        Description(@"'True' Default will move result to letter when type is letter. 'False' Will move to document when type is letter")]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("True")]
        public bool Investigation_MoveToLetterForLetterType
        {
            get { return (bool)this["Investigation_MoveToLetterForLetterType"]; }
            set { this["Investigation_MoveToLetterForLetterType"] = value; }
        }

        /// <summary>
        /// Four Int32 margins, defaulting to top 0, left 20, right 0 and bottom 0. No unit is
        /// defined here.
        /// </summary>
        [Category("Result page margins"), DisplayName("Top"), Description("The top margin of Result viewer.")]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("0")]
        public int ResultViewerPageMarginsTop
        {
            get { return (int)this["ResultViewerPageMarginsTop"]; }
            set { this["ResultViewerPageMarginsTop"] = value; }
        }
        /// <summary>
        /// Default 20, the only margin with a non-zero default.
        /// </summary>
        [Category("Result page margins"), DisplayName("Left"), Description("The left margin of Result viewer.")]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("20")]
        public int ResultViewerPageMarginsLeft
        {
            get { return (int)this["ResultViewerPageMarginsLeft"]; }
            set { this["ResultViewerPageMarginsLeft"] = value; }
        }
        /// <summary>
        /// Default 0.
        /// </summary>
        [Category("Result page margins"), DisplayName("Right"), Description("The right margin of Result viewer.")]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("0")]
        public int ResultViewerPageMarginsRight
        {
            get { return (int)this["ResultViewerPageMarginsRight"]; }
            set { this["ResultViewerPageMarginsRight"] = value; }
        }
        /// <summary>
        /// Default 0.
        /// </summary>
        [Category("Result page margins"), DisplayName("Bottom"), Description("The bottom margin of Result viewer.")]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("0")]
        public int ResultViewerPageMarginsBottom
        {
            get { return (int)this["ResultViewerPageMarginsBottom"]; }
            set { this["ResultViewerPageMarginsBottom"] = value; }
        }

        /// <summary>
        /// The default is one long comma-separated list, and MultilineStringEditor gives it a
        /// multi-line text box in the grid. Several names appear in more than one spelling or
        /// spacing, and the last entry starts with a space. The string is stored verbatim, so each
        /// variant is a separate entry.
        /// </summary>
        [Category("Immunisations Search"), DisplayName("Childhood")]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("ACELLULAR DTP,AVAXIM,BCG,BOOSTRIX,BOOSTRIX IPV,CDT,COMVAX,DTPA/IPV,DTPa,DTPa-HepB,ENGERIX B,ENGERIX B(PAEDIATRIC),ENGERIX-B,H-B-VAX II,H-B-VAX II(ADULT),H-B-VAX II(PAEDIATRIC),HAVRIX JUNIOR,HAVRIX JUNIOR,HBVAX-II,HEP B,HEPATITIS A,HEPATITIS B,HEPB,HIB,HIB-HepB,HIBERIX,HIBTITER,INFANRIX,INFANRIX HEP B,INFANRIX HEP-B,INFANRIX HEXA,INFANRIX HIB,INFANRIX IPV,IPOL,IPV,LIQUID PEDVAXHIB,MENINGITEC,MMR,MMR-II,NEISVAC-C,OPV,PEDVAX,PNEUMOVAX,PNEUMOVAX 23,POLIO SABIN(ORAL),PREVENAR,PRIORIX,ROTARIX,ROTATEQ,SABIN,TRIPLE ANTIGEN,TWINRIX JUNIOR,VAQTA,VARIAX,VARIAX REFRIGERATED,VAXIGRIP JUNIOR,Varilrix,infanrix  -ipv,infanrix -ipv,infanrix-  ipv,infanrix- ipv,menjugate,neis Vac -c,neis vac c,neisvac c,varil rix, PREVENAR 13")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ChildrenImm
        {
            get { return (string)this["ChildrenImm"]; }
            set { this["ChildrenImm"] = value; }
        }

        /// <summary>
        /// A shorter comma-separated list with the same multi-line editor. Some names also appear
        /// in the childhood list above.
        /// </summary>
        [Category("Immunisations Search"), DisplayName("Over 65 / ATSI over 50")]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("FLUARIX,FLUVAX,FLUVIRIN,INFLUENZA,INFLUENZA.,INFLUENZA^,INFLUVAC,PNEUMOVAX,PNEUMOVAX 23,VAXIGRIP")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Over65_ATSIOver50_Imm
        {
            get { return (string)this["Over65_ATSIOver50_Imm"]; }
            set { this["Over65_ATSIOver50_Imm"] = value; }
        }

        /// <summary>
        /// Hidden from the grid, application-scoped, with the single name "FLUVAX" as its default.
        /// </summary>
        [Browsable(false)]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("FLUVAX")]
        public string Imm_InfluenzaDefaultVax
        {
            get { return (string)this["Imm_InfluenzaDefaultVax"]; }
            set { this["Imm_InfluenzaDefaultVax"] = value; }
        }

        /// <summary>
        /// Hidden from the grid, application-scoped, with the single name "PREVENAR" as its
        /// default.
        /// </summary>
        [Browsable(false)]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("PREVENAR")]
        public string Imm_PneumococcalDefaultVax
        {
            get { return (string)this["Imm_PneumococcalDefaultVax"]; }
            set { this["Imm_PneumococcalDefaultVax"] = value; }
        }


        /// <summary>
        /// Private so that Instance is the only creator. Values are not loaded here; the base class
        /// loads them on the first indexer access.
        /// </summary>
        private ClinNetGlobalSetting()
        {
            // Subscribing before any property is read makes sure the handler is attached when the
            // first indexer read makes the base class load values and raise SettingsLoaded.
            this.SettingsLoaded += new SettingsLoadedEventHandler(onSettingLoaded);
        }

        /// <summary>
        /// Marks the object as loaded the first time the base class reports that values have been
        /// fetched from the provider.
        /// </summary>
        private void onSettingLoaded(object sender, SettingsLoadedEventArgs e)
        {
            this._isLoaded = true;
        }

        /// <summary>
        /// Starts false and is only ever set to true. Nothing in this class resets it.
        /// </summary>
        private bool _isLoaded = false;
        public bool IsLoaded { get { return _isLoaded; } }

        /// <summary>
        /// The one shared object, created lazily under _syncRoot.
        /// </summary>
        private static ClinNetGlobalSetting _instance = null;
        private static object _syncRoot = new Object();
        /// <summary>
        /// Double-checked creation. The outer null test skips the lock once the object exists. The
        /// inner test stops two threads that both saw null from each creating an object.
        /// </summary>
        public static ClinNetGlobalSetting Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            // The three reads on the following lines are the first indexer
                            // accesses. They make the base class load from the provider and raise
                            // SettingsLoaded, which sets _isLoaded.
                            _instance = new ClinNetGlobalSetting();
                            // These values are copied once, at creation. The setters of
                            // EnableLinkFileProcessor, TransferDotOutFilePath and
                            // IsPatientsDotInAscii3 do not touch GlobalInfo, so later changes made
                            // through this class are not copied there.
                            Abaki.Core.Dal.GlobalInfo.EnableLinkFileProcessor = _instance.EnableLinkFileProcessor;
                            Abaki.Core.Dal.GlobalInfo.TransferDotOutFilePath = _instance.TransferDotOutFilePath;
                            Abaki.Core.Dal.GlobalInfo.IsPatientsDotInAscii3 = _instance.IsPatientsDotInAscii3;
                        }
                    }
                }
                // Checked on every access. If SettingsLoaded has not fired, the caller sleeps one
                // second a single time and then returns the object whether or not loading has
                // finished; there is no loop or recheck.
                if (!_instance.IsLoaded)
                {
                    System.Threading.Thread.Sleep(1000);
                }
                return _instance;
            }
        }

        /// <summary>
        /// Hidden from the grid, application-scoped and without a DefaultSettingValue. It is stored
        /// as an opaque string that this class does not interpret.
        /// </summary>
        [ApplicationScopedSetting()]
        [Browsable(false)]
        public string Medinet_LicenseInfo
        {
            get { return (string)this["Medinet_LicenseInfo"]; }
            set { this["Medinet_LicenseInfo"] = value; }
        }

        #region dicom setting
        /// <summary>
        /// Two folder settings with folder-browser editors and empty defaults. They are
        /// user-scoped, unlike the application-scoped Investigation folders.
        /// </summary>
        [Category("DICOM"), Browsable(true), DisplayName("DICOM requests export path")]
        [Editor(typeof(FolderNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string DICOMRequest_ExPath
        {
            get { return (string)this["DICOMRequest_ExPath"]; }
            set { this["DICOMRequest_ExPath"] = value; }
        }
        /// <summary>
        /// Same editor and empty default as the export path, stored under its own key.
        /// </summary>
        [Category("DICOM"), Browsable(true), DisplayName("DICOM requests backup path")]
        [Editor(typeof(FolderNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string DICOMRequest_BackupPath
        {
            get { return (string)this["DICOMRequest_BackupPath"]; }
            set { this["DICOMRequest_BackupPath"] = value; }
        }
        /// <summary>
        /// The default file name is "worklist.txt". It is stored separately from the export folder;
        /// this class does not join the two.
        /// </summary>
        [Category("DICOM"), Browsable(true), DisplayName("DICOM requests export file name")]
        [UserScopedSetting()]
        [DefaultSettingValue("worklist.txt")]
        public string DICOMRequest_ExFileName
        {
            get { return (string)this["DICOMRequest_ExFileName"]; }
            set { this["DICOMRequest_ExFileName"] = value; }
        }
        /// <summary>
        /// The TypeConverter attribute makes the PropertyGrid use ProviderListConverter when
        /// showing and editing this row. The value is still stored as a plain string.
        /// </summary>
        [Category("DICOM"), Browsable(true), DisplayName("Provider name")]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [TypeConverter(typeof(ProviderListConverter))]
        public string DICOMRequest_ProviderName
        {
            get { return (string)this["DICOMRequest_ProviderName"]; }
            set { this["DICOMRequest_ProviderName"] = value; }
        }
        /// <summary>
        /// Default "False". The DICOM path and name settings are stored whether or not this flag is
        /// on.
        /// </summary>
        [Category("DICOM")]
        [DisplayName("Enable Dicom request exporting")]
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool EnableDicom
        {
            get { return (bool)this["EnableDicom"]; }
            set { this["EnableDicom"] = value; }
        }
        /// <summary>
        /// Two independent free-text defaults with empty strings, stored under separate keys.
        /// </summary>
        [Category("DICOM"), Browsable(true), DisplayName("Imaging default clinical details")]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string DICOMRequest_ImagingDefaultClinicalDetails
        {
            get { return (string)this["DICOMRequest_ImagingDefaultClinicalDetails"]; }
            set { this["DICOMRequest_ImagingDefaultClinicalDetails"] = value; }
        }
        [Category("DICOM"), Browsable(true), DisplayName("Imaging default clinical details 2")]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string DICOMRequest_ImagingDefaultClinicalDetails2
        {
            get { return (string)this["DICOMRequest_ImagingDefaultClinicalDetails2"]; }
            set { this["DICOMRequest_ImagingDefaultClinicalDetails2"] = value; }
        }
        #endregion
        #region HideOtherDoctorNotes setting
        /// <summary>
        /// Default "False". It is the only property in the "Limited Patient Access Role" category.
        /// </summary>
        [Category("Limited Patient Access Role"), DisplayName("Hide Other Doctor's Notes")]
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool HideOtherDoctorNotes
        {
            get { return (bool)this["HideOtherDoctorNotes"]; }
            set { this["HideOtherDoctorNotes"] = value; }
        }
        #endregion
        #region LogPerformance setting
        /// <summary>
        /// Default "False".
        /// </summary>
        [Category("Setting"), DisplayName("Log performance")]
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool LogPerformance
        {
            get { return (bool)this["LogPerformance"]; }
            set { this["LogPerformance"] = value; }
        }

        /// <summary>
        /// Default "False". The list and age limit that follow are separate settings, and this
        /// class does not combine them with this flag.
        /// </summary>
        [Category("Setting"), DisplayName("Auto create invoice for immunisation")]
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool AutoInvoiceImmunisation
        {
            get { return (bool)this["AutoInvoiceImmunisation"]; }
            set { this["AutoInvoiceImmunisation"] = value; }
        }
        /// <summary>
        /// Entries in this default are separated by '|', while the immunisation search lists use
        /// commas. One splitting rule does not fit both kinds of list.
        /// </summary>
        [Category("Setting"), DisplayName("Auto create invoice for immunisations type")]
        [UserScopedSetting()]
        [DefaultSettingValue("H-B-VAX II(PAEDIATRIC)|INFANRIX HEXA|PREVENAR|ROTATEQ|HIBERIX|MMR|NEISVAC-C|PREVENAR 13|VARILRIX|INFANRIX IPV|PRIORIX")]
        public string Imm_AutoInvoiceImmunisationList
        {
            get { return (string)this["Imm_AutoInvoiceImmunisationList"]; }
            set { this["Imm_AutoInvoiceImmunisationList"] = value; }
        }
        /// <summary>
        /// Typed as byte, so the value must lie between 0 and 255, and the getter's cast needs a
        /// boxed byte rather than an int. The default is 7.
        /// </summary>
        [Category("Setting"), DisplayName("Patient's age create invoice for immunisation")]
        [UserScopedSetting()]
        [DefaultSettingValue("7")]
        public byte PatientAgeInvoiceImmunisation
        {
            get { return (byte)this["PatientAgeInvoiceImmunisation"]; }
            set { this["PatientAgeInvoiceImmunisation"] = value; }
        }
        #endregion

        #region Side by side view
        /// <summary>
        /// A byte default of 12, placed in the "Document tab" grid group through its Category even
        /// though it sits in its own region.
        /// </summary>
        [Category("Document tab")]
        [DisplayName("Maximum number of displaying images")]
        [UserScopedSetting()]
        [DefaultSettingValue("12")]
        public byte SideBySideView_MaximumNumberOfImages
        {
            get { return (byte)this["SideBySideView_MaximumNumberOfImages"]; }
            set { this["SideBySideView_MaximumNumberOfImages"] = value; }
        }
        #endregion

        #region LinkFileProcessor setting
        /// <summary>
        /// One of the three values that Instance copies into GlobalInfo when the shared object is
        /// created. Default "False".
        /// </summary>
        [Category("Setting"), DisplayName("Enable LinkFileProcessor")]
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool EnableLinkFileProcessor
        {
            get { return (bool)this["EnableLinkFileProcessor"]; }
            set { this["EnableLinkFileProcessor"] = value; }
        }

        /// <summary>
        /// Copied into GlobalInfo.TransferDotOutFilePath at creation. The empty default string is
        /// copied the same way.
        /// </summary>
        [Category("Setting"), DisplayName("Transfer.out Path")]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string TransferDotOutFilePath
        {
            get { return (string)this["TransferDotOutFilePath"]; }
            set { this["TransferDotOutFilePath"] = value; }
        }

        /// <summary>
        /// Copied into GlobalInfo.IsPatientsDotInAscii3 at creation. Default "True".
        /// </summary>
        [Category("Setting"), DisplayName("Is Version Ascii3")]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool IsPatientsDotInAscii3
        {
            get { return (bool)this["IsPatientsDotInAscii3"]; }
            set { this["IsPatientsDotInAscii3"] = value; }
        }

        #endregion

    }
}
