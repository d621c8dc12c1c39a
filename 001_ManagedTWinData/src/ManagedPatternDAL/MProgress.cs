using System.Runtime.InteropServices;
using ManagedTWinData;

namespace ManagedPatternDAL
{
    /// <summary>
    /// A progress listener that the native patient object keeps: EventHandle holds the
    /// MProgressEvent that gets FireEvent while a patient loads.
    /// </summary>
    public class MProgress
    {
        public GCHandle EventHandle;

        public MProgress(MProgressEvent progressEvent)
        {
            EventHandle = GCHandle.Alloc(progressEvent);
        }
    }
}
