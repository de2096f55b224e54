/*
 * Stands in for the handheld's scanner SDK (Symbol, Symbol.Barcode), a device library that no
 * package registry serves. It holds only what ScanApi and the wizard steps use. Labels come one a
 * line from the program's standard input, or from the file or pipe named by the environment
 * variable DALVORIO_SCANNER; a name that does not exist means no scanner is attached, and creating
 * the Reader throws. A line that starts with the GS1-128 symbology identifier "]C1" is delivered
 * without it, with Type EAN128. Each armed read gets one label, and ReadNotify is raised on the
 * reader's own thread, as on the device.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Symbol
{
    /// <summary>
    /// Outcome of one read; the stand-in only delivers SUCCESS, the others are the device's.
    /// </summary>
    public enum Results
    {
        SUCCESS,
        E_SCN_READTIMEOUT,
        E_SCN_READINCOMPLETE,
        E_READ_CANCELED,
        E_SCN_READCANCELLED
    }
}

namespace Symbol.Barcode
{
    public enum DecoderTypes
    {
        UNKNOWN,
        EAN128
    }

    public class ReaderData
    {
        public Symbol.Results Result { get; internal set; }
        public string Text { get; internal set; }
        public DecoderTypes Type { get; internal set; }
    }

    public class ReaderInfo
    {
        public bool IsEnabled { get; internal set; }
    }

    public class Reader : IDisposable
    {
        private const string SymbologyEan128 = "]C1";

        private readonly object sync = new object();
        private readonly Queue<ReaderData> readData = new Queue<ReaderData>();
        private bool armed;
        private bool disposed;

        public event EventHandler ReadNotify;

        public ReaderInfo Info { get; private set; }

        public Reader()
        {
            string path = Environment.GetEnvironmentVariable("DALVORIO_SCANNER");
            if (!string.IsNullOrEmpty(path) && !File.Exists(path))
            {
                throw new IOException("Kein Barcodeleser angeschlossen: " + path);
            }
            Info = new ReaderInfo();
            Thread thread = new Thread(() => run(path));
            thread.IsBackground = true;
            thread.Name = "Barcodeleser";
            thread.Start();
        }

        public void Enable()
        {
            Info.IsEnabled = true;
        }

        public void Disable()
        {
            Flush();
            Info.IsEnabled = false;
        }

        /// <summary>
        /// Arms one read: the next label is queued and announced by ReadNotify.
        /// </summary>
        public void Read()
        {
            lock (sync)
            {
                armed = true;
                Monitor.PulseAll(sync);
            }
        }

        /// <summary>
        /// Cancels the armed read; a label that comes later waits for the next Read.
        /// </summary>
        public void Flush()
        {
            lock (sync)
            {
                armed = false;
            }
        }

        /// <summary>
        /// The oldest label not yet taken, or null when there is none.
        /// </summary>
        public ReaderData GetNextReaderData()
        {
            lock (sync)
            {
                return readData.Count > 0 ? readData.Dequeue() : null;
            }
        }

        public void Dispose()
        {
            lock (sync)
            {
                disposed = true;
                armed = false;
                Monitor.PulseAll(sync);
            }
        }

        private void run(string path)
        {
            TextReader source = string.IsNullOrEmpty(path) ? Console.In :
                new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            using (source)
            {
                while (!disposed)
                {
                    string line = source.ReadLine();
                    if (string.IsNullOrEmpty(line))
                    {
                        // At the end of a file or of a pipe without writer: wait for more labels.
                        if (line == null)
                        {
                            Thread.Sleep(50);
                        }
                        continue;
                    }

                    ReaderData data = new ReaderData();
                    data.Result = Symbol.Results.SUCCESS;
                    data.Type = line.StartsWith(SymbologyEan128) ? DecoderTypes.EAN128 : DecoderTypes.UNKNOWN;
                    data.Text = data.Type == DecoderTypes.EAN128 ? line.Substring(SymbologyEan128.Length) : line;
                    lock (sync)
                    {
                        while (!armed && !disposed)
                        {
                            Monitor.Wait(sync);
                        }
                        if (disposed)
                        {
                            return;
                        }
                        armed = false;
                        readData.Enqueue(data);
                    }

                    try
                    {
                        ReadNotify?.Invoke(this, EventArgs.Empty);
                    }
                    catch (Exception ex)
                    {
                        // The step that listened may have been closed meanwhile.
                        Console.Error.WriteLine(ex);
                    }
                }
            }
        }
    }
}
