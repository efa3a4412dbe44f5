namespace Talmevik.Common.BaseClass
{
    using System.Drawing.Design;
    using System.Windows.Forms;

    /// <summary>
    /// Paints a tick box for a bool value in the property grid.
    /// </summary>
    public class CheckBoxInPropertyGridEditor : UITypeEditor
    {
        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            ButtonState state = true.Equals(e.Value) ? ButtonState.Checked : ButtonState.Normal;
            ControlPaint.DrawCheckBox(e.Graphics, e.Bounds, state | ButtonState.Flat);
        }
    }
}
