/*
 * The native std types that ContainerHelpers.cs reads, as opaque blocks of two 32-bit words,
 * and the native functions that it and AccessBE call.
 */
using System.Runtime.InteropServices;

namespace std
{
    internal struct HandleList
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct Iterator { }
    }

    internal struct ViewList
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct Iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Buffer
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct Iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct RangeList
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct Iterator { }
    }
}

internal static partial class GlobalMembers
{
    /// <summary>AccessBE's copy-assignment: a deep copy of the record.</summary>
    internal static unsafe void AssignAccessBE(UnmanagedTWinData.AccessBE* target, UnmanagedTWinData.AccessBE* source)
    {
        Duplicate(target, source);
    }

    /// <summary>AccessBE's destructor: frees the record.</summary>
    internal static unsafe void DestroyAccessBE(UnmanagedTWinData.AccessBE* target)
    {
        UnmanagedTWinData.Rec.Free(ref target);
    }

    /// <summary>ProxyBlock's copy-assignment: the block is plain data, copied as it is.</summary>
    internal static unsafe void AssignProxyBlock(std.ProxyBlock* target, std.ProxyBlock* source)
    {
        *target = *source;
    }

    /// <summary>ProxyBlock's destructor: the block owns nothing, so it is only cleared.</summary>
    internal static unsafe void DestroyProxyBlock(std.ProxyBlock* target)
    {
        *target = default(std.ProxyBlock);
    }

    /// <summary>Releases what the elements own before ReleaseBuffer and ScalarDelete free the
    /// storage: the opaque elements own nothing, so there is nothing to release.</summary>
    internal static unsafe void DestroyBufferElements(std.Buffer* buffer)
    {
    }

    internal static unsafe void DestroyRangeListElements(std.RangeList* instance)
    {
    }
}
