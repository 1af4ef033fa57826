/*
 * Lists motion ship work modes; NONE and None are distinct members, 0 and 3.
 */
using GARVIVEX.HydroNav.Communication;
using GARVIVEX.HydroNav.Composite.ExtraMethod;

namespace GARVIVEX.HydroNav.Common
{
    public enum MotionShipWorkMode { NONE, CUTTER, DRAG, None, Project1, Project2, STILL, 未添加设备 }
}
