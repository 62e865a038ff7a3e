namespace Intel.Mobile.WiMAXCU.Common
{
    // This enumeration tells us the current state of the IPAddress
    public enum IPAddressStateEnum
    {
        /// <summary>
        /// This state is neither valid nor invalid yet.
        /// </summary>
        Acquiring,
        Valid,
        Invalid
    }
}
