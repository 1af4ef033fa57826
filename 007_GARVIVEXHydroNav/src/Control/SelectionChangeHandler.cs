/*
 * Declares the handler signature for selection-change events: a sender and EventArgs.
 */
namespace GARVIVEX.HydroNav.Control
{
    public delegate void SelectionChangeHandler(object sender, System.EventArgs e);
}
