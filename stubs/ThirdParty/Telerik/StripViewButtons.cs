// Stand-in for Telerik UI for WinForms: which buttons a RadPageView strip shows (flags; the forms
// use All and ~None).
using System;

namespace Telerik.WinControls.UI
{
    [Flags]
    public enum StripViewButtons
    {
        None = 0,
        Scroll = 1,
        Close = 2,
        ItemList = 4,
        All = Scroll | Close | ItemList
    }
}
