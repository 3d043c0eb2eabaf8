internal partial class Module1 {

/// <summary>
/// MethodImplOptions.Unmanaged marks the body as native code. PreserveSig makes the call use the
/// declared signature as it stands, with no HRESULT turned into an exception. The returned cJSON
/// pointer is a raw native address that the garbage collector neither tracks nor frees.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe cJSON* wb(cJSON* p0, sbyte* p1, int p2);

/// <summary>
/// SuppressUnmanagedCodeSecurity, on each of these declarations, removes the runtime's stack walk
/// for unmanaged-code permission on every call, on runtimes that still enforce code access
/// security.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe int wd(cJSON* p0, cJSON* p1);

/// <summary>
/// Every pointer parameter here is an unmanaged address. A managed buffer passed as one must stay
/// pinned, for example by fixed, for the whole call.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe int wf(cJSON* p0, sbyte* p1, cJSON* p2, int p3);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern void wq();

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe long yn(std.cu* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void zl(std.dg* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void zm(std.di* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void zn(std.dk* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void zo(std.dm* p0);

/// <summary>
/// The void* result carries neither a type nor a length, so the native side decides how much memory
/// lies behind it and who releases it.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void* aaw(ulong p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void abw(std.ee* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void acn(std.ek* p0, long p1);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void acs(std.ep* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void adh(std.fa* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void afb(std.fv* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void afc(std.fy* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void afm(std.gd* p0, std.gk* p1);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void afp(std.gf* p0, std.gl* p1);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void aft(std.gh* p0, std.gm* p1);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void agl(std.gu* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void agm(std.gw* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void agn(std.gy* p0);

/// <summary>
/// MarshalAs U1 reads the result as one byte, with 0 as false and anything else as true. This
/// matches a C++ bool rather than the four-byte Win32 BOOL that the marshaller assumes for bool by
/// default.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern bool aiw();

/// <summary>
/// The result is marshalled as the same one-byte bool as in the declaration above.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern bool aix();

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern void aja();

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void ajo(d.LanguageSupport* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern void ajr();

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern void ake(object p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern object akf();

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern void akg();

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern void _app_exit_callback();

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern void _exit_callback();

/// <summary>
/// Parses at most p1 bytes of p0 and returns null on failure, including when p0 is null or p1 is 0.
/// If p2 is not null, it receives where parsing stopped, which is the error position on failure. A
/// non-zero p3 requires a terminating zero byte right after the value and any trailing whitespace.
/// The caller owns the returned tree and must free it with cJSON_Delete.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe cJSON* cJSON_ParseWithLengthOpts(sbyte* p0, ulong p1, sbyte** p2, int p3);

/// <summary>
/// Frees the item together with its children and its string members, then continues with every item
/// linked after it through next. An item still linked in an array or object must therefore be
/// detached first. A null pointer does nothing.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void cJSON_Delete(cJSON* p0);

/// <summary>
/// Unlinks the item at index p1 from p0 and returns it with its links cleared, so the caller then
/// owns it and must free it. A negative or out-of-range index gives null, and p0 is left unchanged.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe cJSON* cJSON_DetachItemFromArray(cJSON* p0, int p1);

/// <summary>
/// p1 must be a direct child of p0. It is unlinked, its next and prev are cleared, and it is
/// returned, while its own children stay attached to it. If either pointer is null, the result is
/// null.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe cJSON* cJSON_DetachItemViaPointer(cJSON* p0, cJSON* p1);

/// <summary>
/// FixedAddressValueType keeps this static field at one address for its whole lifetime, so native
/// code can hold a pointer to it across calls.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static bool uf;

[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static bool ul;

[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static bool ui;

[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static bool ud;

[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static int ug;

[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static unsafe delegate*<void>* ux;

[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static unsafe delegate*<void>* vb;

[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static ulong uy;

/// <summary>
/// Holds the native start-up stage as one of the three states of __scrt_native_startup_state. As a
/// fixed-address static, it is shared by every caller in the process.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static __scrt_native_startup_state __scrt_current_native_startup_state;

[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static uint __scrt_native_dllmain_reason;

}

namespace h {

/// <summary>
/// Being static, the map lives as long as the AppDomain, so entries from one export are still there
/// for the next until they are removed. Keys compare with the default ordinal, case-sensitive
/// string comparer, so two spellings of one path are separate entries.
/// </summary>
internal static class Globals {
    // Converted user-supplied textures: the unresolved path, mapped to the converted texture's name and path.
    internal static System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<string, string>> userSuppliedMat =
        new System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<string, string>>();
}
}
