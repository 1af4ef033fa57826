// Stand-in for Telerik UI for WinForms: the side of a RadPageView that holds the tab strip.
namespace Telerik.WinControls.UI
{
    public enum StripViewAlignment
    {
        Top,
        Bottom,
        Left,
        Right
    }
}
