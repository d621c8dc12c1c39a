/*
 * Declares a 56-byte sequential value type marked as a native class. Its assignment and
 * destruction are passed through raw pointers to global helper functions.
 */
namespace UnmanagedTWinData;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 56)]
public struct AccessBE
{
    [SpecialName]
    public static unsafe void AssignFrom(AccessBE* target, AccessBE* source) => GlobalMembers.AssignAccessBE(target, source);
    [SpecialName]
    public static unsafe void Destroy(AccessBE* target) => GlobalMembers.DestroyAccessBE(target);
}
