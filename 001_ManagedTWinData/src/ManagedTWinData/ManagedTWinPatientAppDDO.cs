/*
 * Wraps unmanaged patient application settings, their business object and patient records. The
 * settings types follow the usual DeepCopy clone-and-assign pattern. MPatientBE can also adopt a
 * pointer handed in by the caller, formats a patient as last name then first name, and reads and
 * writes the HL7Reports flag straight from unmanaged data. It frees its unmanaged object through
 * one of two calls, depending on how Dispose(bool) is reached.
 */
using System;

namespace ManagedTWinData
{
/// <summary>
/// Summary for MPatientAppBE
/// </summary>
public partial class MPatientAppBE : System.IDisposable
{
    private unsafe UnmanagedTWinData.PatientAppBE* m_pAppBE;

    public virtual object Clone()
{
    MPatientAppBE beCopy = new MPatientAppBE();

    unsafe
    {
        GlobalMembers.DeepCopyPatientAppBE(beCopy.m_pAppBE, m_pAppBE);
}
            return beCopy;
}

public virtual MPatientAppBE Assign(MPatientAppBE rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyPatientAppBE(m_pAppBE, rhs.m_pAppBE);
}
}
return this;
}

public unsafe UnmanagedTWinData.PatientAppBE *GetUnmanagedData()
{
    return m_pAppBE;
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MPatientAppBE


/// <summary>
/// Summary for MPatientAppBO
/// </summary>
public partial class MPatientAppBO : System.IDisposable
{
    private unsafe UnmanagedTWinData.PatientAppBO* m_pAppBO;
    private string m_CurrentUserGuid;

    public virtual object Clone()
{
    MPatientAppBO boCopy = new MPatientAppBO(m_CurrentUserGuid);

    unsafe
    {
        GlobalMembers.DeepCopyPatientAppBO(boCopy.m_pAppBO, m_pAppBO);
}
            return boCopy;
}

public virtual MPatientAppBO Assign(MPatientAppBO rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyPatientAppBO(m_pAppBO, rhs.m_pAppBO);
}
}
return this;
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MPatientAppBO


/// <summary>
/// Summary for MPatientBE
/// </summary>
public partial class MPatientBE : System.IDisposable
{
    private unsafe UnmanagedTWinData.PatientBE* m_pPatient;
    /// <summary>
    /// Records that this wrapper owns m_pPatient. The pointer constructor always sets it true,
    /// taking ownership of whatever the caller passes.
    /// </summary>
    private bool m_WeOwnPatientPointer;

    public unsafe MPatientBE(UnmanagedTWinData.PatientBE *pPatient)
{
    m_pPatient = pPatient;
    m_WeOwnPatientPointer = true;
}

public virtual object Clone()
{
    MPatientBE beCopy = new MPatientBE();

    unsafe
    {
        GlobalMembers.DeepCopyPatientBE(beCopy.m_pPatient, m_pPatient);
}
            return beCopy;
}

public virtual MPatientBE Assign(MPatientBE rhs)
{
    if (rhs != this)
    {
        unsafe
        {
            GlobalMembers.DeepCopyPatientBE(m_pPatient, rhs.m_pPatient);
}
}
return this;
}

public unsafe UnmanagedTWinData.PatientBE *GetUnmanagedPatientData()
{
    return m_pPatient;
}

/// <summary>
/// Joins the two Demographics values with a comma and a space: Last Name "X" and First Name "Y"
/// give "X, Y".
/// </summary>
public override string ToString()
{
    System.Text.StringBuilder temp = new System.Text.StringBuilder(GetData("Demographics", "Last Name").StrValue);

    temp.Append(", ");
    temp.Append(GetData("Demographics", "First Name").StrValue);

    return temp.ToString();
}

/// <summary>
/// Get and set both call PatientBE_HL7Reports, with one argument to read and two to write, so
/// nothing is cached on the managed side.
/// </summary>
public unsafe Boolean HL7Reports
{
    get
    {
        return GlobalMembers.PatientBE_HL7Reports(m_pPatient);
    }
    set
    {
        GlobalMembers.PatientBE_HL7Reports(m_pPatient, value);
    }
}

/// <summary>
/// Dispose() always takes the true branch and calls PatientBE_Release. PatientBE_CleanUp runs only
/// when Dispose(false) is called, as the finalizer path of this pattern does.
/// </summary>
protected virtual void Dispose(bool disposing)
{
    if (disposing)
        PatientBE_Release();
    else
    {
        PatientBE_CleanUp();
    }
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; //end class MPatientBE
}
