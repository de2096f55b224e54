using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DalvoRio.Basic;
using DalvoRio.WizardSteps;

namespace DalvoRio.Tests
{
    /// <summary>
    /// Starts the service stand-in on free loopback ports and the program itself on an STA thread,
    /// with the scanner stand-in reading the file named by DALVORIO_SCANNER, and drives the program
    /// the way a user does: keys sent to the focused control, text typed into controls, labels
    /// written for the scanner and weights put on the stand-in's scales. An exception that leaves
    /// the program's handling of a key, a label or a weight ends the real program; here it is
    /// recorded, and the next wait or the end of the test fails with it.
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        private const int WM_KEYDOWN = 0x100;
        private static readonly TimeSpan timeout = TimeSpan.FromSeconds(15);
        private static string failure;

        private readonly Process service;
        private readonly StringBuilder serviceLog = new StringBuilder();
        private readonly Thread ui;

        public readonly string RuestUrl;
        public readonly string WaagenUrl;
        public readonly Form Form;

        public ProgramFixture()
        {
            int ruestPort = freePort();
            int waagenPort = freePort();
            RuestUrl = "http://localhost:" + ruestPort + "/RuestService";
            WaagenUrl = "http://localhost:" + waagenPort + "/WaagenService/";
            service = Process.Start(new ProcessStartInfo("mono",
                "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DalvorioService.exe") + "\" " + ruestPort + " " + waagenPort)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            service.OutputDataReceived += (s, e) => { lock (serviceLog) serviceLog.AppendLine(e.Data); };
            service.BeginOutputReadLine();
            WaitFor(() => ServiceLog.Contains("WaagenService:"));

            NewScanner();
            // The scanner stand-in reports there what the program's handler of a label threw.
            Console.SetError(new ErrorOutput());
            Settings.Instance.DalvorioServiceRuestUrl = RuestUrl;
            Settings.Instance.DalvorioServiceWaagenUrl = WaagenUrl;
            ui = new Thread(() =>
            {
                // A BackgroundWorker, such as the scale's, completes through this context.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(new Recording());
                WizardMmgt.Instance.Start();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            WaitFor(() => Application.OpenForms.OfType<FrmStart>().Any(f => f.IsHandleCreated && f.Visible));
            Form = Application.OpenForms.OfType<FrmStart>().First();
        }

        public string ServiceLog
        {
            get { lock (serviceLog) return serviceLog.ToString(); }
        }

        /// <summary>
        /// A fresh label file for the scanner stand-in; a new reader reads its file from the start.
        /// </summary>
        public void NewScanner()
        {
            Environment.SetEnvironmentVariable("DALVORIO_SCANNER", Path.GetTempFileName());
        }

        /// <summary>
        /// Appends a label line; the file stays shared for reading and writing, as the reader has
        /// it open at the same time in this process.
        /// </summary>
        public void Scan(string label)
        {
            using (FileStream file = new FileStream(Environment.GetEnvironmentVariable("DALVORIO_SCANNER"), FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
            {
                byte[] line = Encoding.UTF8.GetBytes(label + "\n");
                file.Write(line, 0, line.Length);
            }
        }

        /// <summary>
        /// Puts a gross weight on a scale of the stand-in.
        /// </summary>
        public void Weigh(int nr, string kg)
        {
            service.StandardInput.WriteLine(nr + " " + kg);
            service.StandardInput.Flush();
            WaitFor(() => ServiceLog.Contains("Waage " + nr + ": " + kg + " kg"));
        }

        public T Ui<T>(Func<T> f)
        {
            return (T)Form.Invoke(f);
        }

        public void Ui(Action a)
        {
            Form.Invoke(a);
        }

        public string Step
        {
            get { return Ui(() => Form.Controls.Count == 1 ? Form.Controls[0].GetType().Name : string.Empty); }
        }

        public Control Find(string name)
        {
            return Ui(() => Form.Controls.Find(name, true).Single());
        }

        public string TextOf(string name)
        {
            Control c = Find(name);
            return Ui(() => c.Text);
        }

        public bool Shows(string name)
        {
            Control c = Find(name);
            return Ui(() => c.Visible);
        }

        /// <summary>
        /// Whether the control has the focus; X delivers it a little after the program asks.
        /// </summary>
        public bool HasFocus(string name)
        {
            Control c = Find(name);
            return Ui(() => c.Focused);
        }

        public void Type(string name, string text)
        {
            Control c = Find(name);
            Ui(() => c.Text = text);
        }

        /// <summary>
        /// Sends a key press to the named control, else to the focused one, as the device does:
        /// the form sees it first through KeyPreview. It does not wait, as the key may open a
        /// message box.
        /// </summary>
        public void Key(Keys key, string name = null)
        {
            Form.BeginInvoke((Action)(() =>
            {
                Control target = name != null ? Form.Controls.Find(name, true).Single() : (Form.ActiveControl ?? Form);
                object[] message = { Message.Create(target.Handle, WM_KEYDOWN, (IntPtr)key, IntPtr.Zero) };
                try
                {
                    typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, message);
                }
                catch (TargetInvocationException ex)
                {
                    fail(ex.InnerException);
                }
            }));
        }

        /// <summary>
        /// Rows of a list box or list view as shown, the sub items of a row joined by "|".
        /// </summary>
        public string[] Rows(string name)
        {
            Control c = Find(name);
            return Ui(() => c is ListBox
                ? ((ListBox)c).Items.Cast<object>().Select(i => i.ToString()).ToArray()
                : ((ListView)c).Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray());
        }

        /// <summary>
        /// The row the user has moved to: the selected item of a list box, the focused row of a
        /// list view.
        /// </summary>
        public string Current(string name)
        {
            Control c = Find(name);
            return Ui(() =>
            {
                if (c is ListBox)
                {
                    return ((ListBox)c).SelectedItem?.ToString();
                }
                ListViewItem item = ((ListView)c).FocusedItem;
                return item == null ? null : string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            });
        }

        /// <summary>
        /// Moves to the row that starts with the text, as the arrow keys do.
        /// </summary>
        public void Choose(string name, string text)
        {
            Control c = Find(name);
            Ui(() =>
            {
                if (c is ListBox)
                {
                    ListBox list = (ListBox)c;
                    list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith(text));
                }
                else
                {
                    ListViewItem item = ((ListView)c).Items.Cast<ListViewItem>().First(i => i.Text.StartsWith(text));
                    item.Selected = true;
                    item.Focused = true;
                }
            });
        }

        /// <summary>
        /// Waits for the message box the program shows, closes it and returns its text.
        /// </summary>
        public string CloseMessageBox()
        {
            Form box = null;
            WaitFor(() => (box = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"))) != null);
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.Invoke((Action)box.Close);
            return text;
        }

        public void WaitForStep<T>()
        {
            WaitFor(() => Step == typeof(T).Name, "step " + typeof(T).Name + ", shown: " + Step);
        }

        /// <summary>
        /// Logs in from the login step, wherever the program stands.
        /// </summary>
        public void Login(int nr)
        {
            Ui(() => WizardMmgt.Instance.LoadStep<WsLogin>());
            Type("txtBenutzer", nr.ToString());
            Key(Keys.Enter, "txtBenutzer");
            WaitForStep<WsMenu>();
        }

        public void StartProcess(string entry)
        {
            Choose("lsProzesse", entry);
            Key(Keys.Enter);
        }

        /// <summary>
        /// Logs in as picker 1 and walks the picking steps to today's tours of a picking type.
        /// </summary>
        public void OpenTours(string typ)
        {
            Login(1);
            StartProcess("Kommissionieren");
            WaitForStep<WsKommissionstyp>();
            Choose("lsTypen", typ);
            Key(Keys.Enter);
            WaitForStep<WsLieferdatum>();
            Choose("lsDaten", new Data.Lieferdatum(DateTime.Today).ToString());
            Key(Keys.Enter);
            WaitForStep<WsTouren>();
        }

        /// <summary>
        /// Goes on from today's tours of type 120 to the positions of an order.
        /// </summary>
        public void OpenOrder(string tour, string auftrag)
        {
            OpenTours("120");
            Choose("lsvTouren", tour);
            Key(Keys.Enter);
            WaitForStep<WsAuftraege>();
            Choose("lsvAuftraege", auftrag);
            Key(Keys.Enter);
            WaitForStep<WsPositionen>();
        }

        public void OpenPosition(string tour, string auftrag, string posNr)
        {
            OpenOrder(tour, auftrag);
            Choose("lsvPositionen", posNr);
            Key(Keys.Enter);
            WaitForStep<WsPositionPick>();
        }

        /// <summary>
        /// A proxy of the program's own, pointed at the stand-in, to see what it stored or to act
        /// as another picker.
        /// </summary>
        public RuestService.RuestService Ruest()
        {
            return new RuestService.RuestService { Url = RuestUrl };
        }

        /// <summary>
        /// Runs the action with the program's RuestService pointed at a closed port, as when the
        /// server cannot be reached.
        /// </summary>
        public void WithoutRuestService(Action action)
        {
            Ui(() => WizardMmgt.Instance.RuestService.Url = "http://localhost:1/RuestService");
            try
            {
                action();
            }
            finally
            {
                Ui(() => WizardMmgt.Instance.RuestService.Url = RuestUrl);
            }
        }

        public WaagenService.WaagenService Waagen()
        {
            return new WaagenService.WaagenService { Url = WaagenUrl };
        }

        public bool Running
        {
            get { return ui.IsAlive; }
        }

        /// <summary>
        /// Fails with the exception the program threw since the last check, if any.
        /// </summary>
        public static void CheckProgram()
        {
            string thrown = Interlocked.Exchange(ref failure, null);
            if (thrown != null)
            {
                throw new Exception("The program threw: " + thrown);
            }
        }

        private static void fail(object thrown)
        {
            Interlocked.CompareExchange(ref failure, thrown.ToString(), null);
        }

        public static void WaitFor(Func<bool> condition, string what = null)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                CheckProgram();
                if (watch.Elapsed > timeout)
                {
                    throw new TimeoutException("Not reached: " + (what ?? "condition"));
                }
                Thread.Sleep(50);
            }
            CheckProgram();
        }

        public void Dispose()
        {
            if (ui.IsAlive)
            {
                Form.BeginInvoke((Action)Form.Close);
                ui.Join(timeout);
            }
            if (!service.HasExited)
            {
                service.Kill();
            }
        }

        /// <summary>
        /// Posts to the UI thread as Windows Forms does, recording what the posted work throws.
        /// </summary>
        private sealed class Recording : SynchronizationContext
        {
            private readonly WindowsFormsSynchronizationContext ui = new WindowsFormsSynchronizationContext();

            public override void Post(SendOrPostCallback d, object state)
            {
                ui.Post(s =>
                {
                    try
                    {
                        d(s);
                    }
                    catch (Exception ex)
                    {
                        fail(ex);
                    }
                }, state);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                ui.Send(d, state);
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }

        /// <summary>
        /// The standard error output, where the scanner stand-in writes what a label's handler threw;
        /// Mono's own notes there are plain text.
        /// </summary>
        private sealed class ErrorOutput : TextWriter
        {
            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }

            public override void WriteLine(object value)
            {
                if (value is Exception)
                {
                    fail(value);
                }
            }
        }

        private static int freePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
