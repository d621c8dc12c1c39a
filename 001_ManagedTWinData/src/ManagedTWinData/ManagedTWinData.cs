/*
 * Wraps unmanaged records (list data, SE, fields, groups, field data, access entries and the
 * access business object) in disposable managed classes, each holding one pointer to its unmanaged
 * object. Clone builds a new wrapper with the parameterless constructor, then has a GlobalMembers
 * DeepCopy function fill that wrapper's pointer from this one's, so the new pointer must already
 * be usable as a copy target. Assign runs the same copy in place. The GetUnmanaged methods hand
 * the raw pointer to callers that work with the unmanaged layer directly.
 */
using System;

namespace ManagedTWinData
{
/// <summary>
/// Summary for MTWinListData
/// </summary>
public partial class MTWinListData : System.ICloneable, System.IDisposable
{
    /// <summary>
    /// Source of every DeepCopyTWinListData call in Clone and destination of the one in Assign.
    /// </summary>
    private unsafe UnmanagedTWinData.TWinListData* m_pTWinListData;

    public virtual object Clone()
{
    MTWinListData listCopy = new MTWinListData();
    unsafe
    {
        GlobalMembers.DeepCopyTWinListData(listCopy.m_pTWinListData, m_pTWinListData);
}
            return listCopy;
}

/// <summary>
/// Copies rhs's unmanaged data into this wrapper's existing object and returns this for chaining.
/// The reference check skips copying an object onto itself. A null rhs passes that check and then
/// throws NullReferenceException when its field is read.
/// </summary>
public virtual MTWinListData Assign(MTWinListData rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyTWinListData(m_pTWinListData, rhs.m_pTWinListData);
}
}
return this;
}

/// <summary>
/// Returns the stored pointer itself, so changes made through it show up in this wrapper.
/// </summary>
public unsafe UnmanagedTWinData.TWinListData *GetUnmanagedData()
{
    return m_pTWinListData;
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MTWinListData


/// <summary>
/// Summary for MTWinSE
/// </summary>
public partial class MTWinSE : System.ICloneable, System.IDisposable
{
    private unsafe UnmanagedTWinData.TWinSE* m_pTWinSE;

    public virtual object Clone()
{
    MTWinSE seCopy = new MTWinSE();

    unsafe
    {
        GlobalMembers.DeepCopyTWinSE(seCopy.m_pTWinSE, m_pTWinSE);
}
            return seCopy;
}

public virtual MTWinSE Assign(MTWinSE rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyTWinSE(m_pTWinSE, rhs.m_pTWinSE);
}
}
return this;
}

public unsafe UnmanagedTWinData.TWinSE *GetUnmanagedSE()
{
    return m_pTWinSE;
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end MTWinSE


/// <summary>
/// Summary for MTWinField
/// </summary>
public partial class MTWinField : System.ICloneable, System.IDisposable
{
    private unsafe UnmanagedTWinData.TWinField* m_pTWinField;

    /// <summary>
    /// Adopts the caller's pointer without copying, so the wrapper and the caller share one
    /// unmanaged field. Null is not checked here.
    /// </summary>
    public unsafe MTWinField(UnmanagedTWinData.TWinField *field)
{
    m_pTWinField = field;
}

public virtual object Clone()
{
    MTWinField fieldCopy = new MTWinField();

    unsafe
    {
        GlobalMembers.DeepCopyTWinField(fieldCopy.m_pTWinField, m_pTWinField);
}
            return fieldCopy;
}

public virtual MTWinField Assign(MTWinField rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyTWinField(m_pTWinField, rhs.m_pTWinField);
}
}
return this;
}

public unsafe UnmanagedTWinData.TWinField *GetUnmanagedField()
{
    return m_pTWinField;
}

            /// <summary>
            /// Cleanup of unmanaged resources.
            /// </summary>
protected virtual void Dispose(bool disposing)
{
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MTWinField


/// <summary>
/// Summary for MTWinGroup
/// </summary>
public partial class MTWinGroup : System.ICloneable, System.IDisposable
{
    private unsafe UnmanagedTWinData.TWinGroup* m_pTWinGroup;

    public virtual object Clone()
{
    MTWinGroup groupCopy = new MTWinGroup();

    unsafe
    {
        GlobalMembers.DeepCopyTWinGroupData(groupCopy.m_pTWinGroup, m_pTWinGroup);
}
            return groupCopy;
}

public virtual MTWinGroup Assign(MTWinGroup rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyTWinGroupData(m_pTWinGroup, rhs.m_pTWinGroup);
}
}
return this;
}

public unsafe UnmanagedTWinData.TWinGroup *GetUnmanagedGroupData()
{
    return m_pTWinGroup;
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MTWinGroup


/// <summary>
/// Summary for MTWinFieldData
/// </summary>
public partial class MTWinFieldData : System.ICloneable, System.IDisposable
{
    private unsafe UnmanagedTWinData.TWinFieldData* m_pTWinFieldData;

    /// <summary>
    /// Like the field constructor, stores the given pointer as is, with no copy and no null check.
    /// </summary>
    public unsafe MTWinFieldData(UnmanagedTWinData.TWinFieldData *fieldData)
{
    m_pTWinFieldData = fieldData;
}

public virtual object Clone()
{
    MTWinFieldData fieldDataCopy = new MTWinFieldData();

    unsafe
    {
        GlobalMembers.DeepCopyTWinFieldData(fieldDataCopy.m_pTWinFieldData, m_pTWinFieldData);
}
            return fieldDataCopy;
}

public virtual MTWinFieldData Assign(MTWinFieldData rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyTWinFieldData(m_pTWinFieldData, rhs.m_pTWinFieldData);
}
}
return this;
}

public unsafe UnmanagedTWinData.TWinFieldData *GetUnmanagedFieldData()
{
    return m_pTWinFieldData;
}

            /// <summary>
            /// Cleanup of unmanaged resources.
            /// </summary>
protected virtual void Dispose(bool disposing)
{
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MTWinFieldData


/// <summary>
/// Summary for MAccessBE
/// </summary>
public partial class MAccessBE : System.IDisposable
{
    /// <summary>
    /// Has Clone and Assign but does not implement ICloneable, so copies are made only by calling
    /// Clone on the concrete type.
    /// </summary>
    private unsafe UnmanagedTWinData.AccessBE* m_pAccess;

    public virtual object Clone()
{
    MAccessBE beCopy = new MAccessBE();

    unsafe
    {
        GlobalMembers.DeepCopyAccessBE(beCopy.m_pAccess, m_pAccess);
}
            return beCopy;
}

public virtual MAccessBE Assign(MAccessBE rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyAccessBE(m_pAccess, rhs.m_pAccess);
}
}
return this;
}

public unsafe UnmanagedTWinData.AccessBE *GetUnmanagedData()
{
    return m_pAccess;
}

/// <summary>
/// Builds the text from Name. A StringBuilder started from a null string is empty, so a null Name
/// yields an empty string rather than null.
/// </summary>
public override string ToString()
{
    System.Text.StringBuilder temp = new System.Text.StringBuilder(Name);

    return temp.ToString();
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MAccessBE


/// <summary>
/// Summary for MAccessBO
/// </summary>
public partial class MAccessBO : System.IDisposable
{
    private unsafe UnmanagedTWinData.AccessBO* m_pAccessBO;
    /// <summary>
    /// User identity this business object was built with. Clone passes it to the copy's
    /// constructor, while Assign leaves it untouched and copies only unmanaged state.
    /// </summary>
    private string m_CurrentUserGuid;

    public virtual object Clone()
{
    MAccessBO boCopy = new MAccessBO(m_CurrentUserGuid);

    unsafe
    {
        GlobalMembers.DeepCopyAccessBO(boCopy.m_pAccessBO, m_pAccessBO);
}
            return boCopy;
}

public virtual MAccessBO Assign(MAccessBO rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyAccessBO(m_pAccessBO, rhs.m_pAccessBO);
}
}
return this;
}

/// <summary>
/// Short overload that forwards to the two-argument UpdateAccess with false as the second argument.
/// </summary>
public int UpdateAccess(MAccessBE be)
{
    return UpdateAccess(be, false);
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MAccessBO
}

/*
 * Shared data-layer types: a progress callback that takes a text, a count of work done and a
 * total, plus the enums below.
 */
namespace ManagedTWinData
{
    #region Delegates and Enums
    public delegate void MProgressEventHandler(string data, int progress, int total);

    /// <summary>
    /// The values are powers of two, so they combine with the | operator: Patient | Tech is 5, and
    /// (value &amp; Tech) != 0 tests for Tech.
    /// </summary>
    public enum MAppConflictEnum
    {
        Patient = 1,
        Room = 2,
        Tech = 4,
        System = 8,
        Facility = 16
    }

    public enum Query_Types
    {
        eStringFld = 0,
        eFloatFld = 1,
        eIntegerFld = 2,
        eDateFld = 3,
        eTimeFld = 4,
        eDateTimeFld = 5
    }

    public enum Report_Types
    {
        eStringFld = 0,
        eFloatFld = 1,
        eIntegerFld = 2,
        eDateFld = 3,
        eTimeFld = 4,
        eDateTimeFld = 5
    }

    #endregion
}
