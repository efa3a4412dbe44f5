// Stand-in for the published PropertyGridEx control, which is not served here:
// a PropertyGrid that hands out its own help labels and tool strip, with only the members the settings control calls.
// Mono's PropertyGrid rebuilds its tool strip when the selected object changes; the items that callers added are put back.
// It also lays its tool strip out by docking, where .NET Framework's places it whatever its Dock: it stays docked at the top.
// Mono scales the inner parts of its PropertyGrid (the grid view, the help labels) a second time, after their container
// has fitted them to its new size: after each layout each is cut back to its container, keeping on its right and bottom
// the margin it has on its left.
namespace PropertyGridEx
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public class PropertyGridEx : PropertyGrid
    {
        private readonly Label _docCommentTitle;
        private readonly Label _docCommentDescription;
        private readonly ToolStrip _toolStrip;
        private readonly List<ToolStripItem> _addedItems = new List<ToolStripItem>();

        public PropertyGridEx()
        {
            foreach (Control child in this.Controls)
            {
                if (child is ToolStrip)
                {
                    this._toolStrip = (ToolStrip)child;
                    this._toolStrip.ItemAdded += this.OnToolStripItemAdded;
                    this._toolStrip.DockChanged += this.OnToolStripDockChanged;
                }
                foreach (Control grandChild in child.Controls)
                {
                    Label label = grandChild as Label;
                    if (label != null && label.Font.Bold)
                    {
                        this._docCommentTitle = label;
                    }
                    else if (label != null)
                    {
                        this._docCommentDescription = label;
                    }
                }
            }
        }

        protected override void OnSelectedObjectsChanged(EventArgs e)
        {
            foreach (ToolStripItem item in this._addedItems)
            {
                if (!this._toolStrip.Items.Contains(item))
                {
                    this._toolStrip.Items.Add(item);
                }
            }
            base.OnSelectedObjectsChanged(e);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            foreach (Control part in this.Controls)
            {
                foreach (Control inner in part.Controls)
                {
                    inner.Size = new Size(
                        Math.Min(inner.Width, part.ClientSize.Width - 2 * inner.Left),
                        Math.Min(inner.Height, part.ClientSize.Height - inner.Top - inner.Left));
                }
            }
        }

        private void OnToolStripDockChanged(object sender, EventArgs e)
        {
            this._toolStrip.Dock = DockStyle.Top;
        }

        private void OnToolStripItemAdded(object sender, ToolStripItemEventArgs e)
        {
            if (e.Item.GetType().DeclaringType != typeof(PropertyGrid) && !this._addedItems.Contains(e.Item))
            {
                this._addedItems.Add(e.Item);
            }
        }

        public Label DocCommentTitle
        {
            get { return this._docCommentTitle; }
        }

        public Label DocCommentDescription
        {
            get { return this._docCommentDescription; }
        }

        public Image DocCommentImage { get; set; }

        public ToolStrip ToolStrip
        {
            get { return this._toolStrip; }
        }
    }
}
