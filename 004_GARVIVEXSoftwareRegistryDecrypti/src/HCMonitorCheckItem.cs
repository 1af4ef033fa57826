/*
 * A check item for the HCMonitor2 software ID that reuses the CORS feature and station fields,
 * with the same defaults of no stations and the CRNet module.
 */
namespace GARVIVEX.SoftwareRegistry.Decryption
{
    /// <summary>
    /// Monitor2.0的检测辅助信息
    /// </summary>
    public class HCMonitorCheckItem : CORSCheckItem
    {
        /// <summary>
        /// 初始化，并且设置软件的ID
        /// </summary>
        public HCMonitorCheckItem()
        {
            //初始化
            SoftwareID = SoftwareUniqueID.HCMonitor2;
            StationNumber = 0;
            Feature = CORSSoftwareFeatures.MODULECRNET;
        }//public HCMonitorCheckItem()
        /// <summary>
        /// 复本
        /// </summary>
        /// <param name="monitorCheckItems"></param>
        public void SetValue(HCMonitorCheckItem monitorCheckItems)
        {
            if (monitorCheckItems == null)
                return;
            // Fields are copied one at a time rather than through the base SetValue, so any
            // CheckItem field not listed here keeps its current value.
            SoftwareID = monitorCheckItems.SoftwareID;
            RequestCode = monitorCheckItems.RequestCode;
            Deadline = monitorCheckItems.Deadline;
            MaximumDays = monitorCheckItems.MaximumDays;
            WarnningDays = monitorCheckItems.WarnningDays;
            Feature = monitorCheckItems.Feature;
            StationNumber = monitorCheckItems.StationNumber;
        }//public void SetValue(HCMonitorCheckItem monitorCheckItems)
    }//public class HCMonitorCheckItem : CORSCheckItem
}
