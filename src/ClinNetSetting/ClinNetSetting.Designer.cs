using System;
using System.Configuration;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using Talmevik.Common.Setting;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace ClinNetSetting {
    [SettingsProvider(typeof(RegistrySettingsProvider))]
    public class ClinNetSetting : System.Configuration.ApplicationSettingsBase {
        private static ClinNetSetting _instance = null;

        [Browsable(false)]
        public bool SummaryTabVisible
        {
            get { return PersonalSetting.Instance.SummaryTabVisible; }
            set { PersonalSetting.Instance.SummaryTabVisible = value; }
        }

        [Browsable(false)]
        public bool ClinicalRecordTabVisible
        {
            get { return PersonalSetting.Instance.ClinicalRecordTabVisible; }
            set { PersonalSetting.Instance.ClinicalRecordTabVisible = value; }
        }

        [Browsable(false)]
        public bool CurrentDrugTabVisible
        {
            get { return PersonalSetting.Instance.CurrentDrugTabVisible; }
            set { PersonalSetting.Instance.CurrentDrugTabVisible = value; }
        }

        [Browsable(false)]
        public bool ProgressTabVisible
        {
            get { return PersonalSetting.Instance.ProgressTabVisible; }
            set { PersonalSetting.Instance.ProgressTabVisible = value; }
        }

        [Browsable(false)]
        public bool HealthIssueTabVisible
        {
            get { return PersonalSetting.Instance.HealthIssueTabVisible; }
            set { PersonalSetting.Instance.HealthIssueTabVisible = value; }
        }

        [Browsable(false)]
        public bool ResultsTabVisible
        {
            get { return PersonalSetting.Instance.ResultsTabVisible; }
            set { PersonalSetting.Instance.ResultsTabVisible = value; }
        }

        [Browsable(false)]
        public bool OldScriptTabVisible
        {
            get { return PersonalSetting.Instance.OldScriptTabVisible; }
            set { PersonalSetting.Instance.OldScriptTabVisible = value; }
        }

        [Browsable(false)]
        public bool ImmunisationsTabVisible
        {
            get { return PersonalSetting.Instance.ImmunisationsTabVisible; }
            set { PersonalSetting.Instance.ImmunisationsTabVisible = value; }
        }


        [Browsable(false)]
        public bool LettersTabVisible
        {
            get { return PersonalSetting.Instance.LettersTabVisible; }
            set { PersonalSetting.Instance.LettersTabVisible = value; }
        }

        [Browsable(false)]
        public bool DocumentsTabVisible
        {
            get { return PersonalSetting.Instance.DocumentsTabVisible; }
            set { PersonalSetting.Instance.DocumentsTabVisible = value; }
        }

        [Browsable(false)]
        public bool SmearsTabVisible
        {
            get { return PersonalSetting.Instance.SmearsTabVisible; }
            set { PersonalSetting.Instance.SmearsTabVisible = value; }
        }

        [Browsable(false)]
        public bool PregnancyTabVisible
        {
            get { return PersonalSetting.Instance.PregnancyTabVisible; }
            set { PersonalSetting.Instance.PregnancyTabVisible = value; }
        }

        [Browsable(false)]
        public bool AcupuncturesTabVisible
        {
            get { return PersonalSetting.Instance.AcupuncturesTabVisible; }
            set { PersonalSetting.Instance.AcupuncturesTabVisible = value; }
        }

        [Browsable(false)]
        public bool TimerVisible
        {
            get { return PersonalSetting.Instance.TimerVisible; }
            set { PersonalSetting.Instance.TimerVisible = value; }
        }

        [Browsable(false)]
        public bool SaveDuration
        {
            get { return PersonalSetting.Instance.SaveDuration; }
            set { PersonalSetting.Instance.SaveDuration = value; }
        }

        [XmlIgnore]
        public Font ProgressFont
        {
            get { return PersonalSetting.Instance.ProgressFont; }
            set { PersonalSetting.Instance.ProgressFont = value; }
        }

        [Browsable(false)]
        public bool TemplateFromDB
        {
            get { return PersonalSetting.Instance.TemplateFromDB; }
            set { PersonalSetting.Instance.TemplateFromDB = value; }
        }

        [Browsable(false)]
        public bool SinglePatientRecord
        {
            get { return PersonalSetting.Instance.SinglePatientRecord; }
            set { PersonalSetting.Instance.SinglePatientRecord = value; }
        }
        
        [Browsable(false)]
        public string TemplateExpanNodes
        {
            get { return (PersonalSetting.Instance.TemplateExpanNodes ?? "").ToUpper(); }
            set { PersonalSetting.Instance.TemplateExpanNodes = value; }
        }

        [Browsable(false)]
        public bool NewLetterWhenEdit
        {
            get { return PersonalSetting.Instance.NewLetterWhenEdit; }
            set { PersonalSetting.Instance.NewLetterWhenEdit = value; }
        }

        [Browsable(false)]
        public int SecondToAutoSaveLetter
        {
            get { return PersonalSetting.Instance.SecondToAutoSaveLetter; }
            set { PersonalSetting.Instance.SecondToAutoSaveLetter = value; }
        }
        [Browsable(false)]
        public int ViewMode
        {
            get { return PersonalSetting.Instance.ViewMode; }
            set { PersonalSetting.Instance.ViewMode = value; }
        }

        [Browsable(false)]
        public bool LogAllToProgress
        {
            get { return PersonalSetting.Instance.LogAllToProgress; }
            set { PersonalSetting.Instance.LogAllToProgress = value; }
        }
        [Browsable(false)]
        public int InterpolationMode
        {
            get { return PersonalSetting.Instance.InterpolationMode; }
            set { PersonalSetting.Instance.InterpolationMode = value; }
        }
        [Browsable(false)]
        public string DefautlClinicalTab
        {
            get { return PersonalSetting.Instance.DefautlClinicalTab; }
            set { PersonalSetting.Instance.DefautlClinicalTab = value; }
        }

        [Browsable(false)]
        public bool DisplayEmptyProgressNotes
        {
            get { return PersonalSetting.Instance.DisplayEmptyProgressNotes; }
            set { PersonalSetting.Instance.DisplayEmptyProgressNotes = value; }
        }


        #region ECG

        [ApplicationScopedSetting()]
        [Category("ECG")]
        [DisplayName("Working folder")]
        [DefaultSettingValue("C:\\Program Files\\PCECG\\MD_Data")]
        [Description("Working folder for ECG fucntion.")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string ECGWorkingFolder
        {
            get
            {
                return ((string)(this["ECGWorkingFolder"]));
            }
            set
            {
                this["ECGWorkingFolder"] = value;
            }
        }

        [ApplicationScopedSetting()]
        [Category("ECG")]
        [DefaultSettingValue("C:\\Program Files\\PCECG")]
        [DisplayName("Simulator folder")]
        [Description("Resting ECG simulator folder.")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string ECGSimulatorFolder
        {
            get
            {
                return ((string)(this["ECGSimulatorFolder"]));
            }
            set
            {
                this["ECGSimulatorFolder"] = value;
            }
        }
        #endregion


        #region Pathology
        [ApplicationScopedSetting()]
        [Category("Investigation")]
        [DefaultSettingValue("")]
        [Description("Medinet reads Pathology reports from this folder.")]
        [DisplayName("Pathology import folder")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string Investigation_ImportFolder
        {

            get
            {
                return ((string)(this["Investigation_ImportFolder"]));
            }
            set
            {
                this["Investigation_ImportFolder"] = value;
            }

        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        [Browsable(false)]
        public string MNLoginName
        {

            get
            {
                return ((string)(this["MNLoginName"]));
            }
            set
            {
                this["MNLoginName"] = value;
            }

        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("")]
        [Category("Investigation")]
        [Description("Medinet reads RSD reports from this folder.")]
        [DisplayName("RSD import folder")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string Investigation_RSDImportFolder
        {

            get
            {
                return ((string)(this["Investigation_RSDImportFolder"]));
            }
            set
            {
                this["Investigation_RSDImportFolder"] = value;
            }

        }


        [ApplicationScopedSetting()]
        [Category("Investigation")]
        [DefaultSettingValue("")]
        [Description("Medinet backups Pathology reports to this folder.")]
        [DisplayName("Pathology backup folder")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string Investigation_BackupFolder
        {
            get
            {
                return ((string)(this["Investigation_BackupFolder"]));
            }
            set
            {
                this["Investigation_BackupFolder"] = value;
            }
        }

        [ApplicationScopedSetting()]
        [Category("Investigation")]
        [DefaultSettingValue("")]
        [Description("Medinet generates HL7 ack into this folder.")]
        [DisplayName("HL7 ack folder")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string Investigation_HL7AckFolder
        {
            get
            {
                return ((string)(this["Investigation_HL7AckFolder"]));
            }
            set
            {
                this["Investigation_HL7AckFolder"] = value;
            }
        }

        [ApplicationScopedSetting()]
        [Category("Investigation")]
        [DefaultSettingValue("")]
        [Description("Medinet generates RSD rri into this folder.")]
        [DisplayName("RSD rri folder")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string Investigation_RSDRriFolder
        {
            get
            {
                return ((string)(this["Investigation_RSDRriFolder"]));
            }
            set
            {
                this["Investigation_RSDRriFolder"] = value;
            }
        }

        [ApplicationScopedSetting()]
        [Category("Investigation")]
        [DefaultSettingValue("*.pit,*.oru,*.hl7")]
        [Description("Medinet reads Pathology files that have these extensions.")]
        [DisplayName("Pathology file extensions")]
        public string Investigation_FileExtensions
        {
            get
            {
                return ((string)(this["Investigation_FileExtensions"]));
            }
            set
            {
                this["Investigation_FileExtensions"] = value;
            }
        }


        [ApplicationScopedSetting()]
        [Category("Investigation")]
        [DefaultSettingValue("<ArrayOfString></ArrayOfString>")]
        [Description("This command is run before the results are imported.")]
        [DisplayName("Preprocess command")]
        public string[] Investigation_PreprocessCommand
        {
            get
            {
                return ((string[])(this["Investigation_PreprocessCommand"]));
            }
            set
            {
                this["Investigation_PreprocessCommand"] = value;
            }
        }

        [Browsable(false)]
        public bool Investigation_UseAdvancedPatientMatching
        {
            get { return PersonalSetting.Instance.Investigation_UseAdvancedPatientMatching; }
            set { PersonalSetting.Instance.Investigation_UseAdvancedPatientMatching = value; }
        }

        [Browsable(false)]
        public bool Investigation_UseResultAutoMatching
        {
            get { return PersonalSetting.Instance.Investigation_UseResultAutoMatching; }
            set { PersonalSetting.Instance.Investigation_UseResultAutoMatching = value; }
        }

        [Browsable(false)]
        public bool Investigation_SearchByDOB
        {
            get { return PersonalSetting.Instance.Investigation_SearchByDOB; }
            set { PersonalSetting.Instance.Investigation_SearchByDOB = value; }
        }

        [Browsable(false)]
        public bool Investigation_UseDockedPathologyWindow
        {
            get { return PersonalSetting.Instance.Investigation_UseDockedPathologyWindow; }
            set { PersonalSetting.Instance.Investigation_UseDockedPathologyWindow = value; }
        }
        #endregion

        #region Prescribing
        [Browsable(false)]
        public bool Prescribing_AbbrevDefault
        {
            get { return PersonalSetting.Instance.Prescribing_AbbrevDefault; }
            set { PersonalSetting.Instance.Prescribing_AbbrevDefault = value; }
        }
        [Browsable(false)]
        public bool Prescribing_PromptReason
        {
            get { return PersonalSetting.Instance.Prescribing_PromptReason; }
            set { PersonalSetting.Instance.Prescribing_PromptReason = value; }
        }

        [Browsable(false)]
        public bool Prescribing_PrescribingSingle
        {
            get { return PersonalSetting.Instance.Prescribing_PrescribingSingle; }
            set { PersonalSetting.Instance.Prescribing_PrescribingSingle = value; }
        }

        [Browsable(false)]
        public bool Prescribing_MinRepeatForLimited
        {
            get { return PersonalSetting.Instance.Prescribing_MinRepeatForLimited; }
            set { PersonalSetting.Instance.Prescribing_MinRepeatForLimited = value; }
        }

        [Browsable(false)]
        public bool Prescribing_MinRepeatForLongTerm
        {
            get { return PersonalSetting.Instance.Prescribing_MinRepeatForLongTerm; }
            set { PersonalSetting.Instance.Prescribing_MinRepeatForLongTerm = value; }
        }

        [Browsable(false)]
        public bool Prescribing_ShowQtyForLongTerm
        {
            get { return PersonalSetting.Instance.Prescribing_ShowQtyForLongTerm; }
            set { PersonalSetting.Instance.Prescribing_ShowQtyForLongTerm = value; }
        }
        
        [Browsable(false)]
        public bool Prescribing_DefaultScriptslimited
        {
            get { return PersonalSetting.Instance.Prescribing_DefaultScriptslimited; }
            set { PersonalSetting.Instance.Prescribing_DefaultScriptslimited = value; }
        }
        [Browsable(false)]
        public short Prescribing_DefaultQuantity
        {
            get { return PersonalSetting.Instance.Prescribing_DefaultQuantity; }
            set { PersonalSetting.Instance.Prescribing_DefaultQuantity = value; }
        }
        #endregion

        [Browsable(false)]
        public byte InterationSeverity
        {
            get { return PersonalSetting.Instance.InterationSeverity; }
            set { PersonalSetting.Instance.InterationSeverity = value; }
        }


        [ApplicationScopedSetting()]
        [Category("Outgoing message")]
        [DefaultSettingValue("")]
        [Description("Medinet exports letters/reports to this folder for secure messaging software to pick up.")]
        [DisplayName("Outgoing folder")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string HL7Letter_OutFolder
        {

            get
            {
                return ((string)(this["HL7Letter_OutFolder"]));
            }
            set
            {
                this["HL7Letter_OutFolder"] = value;
            }

        }

        [ApplicationScopedSetting()]
        [Category("Outgoing message")]
        [DefaultSettingValue("")]
        [Description("Medinet exports letters/reports to this folder for ReportNet to pick up.")]
        [DisplayName("ReportNet folder")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string HL7ReportNet_OutFolder
        {

            get
            {
                return ((string)(this["HL7ReportNet_OutFolder"]));
            }
            set
            {
                this["HL7ReportNet_OutFolder"] = value;
            }

        }

        [ApplicationScopedSetting()]
        [Category("Travel Medicine")]
        [DefaultValue("")]
        [Description("Travel Medicine Folder")]
        [DisplayName("Travel Medicine Folder")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string TravelMedicineFolder
        {
            get
            {
                return ((string)(this["TravelMedicineFolder"]));
            }
            set
            {
                this["TravelMedicineFolder"] = value;
            }
        }

        [ApplicationScopedSetting()]
        [Category("Patient Leaflet")]
        [DefaultValue("")]
        [Description("Patient Leaflet Folder")]
        [DisplayName("Patient Leaflet Folder")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string PatientLeafletFolder
        {
            get
            {
                return ((string)(this["PatientLeafletFolder"]));
            }
            set
            {
                this["PatientLeafletFolder"] = value;
            }
        }


        [ApplicationScopedSetting()]
        [Category("Patient Leaflet")]
        [DefaultValue("")]
        [Description("myDr Leaflet Folder")]
        [DisplayName("myDr Leaflet Folder")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string myDrLeafletFolder
        {
            get
            {
                return ((string)(this["myDrLeafletFolder"]));
            }
            set
            {
                this["myDrLeafletFolder"] = value;
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("0.25")]
        [Browsable(false)]
        public double DockBottomHeight
        {
            get
            {
                return ((double)(this["DockBottomHeight"]));
            }
            set
            {
                this["DockBottomHeight"] = value;
            }
        }


        #region MIMS

	    [ApplicationScopedSetting()]
	    [Category("MIMS")]
        [DefaultValue("")]
        [Description("MIMS Document Folder")]
        [DisplayName("MIMS Document Folder")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
	    public string MIMSDocumentFolder {
		    get {
			    return ((string)(this["MIMSDocumentFolder"]));
		    }
		    set {
			    this["MIMSDocumentFolder"] = value;
		    }
	    }


        /// <summary>
        /// MIMS API Info
        /// </summary>

        [ApplicationScopedSetting()]
        [Category("MIMS")]
        [DefaultValue("")]
        [Description("MIMS API Folder")]
        [DisplayName("MIMS API Folder")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string MIMSAPIFolder
        {
            get
            {
                return ((string)(this["MIMSAPIFolder"]));
            }
            set
            {
                this["MIMSAPIFolder"] = value;
            }
        }

        [ApplicationScopedSetting()]
        [Category("MIMS")]
        [DefaultValue("")]
        [Description("MIMS API Password")]
        [DisplayName("MIMS API Password")]
        [PasswordPropertyText(true)]
        public string MIMSAPIPassword
        {
            get
            {
                return ((string)(this["MIMSAPIPassword"]));
            }
            set
            {
                this["MIMSAPIPassword"] = value;
            }
        }

        [Browsable(false)]
        [ApplicationScopedSetting()]
        [DefaultValue("")]
        [Description("MIMS Dateline")]
        [DisplayName("MIMS Dateline")]
        public string MIMSDateline
        {
            get
            {
                return ((string)(this["MIMSDateline"]));
            }
            set
            {
                this["MIMSDateline"] = value;
            }
        }

        #endregion

        #region "Letter done"

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        [DisplayName("Letter Template Path")]
        public string General_TemplatePath
        {
            get
            {
                string path = (string)this["General_TemplatePath"];
                if (path == null || (path != null && path.Length == 0))
                {
                    this["General_TemplatePath"] = System.AppDomain.CurrentDomain.BaseDirectory;
                }
                return ((string)(this["General_TemplatePath"]));
            }
            set
            {
                this["General_TemplatePath"] = value;
            }
        }

        #endregion


        #region ScriptPrint

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [Browsable(false)]
        public string SyncConfig
        {
            get
            {
                return ((string)(this["SyncConfig"]));
            }
            set
            {
                this["SyncConfig"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [Browsable(false)]
        public string SyncFileMetadata
        {
            get
            {
                return ((string)(this["SyncFileMetadata"]));
            }
            set
            {
                this["SyncFileMetadata"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [Browsable(false)]
        public string ScriptPrintSetup
        {
            get
            {
                return ((string)(this["ScriptPrintSetup"]));
            }
            set
            {
                this["ScriptPrintSetup"] = value;
            }
        }


        #endregion

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [Category("Setting")]
        [DisplayName("Log performance")]
        public bool LogPerformance
        {
            get
            {
                return ((bool)(this["LogPerformance"]));
            }
            set
            {
                this["LogPerformance"] = value;
            }
        }



        #region BOM
        [ApplicationScopedSetting()]
        [DefaultValue("")]
        [Description("Pracnet Installation Path")]
        [DisplayName("Pracnet Installation Path")]
        [Browsable(false)]
        public string PracnetInstallationPath
        {

            get
            {
                return ((string)(this["PracnetInstallationPath"]));
            }
            set
            {
                this["PracnetInstallationPath"] = value;
            }

        }


        [ApplicationScopedSetting()]
        [DefaultValue("")]
        [Description("Medinet Installation Path")]
        [DisplayName("Medinet Installation Path")]
        [Browsable(false)]
        public string MedinetInstallationPath
        {

            get
            {
                return ((string)(this["MedinetInstallationPath"]));
            }
            set
            {
                this["MedinetInstallationPath"] = value;
            }

        }



        [ApplicationScopedSetting()]
        [DefaultValue("")]
        [Description("Medinet Database Installation Path")]
        [DisplayName("Medinet Database Installation Path")]
        [Browsable(false)]
        public string MedinetDBInstallationPath
        {

            get
            {
                return ((string)(this["MedinetDBInstallationPath"]));
            }
            set
            {
                this["MedinetDBInstallationPath"] = value;
            }

        }

        #endregion



        [ApplicationScopedSetting()]
        [DefaultValue(0)]
        [Description("Street address fixed")]
        [DisplayName("Street address fixed")]
        [Browsable(false)]
        public byte StreetaddressFixed
        {

            get
            {
                return ((byte)(this["StreetaddressFixed"]));
            }
            set
            {
                this["StreetaddressFixed"] = value;
            }

        }

        [UserScopedSetting()]
        [DefaultSettingValue("1240")]
        [Description("Scanned Image Width")]
        [DisplayName("Scanned Image W")]
        public int ScannedImageW{
            get{
			    return ((int)(this["ScannedImageW"]));
		    }
		    set {
			    this["ScannedImageW"] = value;
		    }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("1754")]
        [Description("Scanned Image Height")]
        [DisplayName("Scanned Image H")]
        public int ScannedImageH
        {
            get
            {
                return ((int)(this["ScannedImageH"]));
            }
            set
            {
                this["ScannedImageH"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("5")]
        [Browsable(false)]
        public int TypingListPeriod
        {
            get
            {
                return ((int)(this["TypingListPeriod"]));
            }
            set
            {
                this["TypingListPeriod"] = value;
            }
        }



        [Browsable(false)]
        public bool ShowScanDialog
        {
            get
            {
                return PersonalSetting.Instance.ShowScanDialog;
            }
            set
            {
                PersonalSetting.Instance.ShowScanDialog = value;
            }
        }
               
	    public ClinNetSetting() {
            
	    }

        public static ClinNetSetting Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ClinNetSetting();
                }
                return _instance;
            }
        }
    }
}
