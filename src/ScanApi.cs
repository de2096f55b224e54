/*
 * Wraps the handheld's barcode reader for the wizard steps. InitReader creates and enables the
 * reader once; StartRead arms one read, and the handler given to AttachReadNotify is told when its
 * label is there. Only one handler is attached at a time, so a step detaches its own when it is
 * left. TermReader releases the reader when the program ends.
 */
using System;
using Symbol.Barcode;

namespace DalvoRio
{
    public class ScanApi
    {
        private Reader reader;
        private EventHandler readNotifyHandler;

        /// <summary>
        /// Null until InitReader succeeds and again after TermReader.
        /// </summary>
        public Reader Reader
        {
            get { return reader; }
        }

        /// <summary>
        /// False when no scanner is attached; the reader then stays null.
        /// </summary>
        public bool InitReader()
        {
            try
            {
                reader = new Reader();
                reader.Enable();
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                reader = null;
                return false;
            }
        }

        /// <summary>
        /// Arms one read. Every caller passes false: the read waits for the device's own trigger
        /// instead of a software one. Throws while there is no reader.
        /// </summary>
        public void StartRead(bool toggleSoftTrigger)
        {
            reader.Read();
        }

        public void StopRead()
        {
            reader.Flush();
        }

        public void AttachReadNotify(EventHandler handler)
        {
            DetachReadNotify();
            reader.ReadNotify += handler;
            readNotifyHandler = handler;
        }

        /// <summary>
        /// Safe to call without a reader or an attached handler.
        /// </summary>
        public void DetachReadNotify()
        {
            if (reader != null && readNotifyHandler != null)
            {
                reader.ReadNotify -= readNotifyHandler;
            }
            readNotifyHandler = null;
        }

        public void TermReader()
        {
            if (reader != null)
            {
                DetachReadNotify();
                reader.Disable();
                reader.Dispose();
                reader = null;
            }
        }
    }
}
