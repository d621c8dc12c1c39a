/*
 * The native std types that Unknown.cs reads, as opaque blocks of two 32-bit words, and the
 * native functions that it and AccessBE call.
 */
using System.Runtime.InteropServices;

namespace std
{
    internal struct fr
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct fs { }
    }

    internal struct fu
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct fv { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct fx
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct fy { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct gd
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct ge { }
    }
}

internal partial class Module1
{
    /// <summary>AccessBE's copy-assignment: a deep copy of the record.</summary>
    internal static unsafe void bau(UnmanagedTWinData.AccessBE* target, UnmanagedTWinData.AccessBE* source)
    {
        GlobalMembers.Duplicate(target, source);
    }

    /// <summary>AccessBE's destructor: frees the record.</summary>
    internal static unsafe void bav(UnmanagedTWinData.AccessBE* target)
    {
        UnmanagedTWinData.Rec.Free(ref target);
    }

    /// <summary>ProxyBlock's copy-assignment: the block is plain data, copied as it is.</summary>
    internal static unsafe void bai(std.ProxyBlock* target, std.ProxyBlock* source)
    {
        *target = *source;
    }

    /// <summary>ProxyBlock's destructor: the block owns nothing, so it is only cleared.</summary>
    internal static unsafe void baj(std.ProxyBlock* target)
    {
        *target = default(std.ProxyBlock);
    }

    /// <summary>Releases what the elements own before ReleaseBuffer and ScalarDelete free the
    /// storage: the opaque elements own nothing, so there is nothing to release.</summary>
    internal static unsafe void azt(std.fx* buffer)
    {
    }

    internal static unsafe void azy(std.gd* instance)
    {
    }
}
