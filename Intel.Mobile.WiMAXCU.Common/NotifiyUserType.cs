/*
 * Distinguishes operations started inside WiMAXCU from outside ones.
 */
namespace Intel.Mobile.WiMAXCU.Common
{
    public enum NotifiyUserType
    {
        OperationInitiatedFromWiMAXCU = 0,
        /// <summary>
        /// Implicitly numbered 1.
        /// </summary>
        OperationInitiatedOutsideWiMAXCU
    };
}
