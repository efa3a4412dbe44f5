/*
 * Binds the property grids and two combo boxes to shared setting singletons, so grid edits change
 * those objects directly and are kept only when saved. The constructor loads values after
 * InitializeComponent creates the controls, and the Save button copies the combo choices into
 * PersonalSetting, saves each singleton, applies the short date pattern to the current thread and
 * closes the host form.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win;
using ClinNetSetting;
using System.Threading;

namespace ClinNetSetting
{
    /// <summary>
    /// Client Setting control, which contain the integrated PropertyGridEx object
    /// for user to edit some application settings
    /// </summary>
    public partial class CNLocalSettingCtrl : UserControl
    {
        public CNLocalSettingCtrl()
        {
            InitializeComponent();

            this.pgdSummary.SelectedObject = CNSummarySetting.Instance;

            this.toolStripButtonSave.Click += new EventHandler(toolStripButtonSave_Click);

            // Must follow InitializeComponent, which fills the combo items; for example an
            // InterpolationMode of 3 selects "Bilinear".
            cboInterpolationMode.Value = ClinNetSetting.Instance.InterpolationMode;
            cbShortCutType.Value = PersonalSetting.Instance.ShortCutTypeInLetterWriter;
            this.pgdTabVisiable.SelectedObject = ClinNetSetting.Instance;
            this.pgPersonal.SelectedObject = PersonalSetting.Instance;
            this.pgPrompt.SelectedObject = PersonalSetting.Instance.PatientPrompt;
            this.pgPreventiveHealth.SelectedObject = PersonalSetting.Instance.PreventiveHealth;
        }

        /// <summary>
        /// Wired up in the constructor, this saves only the summary settings.
        /// </summary>
        void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            CNSummarySetting.Instance.Save();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ClinNetSetting.Instance.Save();
            // The combo values are copied in before PersonalSetting.Save so that save includes
            // them.
            PersonalSetting.Instance.InterpolationMode = Convert.ToInt32(cboInterpolationMode.Value);
            PersonalSetting.Instance.ShortCutTypeInLetterWriter = cbShortCutType.Value.ToString();
            PersonalSetting.Instance.Save();
            CNSummarySetting.Instance.Save();
            Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = PersonalSetting.Instance.ShortDatePattern;
            // Close Form
            this.ParentForm.Close();
        }

        private void btnApplyForAll_Click(object sender, EventArgs e)
        {
        }
    }
}
