/*
 * Wraps unmanaged facility application settings and the business object for them. Clone makes a
 * new wrapper and fills it via DeepCopyFacilityAppBE or DeepCopyFacilityAppBO. Assign copies rhs
 * into the existing unmanaged object unless rhs is the same reference.
 */
using System;

namespace ManagedTWinData
{
/// <summary>
/// Summary for MFacilityAppBE
/// </summary>
public partial class MFacilityAppBE : System.IDisposable
{
    private unsafe UnmanagedTWinData.FacilityAppBE* m_pAppBE;

    public virtual object Clone()
{
    MFacilityAppBE beCopy = new MFacilityAppBE();

    unsafe
    {
        GlobalMembers.DeepCopyFacilityAppBE(beCopy.m_pAppBE, m_pAppBE);
}
            return beCopy;
}

public virtual MFacilityAppBE Assign(MFacilityAppBE rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyFacilityAppBE(m_pAppBE, rhs.m_pAppBE);
}
}
return this;
}

/// <summary>
/// Returns the stored pointer itself, not a copy.
/// </summary>
public unsafe UnmanagedTWinData.FacilityAppBE *GetUnmanagedData()
{
    return m_pAppBE;
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MFacilityAppBE


/// <summary>
/// Summary for MFacilityAppBO
/// </summary>
public partial class MFacilityAppBO : System.IDisposable
{
    private unsafe UnmanagedTWinData.FacilityAppBO* m_pAppBO;
    /// <summary>
    /// Passed to the copy's constructor by Clone; Assign does not change it.
    /// </summary>
    private string m_CurrentUserGuid;

    public virtual object Clone()
{
    MFacilityAppBO boCopy = new MFacilityAppBO(m_CurrentUserGuid);

    unsafe
    {
        GlobalMembers.DeepCopyFacilityAppBO(boCopy.m_pAppBO, m_pAppBO);
}
            return boCopy;
}

/// <summary>
/// A null rhs passes the reference check and throws NullReferenceException when its pointer is
/// read.
/// </summary>
public virtual MFacilityAppBO Assign(MFacilityAppBO rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyFacilityAppBO(m_pAppBO, rhs.m_pAppBO);
}
}
return this;
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MFacilityAppBO
}
