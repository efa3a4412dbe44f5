// Stand-in for the published PropertyGridEx control, which is not served here:
// a PropertyGrid that hands out its own help labels and tool strip, with only the members the settings control calls.
namespace PropertyGridEx
{
    using System.Drawing;
    using System.Windows.Forms;

    public class PropertyGridEx : PropertyGrid
    {
        private readonly Label _docCommentTitle;
        private readonly Label _docCommentDescription;
        private readonly ToolStrip _toolStrip;

        public PropertyGridEx()
        {
            foreach (Control child in this.Controls)
            {
                if (child is ToolStrip)
                {
                    this._toolStrip = (ToolStrip)child;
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
