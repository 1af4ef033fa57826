namespace GARVIVEX.SoftwareRegistry.Decryption
{
    /// <summary>
    /// Description of HCMonitorRegistryResult.
    /// </summary>
    public class HCMonitorRegistryResult : CORSRegistryResult
    {
        /// <summary>
        /// This class adds nothing to CORSRegistryResult, so it carries the same fields, including
        /// the station limit.
        /// </summary>
        public HCMonitorRegistryResult()
        {
        }
    }
}
