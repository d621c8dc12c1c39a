/*
 * Wraps unmanaged diagnosis code records and the business object that updates them. Clone and
 * Assign move data through DeepCopyDiagCodesBE or DeepCopyDiagCodesBO, and BO copies keep the
 * current user GUID.
 */
using System;

namespace ManagedTWinData
{
/// <summary>
/// Summary for MDiagCodesBE
/// </summary>
public partial class MDiagCodesBE : System.IDisposable
{
    private unsafe UnmanagedTWinData.DiagCodesBE* m_pbe;

    public virtual object Clone()
{
    MDiagCodesBE beCopy = new MDiagCodesBE();

    unsafe
    {
        GlobalMembers.DeepCopyDiagCodesBE(beCopy.m_pbe, m_pbe);
}
            return beCopy;
}

public virtual MDiagCodesBE Assign(MDiagCodesBE rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyDiagCodesBE(m_pbe, rhs.m_pbe);
}
}
return this;
}

public unsafe UnmanagedTWinData.DiagCodesBE *GetUnmanagedData()
{
    return m_pbe;
}

/// <summary>
/// Returns Code unchanged, null included.
/// </summary>
public override string ToString()
{
    return Code;
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MDiagCodesBE


/// <summary>
/// Summary for MDiagCodeBO
/// </summary>
public partial class MDiagCodeBO : System.IDisposable
{
    private unsafe UnmanagedTWinData.DiagCodeBO* m_pBO;
    private string m_CurrentUserGuid;

    public virtual object Clone()
{
    // The copy receives this object's user GUID through its constructor before the unmanaged state
    // is copied in.
    MDiagCodeBO boCopy = new MDiagCodeBO(m_CurrentUserGuid);

    unsafe
    {
        GlobalMembers.DeepCopyDiagCodesBO(boCopy.m_pBO, m_pBO);
}
            return boCopy;
}

public virtual MDiagCodeBO Assign(MDiagCodeBO rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyDiagCodesBO(m_pBO, rhs.m_pBO);
}
}
return this;
}

/// <summary>
/// Forwards to the two-argument UpdateCode with false as the second argument.
/// </summary>
public int UpdateCode(MDiagCodesBE be)
{
    return UpdateCode(be, false);
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MDiagCodeBO
}
