using System;
namespace Intel.Mobile.WiMAXCU.SDKInterop
{
    /// <summary>
    /// An enumeration of WMX-SDK types to be used by the client to pass to WMX_SDK APIs
    /// </summary>
    public sealed class wmxSDK_Types
    {
        //*************************************************************
        // WiMAX Manager Interface APIs
        //*************************************************************
        public const int MAX_NUM_OF_DEVICES = 5;

        /// <summary>
        /// Shared with the native toolkit, so a change here must match the native side's limit.
        /// </summary>
        public const int MAX_SIZE_OF_STRING_BUFFER = 256;

        public const int MAX_SIZE_OF_NSP_NAME = 129;

        public const int MAX_NUM_OF_NSP = 32;

        /// <summary>
        /// This size is for the WiMAX BSID represented in an array of bytes
        /// </summary>
        public const int BS_ID_SIZE = 6;

        /// <summary>
        /// This is the size of the array used to make sure single value Win32 array objects
        /// are auto-converted to C# Array Objects of predictable lengths
        /// </summary>
        public const int MAX_ARRAY_LENGTH = 32;

        /// <summary>
        /// Same byte length as BS_ID_SIZE, but kept as its own limit.
        /// </summary>
        public const int MAC_ADRESS_SIZE = 6;
    }
}
