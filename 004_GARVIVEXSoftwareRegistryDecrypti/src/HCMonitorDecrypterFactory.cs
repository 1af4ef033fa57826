/*
 * Supplies the HC monitor product with its own register checker and with a fresh
 * HCMonitorCheckItem copied from the items given at construction, while the hardware reader choice
 * comes unchanged from DecrypterFactory.
 */
namespace GARVIVEX.SoftwareRegistry.Decryption
{
    class HCMonitorDecrypterFactory : DecrypterFactory
    {
        HCMonitorCheckItem monitorCheckItems = null;

        public HCMonitorDecrypterFactory(CheckItem checkitems)
            : base(checkitems)
        {
            monitorCheckItems = checkitems as HCMonitorCheckItem;
        }

        public override RegisterChecker CreateRegisterChecker()
        {
            return new HCMonitorRegisterChecker();
        }

        public override CheckItem CreateCheckItems()
        {
            HCMonitorCheckItem ReCheckItems = new HCMonitorCheckItem();
            ReCheckItems.SetValue(monitorCheckItems);
            return ReCheckItems;
        }
    }
}
