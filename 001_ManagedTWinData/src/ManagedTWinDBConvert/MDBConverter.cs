/*
 * MDBConverter wraps an unmanaged conversion object whose pointer the public constructor sets to
 * null. Its private Clone returns a fresh null-pointer converter, and Assign copies nothing.
 */
using System;
using ManagedTWinData;

namespace ManagedTWinDBConvert
{
/// <summary>
/// Summary for MDBConverter
/// </summary>
public partial class MDBConverter : System.IDisposable
{
    private unsafe UnmanagedTWinDBConvert.DBConvertBase* m_pConverter;

    private object Clone()
{
    return new MDBConverter();
}
private MDBConverter Assign(MDBConverter rhs)
{

    return this;
}

public unsafe MDBConverter()
{
    m_pConverter = null;
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MDBConverter
}
