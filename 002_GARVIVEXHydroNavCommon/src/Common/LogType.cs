namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Kind of a log entry; 错误 (error) is kept as the Chinese-named code spells it.
    /// </summary>
    public enum LogType
    {
        Info,
        Debug,
        Error,
        ErrLog,
        File,
        错误
    }
}
