/*
 * Gives the window tests a fresh start each time: WindowTest resets every setting, empties the
 * error log, makes a new folder and starts a local HTTP server. Test bodies run on one long-lived
 * STA thread, which acts as the program's UI thread. While a body waits, PumpUntil keeps that
 * thread's messages flowing, so download events and the Modals timer can run. Modals answers
 * dialogs as they open. XKeys presses real keys so key-state checks see them. Tests run one at a
 * time because they share Settings.Default, the static error log and that single thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ObriVex_Multi_Downloader.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObriVex_Multi_Downloader.Tests
{
    /// <summary>
    /// Each test starts from the default settings, an empty error log and a download folder of its
    /// own (under the home folder, where Mono's folder dialog can show it), with files served on
    /// 127.0.0.1.
    /// </summary>
    public abstract class WindowTest : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so each test's server is already
        /// listening on its own free port.
        /// </summary>
        protected readonly TestServer Server = new TestServer();
        /// <summary>
        /// The GUID makes the name unique for each test instance, so no test sees another's files.
        /// </summary>
        protected readonly string Folder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ObriVex Tests " + Guid.NewGuid().ToString("N"));

        protected WindowTest()
        {
            Directory.CreateDirectory(Folder);
            // Mono's Settings.Reset keeps the saved values, so the defaults are set one by one.
            foreach (SettingsProperty setting in Settings.Default.Properties)
                Settings.Default[setting.Name] = TypeDescriptor.GetConverter(setting.PropertyType).ConvertFromInvariantString((string)setting.DefaultValue);
            // Set after the loop, since the loop puts DownloadDir back to its empty default; the
            // reflection that follows empties Misc's private log, so HasError starts false.
            Settings.Default.DownloadDir = Folder;
            ((List<string>)typeof(Misc).GetField("_errorLog", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        }

        /// <summary>
        /// Stops the server first, which releases any /slow response still held, then deletes the
        /// folder together with everything downloaded into it.
        /// </summary>
        public void Dispose()
        {
            Server.Dispose();
            Directory.Delete(Folder, true);
        }

        /// <summary>
        /// Built during static initialization of WindowTest and shared by every test for the life
        /// of the process.
        /// </summary>
        private static readonly BlockingCollection<Action> UiWork = StartUiThread();

        // One UI thread serves every test, as the program's main thread: Mono's WinForms hands
        // all posted work, such as a download's events, to the thread that first posted any.
        private static BlockingCollection<Action> StartUiThread()
        {
            var work = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                // With the WinForms context in place, async work started on this thread, such as
                // WebClient's progress and completion events, is posted back to it.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // Runs queued actions one after another; GetConsumingEnumerable blocks while the
                // queue is empty and never ends, since nothing marks it complete.
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            }) { IsBackground = true };
            // Clipboard access and common dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        /// <summary>
        /// Queues the body on the UI thread and blocks the caller until it ends. An exception
        /// thrown there is rethrown here with its original stack trace, so xUnit reports the real
        /// failure.
        /// </summary>
        protected static void OnUiThread(Action test)
        {
            Exception failure = null;
            var done = new ManualResetEvent(false);
            UiWork.Add(() =>
            {
                try { test(); }
                catch (Exception ex) { failure = ex; }
                finally { done.Set(); }
            });
            done.WaitOne();
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Waits on the UI thread itself, which the test occupies. If done() is still false after
        /// 30 seconds, it throws a TimeoutException that names what was awaited.
        /// </summary>
        protected static void PumpUntil(Func<bool> done, string what)
        {
            DateTime deadline = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                if (DateTime.Now > deadline)
                    throw new TimeoutException("Waited in vain for " + what);
                // Without DoEvents, nothing posted to this thread could run, such as download
                // events or the Modals timer, so done() would never change.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Reads a private field declared on the object's own type, to reach a form's controls; a
        /// wrong name makes GetField return null and the call throw.
        /// </summary>
        protected static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Invokes a non-public instance method by name, such as OnClick or OnKeyDown; an exception
        /// inside it arrives wrapped in TargetInvocationException.
        /// </summary>
        protected static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Raises the click without mouse input, so no pointer position is involved.
        /// </summary>
        protected static void Click(Control control)
        {
            Call(control, "OnClick", EventArgs.Empty);
        }
    }

    /// <summary>
    /// Answers the modal dialogs that open while it runs: it keeps each one's message (a message
    /// box's text, else the caption) and hands the dialog to the answer, which says whether it
    /// took it; the dialogs it does not take are closed.
    /// </summary>
    public sealed class Modals : IDisposable
    {
        /// <summary>
        /// A WinForms timer ticks on the UI thread. That thread is the one sitting in a modal
        /// dialog's own message loop, so the timer still fires while ShowDialog waits.
        /// </summary>
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Forms already handled, so each dialog is recorded and answered once even if it stays
        /// open over several ticks.
        /// </summary>
        private readonly HashSet<Form> _seen = new HashSet<Form>();
        /// <summary>
        /// Messages in the order the dialogs appeared; the tests search it for the completion
        /// notice.
        /// </summary>
        public readonly List<string> Texts = new List<string>();

        public Modals(Func<Form, bool> answer = null)
        {
            _timer.Tick += (sender, e) =>
            {
                // The open forms are copied into a list first, because closing one changes
                // Application.OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Skips the main window and dialogs not yet shown; HashSet.Add returns false
                    // for a form seen before.
                    if (!form.Modal || !form.Visible || !_seen.Add(form))
                        continue;
                    // Only a message box form carries this private field; for any other dialog,
                    // such as a folder browser, the caption is recorded.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Texts.Add(text != null ? (string)text.GetValue(form) : form.Text);
                    // With no answer, or when the answer returns false, the dialog is closed,
                    // which for a folder dialog counts as a cancel.
                    if (answer == null || !answer(form))
                        form.Close();
                }
            };
            _timer.Start();
        }

        /// <summary>
        /// Disposing the timer stops it, so dialogs that open after the using block are not
        /// answered.
        /// </summary>
        public void Dispose()
        {
            _timer.Dispose();
        }
    }

    /// <summary>
    /// Serves on 127.0.0.1: /files/NAME gives Content(NAME), /slow/NAME sends one byte and holds
    /// the rest until the server stops, /page.html gives Page; anything else is not found.
    /// </summary>
    public sealed class TestServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly ManualResetEvent _stopping = new ManualResetEvent(false);
        /// <summary>
        /// Base address with the chosen port and a trailing slash; tests append paths such as
        /// files/a.bin to it.
        /// </summary>
        public readonly string Root;
        /// <summary>
        /// Body for /page.html, empty unless a test sets it.
        /// </summary>
        public string Page = string.Empty;

        public TestServer()
        {
            // Binding port 0 lets the system pick a free port, which is read back and released so
            // HttpListener can take it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            _listener.Prefixes.Add(Root);
            _listener.Start();
            // A background thread accepts requests, so the constructor returns at once and the
            // thread does not keep the process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The body depends only on the name, so tests can rebuild the expected bytes: for a.bin,
        /// "a.bin;" six bytes times 5000 gives 30000 bytes.
        /// </summary>
        public static byte[] Content(string name)
        {
            return Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat(name + ";", 5000)));
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                // After Dispose closes the listener, GetContext throws, which ends the loop and
                // the thread.
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                // Each request is answered on the thread pool, so a held /slow response does not
                // stop others being served.
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            HttpListenerResponse response = context.Response;
            try
            {
                // Checked in this order. Any other path gets 404, which the client reports as a
                // failed download; the tests' gone/ links rely on this.
                if (path.StartsWith("/files/"))
                    Write(response, Content(path.Substring("/files/".Length)));
                else if (path == "/page.html")
                    Write(response, Encoding.UTF8.GetBytes(Page));
                else if (path.StartsWith("/slow/"))
                {
                    // States two bytes but sends one, so the client sees the download start and
                    // then waits for the rest.
                    response.ContentLength64 = 2;
                    response.OutputStream.Write(new byte[1], 0, 1);
                    response.OutputStream.Flush();
                    // Held until Dispose sets _stopping, or for at most 60 seconds; meanwhile the
                    // bar stays Downloading.
                    _stopping.WaitOne(60000);
                }
                else
                    response.StatusCode = 404;
                // Ends the response; for /slow this comes only after the wait.
                response.Close();
            }
            catch (Exception) { }
        }

        private static void Write(HttpListenerResponse response, byte[] body)
        {
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }

        public void Dispose()
        {
            // Releases waiting /slow handlers before closing the listener; closing also makes
            // Serve's GetContext throw and return.
            _stopping.Set();
            _listener.Close();
        }
    }

    /// <summary>
    /// Holds keys down on the X server through XTEST, where the program's GetKeyState reads them.
    /// </summary>
    public static class XKeys
    {
        /// <summary>
        /// X keysyms; Send maps each to the display's keycode.
        /// </summary>
        public const int Shift = 0xffe1, Control = 0xffe3, Up = 0xff52, Down = 0xff54;

        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")]
        private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport("libX11.so.6")]
        private static extern int XSync(IntPtr display, bool discard);
        [DllImport("libXtst.so.6")]
        private static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool isPress, UIntPtr delay);

        /// <summary>
        /// One connection to the display named by the environment, opened on first use of the class
        /// and kept for the life of the process.
        /// </summary>
        private static readonly IntPtr Display = XOpenDisplay(IntPtr.Zero);

        /// <summary>
        /// Presses the keys, runs the action and releases the keys even if the action throws, so a
        /// failing test leaves no key held.
        /// </summary>
        public static void Hold(Action action, params int[] keysyms)
        {
            Send(keysyms, true);
            try { action(); }
            finally { Send(keysyms, false); }
        }

        private static void Send(int[] keysyms, bool press)
        {
            foreach (int keysym in keysyms)
                XTestFakeKeyEvent(Display, XKeysymToKeycode(Display, (IntPtr)keysym), press, UIntPtr.Zero);
            // XSync flushes the fake events and waits until the server has handled them, so the
            // key state is current before the action runs.
            XSync(Display, false);
        }
    }
}
