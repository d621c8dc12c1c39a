/*
 * Helpers for native containers, read as raw ints through pointers. The iterator comparisons
 * require both iterators to share the same nonzero owner word, which is the first int; otherwise
 * they call the C runtime's invalid-parameter handler. They then compare the second int. The
 * release helpers destroy a container's elements first, delete the storage pointer held at byte
 * offset 4, and zero that word. ProxyBlock forwards its assignment and destruction to
 * GlobalMembers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.VisualC;

internal static partial class GlobalMembers
{
    /// <summary>
    /// Imported from msvcrt.dll with the cdecl convention. The release helpers below pass it the
    /// element storage and, in ScalarDelete, the instance itself.
    /// </summary>
    [DllImport(@"msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = @"delete", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public unsafe static extern void delete(void* pointer);

    [DllImport(@"msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = @"_invalid_parameter_noinfo", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void _invalid_parameter_noinfo();

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreDifferentHandles(std.HandleList.Iterator* left, std.HandleList.Iterator* right)
    {
        // An owner of zero, or two different owners, goes to _invalid_parameter_noinfo. If that
        // call returns, the comparison still goes on.
        int owner = *(int*)left;
        if (owner == 0 || owner != *(int*)right)
        {
            _invalid_parameter_noinfo();
        }
        // The second int is the position: positions 3 and 3 give false, and positions 3 and 4 give
        // true.
        return *((int*)left + 1) != *((int*)right + 1);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreDifferentViews(std.ViewList.Iterator* left, std.ViewList.Iterator* right)
    {
        int owner = *(int*)left;
        if (owner == 0 || owner != *(int*)right)
        {
            _invalid_parameter_noinfo();
        }
        return *((int*)left + 1) != *((int*)right + 1);
    }

    internal unsafe static void ReleaseBuffer(std.Buffer* buffer)
    {
        DestroyBufferElements(buffer);
        // Elements are destroyed before their storage is deleted. The word is then zeroed so that
        // it no longer holds the freed pointer.
        delete(*(void**)((byte*)buffer + 4));
        *((int*)buffer + 1) = 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreDifferentIterators(std.Buffer.Iterator* left, std.Buffer.Iterator* right)
    {
        int owner = *(int*)left;
        if (owner == 0 || owner != *(int*)right)
        {
            _invalid_parameter_noinfo();
        }
        return *((int*)left + 1) != *((int*)right + 1);
    }

    internal unsafe static void* ScalarDelete(std.RangeList* instance, uint flags)
    {
        DestroyRangeListElements(instance);
        delete(*(void**)((byte*)instance + 4));
        *((int*)instance + 1) = 0;
        // With bit 1 of flags set, the instance itself is deleted as well. Either way the same
        // pointer is returned.
        if ((flags & 1) != 0)
        {
            delete(instance);
        }
        return instance;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreDifferentRanges(std.RangeList.Iterator* left, std.RangeList.Iterator* right)
    {
        int owner = *(int*)left;
        if (owner == 0 || owner != *(int*)right)
        {
            _invalid_parameter_noinfo();
        }
        return *((int*)left + 1) != *((int*)right + 1);
    }
}

namespace std
{
    /// <summary>
    /// A 28-byte block with sequential layout, whose copy and destroy steps run through
    /// GlobalMembers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    [DebugInfoInPDB]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [UnsafeValueType]
    internal unsafe struct ProxyBlock
    {
        [SpecialName]
        public static void AssignFromBlock(ProxyBlock* target, ProxyBlock* source) => GlobalMembers.AssignProxyBlock(target, source);

        [SpecialName]
        public static void DestroyBlock(ProxyBlock* target) => GlobalMembers.DestroyProxyBlock(target);
    }
}
