using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DosiTermService;

namespace DosiTermService.Tests
{
    // Starts Program.Main in a fresh folder on an STA thread and drives the Settings window's handlers on its thread
    public sealed class App : IDisposable
    {
        /// <summary>
        /// A GUID makes the folder unique for each instance.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "dositerm-" + Guid.NewGuid().ToString("N"));
        public readonly Settings Window;
        /// <summary>
        /// Static, so every App in the run feeds the one consumer thread started by the static
        /// constructor.
        /// </summary>
        static readonly BlockingCollection<Action> Starts = new BlockingCollection<Action>();
        /// <summary>
        /// Set in a finally block whether Main returns or throws; Dispose waits on it.
        /// </summary>
        readonly ManualResetEventSlim ended = new ManualResetEventSlim();
        Process standIn;

        static App()
        {
            // A background thread, so a Main that never returns does not keep the test process
            // alive.
            var thread = new Thread(() => { foreach (Action start in Starts.GetConsumingEnumerable()) start(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public App()
        {
            Directory.CreateDirectory(Dir);
            // These are assigned before Main is queued, so Main sees the temporary paths.
            Program.dbFile = Path.Combine(Dir, "DosiTerminalService.db");
            Program.FileIni = Path.Combine(Dir, "DosiTerminalService.ini");
            // The ini holds only a comment and HttpListenerPort, set to a loopback port that was
            // free when checked.
            File.WriteAllText(Program.FileIni, "# test\nHttpListenerPort = " + FreePort() + "\n");
            // Mono's WinForms posts async continuations to the first UI thread, so every start runs on that one thread
            Starts.Add(() => { try { typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null); } finally { ended.Set(); } });
            // Blocks until that message box opens, closes it with OK, and only then waits for
            // Settings.
            Answer(DialogResult.OK); // "database has been created"
            Window = Dialog<Settings>();
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick a free port; the listener is stopped so the number can
            // be reused.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static T Wait<T>(Func<T> get, int seconds = 15)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (true)
            {
                // A value counts when it is neither null nor false, so a Func<bool> waits for true
                // and other types wait for non-null. Exceptions are retried every 50 ms until the
                // deadline, after which they propagate.
                try { T value = get(); if (value != null && !value.Equals(false)) return value; }
                catch (Exception) when (DateTime.Now < until) { }
                // The timeout text lists each open form's type, whether it has a handle, and
                // whether it is visible.
                if (DateTime.Now > until) throw new TimeoutException("waited in vain; open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + "/" + f.IsHandleCreated + "/" + f.Visible)));
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Only forms with a created handle count, since Invoke needs one. The type name picks out
        /// forms whose class is matched only by name, such as message boxes.
        /// </summary>
        public T Dialog<T>(string type = null) where T : Form =>
            Wait(() => Application.OpenForms.Cast<Form>().OfType<T>().FirstOrDefault(f => f.IsHandleCreated && (type == null || f.GetType().Name == type)));

        // Closes the next message box with the given answer and returns its text
        public string Answer(DialogResult result)
        {
            Form box = Dialog<Form>("MessageBoxForm");
            // Setting DialogResult on a modal form closes it.
            Ui(box, () => box.DialogResult = result);
            // Reads the private msgbox_text field by reflection, so this depends on that field
            // existing in the running WinForms.
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        public T Ui<T>(Form form, Func<T> f) => (T)form.Invoke(f);
        public T Ui<T>(Func<T> f) => Ui(Window, f);
        public void Ui(Form form, Action a) => form.Invoke(a);
        public void Ui(Action a) => Ui(Window, a);

        /// <summary>
        /// Find searches nested containers, and Single throws unless exactly one control has the
        /// name.
        /// </summary>
        public T Get<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();
        public T Get<T>(string name) where T : Control => Get<T>(Window, name);

        // Runs a handler of the form on its thread; Begin leaves it running for a modal dialog it opens
        public IAsyncResult Begin(Form form, string handler) =>
            form.BeginInvoke((Action)(() => form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { form, handler.EndsWith("MouseDoubleClick") ? new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) : EventArgs.Empty })));
        public void Call(Form form, string handler) => form.EndInvoke(Begin(form, handler));
        public void Call(string handler) => Call(Window, handler);

        // Runs a handler of the window that opens a dialog, types into the dialog's text boxes and saves
        public void Edit(string handler, string dialogType, params (string box, string text)[] fields)
        {
            // Begin rather than Call, because the handler stays inside ShowDialog until the dialog
            // closes. The EndInvoke after Save waits for the handler to finish.
            IAsyncResult opened = Begin(Window, handler);
            var dialog = Dialog<Form>(dialogType);
            Ui(dialog, () => { foreach (var f in fields) Get<TextBox>(dialog, f.box).Text = f.text; });
            Call(dialog, "bSave_Click");
            Window.EndInvoke(opened);
        }

        // Runs a command handler and returns the line that it adds to the command log
        public string Command(string handler)
        {
            // The count is taken first, so the new entry is the first row past it.
            int count = Rows("lvCMD").Length;
            Call(handler);
            // Polls until the command adds a row, then returns that row's first column.
            return Wait(() => Rows("lvCMD").Skip(count).FirstOrDefault()?[0]);
        }

        public void Select(string list, string firstColumn) => Ui(() =>
        {
            var lv = Get<ListView>(list);
            // A list on a tab page is shown by selecting its tab. Each item's selection is set by
            // comparing its first column, which deselects every other item.
            if (lv.Parent is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            foreach (ListViewItem item in lv.Items) item.Selected = item.Text == firstColumn;
        });

        public string[][] Rows(string list) => Ui(() => Get<ListView>(list).Items.Cast<ListViewItem>()
            .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray());

        /// <summary>
        /// Uses its own connection on Program.connectionString, off the UI thread.
        /// </summary>
        public object Scalar(string sql)
        {
            using (var c = new System.Data.SQLite.SQLiteConnection(Program.connectionString))
            {
                c.Open();
                using (var cmd = new System.Data.SQLite.SQLiteCommand(sql, c)) return cmd.ExecuteScalar();
            }
        }

        // Starts the terminal stand-in and adds it as terminal 1, selected
        public string StartStandIn()
        {
            int port = FreePort();
            string tables = Path.Combine(Dir, "terminal");
            // Runs under mono from the test binaries' folder. The table folder is quoted so a path
            // with spaces stays one argument.
            standIn = Process.Start(new ProcessStartInfo("mono", "TerminalStandIn.exe " + port + " \"" + tables + "\"")
            { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
            Wait(() => { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, port); return true; } });
            // The passphrase is left empty.
            Edit("bAddTerminal_Click", "Terminal", ("tbName", "Stand-in"), ("tbIPAddress", "127.0.0.1:" + port), ("tbLocation", "Lab"));
            Select("lvTerminals", "1");
            return tables;
        }

        public void Dispose()
        {
            // Closes on the window's thread, and only while its handle exists.
            if (Window.IsHandleCreated) Ui(() => Window.Close());
            // Waits at most 10 s for Main to return, without failing on timeout.
            ended.Wait(10000);
            if (standIn != null && !standIn.HasExited) standIn.Kill();
            // An IOException while deleting is ignored and the folder is left behind.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
