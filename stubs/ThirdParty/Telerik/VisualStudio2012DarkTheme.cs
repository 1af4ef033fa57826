// Stand-in for Telerik UI for WinForms: the VisualStudio2012Dark theme component. The forms only
// create it; the dark colours come from each form's own BackColor / ForeColor.
using System.ComponentModel;

namespace Telerik.WinControls.Themes
{
    public class VisualStudio2012DarkTheme : Component
    {
    }
}
