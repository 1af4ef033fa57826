namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// 背景层: draws nothing. The canvas paints its own background colour (white when
    /// BackColorReserve is set, black otherwise) before its Paint subscribers and the layers draw,
    /// so nothing the Paint subscribers drew is cleared.
    /// </summary>
    public class BackGroundLayer : BaseLayer
    {
    }
}
