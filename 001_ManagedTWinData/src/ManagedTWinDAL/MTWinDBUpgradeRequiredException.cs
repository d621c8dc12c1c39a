/*
 * Defines an application exception that carries only a message and an optional inner exception.
 * Its copy and dispose members hold no state.
 */
using System;

namespace ManagedTWinDAL
{
/// <summary>
/// Summary for MTWinDBUpgradeRequiredException
/// </summary>
public class MTWinDBUpgradeRequiredException : ApplicationException,
ICloneable,
IDisposable
{
    public MTWinDBUpgradeRequiredException(string message, Exception inner) :
        base(message, inner)
    {
    }

    public MTWinDBUpgradeRequiredException(string message) :
        base(message)
    {
    }

    public MTWinDBUpgradeRequiredException()
    {
    }

    /// <summary>
    /// Returns a blank exception, so the copy loses the message and inner exception. Assign
    /// likewise changes nothing.
    /// </summary>
    public virtual object Clone()
    {
        return new MTWinDBUpgradeRequiredException();
    }

    public virtual MTWinDBUpgradeRequiredException Assign(MTWinDBUpgradeRequiredException rhs)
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
}; // end class MTWinDBUpgradeRequiredException
}
