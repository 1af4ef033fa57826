using System;
using System.Text.RegularExpressions;
using System.Threading;
using DecryptLibCLR;

namespace GARVIVEX.SoftwareRegistry.Decryption
{
    /* this clase is for dongle */
    public class DongleDecryptInformation : IDecryptInformation
    {
        string[] dongleNumbers = null;
        string[] requestCodes = null;

        /*Get Hardware id to get the file request code.*/
        public string[] GetHardwareInformation()
        {
            // The call is tried up to three times, 200 ms apart, because the dongle may not answer
            // on the first attempt.
            bool sucessed = DecrypterCLR.GetDongleIDs(ref dongleNumbers);
            
            if (!sucessed)
            {
                for (int i = 0; i < 2; i++)
                {
                    Thread.Sleep(200);

                    sucessed = DecrypterCLR.GetDongleIDs(ref dongleNumbers);

                    if (sucessed)
                    {
                        break;
                    }

                }
            }

            // Always returns at least one entry; an empty string stands for "no dongle".
            if (!sucessed || dongleNumbers == null || dongleNumbers.Length == 0)
            {
                dongleNumbers = new string[1];
                dongleNumbers[0] = "";
            }
            return dongleNumbers;
        }

        //get Request code from dongles
        public string[] GenerateRequestCode(DecryptSettings decryptSettings)
        {
            if (dongleNumbers == null || dongleNumbers.Length == 0)
            {
                requestCodes = new string[1];
                requestCodes[0] = "";
                return requestCodes;
            }

            requestCodes = new string[dongleNumbers.Length];

            for (int i = 0; i < dongleNumbers.Length; ++i)
            {
                requestCodes[i] = "";

                // The ID is all zeros when every character matches "0"; an empty ID also passes
                // this test and is skipped.
                if (dongleNumbers[i].Length == Regex.Matches(dongleNumbers[i], "0").Count)        //return if dongle number is all zero
                {
                    continue;
                }

                DecrypterCLR.GenRequestCode(dongleNumbers[i], ref requestCodes[i]);
            }

            return requestCodes;
        }

        // get registry code from dongles
        public string[] GetRegistryCode(DecryptSettings decryptSettings)
        {
            int[] optFlagsRead = null;
            int[] days = null;
            string[] strRegCodes = null;
            /*pRegCodes contains registrycode 1, registrycode 2, ...
              optFlags contains module enabling identifier of registry code 1, registry code 2,... indicate 
              days contains valid days of registry code 1, registry code 2, ...
             */
            bool sucessed = DecrypterCLR.ReadRegCodesFrmDongles(ref strRegCodes, ref optFlagsRead, ref days);

            // Same retry pattern as reading IDs: three attempts, 200 ms apart.
            if (!sucessed)
            {
                for (int i = 0; i < 2; i++)
                {
                    Thread.Sleep(200);

                    sucessed = DecrypterCLR.ReadRegCodesFrmDongles(ref strRegCodes, ref optFlagsRead, ref days);

                    if (sucessed)
                    {
                        break;
                    }

                }
            }

            if (!sucessed)
            {
                strRegCodes = new string[1];
                strRegCodes[0] = "";

                return strRegCodes;
            }

            return strRegCodes;
        }

        //save registry code to reg file
        public void SaveRegistryCode(string registryCode, DecryptSettings decryptSettings)
        {
            string guid = "";
            if (dongleNumbers.Length == 0)
            {
                dongleNumbers = new string[1];
            }
            dongleNumbers[0] = guid;       
            DecrypterCLR.WriteRegCodeToDongle(registryCode);
        }

        //get stop time from reg file
        public DateTime GetStopTime(DecryptSettings decryptSettings)
        {
            // The stop time is kept in the registry, not on the dongle; an unreadable value gives
            // DateTime.MinValue.
            string beginStopTime = RegEditOperator.ReadCode(decryptSettings, decryptSettings.StopTimeKey);

            DateTime dt = new DateTime();
            if (DateTime.TryParse(beginStopTime, out dt))
            {
                return DateTime.Parse(beginStopTime);
            }

            return dt;
        }

        //write stop time to reg file
        public void SaveStopTime(DateTime stopTime, DecryptSettings decryptSetttings)
        {
            // Written with the current culture's format and read back with DateTime.Parse in the
            // same culture, so a change of culture between runs can make the value unreadable.
            bool flag = RegEditOperator.WriteCode(decryptSetttings, decryptSetttings.StopTimeKey, stopTime.ToString());
        }
    }   // end of class DongleDecryptInformation
}   // end of namespace GARVIVEX.SoftwareRegistry.Decryption
