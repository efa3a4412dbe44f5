namespace SettingsExample
{
    using System;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;
    using ClinNetSetting;

    /// <summary>
    /// Shows the settings control for the user whose GUID is given on the command line.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // The host program's part: a culture whose date format the control may change.
            Thread.CurrentThread.CurrentCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            PersonalSetting.UserId = new Guid(args[0]);

            Form form = new Form();
            form.Text = "Settings";
            form.AutoScaleMode = AutoScaleMode.Font;
            form.ClientSize = new System.Drawing.Size(438, 619);
            // Mono's Form does not scale itself to its font as .NET Framework's does; the control's content does.
            form.Scale(new System.Drawing.SizeF(form.CurrentAutoScaleDimensions.Width / 6F, form.CurrentAutoScaleDimensions.Height / 13F));
            form.Controls.Add(new CNLocalSettingCtrl { Dock = DockStyle.Fill });
            Application.Run(form);
        }
    }
}
