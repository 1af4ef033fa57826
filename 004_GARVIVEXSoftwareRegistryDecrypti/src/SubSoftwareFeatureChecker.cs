/*
 * Lets a product adjust a registry result for sub-software features; the base Check does nothing.
 * The CORS checker multiplies MaximumStation by stationScale when the check items name the APIS
 * feature, and HCMonitorRegisterChecker also reads its stationScale field.
 */
namespace GARVIVEX.SoftwareRegistry.Decryption
{
    public class SubSoftwareFeatureChecker
    {
        public SubSoftwareFeatureChecker()
        {
        }

        public void Check(CheckItem checkItem, RegistryParameters registryParameters, ref RegistryResult registryResult)
        {
        }
    }

    public class CORSSubSoftwareFeatureChecker : SubSoftwareFeatureChecker
    {
        public int StationScale
        {
            get { return stationScale; }
            set { stationScale = value; }
        }
        public int stationScale = 1;

        public CORSSubSoftwareFeatureChecker()
        {
            
        }
        virtual public void Check(CheckItem checkItem, RegistryParameters registryParameters, ref RegistryResult registryResult)
        {
            // These direct casts throw InvalidCastException for other types rather than giving
            // null, so the null test below catches only null arguments.
            CORSCheckItem checkItems = (CORSCheckItem)checkItem;
            CORSRegistryResult corsResult = (CORSRegistryResult)registryResult;

            if (checkItems == null || corsResult == null)
            {
                return;
            }

            if (checkItems.Feature == CORSSoftwareFeatures.MODULEAPIS)
            {
                if (stationScale >= 1)
                {
                    corsResult.MaximumStation *= stationScale;
                }
            }
        }
    }
}
