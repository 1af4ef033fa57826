/*
 * Validates the registry parameters held on the checker against the check items and settings,
 * recording the outcome in its RegistryResult. Checks run in a fixed order, and the first failure
 * sets IsValid false, adds one error description and stops: settings present, request code
 * present, request codes equal, reserved byte count, then the software ID in byte 0. Only the
 * deadline time mode goes on to compute remaining days and the valid date range, while the
 * run-time mode ends with the result still valid. Subclasses call this first and add their own
 * rules after it.
 */
using System;
using DecryptLibCLR;

namespace GARVIVEX.SoftwareRegistry.Decryption
{
    public class RegisterChecker
    {
        /// <summary>
        /// Both objects are created here so they start non-null; subclasses replace the result with
        /// a derived type in their own constructors.
        /// </summary>
        public RegisterChecker()
        {
            registryParameters = new RegistryParameters();
            registryResult = new RegistryResult();
        }

        public RegistryParameters RegistryParameters
        {
            get { return registryParameters; }
            set { registryParameters = value; }
        }

        public RegistryResult RegistryResult
        {
            get { return registryResult; }
            set { registryResult = value; }
        }

        public SubSoftwareFeatureChecker SubSoftwareChecker
        {
            get { return subSoftwareChecker; }
            set { subSoftwareChecker = value; }
        }

        private RegistryParameters registryParameters;

        private RegistryResult registryResult;

        private SubSoftwareFeatureChecker subSoftwareChecker = null;

        /* Checking the registry code, current function is virtual for inheritance.*/
        public virtual void CheckingRegistryCode(DecryptSettings decryptSetting, CheckItem checkItems)
        {

            // Initialize clears earlier state so one checker can be reused; IsValid starts true
            // and each failed rule turns it false.
            registryResult.Initialize();
            registryResult.IsValid = true;

            if (decryptSetting == null)
            {

                registryResult.IsValid = false;
                registryResult.AppendErrorDescription(Properties.Resources.strNoDecryptSettings);
                return;
            }

            if (registryParameters.RequestCode == null || registryParameters.RequestCode.Length == 0)
            {
                registryResult.IsValid = false;
                // With no request code, an empty registry code is reported as unregistered, while
                // a registry code that is present is reported as invalid.
                if (registryParameters.RegistryCode.Length == 0)
                {
                    registryResult.AppendErrorDescription(Properties.Resources.strUnregistered);
                }
                else
                {
                    registryResult.AppendErrorDescription(Properties.Resources.strRegistryCodeInvalid);
                }
                return;
            }

            if (checkItems.RequestCode != registryParameters.RequestCode)
            {
                registryResult.IsValid = false;
                registryResult.AppendErrorDescription(Properties.Resources.strRegistryCodeInvalid);
                return;
            }

            if (registryParameters.ReservedBuffer == null)
            {
                registryResult.IsValid = false;
                registryResult.AppendErrorDescription(Properties.Resources.strReservedBytesNumberError);
                return;
            }
            if (registryParameters.ReservedBuffer.Length != decryptSetting.ReservedBytes)
            {
                registryResult.IsValid = false;
                registryResult.AppendErrorDescription(Properties.Resources.strReservedBytesNumberError);
                return;
            }
            // When zero reserved bytes are configured and the buffer is empty, the software ID
            // check is skipped.
            if (registryParameters.ReservedBuffer.Length > 0)
            {
                int registryID = (int)registryParameters.ReservedBuffer[0];
                if (registryID != checkItems.SoftwareID)           //if the file register code is not the code for software from GARVIVEX
                {
                    registryResult.IsValid = false;
                    registryResult.AppendErrorDescription(Properties.Resources.strRegistryCodeProjIDError);
                    return;
                }
            }

            registryResult.ModuleEnabled = 0;

            if (decryptSetting.TimeMode == TimeComputeMode.DeadLine)
            {


                double dateLeft = 0.0;
                // The native library turns the date string into a day count; dateLeft is not used
                // any further here.
                int valideDays = DecrypterCLR.GetValidDays(registryParameters.DateString, ref dateLeft);

                registryResult.RestDays = valideDays;

                BuildValidTime(decryptSetting);

                if (valideDays <= 0)
                {
                    registryResult.IsValid = false;
                    registryResult.AppendErrorDescription(Properties.Resources.strRegistryCodeOutDate);
                }
                else
                {
                    // A code with 5 days left against 30 warning days stays valid but gets a
                    // warning naming the 5 days.
                    if (valideDays < checkItems.WarnningDays)
                    {
                        registryResult.AppendWarnningDescription(string.Format(Properties.Resources.strRegRestDays,
                                                                               valideDays));
                    }
                }
                return;

            }
            else if (decryptSetting.TimeMode == TimeComputeMode.RunTime)
            {
                return;
            }

            return;
        }




         /*Compute the valid date.*/
        public void BuildValidTime(DecryptSettings decryptSetting)
        {
            string strTemp;
            if (decryptSetting == null)
            {
                registryResult.ValidFrom = new DateTime();
                registryResult.ValidUntil = new DateTime();
                return;
            }
            strTemp = registryParameters.DateString;
            // ValidFrom is always 1 January of the reference year, and ValidUntil keeps that value
            // when the date string is shorter than six characters.
            registryResult.ValidFrom = new DateTime(decryptSetting.ReferenceYear, 1,1,0,0,0);
            registryResult.ValidUntil =  registryResult.ValidFrom  ;
            
            if (strTemp.Length < 6)
            {
                return;
            }
            // The first six characters are read as a two-digit year offset, month and day; with
            // reference year R and "250315", ValidUntil becomes year R+25, month 3, day 15, at
            // 23:59:59.
            registryResult.ValidUntil = new DateTime(int.Parse(strTemp.Substring(0, 2)) + decryptSetting.ReferenceYear,
                                                            int.Parse(strTemp.Substring(2, 2)),
                                                            int.Parse(strTemp.Substring(4, 2)), 23,59,59);
        }

    }   // end of class RegisterChecker
}   // end of namespace GARVIVEX.SoftwareRegistry.Decryption
