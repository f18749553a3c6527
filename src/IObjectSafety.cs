/*
 * Declares the COM interface, fixed by its GUID, through which a host reads which scripting
 * options an object supports and has enabled, and sets them; PreserveSig keeps each signature as
 * written.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RFIDReader
{
    [ComImport]
    [Guid("CB5BDC81-93C1-11CF-8F20-00805F2CD064")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IObjectSafety
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void GetInterfaceSafetyOptions(int riid, out int pdwSupportedOptions, out int pdwEnabledOptions);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        void SetInterfaceSafetyOptions(int riid, int dwOptionsSetMask, int dwEnabledOptions);
    }
}
