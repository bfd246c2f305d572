extern alias pm;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using AppSettings = pm::ProductManagerRENROVAN.AppSettings;

// The programs keep their state in static fields: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Answers the message boxes that a job shows while the test drives it: each text is recorded and
    /// the box is closed with <see cref="Answer"/> (Mono's message box runs its own loop, where this
    /// timer keeps ticking).
    /// </summary>
    public sealed class MessageBoxes : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

        public MessageBoxes()
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null) continue;
                    Texts.Add((string)text.GetValue(form));
                    form.DialogResult = Answer;
                    form.Close();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>Reaches the non-public members of the classes that the tests drive.</summary>
    public static class Reflect
    {
        public const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Runs an event handler the way its control does: no sender, the given or empty event data.</summary>
        public static void Call(object target, string handler, EventArgs e = null)
        {
            target.GetType().GetMethod(handler, Any).Invoke(target, new object[] { null, e ?? EventArgs.Empty });
        }

        public static object Invoke(object target, string method, params object[] args) => target.GetType().GetMethod(method, Any).Invoke(target, args);

        public static T Get<T>(object target, string field) => (T)target.GetType().GetField(field, Any).GetValue(target);
    }

    public static class Pump
    {
        /// <summary>Runs the message loop until the condition holds (background workers report through it).</summary>
        public static bool Until(Func<bool> condition, int milliseconds = 20000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }

    /// <summary>The user's hand on 003's dialogs while a test runs a job through the main window.</summary>
    public static class User
    {
        /// <summary>
        /// What the main window's start reads and makes (FormMain Load): the settings file and the program's
        /// folders; no history loaded yet, nothing hidden, no download list. The product data folder is the program's data folder.
        /// </summary>
        public static void Start()
        {
            AppSettings.LoadSettings();
            AppSettings.InitializeFolders();
            AppSettings.ProductDataFolder = System.IO.Path.Combine(AppSettings.ApplicationPath, "data");
            pm::Legacy.ProductTable = null;
            pm::ProductManagerRENROVAN.FormMain.hiddenAssetsListMap = null;
            pm::ProductManagerRENROVAN.FormMain.responseData = "";
            pm::ProductManagerRENROVAN.UpdateProductData.strArrayListProductsToDownload = null;
        }

        /// <summary>Types the e-mail and password into the login dialog and presses one of its buttons.</summary>
        public static void Press(pm::ProductManagerRENROVAN.LoginForm form, string password, string handler)
        {
            Reflect.Get<TextBox>(form, "textBox_InputUserName").Text = "customer@example.com";
            Reflect.Get<TextBox>(form, "textBox_InputPassword").Text = password;
            Reflect.Call(form, handler);
        }

        /// <summary>Acts once on each dialog of type T that the job opens, once it is shown and ready.</summary>
        public static System.Windows.Forms.Timer OnDialog<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
        {
            var seen = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (T form in Application.OpenForms.OfType<T>().Where(f => f.Visible && (ready == null || ready(f)) && seen.Add(f)).ToArray()) act(form);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Get History Data with a login at the store stand-in. The offer of the products with missing data
        /// goes to offer (without one it is cancelled); a download that it starts runs until its worker is done, and is closed.
        /// </summary>
        public static void GetHistory(pm::ProductManagerRENROVAN.FormMain main, Action<pm::ProductManagerRENROVAN.FormListProductDataFields> offer = null)
        {
            using (OnDialog<pm::ProductManagerRENROVAN.LoginForm>(f => Press(f, "store-pass-1", "buttonLogIn_Click")))
            using (OnDialog<pm::ProductManagerRENROVAN.FormListProductDataFields>(offer ?? (f => Reflect.Call(f, "buttonCancelDataRetrieval_Click")),
                f => Reflect.Get<ListView>(f, "listViewProductDataFields").Items.Count > 0))
            using (OnDialog<pm::DownloadProductDataForm>(f => Reflect.Call(f, "buttonStartDownload_Click")))
            using (OnDialog<pm::DownloadProductDataForm>(f => Reflect.Call(f, "buttonClose_Click"), f => Reflect.Get<TextBox>(f, "textBox1").Text != ""
                    && !Reflect.Get<System.ComponentModel.BackgroundWorker>(f, "backgroundWorkerGetProductData").IsBusy && Reflect.Get<Button>(f, "buttonStartDownload").Enabled))
                Reflect.Call(main, "buttonGetHistoryData_Click");
        }
    }

    /// <summary>
    /// A program folder for 003 in a temporary folder: the files that ship beside the exe, and the
    /// program's folder setting pointed at it (under the test host, Application.StartupPath is the
    /// SDK's folder).
    /// </summary>
    public sealed class ProgramFolder : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pm-" + Guid.NewGuid().ToString("N"));

        public ProgramFolder(string storeBaseUrl = null)
        {
            string shipped = System.IO.Path.GetDirectoryName(new Uri(typeof(ProgramFolder).Assembly.CodeBase).LocalPath);
            foreach (string folder in new[] { "bin", "img", "misc" })
            {
                Copy(System.IO.Path.Combine(shipped, folder), System.IO.Path.Combine(Path, folder));
            }
            Directory.CreateDirectory(System.IO.Path.Combine(Path, "settings"));
            if (storeBaseUrl != null)
            {
                File.WriteAllText(System.IO.Path.Combine(Path, "settings", "pms.ini"), "StoreBaseUrl=" + storeBaseUrl + "\r\n");
            }
            AppSettings.ApplicationPath = Path;
            // As the program's start does: the hidden products of this folder (none unless a test writes them).
            pm::ProductManagerRENROVAN.FormManageHiddenProducts.LoadHiddenProducts();
            // No Download Product Data pending yet: a count left by an earlier test would make the next
            // Load Saved History take a history snapshot of its own.
            AppSettings.ProductsToUpdate = 0;
        }

        private static void Copy(string from, string to)
        {
            if (!Directory.Exists(from)) return;
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, System.IO.Path.Combine(to, System.IO.Path.GetFileName(file)), true);
            foreach (string dir in Directory.GetDirectories(from)) Copy(dir, System.IO.Path.Combine(to, System.IO.Path.GetFileName(dir)));
        }

        public void Dispose()
        {
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }
    }

    /// <summary>The store stand-in (stubs/StoreServer) on a free port of this machine.</summary>
    public sealed class StoreStub : IDisposable
    {
        public readonly string BaseUrl;
        private readonly Process process;

        public StoreStub(string dataFile = null)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string exe = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(new Uri(typeof(StoreStub).Assembly.CodeBase).LocalPath), "StoreServer.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + (dataFile == null ? "" : " \"" + dataFile + "\""))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            process.StandardOutput.ReadLine();
            BaseUrl = "http://127.0.0.1:" + port;
        }

        public void Dispose()
        {
            try { process.Kill(); } catch (InvalidOperationException) { }
            process.Dispose();
        }
    }
}
