/*
 * UI tests that host the local settings control on a real form. They check that its tabs are bound
 * to the setting singletons, that each property grid stays within its page, and that saving
 * persists values to the database and the current user registry. Tests change static state
 * (UserId, Instance properties, the thread culture) before showing the form, so the control reads
 * those values when it loads.
 */
namespace ClinNetSetting.Tests
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinTabControl;
    using Microsoft.Win32;
    using Xunit;

    public class SettingsControlTests
    {
        /// <summary>
        /// Searches all descendants by name and fails if there is not exactly one match.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static Form ShowControl()
        {
            // As the example does: a culture whose date format the control may change, a form scaled to its font.
            Thread.CurrentThread.CurrentCulture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            Form form = new Form();
            form.AutoScaleMode = AutoScaleMode.Font;
            form.ClientSize = new System.Drawing.Size(438, 619);
            // Scales the form by the current font size relative to 6 by 13. For example, 7 by 15
            // gives factors of about 1.17 and 1.15.
            form.Scale(new System.Drawing.SizeF(form.CurrentAutoScaleDimensions.Width / 6F, form.CurrentAutoScaleDimensions.Height / 13F));
            form.Controls.Add(new CNLocalSettingCtrl { Dock = DockStyle.Fill });
            form.Show();
            // Lets the form finish laying out and painting before the controls are inspected.
            Application.DoEvents();
            return form;
        }

        private static object Stored(string name)
        {
            // CreateSubKey opens the key or creates it, so a value that was never written reads
            // back as null instead of throwing.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Talmevik\Pracnet"))
            {
                return key.GetValue(name);
            }
        }

        private static void AssertWithin(Control parent)
        {
            // Hidden children are skipped, and their descendants are not checked either.
            foreach (Control child in parent.Controls)
            {
                if (child.Visible)
                {
                    Assert.True(parent.ClientRectangle.Contains(child.Bounds), child.GetType().Name + " " + child.Bounds + " runs past " + parent.GetType().Name + " " + parent.ClientRectangle);
                    AssertWithin(child);
                }
            }
        }

        [Fact]
        public void TheControlShowsFiveTabsBoundToTheSettings()
        {
            // A fresh user id, with values set before the form is shown, so the combos must
            // display them on load.
            PersonalSetting.UserId = Guid.NewGuid();
            PersonalSetting.Instance.InterpolationMode = 4;
            PersonalSetting.Instance.ShortCutTypeInLetterWriter = "CC";
            using (Form form = ShowControl())
            {
                UltraTabControl tabs = Find<UltraTabControl>(form, "ultraTabControl1");
                Assert.Equal(new[] { "Application Setting", "Personal Setting", "Summary Tab", "Prompts", "Preventive Health" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Same(ClinNetSetting.Instance, Find<PropertyGrid>(tabs.TabPages[0], "pgdTabVisiable").SelectedObject);
                Assert.Same(PersonalSetting.Instance, Find<PropertyGrid>(tabs.TabPages[1], "pgPersonal").SelectedObject);
                Assert.Same(CNSummarySetting.Instance, Find<PropertyGrid>(tabs.TabPages[2], "pgdSummary").SelectedObject);
                Assert.Same(PersonalSetting.Instance.PatientPrompt, Find<PropertyGrid>(tabs.TabPages[3], "pgPrompt").SelectedObject);
                Assert.Same(PersonalSetting.Instance.PreventiveHealth, Find<PropertyGrid>(tabs.TabPages[4], "pgPreventiveHealth").SelectedObject);
                Assert.Equal(4, Find<UltraComboEditor>(form, "cboInterpolationMode").Value);
                Assert.Equal("CC", Find<UltraComboEditor>(form, "cbShortCutType").Value);

                Button save = Find<Button>(form, "btnSave");
                // The save button is shared: selecting a tab must move it onto that page.
                foreach (TabPage page in tabs.TabPages)
                {
                    tabs.SelectedTab = page;
                    Assert.Same(page, save.Parent);
                    Application.DoEvents();
                    // Each page is expected to hold exactly one property grid, and nothing visible
                    // inside it may extend past its client area.
                    AssertWithin(page.Controls.OfType<PropertyGrid>().Single());
                }
            }
        }

        [Fact]
        public void SaveStoresEverySettingAndClosesTheForm()
        {
            Guid user = Guid.NewGuid();
            PersonalSetting.UserId = user;
            // No using block here, because clicking Save is expected to dispose the form itself.
            Form form = ShowControl();
            Find<UltraComboEditor>(form, "cboInterpolationMode").Value = 7;
            Find<UltraComboEditor>(form, "cbShortCutType").Value = "CC";
            PersonalSetting.Instance.ShortDatePattern = "yyyy-MM-dd";
            PersonalSetting.Instance.PatientPrompt.BirthdayAlert = true;
            ClinNetSetting.Instance.ScannedImageH = 1111;
            CNSummarySetting.Instance.SocialHistoryExpanded = false;

            Find<Button>(form, "btnSave").PerformClick();

            // Reads back from the database by user id, so this proves persistence, not just the
            // in-memory instance.
            PersonalSetting saved = PersonalSetting.GetPersonalSettingFromDB(user);
            Assert.Equal(7, saved.InterpolationMode);
            Assert.Equal("CC", saved.ShortCutTypeInLetterWriter);
            Assert.Equal("yyyy-MM-dd", saved.ShortDatePattern);
            Assert.True(saved.PatientPrompt.BirthdayAlert);
            Assert.Equal("1111", Stored("ScannedImageH"));
            Assert.Equal("False", Stored("SocialHistoryExpanded"));
            // Saving applies the short date pattern to the current thread culture. That culture is
            // a writable clone of the invariant culture.
            Assert.Equal("yyyy-MM-dd", Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ThePreventiveHealthToolBarSavesTheSummarySetting()
        {
            using (Form form = ShowControl())
            {
                // The Save item on the preventive health grid's toolbar is found by name. It is
                // expected to write the summary setting to the registry.
                ToolStripItem save = Find<PropertyGridEx.PropertyGridEx>(form, "pgPreventiveHealth").ToolStrip.Items.Cast<ToolStripItem>().Single(i => i.Name == "toolStripButtonSave");
                CNSummarySetting.Instance.CurrentRxVisible = false;

                save.PerformClick();

                Assert.Equal("False", Stored("CurrentRxVisible"));
            }
        }
    }
}
