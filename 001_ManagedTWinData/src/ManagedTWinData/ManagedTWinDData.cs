/*
 * Wraps unmanaged archive data and archive job records (BE) and the business objects (BO) that
 * update them. Clone fills a new wrapper through a DeepCopy function, and Assign copies into the
 * existing unmanaged object unless both sides are the same reference. Each one-argument Update
 * overload forwards to its two-argument form with false, and BO copies inherit the current user
 * GUID.
 */
using System;

namespace ManagedTWinData
{
/// <summary>
/// Summary for MArchiveDataBE
/// </summary>
public partial class MArchiveDataBE : System.IDisposable
{
    private unsafe UnmanagedTWinData.ArchiveDataBE* m_pArchiveData;

    public virtual object Clone()
{
    MArchiveDataBE beCopy = new MArchiveDataBE();

    unsafe
    {
        GlobalMembers.DeepCopyArchiveDataBE(beCopy.m_pArchiveData, m_pArchiveData);
}
            return beCopy;
}

public virtual MArchiveDataBE Assign(MArchiveDataBE rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyArchiveDataBE(m_pArchiveData, rhs.m_pArchiveData);
}
}
return this;
}

public unsafe UnmanagedTWinData.ArchiveDataBE *GetUnmanagedArchiveData()
{
    return m_pArchiveData;
}

/// <summary>
/// Returns Filename directly with no substitution, so the result is null whenever Filename is.
/// </summary>
public override string ToString()
{
    return Filename;
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MArchiveDataBE


/// <summary>
/// Summary for MArchiveDataBO
/// </summary>
public partial class MArchiveDataBO : System.IDisposable
{
    private unsafe UnmanagedTWinData.ArchiveDataBO* m_pArchiveDataBO;
    private string m_CurrentUserGuid;

    /// <summary>
    /// The copy is built with this object's user GUID before its unmanaged state is copied, so it
    /// acts for the same user.
    /// </summary>
    public virtual object Clone()
{
    MArchiveDataBO boCopy = new MArchiveDataBO(m_CurrentUserGuid);

    unsafe
    {
        GlobalMembers.DeepCopyArchiveDataBO(boCopy.m_pArchiveDataBO, m_pArchiveDataBO);
}
            return boCopy;
}

/// <summary>
/// Copies only the unmanaged business object. This object's m_CurrentUserGuid is kept even when rhs
/// was made for another user.
/// </summary>
public virtual MArchiveDataBO Assign(MArchiveDataBO rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyArchiveDataBO(m_pArchiveDataBO, rhs.m_pArchiveDataBO);
}
}
return this;
}

/// <summary>
/// Passes false as the second argument; callers needing true must use the two-argument overload.
/// </summary>
public int UpdateArchiveData(MArchiveDataBE archiveData)
{
    return UpdateArchiveData(archiveData, false);
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MArchiveDataBO


/// <summary>
/// Summary for MArchiveJobBE
/// </summary>
public partial class MArchiveJobBE : System.IDisposable
{
    private unsafe UnmanagedTWinData.ArchiveJobBE* m_pArchiveJob;

    public virtual object Clone()
{
    MArchiveJobBE beCopy = new MArchiveJobBE();

    unsafe
    {
        GlobalMembers.DeepCopyArchiveJobBE(beCopy.m_pArchiveJob, m_pArchiveJob);
}
            return beCopy;
}

public virtual MArchiveJobBE Assign(MArchiveJobBE rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyArchiveJobBE(m_pArchiveJob, rhs.m_pArchiveJob);
}
}
return this;
}

public unsafe UnmanagedTWinData.ArchiveJobBE *GetUnmanagedArchiveJob()
{
    return m_pArchiveJob;
}

/// <summary>
/// Returns JobName as stored, null included.
/// </summary>
public override string ToString()
{
    return JobName;
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MArchiveJobBE


/// <summary>
/// Summary for MArchiveJobBO
/// </summary>
public partial class MArchiveJobBO : System.IDisposable
{
    private unsafe UnmanagedTWinData.ArchiveJobBO* m_pArchiveJobBO;
    private string m_CurrentUserGuid;

    public virtual object Clone()
{
    MArchiveJobBO boCopy = new MArchiveJobBO(m_CurrentUserGuid);

    unsafe
    {
        GlobalMembers.DeepCopyArchiveJobBO(boCopy.m_pArchiveJobBO, m_pArchiveJobBO);
}
            return boCopy;
}

public virtual MArchiveJobBO Assign(MArchiveJobBO rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyArchiveJobBO(m_pArchiveJobBO, rhs.m_pArchiveJobBO);
}
}
return this;
}

/// <summary>
/// Passes false as the second argument to the two-argument UpdateArchiveJob.
/// </summary>
public int UpdateArchiveJob(MArchiveJobBE archiveJob)
{
    return UpdateArchiveJob(archiveJob, false);
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MArchiveJobBO
}
