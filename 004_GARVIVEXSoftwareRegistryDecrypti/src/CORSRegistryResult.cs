namespace GARVIVEX.SoftwareRegistry.Decryption
{
    /// <summary>
    /// Description of CORSRegistryResult.
    /// </summary>
    public class CORSRegistryResult : RegistryResult
    {
        #region members
        private int maximumStation; //* the maximum station which can be run for corsserver. */
        #region properties
        /// <summary>
        /// Gets or sets the maximum station which can be run for gnss or corsserver.
        /// </summary>
        public int MaximumStation
        {
            get { return maximumStation; }
            set { maximumStation = value; }
        }
        
        #endregion
        #endregion
        

        #region Constructors
        /// <summary>
        /// The base constructor has already run Initialize, which never touches maximumStation. A
        /// later Initialize call therefore keeps the station limit as it was.
        /// </summary>
        public CORSRegistryResult()
        {
            maximumStation = 0;
        }
        #endregion
    }
}
