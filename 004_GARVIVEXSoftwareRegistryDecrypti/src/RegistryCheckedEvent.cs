namespace GARVIVEX.SoftwareRegistry.Decryption
{
    /// <summary>
    /// This delegate definitions registry checked events of type: RegistryCheckedEvent. 
    /// Suscribers to a RegistryChecker must adhere to this delegate
    /// </summary>
    public delegate void RegistryCheckedEvent(object sender, RegistryCheckedEventArgs checkedEvent);
}
