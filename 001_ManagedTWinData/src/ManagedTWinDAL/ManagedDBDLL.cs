/*
 * Exposes the unmanaged string-translation singleton to managed callers and defines an application
 * exception with no state of its own. MStringTrans is created lazily by Instance and torn down by
 * Destroy. Its language-ID methods never read the managed object's state; they fetch the unmanaged
 * instance from GlobalMembers on every call.
 */
using System;

namespace ManagedTWinDAL
{
/// <summary>
/// Summary for MStringTrans
/// </summary>
public class MStringTrans : System.IDisposable
{
    protected MStringTrans()
    {
    }
    protected virtual Object Clone()
    {
        return this;
    }
    protected virtual MStringTrans Assign(MStringTrans rhs)
    {
        return this;
    }

    static MStringTrans m_pInstance = null;
    /// <summary>
    /// Returns the same object on every call until Destroy clears the field. After that, the next
    /// call builds a new one.
    /// </summary>
    public static MStringTrans Instance()
    {
        if (m_pInstance == null)
        {
            m_pInstance = new MStringTrans();
        }
        return m_pInstance;
}

/// <summary>
/// Disposes the current instance through IDisposable, then nulls the field so a later Instance call
/// starts fresh. With no instance it does nothing.
/// </summary>
public static void Destroy()
{
    if (m_pInstance != null)
    {
        m_pInstance.Dispose();
        m_pInstance = null;
    }
}// end destroy


// Localization functions
public unsafe uint GetEnglishLCID()
{
    // Each localisation call passes the unmanaged singleton from StringTrans_Instance, so the
    // result does not depend on which managed MStringTrans calls it.
    return GlobalMembers.StringTrans_GetEnglishLCID(GlobalMembers.StringTrans_Instance());
}

public unsafe uint GetSpanishLCID()
{
    return GlobalMembers.StringTrans_GetSpanishLCID(GlobalMembers.StringTrans_Instance());
}

public unsafe uint GetItalianLCID()
{
    return GlobalMembers.StringTrans_GetItalianLCID(GlobalMembers.StringTrans_Instance());
}

public unsafe uint GetGermanLCID()
{
    return GlobalMembers.StringTrans_GetGermanLCID(GlobalMembers.StringTrans_Instance());
}

public unsafe uint GetFrenchLCID()
{
    return GlobalMembers.StringTrans_GetFrenchLCID(GlobalMembers.StringTrans_Instance());
}

public unsafe void SetSaveLCID(uint newID)
{
    GlobalMembers.StringTrans_SetSaveLCID(GlobalMembers.StringTrans_Instance(), newID);
}

public unsafe string GetTransString(int id, int group)
{
    return GlobalMembers.StringTrans_GetTransString(GlobalMembers.StringTrans_Instance(), id, group);
}

    protected virtual void Dispose(bool disposing)
{
}

    public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}; // end class MStringTrans


/// <summary>
/// Summary for MTWinException
/// </summary>
public class MTWinException : ApplicationException, System.ICloneable, System.IDisposable
{
    public MTWinException(string message, Exception inner) :
        base(message, inner)
{
}
public MTWinException(string message) :
        base(message)
{
}
public MTWinException()
{
}

/// <summary>
/// The copy is a blank exception: the message and inner exception are not carried over.
/// </summary>
public virtual object Clone()
{
    return new MTWinException();
}

public virtual MTWinException Assign(MTWinException rhs)
{
    return this;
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
}; // end class MTWinException
}
