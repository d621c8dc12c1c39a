/*
 * Notifies subscribers of progress, passing text plus current and total counts; does nothing
 * without subscribers.
 */
using System;
using System.Windows.Forms;

namespace ManagedTWinData 
{
    public class MProgressEvent
    {
        public event MProgressEventHandler ProgressChanged;

        public void FireEvent(String data, Int32 progress, Int32 total) 
        {
            // A local copy avoids a null call if the last subscriber leaves after the check.
            MProgressEventHandler handler = ProgressChanged;
            if (handler != null) 
            {
                handler(data, progress, total);
            }
        }
    }    
}
