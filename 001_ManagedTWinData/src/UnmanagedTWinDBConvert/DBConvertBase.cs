namespace UnmanagedTWinDBConvert
{
    /// <summary>
    /// The native database converter, an opaque record: MDBConverter holds no converter yet.
    /// </summary>
    public struct DBConvertBase { }
}
