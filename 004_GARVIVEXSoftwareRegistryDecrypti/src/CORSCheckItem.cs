namespace GARVIVEX.SoftwareRegistry.Decryption
{
    /// <summary>
    /// CORS的检测辅助信息
    /// </summary>
    public class CORSCheckItem : CheckItem
    {
        /// <summary>
        /// 设置的挂接测站数
        /// </summary>
        private int stationNumber;
        /// <summary>
        /// 软件功能性
        /// </summary>
        private int feature;
        /// <summary>
        /// 软件功能性
        /// </summary>
        public int Feature
        {
            get { return feature; }
            set { feature = value; }
        }
        /// <summary>
        /// 设置的挂接测站数
        /// </summary>
        public int StationNumber
        {
            get { return stationNumber; }
            set { stationNumber = value; }
        }
        /// <summary>
        /// 初始化，并且设置软件的ID
        /// </summary>
        public CORSCheckItem()
        {
            //初始化
            SoftwareID = SoftwareUniqueID.CORSSystem;
            stationNumber = 0;
            // Default needs only the CRNet module and zero stations, so a code with that bit
            // passes the feature and station checks.
            feature = CORSSoftwareFeatures.MODULECRNET;
        }//public CORSCheckItem()

        /// <summary>
        /// 复本
        /// </summary>
        /// <param name="corsCheckItems"></param>
        public void SetValue(CORSCheckItem corsCheckItems)
        {
            // A null source leaves this object unchanged rather than clearing it.
            if (corsCheckItems == null)
                return;
            // Copies the base fields first, then the CORS-only feature and station count.
            base.SetValue(corsCheckItems);
            feature = corsCheckItems.Feature;
            stationNumber = corsCheckItems.StationNumber;
        }//public void SetValue(CORSCheckItem corsCheckItems)
    }//public class CORSCheckItem : CheckItem
}
