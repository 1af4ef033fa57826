using System;

namespace GARVIVEX.HydroNav.BoatControl
{
    /// <summary>
    /// Edit state flags: a vertex is selected, the mouse button is down.
    /// </summary>
    [Flags]
    public enum EditMode
    {
        None = 0,
        Select = 1,
        Drag = 2
    }
}
