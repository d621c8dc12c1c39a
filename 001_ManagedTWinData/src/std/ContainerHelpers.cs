using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.VisualC;

internal partial class Module1
{
    [DllImport(@"msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = @"delete", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public unsafe static extern void delete(void* pointer);

    [DllImport(@"msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = @"_invalid_parameter_noinfo", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void _invalid_parameter_noinfo();

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreEqualHandles(std.fr.fs* left, std.fr.fs* right)
    {
        uint owner = (uint)(*(int*)left);
        if (owner == 0u || (int)owner != *(int*)right)
        {
            _invalid_parameter_noinfo();
        }
        return (*(int*)(checked((nint)unchecked((ulong)left + 4uL))) == *(int*)(checked((nint)unchecked((ulong)right + 4uL))) ? (byte)1 : (byte)0) == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreEqualViews(std.fu.fv* left, std.fu.fv* right)
    {
        uint owner = (uint)(*(int*)left);
        if (owner == 0u || (int)owner != *(int*)right)
        {
            _invalid_parameter_noinfo();
        }
        return (*(int*)(checked((nint)unchecked((ulong)left + 4uL))) == *(int*)(checked((nint)unchecked((ulong)right + 4uL))) ? (byte)1 : (byte)0) == 0;
    }

    internal unsafe static void ReleaseBuffer(std.fx* buffer)
    {
        azt(buffer);
        delete(*(void**)(checked((nint)unchecked((ulong)buffer + 4uL))));
        *(int*)(checked((nint)unchecked((ulong)buffer + 4uL))) = 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreEqualIterators(std.fx.fy* left, std.fx.fy* right)
    {
        uint owner = (uint)(*(int*)left);
        if (owner == 0u || (int)owner != *(int*)right)
        {
            _invalid_parameter_noinfo();
        }
        return (*(int*)(checked((nint)unchecked((ulong)left + 4uL))) == *(int*)(checked((nint)unchecked((ulong)right + 4uL))) ? (byte)1 : (byte)0) == 0;
    }

    internal unsafe static void* ScalarDelete(std.gd* instance, uint flags)
    {
        azy(instance);
        delete(*(void**)(checked((nint)unchecked((ulong)instance + 4uL))));
        *(int*)(checked((nint)unchecked((ulong)instance + 4uL))) = 0;
        if ((flags & 1) != 0)
        {
            delete(instance);
        }
        return instance;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreEqualRanges(std.gd.ge* left, std.gd.ge* right)
    {
        uint owner = (uint)(*(int*)left);
        if (owner == 0u || (int)owner != *(int*)right)
        {
            _invalid_parameter_noinfo();
        }
        return (*(int*)(checked((nint)unchecked((ulong)left + 4uL))) == *(int*)(checked((nint)unchecked((ulong)right + 4uL))) ? (byte)1 : (byte)0) == 0;
    }
}

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    [DebugInfoInPDB]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [UnsafeValueType]
    internal unsafe struct ProxyBlock
    {
        [SpecialName]
        public static void AssignFromBlock(ProxyBlock* target, ProxyBlock* source) => Module1.bai(target, source);

        [SpecialName]
        public static void DestroyBlock(ProxyBlock* target) => Module1.baj(target);
    }
}
