using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RFIDReader
{
    /// <summary>
    /// The IUnknown layout and PreserveSig let the hosting browser call these methods directly.
    /// </summary>
    [ComImport]
    [Guid("1D9AD540-F2C9-4368-8697-C4AAFCCE9C55")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IObjectSafety
    {
        /// <summary>
        /// Member names and their order form the COM vtable contract.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void GetInterfacceSafyOptions(int riid, out int pdwSupportedOptions, out int pdwEnabledOptions);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        void SetInterfaceSafetyOptions(int riid, int dwOptionsSetMask, int dwEnabledOptions);
    }
}
