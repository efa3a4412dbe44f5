// Stand-in for the commercial Infragistics controls (not served here): only the members that the
// settings control calls, built on WinForms controls.
namespace Infragistics.Win
{
    public enum DropDownStyle
    {
        Default,
        DropDown,
        DropDownList
    }

    public class ValueListItem
    {
        public object DataValue { get; set; }

        public string DisplayText { get; set; }

        public override string ToString()
        {
            return this.DisplayText;
        }
    }
}
