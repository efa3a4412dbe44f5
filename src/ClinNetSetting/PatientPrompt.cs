/*
 * A plain holder for the options that control prompts shown when a patient record is opened. Its
 * attributes group the options for a property-grid style editor. Nothing in this class stores or
 * loads the values; it only keeps them in memory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ClinNetSetting
{
    public class PatientPrompt
    {
        [DisplayName("Enable Prompting")]
        [Description("Select this option to enable selected prompts.")]
        [Category("Patient Prompts")]
        public bool EnablePrompting
        {
            get;
            set;
        }
        [DisplayName("Action List")]
        [Category("Prompt")]
        public bool ActionList
        {
            get;
            set;
        }
        [Category("Prompt")]
        [DisplayName("Recall")]
        [Description("Show recall form when patient is openning.")]
        public bool RecallAlert
        {
            get;
            set;
        }
        [Description("Notify to user when opening the patient who has been sent reminder email.")]
        [Category("Prompt")]
        [DisplayName("Notify reminder email")]
        public bool ReminderEmailAlert
        {
            get;
            set;
        }
        /// <summary>
        /// The value is not range-checked, so zero or negative numbers are kept exactly as they are
        /// set.
        /// </summary>
        [Description("Notify about reminder email has been sent some days ago (default is 30 days).")]
        [DisplayName("Notify reminder email has been sent for(days)")]
        [Category("Prompt")]
        public int ReminderEmailDaysAgo
        {
            get;
            set;
        }
        [Category("Prompt")]
        [DisplayName("Birthday Alert")]
        public bool BirthdayAlert
        {
            get;
            set;
        }
        [Description("Notifies you when new Letters, Documents or Investigation Results have been added to a patient's record.")]
        [Category("Prompt")]
        [DisplayName("New Correspondence")]
        public bool NewCorrespondence
        {
            get;
            set;
        }
        [DisplayName("Influenza 'At Risk'")]
        [Category("Prompt")]
        public bool InfluenzaAtRisk
        {
            get;
            set;
        }
        [DisplayName("Pneumococcal Disease 'At Risk'")]
        [Category("Prompt")]
        public bool PneumococcalDiseaseAtRisk
        {
            get;
            set;
        }
        /// <summary>
        /// Only these three values are set explicitly. Every other bool property keeps the language
        /// default of false, so all prompts start off. ReminderEmailDaysAgo starts at 30, which
        /// matches the default of 30 days given in its description.
        /// </summary>
        public PatientPrompt()
        {
            RecallAlert = false;
            ReminderEmailAlert = false;
            ReminderEmailDaysAgo = 30;

        }
    }
}
