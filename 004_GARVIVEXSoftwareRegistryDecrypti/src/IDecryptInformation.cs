using System;

namespace GARVIVEX.SoftwareRegistry.Decryption
{
    /// <summary>
    /// This interface provide an standard interface for getting machine code, request code,
    /// registry code and set registry code to the configuration file. The derived class which
    /// will inherit the interface and implement the abstract functions.
    /// </summary>
    public interface IDecryptInformation
    {
        #region abstract functions
        /// <summary>
        /// Only this member takes no settings. Every other member receives the DecryptSettings, so
        /// an implementation can choose how it builds and stores codes and stop times from them.
        /// </summary>
        string[] GetHardwareInformation();
        string[] GenerateRequestCode(DecryptSettings decryptSettings);
        string[] GetRegistryCode(DecryptSettings decryptSettings);
        void SaveRegistryCode(string registryCode, DecryptSettings decryptSettings);
        DateTime GetStopTime(DecryptSettings decryptSettings);
        void SaveStopTime(DateTime stopTime, DecryptSettings decryptSetttings);
        #endregion
    }
}
