// Stand-in for the commercial Infragistics button: a WinForms Button.
namespace Infragistics.Win.Misc
{
    using System.Windows.Forms;

    public class UltraButton : Button
    {
    }
}
