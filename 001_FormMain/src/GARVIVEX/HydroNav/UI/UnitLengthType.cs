namespace GARVIVEX.HydroNav.UI
{
    /// <summary>
    /// 长度单位
    /// </summary>
    public enum UnitLengthType
    {
        Metre,
        Feet
    }
}
