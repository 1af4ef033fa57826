/*
 * Declares the handler signature for move-change events: a sender and EventArgs.
 */
namespace GARVIVEX.HydroNav.Control
{
    public delegate void MoveChangeHandler(object sender, System.EventArgs e);
}
