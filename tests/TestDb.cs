using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using TostOtomatv1;
using TostOtomatv1.hw_layer;
using TostOtomatv1.Loging;
using TostOtomatv1.PaymentSystem;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TostOtomatv1.Tests
{
    /// <summary>
    /// Points the program's database at a new folder and creates it from the shipped SQL file;
    /// mail records go to the folder's "mails".
    /// </summary>
    public static class TestDb
    {
        public static string Fresh()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tostdb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "mails"));
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            Properties.Settings.Default["MailDir"] = Path.Combine(dir, "mails");
            tostdbEntities.CreateDatabaseIfMissing();
            clsStatics.GetSettings(false);
            return dir;
        }

        /// <summary>
        /// Today's program log, "" before it exists. It is read sharing ReadWrite: Mono refuses an
        /// append while a reader shares less, and Log drops the line.
        /// </summary>
        public static string LogText()
        {
            string log = Path.Combine(Log.LogDir, DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            if (!File.Exists(log)) return "";
            using (var r = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) return r.ReadToEnd();
        }

        public static void Sql(string sql, params object[] args)
        {
            using (var db = new tostdbEntities())
            {
                db.Database.ExecuteSqlCommand(sql, args);
            }
        }
    }

    /// <summary>
    /// The one UI thread of the test process. Mono's WinForms posts every continuation to the
    /// first thread that used it, so all WinForms work of every test runs here. Waits are bounded:
    /// what does not finish in time fails the test with a TimeoutException.
    /// </summary>
    public static class UI
    {
        // Started on first use, not while the type is being initialized.
        static readonly Lazy<SynchronizationContext> context = new Lazy<SynchronizationContext>(Start);
        // A call that timed out, until it ends: later calls fail at once instead of waiting too.
        static ManualResetEventSlim blocked;

        [System.Runtime.InteropServices.DllImport("libX11.so.6")]
        static extern IntPtr XOpenDisplay(IntPtr name);

        static SynchronizationContext Start()
        {
            // Mono's WinForms opens the display, closes it and opens it again. An Xvfb with no other
            // client resets when the first closes and refuses the second, and WinForms does not try
            // again. A connection opened first and held for the whole run keeps it from resetting.
            var until = DateTime.Now.AddSeconds(30);
            while (XOpenDisplay(IntPtr.Zero) == IntPtr.Zero && DateTime.Now < until) Thread.Sleep(100);
            SynchronizationContext ctx = null;
            var ready = new ManualResetEventSlim();
            var t = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                ctx = SynchronizationContext.Current;
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            if (!ready.Wait(30000)) throw new TimeoutException("UI thread did not start");
            return ctx;
        }

        /// <summary>Runs a on the UI thread without waiting.</summary>
        public static void Post(Action a) => context.Value.Post(_ => a(), null);

        /// <summary>Runs f on the UI thread and waits at most ms for it; its exception is rethrown here.</summary>
        public static T Run<T>(Func<T> f, int ms = 30000)
        {
            if (blocked != null && !blocked.IsSet) throw new TimeoutException("UI thread blocked by an earlier test");
            T result = default(T);
            ExceptionDispatchInfo error = null;
            var done = new ManualResetEventSlim();
            Post(() =>
            {
                try { result = f(); }
                catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
                finally { done.Set(); }
            });
            if (!done.Wait(ms))
            {
                blocked = done;
                throw new TimeoutException("UI thread still busy after " + ms + " ms");
            }
            error?.Throw();
            return result;
        }

        public static void Run(Action a, int ms = 30000) => Run(() => { a(); return 0; }, ms);

        /// <summary>Checks cond on the UI thread until it holds, for at most ms.</summary>
        public static void WaitFor(Func<bool> cond, int ms = 15000)
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            while (!Run(cond) && DateTime.Now < until) Thread.Sleep(50);
            Assert.True(Run(cond), "not reached in " + ms + " ms");
        }
    }

    /// <summary>
    /// A PaymentForm for amount, shown with ShowDialog on the UI thread as frmSiparis2 shows it.
    /// </summary>
    public sealed class PaymentRun : IDisposable
    {
        static readonly MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
        public PaymentForm Form;
        public PaymentViewModel Model;
        DialogResult result;
        readonly ManualResetEventSlim shown = new ManualResetEventSlim(), closed = new ManualResetEventSlim();

        public PaymentRun(decimal amount)
        {
            UI.Post(() =>
            {
                try
                {
                    Form = new PaymentForm();
                    Model = Form.GetPaymentModel();
                    Model.UI_StartPayment(amount, false);
                    Form.Shown += (s, e) => shown.Set();
                    result = Form.ShowDialog();
                }
                finally { closed.Set(); }
            });
            Assert.True(shown.Wait(15000), "payment form not shown");
        }

        public T Ui<T>(Func<T> f) => UI.Run(f);
        public void WaitFor(Func<bool> cond, int ms = 15000) => UI.WaitFor(cond, ms);
        public void Select(PaymentViewModel.PaymentTypes type) => UI.Run(() => { Model.UI_SelectPaymentMethod(type); });
        public void Click(string name) => UI.Run(() => onClick.Invoke(Form.Controls.Find(name, true)[0], new object[] { EventArgs.Empty }));
        public void Keys(string keys)
        {
            foreach (char c in keys)
                UI.Run(() => onKeyPress.Invoke(Form, new object[] { new KeyPressEventArgs(c) }));
        }

        public DialogResult Closed(int ms = 30000)
        {
            Assert.True(closed.Wait(ms), "payment form still open");
            return result;
        }

        /// <summary>
        /// Closes a form a test left open: a running payment is cancelled first, so it polls no
        /// device and no timer of it fires in a later test.
        /// </summary>
        public void Dispose()
        {
            if (closed.IsSet) return;
            UI.Run(() => { Model.UI_CancelButtonPressed(); });
            var until = DateTime.Now.AddSeconds(15);
            while (!closed.IsSet && UI.Run(() => Model.CurrentUIMode != UIModes.SelectionPage) && DateTime.Now < until) Thread.Sleep(50);
            if (!closed.IsSet) UI.Run(() => { Model.StopTimer(); Form.Close(); });
            closed.Wait(10000);
        }
    }

    /// <summary>Outside programs a test starts on 127.0.0.1 or a pty; Dispose stops them.</summary>
    public sealed class Procs : IDisposable
    {
        readonly List<Process> started = new List<Process>();
        bool units;

        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>The running on-screen keyboards (onboard runs as python3, so not by name).</summary>
        public static int[] Keyboards() =>
            Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(d => d.All(char.IsDigit)).Where(d =>
            {
                try { return File.ReadAllText("/proc/" + d + "/cmdline").Contains("/usr/bin/onboard"); }
                catch (Exception) { return false; }
            }).Select(int.Parse).ToArray();

        public Process Start(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            p.OutputDataReceived += (s, e) => { };
            p.ErrorDataReceived += (s, e) => { };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            started.Add(p);
            return p;
        }

        /// <summary>Starts a server and waits (bounded) until it accepts on port.</summary>
        public Process Server(string file, string args, int port)
        {
            var p = Start(file, args);
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return p; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new TimeoutException(file + " did not start");
        }

        /// <summary>
        /// A socat pty pair in dir: a new serial worker's end is the units' port, the unit
        /// simulator (units given) or the test is on the returned end.
        /// </summary>
        public string Units(string dir, string simulated = null)
        {
            string programEnd = Path.Combine(dir, "units-program"), unitEnd = Path.Combine(dir, "units-unit");
            PtyPair(programEnd, unitEnd);
            TestDb.Sql("UPDATE Settings SET UnitsPort = @p0", programEnd);
            clsStatics.serial_Worker = new serial_worker();
            units = true;
            if (simulated != null) Simulate(unitEnd, simulated);
            return unitEnd;
        }

        /// <summary>A socat pty pair linked at the two paths, once both exist.</summary>
        public void PtyPair(string programEnd, string otherEnd)
        {
            Start("socat", $"pty,raw,echo=0,link={programEnd} pty,raw,echo=0,link={otherEnd}");
            Assert.True(SpinWait.SpinUntil(() => File.Exists(programEnd) && File.Exists(otherEnd), 5000), "no pty pair");
        }

        public void Simulate(string unitEnd, string simulated) =>
            Start("python3", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "unitsim.py") + " " + unitEnd + " " + simulated);

        public void Dispose()
        {
            if (units) clsStatics.serial_Worker.Stop();
            foreach (Process p in started)
            {
                try { p.Kill(); p.WaitForExit(5000); } catch (Exception) { }
            }
        }
    }
}
