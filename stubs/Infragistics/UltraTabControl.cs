// Stand-in for the commercial Infragistics tab control, built on the WinForms TabControl: one tab header
// per UltraTab in the Tabs order, showing its page, and the shared controls on whichever page is selected.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabLayoutStyle
    {
        SingleRowAutoSize,
        MultiRowAutoSize,
        MultiRowTabsPerRow
    }
}

namespace Infragistics.Win.UltraWinTabControl
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinTabs;

    public class UltraTab
    {
        public string Text { get; set; }

        public UltraTabPageControl TabPage { get; set; }
    }

    public class UltraTabPageControl : TabPage
    {
    }

    public class UltraTabSharedControlsPage : TabPage
    {
    }

    public class UltraTabControl : TabControl, ISupportInitialize
    {
        private readonly List<UltraTab> _tabs = new List<UltraTab>();
        private readonly List<Control> _sharedControls = new List<Control>();

        public List<UltraTab> Tabs
        {
            get { return this._tabs; }
        }

        public List<Control> SharedControls
        {
            get { return this._sharedControls; }
        }

        public UltraTabSharedControlsPage SharedControlsPage { get; set; }

        public TabLayoutStyle TabLayoutStyle
        {
            // Any multiline layout reads back as MultiRowTabsPerRow, so a value set to
            // MultiRowAutoSize is not returned as set. In Infragistics, the property returns the
            // style that was assigned.
            get { return this.Multiline ? TabLayoutStyle.MultiRowTabsPerRow : TabLayoutStyle.SingleRowAutoSize; }
            set { this.Multiline = value != TabLayoutStyle.SingleRowAutoSize; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            this.TabPages.Clear();
            foreach (UltraTab tab in this._tabs)
            {
                tab.TabPage.Text = tab.Text;
                this.TabPages.Add(tab.TabPage);
            }
            this.ShowSharedControls();
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            this.ShowSharedControls();
            base.OnSelectedIndexChanged(e);
        }

        private void ShowSharedControls()
        {
            if (this.SelectedTab == null)
            {
                return;
            }
            foreach (Control control in this._sharedControls)
            {
                this.SelectedTab.Controls.Add(control);
                control.BringToFront();
            }
        }
    }
}
