/*
 * Lets the property grid edit a number by dragging a track bar in a drop-down. The bar is bounded
 * by MinValue and MaxValue of the property's NumValueAttribute. The chosen position is returned in
 * the property's own numeric type.
 */
namespace Talmevik.Common.BaseClass
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using Talmevik.Common.CustomAttribute;

    /// <summary>
    /// Edits a number in the property grid with a drop-down track bar whose range is the property's NumValueAttribute.
    /// </summary>
    public class TrackBarUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService service = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (service == null)
            {
                // Without the grid's editor service no drop-down can be shown, so the value comes
                // back unchanged.
                return value;
            }
            NumValueAttribute range = (NumValueAttribute)context.PropertyDescriptor.Attributes[typeof(NumValueAttribute)];

            using (TrackBar trackBar = new TrackBar())
            {
                trackBar.Minimum = range.MinValue;
                trackBar.Maximum = range.MaxValue;
                // This gives about ten ticks across the range, at least one step apart. A range of
                // 0 to 100 puts a tick every 10; a range of 0 to 5 puts one every 1.
                trackBar.TickFrequency = Math.Max(1, (range.MaxValue - range.MinValue) / 10);
                trackBar.Value = Convert.ToInt32(value);
                service.DropDownControl(trackBar);
                // DropDownControl returns only when the drop-down closes. ChangeType turns the int
                // back into the value's own type so that the property accepts it.
                return Convert.ChangeType(trackBar.Value, value.GetType());
            }
        }
    }
}
