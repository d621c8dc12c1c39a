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
    public static unsafe void AssignFrom(AccessBE* target, AccessBE* source) => Module1.bau(target, source);
    [SpecialName]
    public static unsafe void Destroy(AccessBE* target) => Module1.bav(target);
}
