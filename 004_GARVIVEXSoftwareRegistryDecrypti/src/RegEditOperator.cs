/*
 * Reads and writes string values under the product's key in HKEY_LOCAL_MACHINE, finding or
 * creating the key named by the settings. OpenSubKey tries the normal software path, then the
 * Wow64 path, and below that looks for the decrypt-key subkey, creating any part that is missing.
 * ReadCode and WriteCode each check a static flag, so a call made while another call of the same
 * kind is in progress returns empty or false at once instead of waiting. The flags are plain
 * bools, not locks.
 */
using System;
using Microsoft.Win32;

namespace GARVIVEX.SoftwareRegistry.Decryption
{
    public class RegEditOperator
    {

        static bool isReading = false;
        static bool isWriting = false;

        #region Reading and Writng Operation of windows reg

        public static string ReadCode(DecryptSettings decryptSettings, string subkeyName)
        {

            string readKeyCode = "";

            // While another read holds the flag, the method skips the registry and returns an
            // empty string.
            if(!isReading)
            {
                isReading = true;

                RegistryKey subRegKey = OpenSubKey(decryptSettings,false);
           
                if (subRegKey != null)
                {
                    // A value name that is not present gives null, which is turned into an empty
                    // string below.
                    readKeyCode = (string)subRegKey.GetValue(subkeyName);
                    if (readKeyCode == null)
                    {
                        readKeyCode = "";
                    }
                }

                isReading = false;
            }
              return readKeyCode;
        }

        
        /* write reg code to windows registry*/
        public static bool WriteCode(DecryptSettings decryptSettings, string subkeyName, string subkeyValue)
        {
            if(!isWriting)
            {
                
     
                string strTest;
                isWriting = true;
                strTest = "";
                RegistryKey subRegKey = OpenSubKey(decryptSettings, true);

                if (subRegKey != null)
                {
                    subRegKey.SetValue(subkeyName, subkeyValue);
                    // The value is read back and compared, so true means the stored value equals
                    // the one asked for.
                    strTest = (string)subRegKey.GetValue(subkeyName);
                    if (strTest != null)
                    {
                        if (strTest == subkeyValue)
                        {
                            isWriting = false;
                            return true;
                        }
                    }
                }

                isWriting = false;

                return false;
            }
            else
                return false;
        }

        #endregion

        public static  RegistryKey OpenSubKey(DecryptSettings decryptSettings, bool writable)
        {
            if (decryptSettings == null)
            {
                return null;
            }

            try
            {

                bool isFind = false;
                string[] sudKeys = null;

                RegistryKey regEditRoot = Registry.LocalMachine;

                RegistryKey regEditSCRS = regEditRoot.OpenSubKey(decryptSettings.SoftwareRegEditSubkey + "\\" +
                                                                decryptSettings.SoftwareNameKey, writable);

            
                if (regEditSCRS == null)
                {
                    // Reached only when the key is not under the normal software path.
                    regEditSCRS = regEditRoot.OpenSubKey(decryptSettings.SoftwareRegEditSubkeyWow64 + "\\" +
                                                                decryptSettings.SoftwareNameKey, writable);

                    // When neither path exists, the Wow64 path is created but null is still
                    // returned, so on that first call a read gives empty and a write returns
                    // false; a later call finds the key.
                    if (regEditSCRS == null)
                    {
                        //create subkey SCRS in registry if is the first running of SCRS
                        regEditSCRS = regEditRoot.CreateSubKey(decryptSettings.SoftwareRegEditSubkeyWow64 + "\\" +
                                                                   decryptSettings.SoftwareNameKey);
                        regEditRoot.Close();

                        
                        return null;
                    }
                }

                sudKeys = regEditSCRS.GetSubKeyNames();

                // Matching ignores case, as Windows key names do (Mono's file-backed store lower-cases them).
                foreach (string subkeyName in sudKeys)
                {
                    if (string.Equals(subkeyName, decryptSettings.DecryptKey, StringComparison.OrdinalIgnoreCase))
                    {
                        isFind = true;

                        RegistryKey regEditFind = regEditSCRS.OpenSubKey(decryptSettings.DecryptKey, writable);
                        
                        regEditSCRS.Close();

                      

                        return regEditFind;
                    }
                }

                if (!isFind)
                {
                    // A missing decrypt subkey is created in either mode, but only a writable
                    // request gets it back; a read-only request falls through to return null.
                    RegistryKey regKeyRegister = regEditSCRS.CreateSubKey(decryptSettings.DecryptKey);

                    if (writable)
                    {
                        regKeyRegister = regEditSCRS.OpenSubKey(decryptSettings.DecryptKey, writable);

                        regEditSCRS.Close();

                   

                        return regKeyRegister;
                    }
                }

                regEditRoot.Close();

               
                return null;
            }
            catch (Exception ex)
            {
                // Any registry error, such as lacking rights to HKEY_LOCAL_MACHINE, ends as null,
                // which callers see as an empty read or a failed write.
                string errorString = ex.Message;

                return null;
            }
        }

    } // end of class RegEditOperator
}
