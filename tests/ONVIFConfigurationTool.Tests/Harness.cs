// Test harness: one UI thread for the whole run, the device stand-in on free ports with discovery
// pointed at it, and helpers that drive the program's window and dialogs as a user does.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OnvifDevice;

namespace ONVIFConfigurationTool.Tests
{
    /// <summary>
    /// The thread every form of the tests lives on, with its message loop running.
    /// </summary>
    public static class Ui
    {
        static Control _anchor;

        static Ui()
        {
            // The thread must not touch this class's statics before the static constructor ends.
            var ready = new ManualResetEvent(false);
            Control anchor = null;
            var thread = new Thread(() =>
            {
                anchor = new Control();
                IntPtr handle = anchor.Handle;
                // Mono may lay out a closed window's children once more and fail there; unhandled, that
                // ends this loop and every later test waits on it.
                Application.ThreadException += (s, e) => Console.Error.WriteLine(e.Exception);
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            _anchor = anchor;
        }

        public static T Run<T>(Func<T> f) { return (T)_anchor.Invoke(f); }

        public static void Run(Action a) { _anchor.Invoke(a); }

        /// <summary>Starts an action that may open a modal dialog, without waiting for it.</summary>
        public static void Post(Action a) { _anchor.BeginInvoke(a); }

        public static void WaitUntil(Func<bool> condition, string what, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Run(condition))
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("Timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        static Form[] OpenForms()
        {
            return Run(() => Application.OpenForms.Cast<Form>().ToArray());
        }

        /// <summary>Waits for a modal window (a dialog or a message box) other than one still open.</summary>
        public static Dialog WaitDialog(int seconds = 30, Dialog except = null)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (true)
            {
                Form f = OpenForms().LastOrDefault(x => x.Modal && x.Visible && (except == null || x != except.Form));
                if (f != null)
                    return new Dialog(f);
                if (DateTime.Now > end)
                    throw new TimeoutException("Timed out waiting for a dialog");
                Thread.Sleep(50);
            }
        }

        public static bool AnyDialog()
        {
            return OpenForms().Any(x => x.Modal && x.Visible);
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null)
                    return (T)fi.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }

    /// <summary>
    /// A modal window the program opened: its text, its controls and its buttons.
    /// </summary>
    public class Dialog
    {
        public readonly Form Form;

        public Dialog(Form form) { Form = form; }

        /// <summary>The message of a message box, else the window's title.</summary>
        public string Text
        {
            get
            {
                FieldInfo fi = Form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                return Do(() => fi != null ? (string)fi.GetValue(Form) : Form.Text);
            }
        }

        public T Do<T>(Func<T> f) { return (T)Form.Invoke(f); }

        public void Do(Action a) { Form.Invoke(a); }

        public T Get<T>(string field) { return Ui.Field<T>(Form, field); }

        /// <summary>Clicks the button with this text; it may open another dialog.</summary>
        public void Click(string text)
        {
            Button b = Do(() => All(Form).OfType<Button>().First(x => x.Text == text && x.Visible));
            Form.BeginInvoke(new Action(() => b.PerformClick()));
            WaitClosedOrBusy();
        }

        /// <summary>Clicks the named button field of the dialog.</summary>
        public void ClickField(string field)
        {
            Button b = Get<Button>(field);
            Form.BeginInvoke(new Action(() => b.PerformClick()));
            WaitClosedOrBusy();
        }

        void WaitClosedOrBusy()
        {
            // The click runs on the dialog's thread: wait until it has run or opened another dialog.
            Form.Invoke(new Action(() => { }));
        }

        public void WaitClosed(int seconds = 30)
        {
            Ui.WaitUntil(() => !Form.Visible || Form.IsDisposed, "the dialog " + Form.Text + " to close", seconds);
        }

        /// <summary>Accepts a file dialog with this path (answering an overwrite question with Yes).</summary>
        public void AcceptFile(string path)
        {
            FileDialog fd = Get<FileDialog>("owner");
            Control name = Ui.Field<Control>(fd, "fileNameComboBox");
            Button ok = Ui.Field<Button>(fd, "openSaveButton");
            Do(() => name.Text = path);
            Form.BeginInvoke(new Action(() => ok.PerformClick()));
        }

        static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x))
                    yield return y;
            }
        }
    }

    /// <summary>
    /// The device stand-in and the program's main window, started as Program starts it.
    /// </summary>
    public sealed class App : IDisposable
    {
        public const string User = "admin";
        public const string Password = "admin";

        public readonly DeviceServer Device;
        public readonly MainForm Form;

        public App()
        {
            int udp = FreePort(SocketType.Dgram, ProtocolType.Udp);
            Device = new DeviceServer(FreePort(SocketType.Stream, ProtocolType.Tcp), udp, User, Password);
            Device.Start();
            Environment.SetEnvironmentVariable("ONVIF_DISCOVERY_ENDPOINT", "127.0.0.1:" + udp);
            Form = Ui.Run(() => { var f = new MainForm(); f.Show(); return f; });
        }

        static int FreePort(SocketType type, ProtocolType protocol)
        {
            using (var s = new Socket(AddressFamily.InterNetwork, type, protocol))
            {
                s.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                return ((IPEndPoint)s.LocalEndPoint).Port;
            }
        }

        /// <summary>A control (or any field) of the main window.</summary>
        public T Get<T>(string field) { return Ui.Field<T>(Form, field); }

        public string Text(string field) { Control c = Get<Control>(field); return Ui.Run(() => c.Text); }

        public void Type(string field, string text) { Control c = Get<Control>(field); Ui.Run(() => { c.Text = text; }); }

        /// <summary>Clicks a button of the main window; it may open a dialog.</summary>
        public void Click(string field)
        {
            Button b = Get<Button>(field);
            Ui.Post(() => b.PerformClick());
            Ui.Run(() => { });
        }

        /// <summary>Brings a tab page of the main window to the front, as a click on its tab does.</summary>
        public void Tab(string page)
        {
            TabControl tabs = Get<TabControl>("tabControl1");
            TabPage p = Get<TabPage>(page);
            Ui.Run(() => { tabs.SelectedTab = p; });
        }

        public ListView DeviceList { get { return Get<ListView>("listView_DeviceList"); } }

        public int DeviceRows { get { ListView l = DeviceList; return Ui.Run(() => l.Items.Count); } }

        /// <summary>The texts of a device row: No, IP address, name, model.</summary>
        public string[] Row(int index)
        {
            ListView l = DeviceList;
            return Ui.Run(() => l.Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
        }

        public void WaitRows(int count)
        {
            ListView l = DeviceList;
            Ui.WaitUntil(() => l.Items.Count == count, count + " device rows");
        }

        /// <summary>Waits until the worker thread that reads the selected device has ended.</summary>
        public void WaitWorker()
        {
            Ui.WaitUntil(() =>
            {
                Thread t = Get<Thread>("_getdeviceinformationThread");
                return t == null || !t.IsAlive;
            }, "the device information thread", 60);
        }

        /// <summary>Types the user name and password and selects the device row, as a user does.</summary>
        public void SelectDevice(int index = 0, string user = User, string password = Password)
        {
            Type("textBoxExt_AuthUser", user);
            Type("textBoxExt_AuthPassword", password);
            ListView l = DeviceList;
            Ui.Post(() => { l.SelectedItems.Clear(); l.Items[index].Selected = true; });
            Ui.Run(() => { });
        }

        /// <summary>Searches (at start) and selects the stand-in with the right password.</summary>
        public void Connect()
        {
            WaitRows(1);
            SelectDevice();
            WaitWorker();
            Ui.WaitUntil(() => Get<ComboBox>("comboBoxExt_SelectProfile").Items.Count > 0, "the profiles");
        }

        /// <summary>Selects an item of a combo box of the main window, as a user does.</summary>
        public void Choose(string combo, Func<object, bool> item)
        {
            ComboBox c = Get<ComboBox>(combo);
            Ui.Run(() => { c.SelectedItem = c.Items.Cast<object>().First(item); });
        }

        public void Choose(string combo, string text) { Choose(combo, o => o.ToString() == text); }

        /// <summary>The token the stand-in's profile holds in a slot.</summary>
        public string Held(string profile, string kind)
        {
            lock (Device.State.Sync) return Device.State.Profiles.First(p => p.Token == profile)[kind];
        }

        /// <summary>The texts of a tree view of the main window, depth first; red (changed) nodes end with " *".</summary>
        public string[] Tree(string view)
        {
            TreeView t = Get<TreeView>(view);
            return Ui.Run(() => Nodes(t.Nodes).Select(n => n.Text + (n.ForeColor == Color.Red ? " *" : "")).ToArray());
        }

        static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode c in Nodes(n.Nodes)) yield return c;
            }
        }

        public void Dispose()
        {
            try
            {
                // Answer whatever dialog is still open, then close the window as a user does.
                for (int i = 0; i < 5 && Ui.AnyDialog(); i++)
                    Ui.Run(() => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToArray()) f.BeginInvoke(new Action(f.Close)); });
                Ui.Run(() => Form.Close());
                // Each window subscribes to the static ExceptionMgr.LogEvent and never leaves it; the
                // program has one window, the tests one after another, so the closed one leaves here.
                typeof(ExceptionMgr).GetField("LogEvent", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            }
            finally
            {
                Device.Dispose();
            }
        }
    }
}
