internal partial class Module1 {

internal static unsafe void* vf(ulong size) {
    return malloc(size);
}

/// <summary>
/// Every DllImport in this class binds to RevitLMVTKInteropNative with the Cdecl convention, where
/// the caller cleans the stack. SetLastError makes the marshaller save the thread's last Win32
/// error after each call so Marshal.GetLastWin32Error can read it. SuppressUnmanagedCodeSecurity
/// skips the per-call stack walk for unmanaged-code permission.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void* malloc(ulong p0);

/// <summary>
/// Returns a block from vf or vh to the C heap through free. Under the C standard, a null pointer
/// is accepted and does nothing.
/// </summary>
internal static unsafe void vg(void* pointer) {
    free(pointer);
}

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void free(void* p0);

/// <summary>
/// Resizes through C realloc. Under the C standard a null pointer makes it act like malloc. When it
/// fails it returns null and leaves the old block valid, so keep the old pointer until the result
/// has been checked.
/// </summary>
internal static unsafe void* vh(void* pointer, ulong size) {
    return realloc(pointer, size);
}

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void* realloc(void* p0, ulong p1);

/// <summary>
/// C strncmp compares at most p2 bytes and stops early at a zero byte. The sign of the result
/// orders the strings, and 0 means the compared prefix matched.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe int strncmp(sbyte* p0, sbyte* p1, ulong p2);

/// <summary>
/// C strtod parses a double from the start of p0. When p1 is not null it also stores the address
/// just past the last character used, which tells the caller how much of the text was numeric.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe double strtod(sbyte* p0, sbyte** p1);

/// <summary>
/// Tests two doubles for equality within a tolerance scaled to the larger magnitude. It returns the
/// int 1 for equal and 0 otherwise, not a bool.
/// </summary>
internal static int vm(double left, double right) {
    double maxAbs;
    double absRight;
    // Scaling by the larger absolute value makes the test relative. Numbers near one million get a
    // slack about a million times wider than numbers near 1, so the same relative rounding error
    // passes at any scale.
    double absLeft = System.Math.Abs(left);
    absRight = System.Math.Abs(right);
    if (absLeft > absRight) {
        maxAbs = absLeft;
    }
    else {
        maxAbs = absRight;
    }

    int result;
    // 2.220446049250313E-16 is double machine epsilon, the gap between 1.0 and the next larger
    // double. Trace: left 3.0 and right 3.0000000000000004 differ by about 4.4e-16, against a
    // bound of 3 × 2.22e-16 ≈ 6.7e-16, so the result is 1. Two zeros give 0 <= 0, also 1.
    if (System.Math.Abs(left - right) <= maxAbs * 2.220446049250313E-16) {
        result = 1;
    }
    else {
        // Also reached when either side is NaN, since any comparison with NaN is false, and for
        // two equal infinities, whose difference is NaN. Comparing 0 with 1e-300 also lands here:
        // the bound is about 2.2e-316, far below the 1e-300 difference.
        result = 0;
    }

    return result;
}

/// <summary>
/// Parses exactly buffer_length bytes of JSON through cJSON_ParseWithLengthOpts. It requests no
/// end-of-parse pointer and does not require a terminating zero. The caller owns the returned tree
/// and frees it with cJSON_Delete.
/// </summary>
internal static unsafe cJSON* cJSON_ParseWithLength(sbyte* value, ulong buffer_length) {
    return cJSON_ParseWithLengthOpts(value, buffer_length, null, 0);
}

internal static unsafe cJSON* cJSON_GetObjectItem(cJSON* @object, sbyte* @string) {
    return wb(@object, @string, 0);
}

/// <summary>
/// Same lookup as cJSON_GetObjectItem except that 1 is passed to wb.
/// </summary>
internal static unsafe cJSON* cJSON_GetObjectItemCaseSensitive(cJSON* @object, sbyte* @string) {
    return wb(@object, @string, 1);
}

/// <summary>
/// Appends through wd and returns wd's int result unchanged, so the success convention is wd's.
/// </summary>
internal static unsafe int cJSON_AddItemToArray(cJSON* array, cJSON* item) {
    return wd(array, item);
}

/// <summary>
/// Detaches element which from the array before cJSON_Delete frees it. The array's sibling links
/// are rewritten first and never point at freed memory.
/// </summary>
internal static unsafe void cJSON_DeleteItemFromArray(cJSON* array, int which) {
    cJSON_Delete(cJSON_DetachItemFromArray(array, which));
}

/// <summary>
/// Finds the member with the same 0 flag as cJSON_GetObjectItem and unlinks it through
/// cJSON_DetachItemViaPointer. The returned item now belongs to the caller, who must free it or
/// attach it somewhere else.
/// </summary>
internal static unsafe cJSON* cJSON_DetachItemFromObject(cJSON* @object, sbyte* @string) {
    cJSON* item = wb(@object, @string, 0);
    return cJSON_DetachItemViaPointer(@object, item);
}

/// <summary>
/// Case-sensitive twin of cJSON_DetachItemFromObject; only the 1 passed to wb differs.
/// </summary>
internal static unsafe cJSON* cJSON_DetachItemFromObjectCaseSensitive(cJSON* @object, sbyte* @string) {
    cJSON* item = wb(@object, @string, 1);
    return cJSON_DetachItemViaPointer(@object, item);
}

internal static unsafe void cJSON_DeleteItemFromObject(cJSON* @object, sbyte* @string) {
    cJSON* item = wb(@object, @string, 0);
    cJSON_Delete(cJSON_DetachItemViaPointer(@object, item));
}

/// <summary>
/// Same three steps as cJSON_DeleteItemFromObject, with the case-sensitive flag 1.
/// </summary>
internal static unsafe void cJSON_DeleteItemFromObjectCaseSensitive(cJSON* @object, sbyte* @string) {
    cJSON* item = wb(@object, @string, 1);
    cJSON_Delete(cJSON_DetachItemViaPointer(@object, item));
}

/// <summary>
/// Delegates the replacement to wf with flag 0 and returns its int result. What happens to newitem
/// and to the replaced member is decided inside wf.
/// </summary>
internal static unsafe int cJSON_ReplaceItemInObject(cJSON* @object, sbyte* @string, cJSON* newitem) {
    return wf(@object, @string, newitem, 0);
}

/// <summary>
/// Case-sensitive counterpart of cJSON_ReplaceItemInObject; wf receives 1.
/// </summary>
internal static unsafe int cJSON_ReplaceItemInObjectCaseSensitive(cJSON* @object, sbyte* @string, cJSON* newitem) {
    return wf(@object, @string, newitem, 1);
}

/// <summary>
/// Passes self and str to akr with true as the flag, then returns the same self pointer so the
/// result can stand in for the argument.
/// </summary>
internal static unsafe sdb.Value* wu(sdb.Value* self, sbyte* str) {
    akr(self, str, true);
    return self;
}

/// <summary>
/// Has no DllImport: the method is extern and marked Unmanaged with PreserveSig, so its signature
/// is used exactly as written. The bool is marshalled as one byte (U1) to match a one-byte native
/// bool rather than the four-byte Win32 BOOL default.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void akr(sdb.Value* p0, sbyte* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

/// <summary>
/// Reinterprets self as a UTF8String and hands it to ala with no conversion. This only works while
/// std.bw begins with the UTF8String layout.
/// </summary>
internal static unsafe void xa(std.bw* self) {
    ala((autodesk.platform.core.@string.UTF8String*) self);
}

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void ala(autodesk.platform.core.@string.UTF8String* p0);

/// <summary>
/// Empty body; calling it on any pointer, null included, has no effect.
/// </summary>
internal static unsafe void xj(std.cs* self) {
}

/// <summary>
/// Writes the node address into the first eight bytes of self and ignores _Plist, so self then
/// holds only that address. The same pointer is returned for chaining.
/// </summary>
internal static unsafe std.ca* xk(std.ca* self, std.cq* _Pnode, std.cr* _Plist) {
    *(long*) self = (long) _Pnode;
    return self;
}

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void akp(sdb.Value* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void akq(sdb.Value* p0);

/// <summary>
/// The bool argument is marshalled as one byte (U1), like every bool parameter and return in these
/// declarations. Changing that would shift how the native side reads the value.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void aks(sdb.Value* p0, void* p1, int p2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p3);

/// <summary>
/// C tolower takes and returns an int, so EOF and every unsigned-char value fit. Characters with no
/// lowercase form come back unchanged.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern int tolower(int p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern void _invalid_parameter_noinfo_noreturn();

/// <summary>
/// This function and the other __Cxx and _Cxx imports nearby are MSVC runtime functions for C++
/// exception handling. They are imported from RevitLMVTKInteropNative like the rest and receive raw
/// pointers with no wrapping.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern int __CxxQueryExceptionSize();

/// <summary>
/// Raises a native C++ exception from an object pointer and its _s__ThrowInfo descriptor. It does
/// not return normally.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe int __CxxDetectRethrow(void* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

/// <summary>
/// Empty body: nothing is released or reset.
/// </summary>
internal static unsafe void xr(std.ct._Bxty* self) {
}

/// <summary>
/// Overwrites the first eight bytes of self with what yn returns for self viewed as std.cu.
/// Whatever was stored there before is discarded, not released.
/// </summary>
internal static unsafe void xs(std.ce* self) {
    *(long*) self = yn((std.cu*) self);
}

/// <summary>
/// Allocates raw storage for _Count elements of 64 bytes each and casts it to the element pointer
/// type. No constructors run, so the caller must initialize every slot before reading it.
/// </summary>
internal static unsafe std.ck* yx(std.cu* self, ulong _Count) {
    // 288230376151711743 is floor((2^64 − 1) / 64), the largest count whose byte size still fits
    // in 64 bits. Larger counts are handed to wq before the multiplication.
    if (_Count > 288230376151711743UL) {
        wq();
    }

    ulong byteCount = _Count * 64UL;
    void* result;
    // Requests of 4096 bytes or more go through aaw and smaller nonzero ones through @new. A count
    // of zero calls neither and yields null. Example: 63 elements are 4032 bytes and use @new; 64
    // elements are 4096 bytes and use aaw.
    if (byteCount >= 4096UL) {
        result = aaw(byteCount);
    }
    else if (byteCount != 0UL) {
        result = @new(byteCount);
    }
    else {
        result = null;
    }

    return (std.ck*) result;
}

internal static unsafe std.cm* yz(std.cv* self, ulong _Count) {
    if (_Count > 288230376151711743UL) {
        wq();
    }

    ulong byteCount = _Count * 64UL;
    void* result;
    if (byteCount >= 4096UL) {
        result = aaw(byteCount);
    }
    else if (byteCount != 0UL) {
        result = @new(byteCount);
    }
    else {
        result = null;
    }

    return (std.cm*) result;
}

/// <summary>
/// Allocates _Count elements of 72 bytes each. The bound 256204778801521550 × 72 =
/// 18446744073709551600 is the largest multiple of 72 not above 2^64 − 1.
/// </summary>
internal static unsafe std.co* zb(std.cw* self, ulong _Count) {
    if (_Count > 256204778801521550UL) {
        wq();
    }

    ulong byteCount = _Count * 72UL;
    void* result;
    // Example for 72-byte elements: 56 elements are 4032 bytes and use @new; 57 are 4104 bytes and
    // use aaw; zero yields null.
    if (byteCount >= 4096UL) {
        result = aaw(byteCount);
    }
    else if (byteCount != 0UL) {
        result = @new(byteCount);
    }
    else {
        result = null;
    }

    return (std.co*) result;
}

/// <summary>
/// Allocates _Count elements of 88 bytes each. The bound 209622091746699450 × 88 =
/// 18446744073709551600, the largest multiple of 88 that fits in 64 bits.
/// </summary>
internal static unsafe std.cq* zd(std.cx* self, ulong _Count) {
    if (_Count > 209622091746699450UL) {
        wq();
    }

    ulong byteCount = _Count * 88UL;
    void* result;
    // Example for 88-byte elements: 46 elements are 4048 bytes and use @new, while 47 are 4136
    // bytes and use aaw.
    if (byteCount >= 4096UL) {
        result = aaw(byteCount);
    }
    else if (byteCount != 0UL) {
        result = @new(byteCount);
    }
    else {
        result = null;
    }

    return (std.cq*) result;
}

/// <summary>
/// Always returns 9223372036854775807, which is long.MaxValue (2^63 − 1), whatever self is. The
/// limit therefore also fits in a signed 64-bit value.
/// </summary>
internal static unsafe ulong zf(std.bt* self) {
    return 9223372036854775807UL;
}

/// <summary>
/// Reinterprets self as std.dg and forwards to zl. zi, zj and zk follow the same cast-and-forward
/// shape with their own type pairs. Each relies on the source type beginning with the target type's
/// layout.
/// </summary>
internal static unsafe void zh(std.dn* self) {
    zl((std.dg*) self);
}

/// <summary>
/// Casts to std.di and forwards to zm; nothing else happens.
/// </summary>
internal static unsafe void zi(std.dp* self) {
    zm((std.di*) self);
}

/// <summary>
/// Casts to std.dk and forwards to zn.
/// </summary>
internal static unsafe void zj(std.dq* self) {
    zn((std.dk*) self);
}

/// <summary>
/// Casts to std.dm and forwards to zo.
/// </summary>
internal static unsafe void zk(std.dr* self) {
    zo((std.dm*) self);
}

internal static unsafe sbyte* aam(std.cz* _Al, ulong* _Capacity) {
    *_Capacity = *_Capacity + 1UL;
    ulong byteCount = *_Capacity;
    void* result;
    if (byteCount >= 4096UL) {
        result = aaw(byteCount);
    }
    else if (byteCount != 0UL) {
        result = @new(byteCount);
    }
    else {
        result = null;
    }

    *_Capacity = *_Capacity - 1UL;
    return (sbyte*) result;
}

/// <summary>
/// Same 64-byte scheme as yx and yz, returning std.bu storage. The same count limit and the same
/// 4096-byte split apply.
/// </summary>
internal static unsafe std.bu* aay(std.cy* self, ulong _Count) {
    if (_Count > 288230376151711743UL) {
        wq();
    }

    ulong byteCount = _Count * 64UL;
    void* result;
    if (byteCount >= 4096UL) {
        result = aaw(byteCount);
    }
    else if (byteCount != 0UL) {
        result = @new(byteCount);
    }
    else {
        result = null;
    }

    return (std.bu*) result;
}

/// <summary>
/// The imports from here through aqt bind cloudplatform string, package, math and designdescription
/// entry points. All take raw pointers, so the managed caller provides the storage and must keep
/// every pointer valid for the whole call.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void akt(autodesk.cloudplatform.core.@string.UTF8String* p0);

/// <summary>
/// Three overloads share the name aku and differ only in the second argument: a C string, nothing,
/// or another UTF8String. Each returns the same pointer type as its first argument.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.@string.UTF8String* aku(autodesk.cloudplatform.core.@string.UTF8String* p0, sbyte* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.@string.UTF8String* aku(autodesk.cloudplatform.core.@string.UTF8String* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.@string.UTF8String* aku(autodesk.cloudplatform.core.@string.UTF8String* p0, autodesk.cloudplatform.core.@string.UTF8String* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe sbyte* akv(autodesk.cloudplatform.core.@string.UTF8String* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.@string.UTF8String* akw(autodesk.cloudplatform.package.Package* p0);

/// <summary>
/// Both the result and the third argument are one-byte bools (U1). The Package comes first and the
/// AssetEntry second.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool akx(autodesk.cloudplatform.package.Package* p0, autodesk.cloudplatform.package.AssetEntry* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

/// <summary>
/// Takes five UTF8String pointers, two 64-bit unsigned values and the AssetEntry pointer it returns
/// the same type as. The arguments are passed in this exact order with no named mapping, so the
/// declaration must match the native parameter order.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.AssetEntry* aky(autodesk.cloudplatform.package.AssetEntry* p0, autodesk.cloudplatform.core.@string.UTF8String* p1, autodesk.cloudplatform.core.@string.UTF8String* p2, autodesk.cloudplatform.core.@string.UTF8String* p3, autodesk.cloudplatform.core.@string.UTF8String* p4, ulong p5, ulong p6, autodesk.cloudplatform.core.@string.UTF8String* p7);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void akz(autodesk.cloudplatform.package.AssetEntry* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.MaterialWriterStream* amf(autodesk.cloudplatform.package.Package* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.SimpleMaterial* amg(autodesk.cloudplatform.package.SimpleMaterial* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void amh(autodesk.cloudplatform.package.SimpleMaterial* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void ami(autodesk.cloudplatform.package.SimpleMaterial* p0, sbyte* p1);

/// <summary>
/// The ColorType enum is passed by value as its underlying integer, and the Color is passed by
/// address, so the caller supplies the Color storage.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void amj(autodesk.cloudplatform.package.SimpleMaterial* p0, autodesk.cloudplatform.package.SimpleMaterial.ColorType p1, autodesk.cloudplatform.package.SimpleMaterial.Color* p2);

/// <summary>
/// Like amj but for a scalar: a ScalarType enum value and a float are passed by value.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void amk(autodesk.cloudplatform.package.SimpleMaterial* p0, autodesk.cloudplatform.package.SimpleMaterial.ScalarType p1, float p2);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.@string.UTF8String* aml(autodesk.cloudplatform.package.SimpleMaterial* p0, autodesk.cloudplatform.core.@string.UTF8String* p1);

/// <summary>
/// The two UTF8String pointers are passed in a fixed order, and the one-byte bool result comes back
/// through U1. amn below has the same shape, so swapping the two calls would still compile.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool amm(autodesk.cloudplatform.package.MaterialWriterStream* p0, autodesk.cloudplatform.core.@string.UTF8String* p1, autodesk.cloudplatform.core.@string.UTF8String* p2);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool amn(autodesk.cloudplatform.package.MaterialWriterStream* p0, autodesk.cloudplatform.core.@string.UTF8String* p1, autodesk.cloudplatform.core.@string.UTF8String* p2);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.math.aq* amt(autodesk.cloudplatform.core.math.aq* p0, autodesk.cloudplatform.core.math.aq* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.math.ao* amu(autodesk.cloudplatform.core.math.ao* p0, autodesk.cloudplatform.core.math.ao* p1);

/// <summary>
/// Takes nine floats after the target pointer, passed positionally. Their order must match the
/// native parameter order exactly.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.math.ap* amv(autodesk.cloudplatform.core.math.ap* p0, float p1, float p2, float p3, float p4, float p5, float p6, float p7, float p8, float p9);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void amw(autodesk.cloudplatform.core.math.ao* p0);

/// <summary>
/// Takes three doubles, whereas amz, anb and anj take three floats. Values passed here keep double
/// precision up to the native boundary.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.math.ao* amx(autodesk.cloudplatform.core.math.ao* p0, double p1, double p2, double p3);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void amy(autodesk.cloudplatform.core.math.an* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.math.an* amz(autodesk.cloudplatform.core.math.an* p0, float p1, float p2, float p3);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void ana(autodesk.cloudplatform.core.math.fb* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.math.fb* anb(autodesk.cloudplatform.core.math.fb* p0, float p1, float p2, float p3);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void anc(autodesk.cloudplatform.core.math.am* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.math.am* ane(autodesk.cloudplatform.core.math.am* p0, double p1, double p2, double p3);

/// <summary>
/// Returns a float pointer for an int position inside the aq object. The pointer refers to native
/// memory owned by that object, not to a managed copy.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe float* anf(autodesk.cloudplatform.core.math.aq* p0, int p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void ang(autodesk.cloudplatform.core.math.aq* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.math.aq* baf(autodesk.cloudplatform.core.math.aq* p0, autodesk.cloudplatform.core.math.aq* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe float anh(autodesk.cloudplatform.core.math.aq* p0, autodesk.cloudplatform.core.math.aq* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.math.aq* ani(autodesk.cloudplatform.core.math.aq* p0, autodesk.cloudplatform.core.math.aq* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.math.aq* anj(autodesk.cloudplatform.core.math.aq* p0, float p1, float p2, float p3);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe float ank(autodesk.cloudplatform.core.math.ar* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe float anl(autodesk.cloudplatform.core.math.ar* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe float anm(autodesk.cloudplatform.core.math.ar* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe float* bag(autodesk.cloudplatform.core.math.aq* p0, int p1);

/// <summary>
/// Takes an ap, an am and a float and returns an IAffineTransform pointer. The caller receives only
/// the raw pointer and must follow the native side's rules for its lifetime.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.math.IAffineTransform* ann(autodesk.cloudplatform.core.math.ap* p0, autodesk.cloudplatform.core.math.am* p1, float p2);

/// <summary>
/// Compares two aq objects with a float argument and returns a one-byte bool.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool ano(autodesk.cloudplatform.core.math.aq* p0, autodesk.cloudplatform.core.math.aq* p1, float p2);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.math.an* anp(autodesk.cloudplatform.core.math.aq* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe float anq(autodesk.cloudplatform.core.math.aq* p0);

/// <summary>
/// anr takes no arguments and returns a float; ans below takes a single float. Neither refers to
/// any object pointer.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern float anr();

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern void ans(float p0);

/// <summary>
/// Three trailing bools are each marshalled as one byte. They are positional, so their order must
/// match the native function's.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool ant(autodesk.cloudplatform.package.GeometryWriterStream* p0, sbyte* p1, uint p2, uint p3, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p4, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p5, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p6);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool anu(autodesk.cloudplatform.package.GeometryWriterStream* p0, autodesk.cloudplatform.package.fh* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

/// <summary>
/// Mixes two uint values, one bool and a float after the C string. Like ant, this is a positional
/// contract with the native side.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool anv(autodesk.cloudplatform.package.GeometryWriterStream* p0, sbyte* p1, uint p2, uint p3, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p4, float p5);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool anw(autodesk.cloudplatform.package.GeometryWriterStream* p0, autodesk.cloudplatform.package.fh* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool anx(autodesk.cloudplatform.package.GeometryWriterStream* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool any(autodesk.cloudplatform.package.GeometryWriterStream* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool anz(autodesk.cloudplatform.package.GeometryWriterStream* p0, float p1, float p2, float p3);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool aoa(autodesk.cloudplatform.package.GeometryWriterStream* p0, float p1, float p2, float p3);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool aob(autodesk.cloudplatform.package.GeometryWriterStream* p0, float p1, float p2, uint p3);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool aoc(autodesk.cloudplatform.package.GeometryWriterStream* p0, uint p1, uint p2, uint p3);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool aod(autodesk.cloudplatform.package.GeometryWriterStream* p0, uint p1);

/// <summary>
/// The second argument is a full 64-bit unsigned value, passed by value.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void aoe(autodesk.cloudplatform.package.GeometryWriterStream* p0, ulong p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.math.IAffineTransform* aof(autodesk.cloudplatform.package.InstanceTreeNode* p0, autodesk.cloudplatform.package.InstanceTreeNode.PathID* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.CameraDefinition* aog(autodesk.cloudplatform.package.CameraDefinition* p0, autodesk.cloudplatform.package.ICameraDefinition.Projection p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void aoh(autodesk.cloudplatform.package.CameraDefinition* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void aoi(autodesk.cloudplatform.package.CameraDefinition* p0, autodesk.cloudplatform.core.math.an* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void aoj(autodesk.cloudplatform.package.CameraDefinition* p0, autodesk.cloudplatform.core.math.an* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void aok(autodesk.cloudplatform.package.CameraDefinition* p0, autodesk.cloudplatform.core.math.fb* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void aol(autodesk.cloudplatform.package.CameraDefinition* p0, float p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void aom(autodesk.cloudplatform.package.CameraDefinition* p0, float p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void aon(autodesk.cloudplatform.package.CameraDefinition* p0, float p1);

/// <summary>
/// Takes the Package to fill, a UTF8String and an IReadFileMap pointer, and returns the Package
/// pointer type.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.Package* aoo(autodesk.cloudplatform.package.Package* p0, autodesk.cloudplatform.core.@string.UTF8String* p1, autodesk.cloudplatform.package.IReadFileMap* p2);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void aop(autodesk.cloudplatform.package.Package* p0);

/// <summary>
/// The bool and the CompressionLevel enum are passed by value; the result is a one-byte bool.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool aoq(autodesk.cloudplatform.package.Package* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1, autodesk.cloudplatform.package.Package.CompressionLevel p2);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool aor(autodesk.cloudplatform.package.Package* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.Metadata* aos(autodesk.cloudplatform.package.Package* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.GeometryWriterStream* aot(autodesk.cloudplatform.package.Package* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.InstanceTreeWriterStream* aou(autodesk.cloudplatform.package.Package* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.CameraDefinitionWriterStream* aov(autodesk.cloudplatform.package.Package* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void aow(autodesk.cloudplatform.package.InstanceTreeWriterStream* p0, autodesk.cloudplatform.package.InstanceTreeNode* p1);

/// <summary>
/// p2 is a raw uint address, so the caller supplies storage for the uint. The one-byte bool result
/// reports the call's outcome.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool aox(autodesk.cloudplatform.package.CameraDefinitionWriterStream* p0, autodesk.cloudplatform.package.CameraDefinition* p1, uint* p2);

/// <summary>
/// Two overloads named aoy: one takes only the fh, the other also takes two an pointers.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.fh* aoy(autodesk.cloudplatform.package.fh* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.fh* aoy(autodesk.cloudplatform.package.fh* p0, autodesk.cloudplatform.core.math.an* p1, autodesk.cloudplatform.core.math.an* p2);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void aoz(autodesk.cloudplatform.package.fh* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.math.an* apa(autodesk.cloudplatform.package.fh* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.math.an* apb(autodesk.cloudplatform.package.fh* p0);

/// <summary>
/// Takes two fh pointers and an IAffineTransform pointer and returns the fh pointer type.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.fh* apc(autodesk.cloudplatform.package.fh* p0, autodesk.cloudplatform.package.fh* p1, autodesk.cloudplatform.core.math.IAffineTransform* p2);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.fh* apd(autodesk.cloudplatform.package.fh* p0, autodesk.cloudplatform.package.fh* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void ape(autodesk.cloudplatform.package.Metadata* p0, autodesk.cloudplatform.core.@string.UTF8String* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void apf(autodesk.cloudplatform.package.Metadata* p0, autodesk.cloudplatform.package.InstanceTreeNode.PathID* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void apg(autodesk.cloudplatform.package.Metadata* p0, autodesk.cloudplatform.core.math.fb* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void aph(autodesk.cloudplatform.package.Metadata* p0, autodesk.cloudplatform.core.math.fb* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void api(autodesk.cloudplatform.package.Metadata* p0, autodesk.cloudplatform.core.math.fb* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void apj(autodesk.cloudplatform.package.Metadata* p0, autodesk.cloudplatform.core.@string.UTF8String* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void apk(autodesk.cloudplatform.package.Metadata* p0, autodesk.cloudplatform.core.@string.UTF8String* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void apl(autodesk.cloudplatform.package.Metadata* p0, autodesk.cloudplatform.core.math.ao* p1, autodesk.cloudplatform.core.math.ao* p2);

/// <summary>
/// Takes a Metadata, an ao and a UTF8String, all by address.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void apm(autodesk.cloudplatform.package.Metadata* p0, autodesk.cloudplatform.core.math.ao* p1, autodesk.cloudplatform.core.@string.UTF8String* p2);

/// <summary>
/// Returns a CustomNumberProperty pointer from a Metadata, a UTF8String and a double. apz further
/// down takes that pointer type together with a double.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.CustomNumberProperty* apn(autodesk.cloudplatform.package.Metadata* p0, autodesk.cloudplatform.core.@string.UTF8String* p1, double p2);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.CustomNumberProperty* apo(autodesk.cloudplatform.package.Metadata* p0, autodesk.cloudplatform.core.@string.UTF8String* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.InstanceTreeNode* app(autodesk.cloudplatform.core.math.IAffineTransform* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool apq(autodesk.cloudplatform.package.InstanceTreeNode* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.InstanceTreeNode* apr(autodesk.cloudplatform.package.InstanceTreeNode* p0, autodesk.cloudplatform.core.math.IAffineTransform* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.InstanceTreeNode* aps(autodesk.cloudplatform.package.InstanceTreeNode* p0, autodesk.cloudplatform.core.math.IAffineTransform* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.InstanceTreeNode* apt(autodesk.cloudplatform.package.InstanceTreeNode* p0, autodesk.cloudplatform.core.math.IAffineTransform* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.package.InstanceTreeNode.PathID* apu(autodesk.cloudplatform.package.InstanceTreeNode* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void apv(autodesk.cloudplatform.package.InstanceTreeNode* p0, ulong p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void apw(autodesk.cloudplatform.package.InstanceTreeNode* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

/// <summary>
/// Takes a C string, a uint and a second InstanceTreeNode, and returns a one-byte bool.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool apx(autodesk.cloudplatform.package.InstanceTreeNode* p0, sbyte* p1, uint p2, autodesk.cloudplatform.package.InstanceTreeNode* p3);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool apy(autodesk.cloudplatform.package.InstanceTreeNode* p0, uint p1, autodesk.cloudplatform.package.InstanceTreeNode* p2);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void apz(autodesk.cloudplatform.package.CustomNumberProperty* p0, double p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.designdescription.DesignObject* aqa(autodesk.cloudplatform.designdescription.DesignObject* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void aqb(autodesk.cloudplatform.designdescription.DesignObject* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.designdescription.DesignObject* aqc(autodesk.cloudplatform.designdescription.DesignObject* p0, autodesk.cloudplatform.core.@string.UTF8String* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.designdescription.DesignObject* aqd(autodesk.cloudplatform.designdescription.DesignObject* p0, autodesk.cloudplatform.core.@string.UTF8String* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.designdescription.DesignObject* aqe(autodesk.cloudplatform.designdescription.DesignObject* p0, autodesk.cloudplatform.core.@string.UTF8String* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.designdescription.DesignObject* aqf(autodesk.cloudplatform.designdescription.DesignObject* p0, autodesk.cloudplatform.designdescription.DesignObject* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.designdescription.DesignObject* aqg(autodesk.cloudplatform.designdescription.DesignObject* p0, autodesk.cloudplatform.core.@string.UTF8String* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.designdescription.DesignDescription* aqh(autodesk.cloudplatform.designdescription.DesignDescription* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void aqi(autodesk.cloudplatform.designdescription.DesignDescription* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.designdescription.DesignDescription* aqj(autodesk.cloudplatform.designdescription.DesignDescription* p0, autodesk.cloudplatform.core.@string.UTF8String* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.designdescription.DesignDescription* aqk(autodesk.cloudplatform.designdescription.DesignDescription* p0, autodesk.cloudplatform.core.@string.UTF8String* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.designdescription.DesignDescription* aql(autodesk.cloudplatform.designdescription.DesignDescription* p0, autodesk.cloudplatform.core.@string.UTF8String* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.designdescription.DesignDescription* aqm(autodesk.cloudplatform.designdescription.DesignDescription* p0, autodesk.cloudplatform.designdescription.DesignGraph* p1);

/// <summary>
/// Returns a one-byte bool for a DesignDescription and a UTF8String.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool aqn(autodesk.cloudplatform.designdescription.DesignDescription* p0, autodesk.cloudplatform.core.@string.UTF8String* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.designdescription.DesignGraph* aqo(autodesk.cloudplatform.designdescription.DesignGraph* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void aqp(autodesk.cloudplatform.designdescription.DesignGraph* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.designdescription.DesignGraph* aqq(autodesk.cloudplatform.designdescription.DesignGraph* p0, autodesk.cloudplatform.core.@string.UTF8String* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.designdescription.DesignGraph* aqr(autodesk.cloudplatform.designdescription.DesignGraph* p0, autodesk.cloudplatform.designdescription.DesignObject* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.designdescription.DesignGraph* aqs(autodesk.cloudplatform.designdescription.DesignGraph* p0, autodesk.cloudplatform.designdescription.DesignObject* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.cloudplatform.core.@string.UTF8String* aqt(autodesk.cloudplatform.core.@string.UTF8String* p0, autodesk.cloudplatform.core.@string.UTF8String* p1);

/// <summary>
/// Four overloads named alb differ by their second argument: another UTF8String, a C string,
/// nothing, or a WideString. All return the same UTF8String pointer type as their first argument.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.platform.core.@string.UTF8String* alb(autodesk.platform.core.@string.UTF8String* p0, autodesk.platform.core.@string.UTF8String* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.platform.core.@string.UTF8String* alb(autodesk.platform.core.@string.UTF8String* p0, sbyte* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.platform.core.@string.UTF8String* alb(autodesk.platform.core.@string.UTF8String* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.platform.core.@string.UTF8String* alb(autodesk.platform.core.@string.UTF8String* p0, autodesk.platform.core.@string.WideString* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe sbyte* alc(autodesk.platform.core.@string.UTF8String* p0);

/// <summary>
/// Compares or relates two UTF8String objects and returns the outcome as a one-byte bool.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool ald(autodesk.platform.core.@string.UTF8String* p0, autodesk.platform.core.@string.UTF8String* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe sbyte* ale(autodesk.platform.core.@string.UTF8String* p0);

/// <summary>
/// Like akr, the pdb declarations from here through amb carry no DllImport. They are extern methods
/// marked Unmanaged and PreserveSig, so each signature is used exactly as written.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe pdb.PropertyDatabase* alf(pdb.PropertyDatabase* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void alg(pdb.PropertyDatabase* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool alh(sbyte* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

/// <summary>
/// Besides the database and a C string, it takes three bools, each marshalled as one byte and
/// positional.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool ali(pdb.PropertyDatabase* p0, sbyte* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p3, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p4);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool alj(pdb.PropertyDatabase* p0, sbyte* p1);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool alk(pdb.PropertyDatabase* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool all(pdb.PropertyDatabase* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe pdb.ExternalReferenceMap* alm(pdb.ExternalReferenceMap* p0, sbyte* p1, sbyte* p2);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void aln(pdb.ExternalReferenceMap* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe pdb.PropertyTable* alo(pdb.PropertyTable* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void alp(pdb.PropertyTable* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool alq(pdb.PropertyTable* p0, pdb.PropertyDatabase* p1, sbyte* p2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p3);

/// <summary>
/// alr and als take a PropertyTable and an AttributeDef and return a 64-bit signed value. The
/// return type is long, so no truncation happens across the boundary.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe long alr(pdb.PropertyTable* p0, pdb.AttributeDef* p1);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe long als(pdb.PropertyTable* p0, pdb.AttributeDef* p1);

/// <summary>
/// alt, alu and alv share one shape: a PropertyTable, an sdb.Value and a long, returning a long.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe long alt(pdb.PropertyTable* p0, sdb.Value* p1, long p2);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe long alu(pdb.PropertyTable* p0, sdb.Value* p1, long p2);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe long alv(pdb.PropertyTable* p0, sdb.Value* p1, long p2);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe long alw(pdb.PropertyTable* p0, sdb.Value* p1);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe long alx(pdb.PropertyTable* p0, long p1, long p2, long p3);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe long aly(pdb.PropertyTable* p0, long p1, long p2, sdb.Value* p3);

/// <summary>
/// Takes a long followed by two C strings. Both strings are passed as raw byte pointers with no
/// managed marshalling.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void alz(pdb.PropertyTable* p0, long p1, sbyte* p2, sbyte* p3);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe long ama(pdb.PropertyTable* p0, long p1, sbyte* p2);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void amb(pdb.PropertyTable* p0, pdb.ExternalReferenceMap* p1);

/// <summary>
/// This function and __std_exception_destroy further down are MSVC runtime helpers for the data
/// inside std::exception. Copied data must later be released with the destroy call.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void amd(sbyte* p0);

/// <summary>
/// Two delete overloads: one takes only the pointer, the other also takes the block size. aby and
/// adf use the sized form with the exact byte count of the object they free.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void delete(void* p0);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void delete(void* p0, ulong p1);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void ako(void* p0, ulong p1);

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void* @new(ulong p0);

/// <summary>
/// Empty body: calling it releases nothing, whatever pointer and tag are passed.
/// </summary>
internal static unsafe void delete(void* pointer, void* place, f.__clr_placement_new_t tag) {
}

/// <summary>
/// Copies the first eight bytes of self into target and returns target. After the call both hold
/// the same value.
/// </summary>
internal static unsafe std.ej* abs(std.ee* self, std.ej* target) {
    *(long*) target = *(long*) self;
    return target;
}

/// <summary>
/// Forwards to abw with self unchanged.
/// </summary>
internal static unsafe void abt(std.ee* self) {
    abw(self);
}

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

/// <summary>
/// Stores the FileReference address in the first eight bytes of self. _Pvector is accepted but
/// never read.
/// </summary>
internal static unsafe std.ei* abv(std.ei* self,
    autodesk.platform.assets.json.ToJSON.FileReference* _Parg,
    std._Container_base0* _Pvector) {
    *(long*) self = (long) _Parg;
    return self;
}

/// <summary>
/// Runs acn on self with the pointer stored in self, then frees that pointer as a 24-byte block
/// through sized delete. The stored value is not cleared afterwards, so self must not be used
/// again.
/// </summary>
internal static unsafe void aby(std.ef* self) {
    acn((std.ek*) self, *(long*) self);
    delete((void*) *(long*) self, 24UL);
}

/// <summary>
/// Allocates _Count elements of 24 bytes each. The bound 768614336404564650 × 24 =
/// 18446744073709551600, the largest multiple of 24 that fits in 64 bits.
/// </summary>
internal static unsafe std.el* aca(std.ek* self, ulong _Count) {
    if (_Count > 768614336404564650UL) {
        wq();
    }

    ulong num = _Count * 24UL;
    void* result;
    // Example for 24-byte elements: 170 elements are 4080 bytes and use @new; 171 are 4104 bytes
    // and use aaw; zero yields null.
    if (num >= 4096UL) {
        result = aaw(num);
    }
    else if (num != 0UL) {
        result = @new(num);
    }
    else {
        result = null;
    }

    return (std.el*) result;
}

/// <summary>
/// Casts self to std.ep and forwards to acs.
/// </summary>
internal static unsafe void acr(std.eo* self) {
    acs((std.ep*) self);
}

/// <summary>
/// C memmove copies p2 bytes and works correctly when the two ranges overlap. It returns p0.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

/// <summary>
/// Returns the model-space center of a Revit bounding box. It averages the box-space minimum and
/// maximum, then maps the result through the box's Transform.
/// </summary>
internal static Autodesk.Revit.DB.XYZ GetBoundingBoxCenter(Autodesk.Revit.DB.BoundingBoxXYZ bbox) {
    // In the Revit API, get_Bounds(0) is the box's Min corner and get_Bounds(1) its Max, both in
    // the box's own coordinates.
    Autodesk.Revit.DB.XYZ minPoint = bbox.get_Bounds(0);
    Autodesk.Revit.DB.XYZ maxPoint = bbox.get_Bounds(1);
    // Example: Min (0,0,0) and Max (2,4,6) give (1,2,3) before the transform. With an identity
    // Transform, (1,2,3) is also the result.
    Autodesk.Revit.DB.XYZ point = minPoint.Add(maxPoint).Divide(2.0);
    return bbox.Transform.OfPoint(point);
}

/// <summary>
/// Frees the data that __std_exception_copy filled in.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

/// <summary>
/// C strnlen counts bytes up to the first zero byte but never beyond p1. It returns p1 when no zero
/// byte appears within that range.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe ulong strnlen(sbyte* p0, ulong p1);

/// <summary>
/// C strtol parses in base p2 and reports the end position through p1. The int return matches C
/// long on Windows, which is 32 bits wide.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe int strtol(sbyte* p0, sbyte** p1, int p2);

/// <summary>
/// MSVC runtime helper behind C++ dynamic_cast. It receives the object pointer, an offset, source
/// and target type descriptors and a flag.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

/// <summary>
/// Builds the plane of one face of a Revit bounding box. dim selects the axis (0 = X, 1 = Y, 2 = Z)
/// and idx selects the face (0 = Min side, otherwise Max side). The normal points out of the box,
/// and both origin and normal are mapped into model space through the box's Transform.
/// </summary>
internal static Autodesk.Revit.DB.Plane GetBoundingBoxFacePlane(Autodesk.Revit.DB.BoundingBoxXYZ bbox, int dim, int idx) {
    Autodesk.Revit.DB.XYZ origin = null;
    Autodesk.Revit.DB.XYZ normal = null;
    // Reads the face's coordinate along the chosen axis. dim indexes the XYZ, so it must be 0, 1
    // or 2.
    double boundValue = bbox.get_Bounds(idx)[dim];
    // Any dim outside 0 to 2 matches no case and leaves origin and normal null.
    switch (dim) {
        case 0: {
            // Only the chosen axis coordinate matters for a plane perpendicular to that axis, so
            // the other two components can be zero and the plane still passes through the face.
            origin = new Autodesk.Revit.DB.XYZ(boundValue, 0.0, 0.0);
            normal = new Autodesk.Revit.DB.XYZ(1.0, 0.0, 0.0);
            break;
        }
        case 1: {
            origin = new Autodesk.Revit.DB.XYZ(0.0, boundValue, 0.0);
            normal = new Autodesk.Revit.DB.XYZ(0.0, 1.0, 0.0);
            break;
        }
        case 2: {
            origin = new Autodesk.Revit.DB.XYZ(0.0, 0.0, boundValue);
            normal = new Autodesk.Revit.DB.XYZ(0.0, 0.0, 1.0);
            break;
        }
    }

    double sign;
    // The Min face's outward normal points toward negative values, so idx 0 flips it. Example: dim
    // 1, idx 0 with Min y = -2 gives origin (0,-2,0) and normal (0,-1,0). idx 1 with Max y = 3
    // gives (0,3,0) and (0,1,0).
    if (idx != 0) {
        sign = 1.0;
    }
    else {
        sign = -1.0;
    }

    normal = normal.Multiply(sign);
    // The origin goes through OfPoint, which applies rotation and translation. The normal goes
    // through OfVector, which applies only the rotational part, so the normal is not shifted by
    // the box's position.
    Autodesk.Revit.DB.Transform transform = bbox.Transform;
    origin = transform.OfPoint(origin);
    normal = transform.OfVector(normal);
    return Autodesk.Revit.DB.Plane.CreateByNormalAndOrigin(normal, origin);
}

[return:
    System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsParameterInLineBounds(Autodesk.Revit.DB.Line line, double param) {
    if (!line.IsBound) {
        return true;
    }

    // Widening each end by 1E-09 counts hits that land on an endpoint but are off by rounding as
    // on the line. Example: end parameters 0 and 5 accept 5.0000000005 but reject 5.00001.
    double startParameter = line.GetEndParameter(0) - 1E-09;
    double endParameter = line.GetEndParameter(1) + 1E-09;
    return startParameter <= param && param <= endParameter;
}

/// <summary>
/// Intersects a Revit plane with a line and returns the hit point. It returns null when the line is
/// parallel to the plane or when the hit lies beyond a bound line's ends.
/// </summary>
internal static Autodesk.Revit.DB.XYZ IntersectPlaneWithLine(Autodesk.Revit.DB.Plane plane, Autodesk.Revit.DB.Line line) {
    Autodesk.Revit.DB.XYZ origin = plane.Origin;
    Autodesk.Revit.DB.XYZ normal = plane.Normal;
    // Solving n · (L + t·d − O) = 0 for t gives t = n · (O − L) / (n · d), where O is the plane
    // origin, L the line origin and d its direction. The numerator and denominator below are those
    // two dot products.
    Autodesk.Revit.DB.XYZ offset = origin - line.Origin;
    double denominator = normal.DotProduct(line.Direction);
    double numerator = normal.DotProduct(offset);
    // A denominator within 1E-09 of zero means the direction is perpendicular to the normal, so
    // the line is parallel to the plane or lies in it. No single intersection exists and null is
    // returned.
    if (System.Math.Abs(denominator) <= 1E-09) {
        return null;
    }

    // Example: a plane with normal (0,0,1) through (0,0,5) and a line from the origin along
    // (0,0,1) give numerator 5 and denominator 1, so t = 5. A bound line ending at parameter 3
    // would reject that and return null.
    if (!IsParameterInLineBounds(line, numerator / denominator)) {
        return null;
    }

    // Evaluate with false treats t as a raw parameter, the same kind of value just checked against
    // the end parameters.
    return line.Evaluate(numerator / denominator, false);
}

/// <summary>
/// Grows a Revit bounding box in place by extendValue on every side of every axis. A negative value
/// shrinks it. Example: Min (0,0,0), Max (1,1,1) and 0.5 become (-0.5,-0.5,-0.5) and (1.5,1.5,1.5).
/// </summary>
internal static void ExpandBoundingBox(Autodesk.Revit.DB.BoundingBoxXYZ bbox, double extendValue) {
    // Both corners are read before either is written, so the new Max is based on the unchanged old
    // Max.
    Autodesk.Revit.DB.XYZ minPoint = bbox.get_Bounds(0);
    Autodesk.Revit.DB.XYZ maxPoint = bbox.get_Bounds(1);
    bbox.set_Bounds(0, new Autodesk.Revit.DB.XYZ(minPoint.X - extendValue, minPoint.Y - extendValue, minPoint.Z - extendValue));
    bbox.set_Bounds(1, new Autodesk.Revit.DB.XYZ(maxPoint.X + extendValue, maxPoint.Y + extendValue, maxPoint.Z + extendValue));
}

/// <summary>
/// Runs adh on self, then frees the pointer held in self's first eight bytes as a 16-byte block.
/// The field is zeroed before the delete, so self never holds the freed address.
/// </summary>
internal static unsafe void adf(std.fa* self) {
    adh(self);
    void* ptr = (void*) *(long*) self;
    *(long*) self = 0L;
    delete((void*) ptr, 16UL);
}

/// <summary>
/// Allocates _Count elements of 16 bytes each. 1152921504606846975 is 2^60 − 1, the largest count
/// whose byte size fits in 64 bits.
/// </summary>
internal static unsafe std._Container_proxy* adq(std.fe* self, ulong _Count) {
    if (_Count > 1152921504606846975UL) {
        wq();
    }

    ulong num = _Count * 16UL;
    void* result;
    // Example for 16-byte elements: 255 elements are 4080 bytes and use @new; 256 are 4096 bytes
    // and use aaw.
    if (num >= 4096UL) {
        result = aaw(num);
    }
    else if (num != 0UL) {
        result = @new(num);
    }
    else {
        result = null;
    }

    return (std._Container_proxy*) result;
}

/// <summary>
/// Allocates an array of _Count eight-byte pointer slots. 2305843009213693951 is 2^61 − 1, so the
/// byte size cannot pass 2^64 − 1. The slots are left uninitialized.
/// </summary>
internal static unsafe autodesk.cloudplatform.package.InstanceTreeNode** ads(std.fc* self, ulong _Count) {
    if (_Count > 2305843009213693951UL) {
        wq();
    }

    ulong num = _Count * 8UL;
    void* result;
    // Example: 511 slots are 4088 bytes and use @new, while 512 slots are exactly 4096 bytes and
    // use aaw.
    if (num >= 4096UL) {
        result = aaw(num);
    }
    else if (num != 0UL) {
        result = @new(num);
    }
    else {
        result = null;
    }

    return (autodesk.cloudplatform.package.InstanceTreeNode**) result;
}

/// <summary>
/// Same eight-byte-slot scheme as ads, one pointer level deeper. The limit is again 2^61 − 1 and
/// the threshold 4096 bytes.
/// </summary>
internal static unsafe autodesk.cloudplatform.package.InstanceTreeNode*** adu(std.fd* self, ulong _Count) {
    if (_Count > 2305843009213693951UL) {
        wq();
    }

    ulong num = _Count * 8UL;
    void* result;
    if (num >= 4096UL) {
        result = aaw(num);
    }
    else if (num != 0UL) {
        result = @new(num);
    }
    else {
        result = null;
    }

    return (autodesk.cloudplatform.package.InstanceTreeNode***) result;
}

/// <summary>
/// Rewrites a non-PNG texture as a PNG in strRootDir. On success both ref paths point at the new
/// file, and the pair is stored in h.Globals.userSuppliedMat under the unresolved path passed in,
/// so ResolveTexturePath can reuse it. A PNG input changes nothing. Any exception during loading,
/// conversion or saving is swallowed, and because the refs are assigned last, they keep their
/// incoming values.
/// </summary>
internal static void ConvertTextureToPng(ref string strUnresolved, ref string strResolved, string strRootDir) {
    string targetPath;
    int suffix;
    string ext;
    System.Drawing.Bitmap bitmap;
    System.Drawing.Rectangle rect;
    string basePath;
    System.Drawing.Image image;
    string fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(strUnresolved);
    string extension = System.IO.Path.GetExtension(strUnresolved);
    System.Collections.Generic.KeyValuePair<string, string> mapping;
    // The directory of the unresolved path is kept so the rewritten unresolved path stays beside
    // the reference it replaces, with only the file name changed.
    string directoryName = System.IO.Path.GetDirectoryName(strUnresolved);
    ext = ".png";
    // The comparison ignores case, so .PNG and .Png also count as PNG and are skipped. A path with
    // no extension differs from .png and is converted.
    if (string.Compare(extension, ext, true) != 0) {
        try {
            // The pixels come from the resolved path. The unresolved path only supplies the naming
            // parts taken above.
            image = System.Drawing.Image.FromFile(strResolved);
            if (image != null) {
                // The new file goes directly into strRootDir under the source's base name,
                // whatever folder the source came from.
                basePath = System.IO.Path.Combine(strRootDir, fileNameWithoutExtension);
                targetPath = basePath;
                suffix = 0;
                // The suffix is raised before the first existence check, so numbering starts at 1
                // and the bare base name is never used. Example: with out/wood-1.png already
                // present, wood.jpg tries wood-1, then settles on out/wood-2.png.
                do {
                    suffix++;
                    targetPath = string.Format("{0}-{1}", basePath, suffix);
                } while (System.IO.File.Exists(targetPath + ext));
                // The extension is added only after the loop, because the loop tests targetPath +
                // ext while keeping targetPath without it.
                targetPath = targetPath + ext;
                // Copying into a Bitmap and cloning the full rectangle as Format32bppArgb
                // normalizes the pixel format. Palette, grayscale and 24-bit sources all come out
                // as 32-bit pixels with an alpha channel.
                bitmap = new System.Drawing.Bitmap(image);
                rect = new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height);
                System.Drawing.Image converted = bitmap.Clone(rect, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                // The converted image is written before anything is disposed. The three images are
                // then released in reverse order of creation.
                converted.Save(targetPath);
                converted.Dispose();
                bitmap.Dispose();
                image.Dispose();
                // The key is the unresolved directory plus name-N.png: textures/wood.jpg with
                // suffix 2 becomes textures/wood-2.png, joined by Path.Combine's separator. The
                // value is the file actually written.
                mapping = new System.Collections.Generic.KeyValuePair<string, string>(System.IO.Path.Combine(directoryName, string.Concat(string.Format("{0}-{1}", fileNameWithoutExtension, suffix), ext)), targetPath);
                // The indexer replaces any existing entry for the same unresolved path instead of
                // throwing.
                h.Globals.userSuppliedMat[strUnresolved] = mapping;
                strResolved = mapping.Value;
                strUnresolved = mapping.Key;
            }
        }
        catch (System.Exception) {
        }
    }
}

/// <summary>
/// Returns a pointer to UTF-16 characters (C# char is two bytes) for a WideString. The characters
/// stay in native memory.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe char* ard(autodesk.platform.core.@string.WideString* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool are(char* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void arf(sbyte* p0);

/// <summary>
/// Normalizes a texture's unresolved and resolved paths. For user-supplied textures it swaps in a
/// PNG copy, taken from h.Globals.userSuppliedMat or produced by ConvertTextureToPng. When the
/// resolved file is missing even from strRootDir, it returns early and converts nothing.
/// </summary>
internal static void ResolveTexturePath(ref string strUnresolved, ref string strResolved, string strRootDir, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bUserSupplied) {
    // Lowercasing and switching to forward slashes turns this value into the cache key.
    // ConvertTextureToPng receives it unchanged and stores its mapping under the same key, so
    // later lookups match regardless of case or separator.
    strUnresolved = strUnresolved.ToLower().Replace("\\", "/");
    // The resolved path is lowercased at once, but its slashes are normalized only after the file
    // is found.
    strResolved = strResolved.ToLower();
    if (System.IO.File.Exists(strResolved)) {
        strResolved = strResolved.Replace("\\", "/");
    }
    else {
        // Fallback: only the file name is kept and looked up in strRootDir, so a missing
        // a/b/wood.jpg becomes strRootDir/wood.jpg.
        string fileName = System.IO.Path.GetFileName(strResolved);
        string rootedPath = System.IO.Path.Combine(strRootDir, fileName);
        strResolved = rootedPath;
        // Returns with strResolved set to the root-dir candidate even though no file exists there,
        // and without slash normalization.
        if (!System.IO.File.Exists(rootedPath)) {
            return;
        }

        strResolved = strResolved.Replace("\\", "/");
    }

    // Textures that are not user-supplied stop here, with only normalized paths.
    if (!bUserSupplied) {
        return;
    }

    // A cache hit reuses the earlier conversion, so every material that references the same source
    // texture gets the same PNG.
    if (h.Globals.userSuppliedMat.ContainsKey(strUnresolved)) {
        System.Collections.Generic.KeyValuePair<string, string> keyValuePair = h.Globals.userSuppliedMat[strUnresolved];
        strUnresolved = keyValuePair.Key;
        strResolved = keyValuePair.Value;

        return;
    }

    // On a miss the texture is converted. A PNG input comes back unchanged and adds nothing to the
    // cache, so the lookup misses again next time and repeats this path.
    ConvertTextureToPng(ref strUnresolved, ref strResolved, strRootDir);
}

/// <summary>
/// Passes self twice, once as std.gh and once as std.gm. aee and aef follow the same pattern with
/// their own type pairs.
/// </summary>
internal static unsafe void aed(std.fo* self) {
    aft((std.gh*) self, (std.gm*) self);
}

internal static unsafe void aee(std.fp* self) {
    afp((std.gf*) self, (std.gl*) self);
}

internal static unsafe void aef(std.fq* self) {
    afm((std.gd*) self, (std.gk*) self);
}

/// <summary>
/// Forwards self unchanged to afb; aex does the same with afc.
/// </summary>
internal static unsafe void aev(std.fv* self) {
    afb(self);
}

internal static unsafe void aex(std.fy* self) {
    afc(self);
}

/// <summary>
/// Empty body: the range from _First to _Last and the allocator are accepted and ignored.
/// </summary>
internal static unsafe void afu(autodesk.platform.assets.IPropertyConstTable.IProperty** _First, autodesk.platform.assets.IPropertyConstTable.IProperty** _Last, std.gn* _Al) {
}

/// <summary>
/// Two amq overloads fill a WideString, one from a UTF-16 char pointer and one from a UTF8String.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.platform.core.@string.WideString* amq(autodesk.platform.core.@string.WideString* p0, char* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.platform.core.@string.WideString* amq(autodesk.platform.core.@string.WideString* p0, autodesk.platform.core.@string.UTF8String* p1);

/// <summary>
/// Same 64-byte allocation scheme as yx, returning std.gc storage. agf and agh below repeat it for
/// std.ge and std.gg.
/// </summary>
internal static unsafe std.gc* agd(std.gk* self, ulong _Count) {
    if (_Count > 288230376151711743UL) {
        wq();
    }

    ulong sizeof_T = _Count * 64UL;
    void* result;
    if (sizeof_T >= 4096UL) {
        result = aaw(sizeof_T);
    }
    else if (sizeof_T != 0UL) {
        result = @new(sizeof_T);
    }
    else {
        result = null;
    }

    return (std.gc*) result;
}

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe sbyte* amo(autodesk.platform.core.@string.UTF8String* p0);

internal static unsafe std.ge* agf(std.gl* self, ulong _Count) {
    if (_Count > 288230376151711743UL) {
        wq();
    }

    ulong sizeof_T = _Count * 64UL;
    void* result;
    if (sizeof_T >= 4096UL) {
        result = aaw(sizeof_T);
    }
    else if (sizeof_T != 0UL) {
        result = @new(sizeof_T);
    }
    else {
        result = null;
    }

    return (std.ge*) result;
}

/// <summary>
/// Third copy of the 64-byte allocator. 64 elements make exactly 4096 bytes and take the aaw path.
/// </summary>
internal static unsafe std.gg* agh(std.gm* self, ulong _Count) {
    if (_Count > 288230376151711743UL) {
        wq();
    }

    ulong sizeof_T = _Count * 64UL;
    void* result;
    if (sizeof_T >= 4096UL) {
        result = aaw(sizeof_T);
    }
    else if (sizeof_T != 0UL) {
        result = @new(sizeof_T);
    }
    else {
        result = null;
    }

    return (std.gg*) result;
}

/// <summary>
/// Casts self to std.gu and forwards to agl. agj and agk repeat this with their own types.
/// </summary>
internal static unsafe void agi(std.gz* self) {
    agl((std.gu*) self);
}

internal static unsafe void agj(std.ha* self) {
    agm((std.gw*) self);
}

internal static unsafe void agk(std.hb* self) {
    agn((std.gy*) self);
}

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void amp(autodesk.platform.core.@string.WideString* p0);

/// <summary>
/// Takes no arguments and returns an IAssetLibraryManager pointer.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.platform.assets.IAssetLibraryManager* amr();

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void ams(autodesk.platform.core.@string.IString* p0);

/// <summary>
/// Allocates _Count FileReference records of 56 bytes each. The bound 329406144173384850 × 56 =
/// 18446744073709551600, the largest multiple of 56 within 64 bits.
/// </summary>
internal static unsafe autodesk.platform.assets.json.ToJSON.FileReference* aid(std.em* self, ulong _Count) {
    if (_Count > 329406144173384850UL) {
        wq();
    }

    ulong num = _Count * 56UL;
    void* result;
    // Example for 56-byte records: 73 are 4088 bytes and use @new; 74 are 4144 bytes and use aaw.
    if (num >= 4096UL) {
        result = aaw(num);
    }
    else if (num != 0UL) {
        result = @new(num);
    }
    else {
        result = null;
    }

    return (autodesk.platform.assets.json.ToJSON.FileReference*) result;
}

/// <summary>
/// Allocates _Count eight-byte IProperty pointer slots, with the same 2^61 − 1 limit as ads.
/// </summary>
internal static unsafe autodesk.platform.assets.IPropertyConstTable.IProperty** aie(std.gn* self, ulong _Count) {
    if (_Count > 2305843009213693951UL) {
        wq();
    }

    ulong num = _Count * 8UL;
    void* result;
    if (num >= 4096UL) {
        result = aaw(num);
    }
    else if (num != 0UL) {
        result = @new(num);
    }
    else {
        result = null;
    }

    return (autodesk.platform.assets.IPropertyConstTable.IProperty**) result;
}

internal static unsafe autodesk.platform.core.@string.UTF8String* aif(std.go* self, ulong _Count) {
    if (_Count > 768614336404564650UL) {
        wq();
    }

    ulong num = _Count * 24UL;
    void* result;
    if (num >= 4096UL) {
        result = aaw(num);
    }
    else if (num != 0UL) {
        result = @new(num);
    }
    else {
        result = null;
    }

    return (autodesk.platform.core.@string.UTF8String*) result;
}

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.platform.core.@string.UTF8String* aqu(autodesk.platform.core.@string.UTF8String* p0, autodesk.platform.core.@string.UTF8String* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe ulong aqv(autodesk.platform.core.@string.UTF8String* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool aqw(autodesk.platform.core.@string.UTF8String* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe int aqx(autodesk.platform.core.@string.UTF8String* p0, sbyte* p1);

/// <summary>
/// Two aqy overloads take either a C string or a single character, each followed by a 64-bit
/// position or count value.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe int aqy(autodesk.platform.core.@string.UTF8String* p0, sbyte* p1, ulong p2);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe int aqy(autodesk.platform.core.@string.UTF8String* p0, sbyte p1, ulong p2);

/// <summary>
/// Takes two UTF8String pointers, a 64-bit unsigned value and an int, and returns the first
/// pointer's type.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.platform.core.@string.UTF8String* aqz(autodesk.platform.core.@string.UTF8String* p0, autodesk.platform.core.@string.UTF8String* p1, ulong p2, int p3);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe autodesk.platform.core.@string.UTF8String* ara(autodesk.platform.core.@string.UTF8String* p0, autodesk.platform.core.@string.UTF8String* p1, autodesk.platform.core.@string.UTF8String* p2);

/// <summary>
/// Two arb overloads return a one-byte bool for a C string or another UTF8String. arc below has the
/// C-string shape only.
/// </summary>
[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool arb(autodesk.platform.core.@string.UTF8String* p0, sbyte* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool arb(autodesk.platform.core.@string.UTF8String* p0, autodesk.platform.core.@string.UTF8String* p1);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe bool arc(autodesk.platform.core.@string.UTF8String* p0, sbyte* p1);

[return:
    System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsColorValid(Autodesk.Revit.DB.Color color) {
    return (object) color != null && color.IsValid;
}

[return:
    System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool HasTransparency(byte transparency) {
    return transparency != 0;
}

[return:
    System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool AreColorsEqual(Autodesk.Revit.DB.Color color1, Autodesk.Revit.DB.Color color2) {
    // object.Equals returns true when both are null, when both are the same reference, or when the
    // first object's Equals reports a match. Only then can two invalid colors compare equal.
    if (object.Equals(color1, color2)) {
        return true;
    }

    // Each channel is compared only after both colors pass IsColorValid. Example: (255,0,0)
    // against (255,0,0) gives true; (255,0,0) against (254,0,0) gives false.
    return IsColorValid(color1) && IsColorValid(color2) && color1.Blue == color2.Blue && color1.Red == color2.Red && color1.Green == color2.Green;
}

[return:
    System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsSurfacePatternVisible(Autodesk.Revit.DB.OverrideGraphicSettings ovgs) {
    return (object) ovgs != null && (ovgs.IsSurfaceForegroundPatternVisible || ovgs.IsSurfaceBackgroundPatternVisible);
}

/// <summary>
/// Returns the color of the visible surface pattern, or null when there is none. When both
/// foreground and background are visible, the foreground color wins.
/// </summary>
internal static Autodesk.Revit.DB.Color GetSurfacePatternColor(Autodesk.Revit.DB.OverrideGraphicSettings ovgs) {
    Autodesk.Revit.DB.Color result = null;
    if (IsSurfacePatternVisible(ovgs)) {
        result = ((!ovgs.IsSurfaceForegroundPatternVisible) ? ovgs.SurfaceBackgroundPatternColor : ovgs.SurfaceForegroundPatternColor);
    }

    return result;
}

/// <summary>
/// Always throws. The exception carries the primary failure and the one that occurred while
/// cleaning up after it, and nestedException may be null.
/// </summary>
internal static void aip(System.Exception innerException, System.Exception nestedException) {
    throw new d.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
}

/// <summary>
/// Always throws with the given message and no inner exception. The overload below also attaches
/// the causing exception.
/// </summary>
internal static void aiq(string errorMessage) {
    throw new d.ModuleLoadException(errorMessage);
}

internal static void aiq(string errorMessage, System.Exception innerException) {
    throw new d.ModuleLoadException(errorMessage, innerException);
}

/// <summary>
/// Adds handler to d.ModuleUninitializer's list. ajn registers ajs through this method.
/// </summary>
internal static void air(System.EventHandler handler) {
    d.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
}

/// <summary>
/// Allocates a normal GCHandle with no target and stores its raw IntPtr in self's first eight
/// bytes, giving native memory a slot that can refer to a managed object. ajy sets the target, ajx
/// reads it and ajz frees the handle. The target stays alive until ajz runs.
/// </summary>
[System.Security.SecuritySafeCritical]
[System.Diagnostics.DebuggerStepThrough]
internal static unsafe hl* aka(hl* self) {
    System.IntPtr handle = (System.IntPtr) System.Runtime.InteropServices.GCHandle.Alloc(null);
    *(long*) self = (long) handle.ToPointer();
    return self;
}

[return:
    System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool __scrt_is_safe_for_managed_code() {
    // Reason values 0 and 1 return false. Any other value of __scrt_native_dllmain_reason returns
    // true.
    uint reason = __scrt_native_dllmain_reason;
    switch (reason) {
        case 1u:
        case 0u: {
            return false;
        }
    }

    return true;
}

[System.Security.SecuritySafeCritical]
internal static unsafe int aiv(void* cookie) {
    System.GC.KeepAlive(int.MaxValue);
    return 0;
}

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern void __security_init_cookie();

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void* _getFiberPtrId();

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern void _cexit();

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern void Sleep(uint p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern void abort();

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void** __current_exception_context();

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern void terminate();

[System.Runtime.InteropServices.DllImport("RevitLMVTKInteropNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity()]
internal static extern unsafe void** __current_exception();

[System.Security.SecuritySafeCritical]
[return:
    System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool aiy() {
    int result;
    // The first group is tested first, so aix is called only when aiw is false or uf is set.
    if ((aiw() && !uf) || (aix() && !ul && __scrt_current_native_startup_state == default(__scrt_native_startup_state))) {
        result = 1;
    }
    else {
        result = 0;
    }

    return (byte) result != 0;
}

[return:
    System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool aiz() {
    // Reports the current value of ud without changing it.
    return ud;
}

/// <summary>
/// ajb through ajh each reset one field to zero, false or default(d.Progress). ajb clears uh, which
/// ajs requires to be nonzero before it does any cleanup.
/// </summary>
internal static void ajb() {
    uh = 0;
}

/// <summary>
/// Clearing ty re-arms the once-only guard in ajs.
/// </summary>
internal static void ajc() {
    ty = 0;
}

internal static void ajd() {
    uj = false;
}

internal static void aje() {
    uk = default(d.Progress);
}

internal static void ajf() {
    ua = default(d.Progress);
}

internal static void ajg() {
    um = default(d.Progress);
}

internal static void ajh() {
    uc = default(d.Progress);
}

[System.Security.SecuritySafeCritical]
internal static unsafe void ajj(d.LanguageSupport* self) {
    ajy((hl*) self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
    aja();
}

[System.Security.SecurityCritical]
[System.Diagnostics.DebuggerStepThrough]
internal static unsafe void ajn(d.LanguageSupport* self) {
    ajy((hl*) self, "The C++ module failed to load during registration for the unload events.\n");
    air(new System.EventHandler(ajs));
}

[System.Security.SecurityCritical]
internal static void ajp() {
    // Forwards to _app_exit_callback. Both ajs and ajt call it before deciding whether ajr runs.
    _app_exit_callback();
}

[System.Security.SecurityCritical]
internal static unsafe int ajq(void* cookie) {
    _exit_callback();
    uf = false;
    if (ui) {
        // _cexit must run before the startup state is reset, so the reset reflects a completed
        // shutdown.
        _cexit();
        __scrt_current_native_startup_state = default(__scrt_native_startup_state);
        ui = false;
    }

    ul = false;
    return 0;
}

[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
[System.Runtime.ConstrainedExecution.PrePrepareMethod()]
[System.Security.SecurityCritical]
internal static void ajs(object sender, System.EventArgs args) {
    if (uh != 0 && System.Threading.Interlocked.Exchange(ref ty, 1) == 0) {
        // Decrement returns the new count, so exactly one caller sees zero. Example: ug 2 → 1 runs
        // only ajp; 1 → 0 runs ajp and then ajr.
        bool isLastUser = System.Threading.Interlocked.Decrement(ref ug) == 0;
        ajp();
        if (isLastUser) {
            ajr();
        }
    }
}

[System.Security.SecurityCritical]
[System.Diagnostics.DebuggerStepThrough]
[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
internal static unsafe void ajt(d.LanguageSupport* self, System.Exception innerException) {
    try {
        bool isLastUser = System.Threading.Interlocked.Decrement(ref ug) == 0;
        ajp();
        if (isLastUser) {
            ajr();
        }
    }
    catch (System.Exception nestedException) {
        aip(innerException, nestedException);
    }
    catch {
        aip(innerException, (System.Exception) null);
    }
}

[System.Security.SecurityCritical]
internal static unsafe d.LanguageSupport* aju(d.LanguageSupport* self) {
    aka((hl*) self);
    return self;
}

[System.Security.SecurityCritical]
internal static unsafe void ajv(d.LanguageSupport* self) {
    ajz((hl*) self);
}

[System.Diagnostics.DebuggerStepThrough]
[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
[System.Security.SecurityCritical]
internal static unsafe void ajw(d.LanguageSupport* self) {
    bool registered = false;
    // Prepares the constrained regions that follow before they run, so the runtime does not need
    // to prepare them at a point where that preparation could itself fail.
    System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
    try {
        // Stores the generic failure text. Code run later, such as ajj or ajn, may replace it with
        // a more specific one.
        ajy((hl*) self, "The C++ module failed to load.\n");
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        // The increment sits in the finally of an empty try. Finally blocks in a constrained
        // region are not cut short by a thread abort, so ug and registered always change together.
        try {
        }
        finally {
            System.Threading.Interlocked.Increment(ref ug);
            registered = true;
        }

        ajo(self);
    }
    catch (System.Exception exception) {
        // ajt runs only when ug was actually incremented, so a failure before registration never
        // decrements ug below its prior value.
        if (registered) {
            ajt(self, exception);
        }

        // aiq always throws. Its message is whatever text was last stored through ajy, so it names
        // the phase that was running when the failure occurred.
        aiq(ajx((hl*) self), exception);
    }
    catch {
        // Catches non-Exception throws, with the same undo step and a null inner exception.
        if (registered) {
            ajt(self, null);
        }

        aiq(ajx((hl*) self), (System.Exception) null);
    }
}

[System.Security.SecuritySafeCritical]
internal static unsafe string ajx(hl* self) {
    System.IntPtr handlePointer = new System.IntPtr(*(long*) self);
    System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle) handlePointer;
    return (string) handle.Target;
}

[System.Diagnostics.DebuggerStepThrough]
[System.Security.SecurityCritical]
internal static unsafe hl* ajy(hl* self, string t) {
    System.IntPtr handlePointer = new System.IntPtr(*(long*) self);
    System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle) handlePointer;
    handle.Target = t;
    return self;
}

[System.Security.SecurityCritical]
[System.Diagnostics.DebuggerStepThrough]
internal static unsafe void ajz(hl* self) {
    System.IntPtr handlePointer = new System.IntPtr(*(long*) self);
    System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle) handlePointer;
    handle.Free();
    *(long*) self = 0L;
}

[System.Diagnostics.DebuggerStepThrough]
[System.Security.SecurityCritical]
internal static unsafe System.ValueType akc() {
    if (uz != null) {
        System.IntPtr handlePointer = new System.IntPtr(uz);
        return (System.ValueType) System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePointer);
    }

    return null;
}

[System.Security.SecurityCritical]
[System.Diagnostics.DebuggerStepThrough]
internal static unsafe void akd(object value) {
    // uz is cleared before ake runs, so ake never sees a stale handle value.
    uz = null;
    ake(value);
}

[System.Diagnostics.DebuggerStepThrough]
[System.Security.SecurityCritical]
[return:
    System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool akh() {
    int result;
    if (akf() == null) {
        result = 0;
    }
    else {
        result = 1;
    }

    return (byte) result != 0;
}

[System.Security.SecurityCritical]
[System.Diagnostics.DebuggerStepThrough]
internal static void aki() {
    if (!akh()) {
        akd(new object());
        va = 0;
    }

    va = va + 1;
}

[System.Diagnostics.DebuggerStepThrough]
[System.Security.SecurityCritical]
internal static void akj() {
    // Releases one use. The call that brings va to 0 runs akg. Example: two aki calls leave va at
    // 2; the second akj then brings it to 0 and runs akg.
    va = va + -1;
    if (va == 0) {
        akg();
    }
}

[System.Security.SecurityCritical]
[System.Diagnostics.DebuggerStepThrough]
[return:
    System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool akk() {
    aki();
    return akh();
}

[System.Security.SecurityCritical]
[System.Diagnostics.DebuggerStepThrough]
internal static void akl() {
    akj();
}

[System.Security.SecurityCritical]
[System.Diagnostics.DebuggerStepThrough]
internal static unsafe int _initatexit_m() {
    bool flag = true;
    int result = 0;
    if (akk() == flag) {
        System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
        // Stores the address through EncodePointer, so any code reading ux or vb must pass the
        // value through DecodePointer before using it as an address.
        ux = (delegate*<void>*) EncodePointer(buffer.ToPointer());
        vb = ux;
        // uy is counted in entries, not bytes: 256 / 8 = 32.
        uy = 32UL;
        result = 1;
    }

    return result;
}

[System.Security.SecurityCritical]
[System.Diagnostics.DebuggerStepThrough]
internal static unsafe int _initatexit_app_domain() {
    bool flag = true;
    int result;
    if (akk() == flag) {
        System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
        __onexitbegin_app_domain = (delegate*<void>*) EncodePointer(buffer.ToPointer());
        __onexitend_app_domain = __onexitbegin_app_domain;
        __exit_list_size_app_domain = 32UL;
        result = 1;
    }
    else {
        result = 1;
    }

    return result;
}

[System.Diagnostics.DebuggerStepThrough]
internal static System.ModuleHandle akm() {
    // The module that contains d.ThisModule, so akn resolves tokens against that module's
    // metadata.
    return typeof(d.ThisModule).Module.ModuleHandle;
}

[System.Security.SecurityCritical]
[System.Diagnostics.DebuggerStepThrough]
internal static unsafe delegate*<void*> akn(delegate*<void*> methodToken) {
    System.IntPtr functionPointer;
    System.RuntimeMethodHandle runtimeMethodHandle;
    System.ModuleHandle moduleHandle = akm();
    // Casting through nint to int keeps the low 32 bits, which is the full width of a metadata
    // token.
    runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int) (nint) methodToken);
    functionPointer = runtimeMethodHandle.GetFunctionPointer();
    return (delegate*<void*>) functionPointer.ToPointer();
}

/// <summary>
/// The kernel32 EncodePointer export obscures a pointer value. DecodePointer below reverses it, and
/// the two must be used as a pair.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurity()]
[System.Security.SecurityCritical()]
[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint="EncodePointer")]
[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
public static extern unsafe void* EncodePointer(void* _Ptr);

[System.Security.SuppressUnmanagedCodeSecurity()]
[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
[System.Security.SecurityCritical()]
[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint="DecodePointer")]
public static extern unsafe void* DecodePointer(void* _Ptr);

/// <summary>
/// Raw GCHandle value read by akc and cleared by akd. FixedAddressValueType keeps each of these
/// static fields at one fixed address.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static unsafe void* uz;

/// <summary>
/// Use count maintained by aki and akj; reaching 0 triggers akg.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static int va;

/// <summary>
/// Once-only flag for ajs, set from 0 to 1 by Interlocked.Exchange and reset by ajc.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static int ty;

[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static bool uj;

[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static d.Progress uk;

[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static d.Progress ua;

[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static d.Progress um;

[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static d.Progress uc;

/// <summary>
/// Gate for ajs: unload cleanup runs only while this is nonzero. ajb clears it.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static int uh;

/// <summary>
/// End of the app-domain exit list. It holds the same encoded address as __onexitbegin_app_domain
/// until entries are added.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static unsafe delegate*<void>* __onexitend_app_domain;

/// <summary>
/// Capacity of the app-domain exit list in entries, 32 after _initatexit_app_domain.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static ulong __exit_list_size_app_domain;

/// <summary>
/// Start of the app-domain exit list, stored as an EncodePointer result. Readers must decode it
/// before use.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType()]
internal static unsafe delegate*<void>* __onexitbegin_app_domain;
}
