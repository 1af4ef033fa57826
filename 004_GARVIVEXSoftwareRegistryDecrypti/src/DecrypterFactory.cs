/*
 * Picks the concrete objects a registry check needs: a hardware reader chosen by register mode, a
 * register checker, and a fresh copy of the check items given at construction. Subclasses override
 * the checker and check-item creation so that each product gets its own types, while the hardware
 * choice stays shared. Each CreateCheckItems call returns a new object filled by SetValue from the
 * stored items, so callers can change it without touching the factory's copy.
 */
namespace GARVIVEX.SoftwareRegistry.Decryption
{
    public class DecrypterFactory
    {

        CheckItem ownCheckItems = null;

        public DecrypterFactory(CheckItem checkitems)
        {
            ownCheckItems = checkitems;
        }

        /*Create an universal IDecryptInformation according to the asked register mode.*/
        public IDecryptInformation CreateHardwareGetter(RegisterModeEnum regsiterMode)
        {
            // Any mode other than DongleMode, including a value not listed in the enum, falls
            // through to the machine-based reader.
            if (regsiterMode == RegisterModeEnum.DongleMode)
            {
                return new DongleDecryptInformation();
            }
            else
            {
                return new MachineDecryptInformation();
            }
            
        }

        /*Create a RegisterChecker with assigned check items.*/
        public virtual RegisterChecker CreateRegisterChecker()
        {
            return new RegisterChecker();
        }

        /*Create check item for generic product.*/
        public virtual CheckItem CreateCheckItems()
        {
            CheckItem checkItems = new CheckItem();
            checkItems.SetValue(ownCheckItems);
            return checkItems;
        }
    }   //  end of factory class DecrypterFactory


    public class CORSDecrypterFactory : DecrypterFactory
    {

        CORSCheckItem corsCheckItems = null;

        public CORSDecrypterFactory(CheckItem checkitems)
            : base(checkitems)
        {
            // The as-cast leaves corsCheckItems null when the items passed in are not a
            // CORSCheckItem, while the base class still keeps them.
            corsCheckItems = checkitems as CORSCheckItem;
        }

        public override RegisterChecker CreateRegisterChecker()
        {
            return new CORSRegisterChecker();
        }
        
        public override CheckItem CreateCheckItems()
        {
            CORSCheckItem ReCheckItems = new CORSCheckItem();
            ReCheckItems.SetValue(corsCheckItems);
            return ReCheckItems;
        }

    }   // end of class CORSDecrypterFactory
}
