/*
 * Wraps unmanaged facility records, group field sets, HL7 reports and HL7 summaries, with business
 * objects for facilities and both HL7 types. Every wrapper copies through a matching GlobalMembers
 * DeepCopy function: Clone fills a freshly constructed wrapper, and Assign overwrites the existing
 * unmanaged object unless rhs is the same reference. Business objects keep the user GUID they were
 * built with and pass it to their clones. Their short Update overloads forward with false as the
 * final argument.
 */
using System;

namespace ManagedTWinData
{
/// <summary>
/// Summary for MFacilityBE
/// </summary>
public partial class MFacilityBE : System.IDisposable
{
    private unsafe UnmanagedTWinData.FacilityBE* m_pbe;

    /// <summary>
    /// The new wrapper comes from the parameterless constructor and its pointer receives the copy,
    /// so this object's unmanaged data is left as it was.
    /// </summary>
    public virtual object Clone()
{
    MFacilityBE beCopy = new MFacilityBE();

    unsafe
    {
        GlobalMembers.DeepCopyFacilityBE(beCopy.m_pbe, m_pbe);
}
            return beCopy;
}

public virtual MFacilityBE Assign(MFacilityBE rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyFacilityBE(m_pbe, rhs.m_pbe);
}
}
return this;
}

public unsafe UnmanagedTWinData.FacilityBE *GetUnmanagedData()
{
    return m_pbe;
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MFacilityBE


/// <summary>
/// Summary for MFacilityBO
/// </summary>
public partial class MFacilityBO : System.IDisposable
{
    private unsafe UnmanagedTWinData.FacilityBO* m_pBO;
    /// <summary>
    /// Current user GUID, given to the clone's constructor and never changed by Assign.
    /// </summary>
    private string m_CurrentUserGuid;

    public virtual object Clone()
{
    MFacilityBO boCopy = new MFacilityBO(m_CurrentUserGuid);

    unsafe
    {
        GlobalMembers.DeepCopyFacilityBO(boCopy.m_pBO, m_pBO);
}
            return boCopy;
}

public virtual MFacilityBO Assign(MFacilityBO rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyFacilityBO(m_pBO, rhs.m_pBO);
}
}
return this;
}

/// <summary>
/// Forwards to the two-argument UpdateFacility with false.
/// </summary>
public int UpdateFacility(MFacilityBE be)
{
    return UpdateFacility(be, false);
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MFacilityBO


/// <summary>
/// Summary for MGroupFieldSet
/// </summary>
public partial class MGroupFieldSet : System.IDisposable
{
    /// <summary>
    /// Holds the unmanaged group field set that GetUnmanagedFldSetData hands out and that the
    /// DeepCopy calls read or write.
    /// </summary>
    private unsafe UnmanagedTWinData.GroupFieldSet* m_pFieldSet;

    public virtual object Clone()
{
    MGroupFieldSet fieldSetCopy = new MGroupFieldSet();

    unsafe
    {
        GlobalMembers.DeepCopyGroupFieldSet(fieldSetCopy.m_pFieldSet, m_pFieldSet);
}
            return fieldSetCopy;
}

public virtual MGroupFieldSet Assign(MGroupFieldSet rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyGroupFieldSet(m_pFieldSet, rhs.m_pFieldSet);
}
}
return this;
}

/// <summary>
/// Returns the stored pointer, not a copy, so writes through it change this set.
/// </summary>
public unsafe UnmanagedTWinData.GroupFieldSet *GetUnmanagedFldSetData()
{
    return m_pFieldSet;
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MGroupFieldSet


/// <summary>
/// Summary for MHL7ReportBE
/// </summary>
public partial class MHL7ReportBE : System.IDisposable
{
    private unsafe UnmanagedTWinData.HL7ReportBE* m_pbe;

    public virtual object Clone()
{
    MHL7ReportBE beCopy = new MHL7ReportBE();

    unsafe
    {
        GlobalMembers.DeepCopyHL7ReportBE(beCopy.m_pbe, m_pbe);
}
            return beCopy;
}

/// <summary>
/// A null rhs passes the reference check, then throws NullReferenceException when its pointer is
/// read.
/// </summary>
public virtual MHL7ReportBE Assign(MHL7ReportBE rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyHL7ReportBE(m_pbe, rhs.m_pbe);
}
}
return this;
}

public unsafe UnmanagedTWinData.HL7ReportBE *GetUnmanagedData()
{
    return m_pbe;
}

/// <summary>
/// Returns ReportName unchanged, null included.
/// </summary>
public override string ToString()
{
    return ReportName;
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MHL7ReportBE


/// <summary>
/// Summary for MHL7ReportBO
/// </summary>
public partial class MHL7ReportBO : System.IDisposable
{
    private unsafe UnmanagedTWinData.HL7ReportBO* m_pHL7ReportBO;
    private string m_CurrentUserGuid;

    public virtual object Clone()
{
    MHL7ReportBO boCopy = new MHL7ReportBO(m_CurrentUserGuid);

    unsafe
    {
        GlobalMembers.DeepCopyHL7ReportBO(boCopy.m_pHL7ReportBO, m_pHL7ReportBO);
}
            return boCopy;
}

/// <summary>
/// Copies only the unmanaged report business object; this object's user GUID stays as it was.
/// </summary>
public virtual MHL7ReportBO Assign(MHL7ReportBO rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyHL7ReportBO(m_pHL7ReportBO, rhs.m_pHL7ReportBO);
}
}
return this;
}

/// <summary>
/// Passes iReportModified through unchanged and adds false as the third argument; for example,
/// UpdateHL7Report(be, 1) becomes UpdateHL7Report(be, 1, false).
/// </summary>
public int UpdateHL7Report(MHL7ReportBE be, int iReportModified)
{
    return UpdateHL7Report(be, iReportModified, false);
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MHL7ReportBO


/// <summary>
/// Summary for MHL7SummaryBE
/// </summary>
public partial class MHL7SummaryBE : System.IDisposable
{
    private unsafe UnmanagedTWinData.HL7SummaryBE* m_pbe;

    public virtual object Clone()
{
    MHL7SummaryBE beCopy = new MHL7SummaryBE();

    unsafe
    {
        GlobalMembers.DeepCopyHL7SummaryBE(beCopy.m_pbe, m_pbe);
}
            return beCopy;
}

public virtual MHL7SummaryBE Assign(MHL7SummaryBE rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyHL7SummaryBE(m_pbe, rhs.m_pbe);
}
}
return this;
}

public unsafe UnmanagedTWinData.HL7SummaryBE *GetUnmanagedData()
{
    return m_pbe;
}

/// <summary>
/// Returns Narrative unchanged as the text form of the summary.
/// </summary>
public override string ToString()
{
    return Narrative;
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MHL7SummaryBE


/// <summary>
/// Summary for MHL7SummaryBO
/// </summary>
public partial class MHL7SummaryBO : System.IDisposable
{
    private unsafe UnmanagedTWinData.HL7SummaryBO* m_pHL7SummaryBO;
    private string m_CurrentUserGuid;

    public virtual object Clone()
{
    // The clone is constructed with the same user GUID, then DeepCopyHL7SummaryBO fills its
    // pointer from this one.
    MHL7SummaryBO boCopy = new MHL7SummaryBO(m_CurrentUserGuid);

    unsafe
    {
        GlobalMembers.DeepCopyHL7SummaryBO(boCopy.m_pHL7SummaryBO, m_pHL7SummaryBO);
}
            return boCopy;
}

public virtual MHL7SummaryBO Assign(MHL7SummaryBO rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyHL7SummaryBO(m_pHL7SummaryBO, rhs.m_pHL7SummaryBO);
}
}
return this;
}

/// <summary>
/// Forwards to the two-argument UpdateHL7Summary with false as the second argument.
/// </summary>
public int UpdateHL7Summary(MHL7SummaryBE be)
{
    return UpdateHL7Summary(be, false);
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MHL7SummaryBO
}
