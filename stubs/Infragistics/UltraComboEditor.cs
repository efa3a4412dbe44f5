// Stand-in for the commercial Infragistics combo editor: a ComboBox of ValueListItems whose Value is the selected item's DataValue.
namespace Infragistics.Win.UltraWinEditors
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        public new DropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? Infragistics.Win.DropDownStyle.DropDownList : Infragistics.Win.DropDownStyle.DropDown; }
            set { base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public object Value
        {
            get
            {
                ValueListItem item = this.SelectedItem as ValueListItem;
                return item == null ? null : item.DataValue;
            }
            set
            {
                this.SelectedIndex = -1;
                foreach (ValueListItem item in this.Items)
                {
                    if (object.Equals(item.DataValue, value))
                    {
                        this.SelectedItem = item;
                    }
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
