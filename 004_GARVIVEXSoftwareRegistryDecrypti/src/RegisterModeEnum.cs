using System;

namespace GARVIVEX.SoftwareRegistry.Decryption
{
    /// <summary>
    /// This enum provides two enum values : MachineMode(0) : DongleMode(1) which
    /// will let the decryptor knows this registry mode working on use machine to register
    /// or use dongle card to register.
    /// </summary>
    [Serializable]
    public enum RegisterModeEnum
    {
        /// <summary>
        /// The explicit zero makes MachineMode the default for an unset value. The type is
        /// serializable, so reordering the members would change stored values.
        /// </summary>
        MachineMode=0,
        DongleMode,
    }
}
