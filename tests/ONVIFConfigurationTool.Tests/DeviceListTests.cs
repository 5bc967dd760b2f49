using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ONVIFConfigurationTool.Tests
{
    /// <summary>
    /// The device list and a device's information.
    /// </summary>
    public class DeviceListTests
    {
        /// <summary>
        /// Expected texts come from the program's own word table, so the checks do not depend on
        /// the display language.
        /// </summary>
        static string Word(WordId id) { return TextFormatMgr.GetWord(id); }

        static string Log(App app) { return app.Text("richTextBox_Log"); }

        /// <summary>
        /// Only the first four sub-items (No, IP address, name, model) are kept, so each row
        /// compares against a four-entry expected array.
        /// </summary>
        static string[] Row(App app, int index) { return app.Row(index).Take(4).ToArray(); }

        /// <summary>
        /// Counts occurrences by the length removed when all of them are deleted. For example, a
        /// 50-character text with two "ab" becomes 46 characters, and (50 - 46) / 2 = 2. The part
        /// must not be empty, because its length is the divisor.
        /// </summary>
        static int Count(string text, string part) { return (text.Length - text.Replace(part, "").Length) / part.Length; }

        /// <summary>Opens Add..., types the address, and returns the dialog after the Add click.</summary>
        static Dialog AddDevice(App app, string uri, string name = "", string model = "")
        {
            // App.Click posts the click, so the modal Add dialog can open without blocking this
            // thread.
            app.Click("button_AddDevice");
            Dialog add = Ui.WaitDialog();
            add.Do(() =>
            {
                add.Get<Control>("textBoxExt_AccessURI").Text = uri;
                add.Get<Control>("textBoxExt_Name").Text = name;
                add.Get<Control>("textBoxExt_Model").Text = model;
            });
            // ClickField returns once the click has run or opened another dialog. Returning the
            // Add dialog lets a caller read a refusal message and then retry on the same open
            // dialog.
            add.ClickField("button_Add");
            return add;
        }

        [Fact]
        public void SearchListsTheDeviceAndSearchingAgainRefreshesItsRow()
        {
            using (var app = new App())
            {
                app.WaitRows(1);
                Assert.Equal(new[] { "1", "127.0.0.1", "StandInCamera", "SC-100" }, Row(app, 0));

                app.Device.State.Name = "Renamed";
                app.Click("button_SearchDevice");
                // Two "Search Device Start" entries in the log show that the second search has
                // begun before the row is checked.
                Ui.WaitUntil(() => Count(Log(app), "Search Device Start") == 2, "the second search");
                Ui.WaitUntil(() => app.DeviceRows == 1 && app.Row(0)[2] == "Renamed", "the refreshed row");
                Assert.Equal(1, app.DeviceRows);
            }
        }

        [Fact]
        public void AdapterChangeSearchesAgainAndAClickRefreshesTheAdapters()
        {
            using (var app = new App())
            {
                app.WaitRows(1);
                ComboBox nic = app.Get<ComboBox>("comboBoxExt_NIC");
                int adapters = Ui.Run(() => nic.Items.Count);
                // Setting -1 and then 0 forces a selection change even when index 0 was already
                // selected.
                Ui.Run(() => { nic.SelectedIndex = -1; nic.SelectedIndex = 0; });
                Ui.WaitUntil(() => Count(Log(app), "Search Device Start") == 2, "the search after the adapter change");

                // OnClick is protected, so it is invoked by reflection to raise the combo box's
                // Click as a user would.
                MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
                Ui.Run(() => { onClick.Invoke(nic, new object[] { EventArgs.Empty }); });
                Assert.Equal(adapters, Ui.Run(() => nic.Items.Count));
                app.WaitRows(1);
            }
        }

        [Fact]
        public void AddByAddressRefusesEmptyWrongSchemeAndTheManualLimit()
        {
            // The limit is static and shared by later tests, so it is saved here and restored in
            // the finally block.
            int max = GlobalSettings.AppConfig.ManualAddDeviceMax;
            try
            {
                using (var app = new App())
                {
                    app.WaitRows(1);
                    // An empty address is refused with the null-arguments message, and the Add
                    // dialog stays open for another try.
                    Dialog add = AddDevice(app, "");
                    Dialog msg = Ui.WaitDialog();
                    Assert.Equal(Word(WordId.MSGBOX_NULLARGS), msg.Text);
                    msg.Click("OK");

                    // An ftp address is refused with the invalid-arguments message.
                    add.Do(() => add.Get<Control>("textBoxExt_AccessURI").Text = "ftp://127.0.0.1/onvif");
                    add.ClickField("button_Add");
                    msg = Ui.WaitDialog();
                    Assert.Equal(Word(WordId.MSGBOX_INVALIDARGS), msg.Text);
                    msg.Click("OK");

                    add.Do(() => add.Get<Control>("textBoxExt_AccessURI").Text = app.Device.DeviceServiceUri);
                    add.Do(() => add.Get<Control>("textBoxExt_Name").Text = "Manual");
                    add.ClickField("button_Add");
                    add.WaitClosed();
                    app.WaitRows(2);
                    Assert.Equal(new[] { "2", "127.0.0.1", "Manual", "" }, Row(app, 1));
                    Assert.Contains("Add Device(Manual):" + app.Device.DeviceServiceUri, Log(app));

                    // One manual device is already added, so a limit of 1 is reached. The Add
                    // click then shows the max-device message, and no new row appears.
                    GlobalSettings.AppConfig.ManualAddDeviceMax = 1;
                    app.Click("button_AddDevice");
                    msg = Ui.WaitDialog();
                    Assert.Equal(Word(WordId.MSGBOX_MAXDEVICE), msg.Text);
                    msg.Click("OK");
                    Assert.Equal(2, app.DeviceRows);
                }
            }
            finally
            {
                GlobalSettings.AppConfig.ManualAddDeviceMax = max;
            }
        }

        [Fact]
        public void RemoveAsksThenDropsTheRowAndRenumbers()
        {
            using (var app = new App())
            {
                app.WaitRows(1);
                // An address on port 1 is still accepted and listed. The dialog closes because the
                // add succeeded.
                AddDevice(app, "http://127.0.0.1:1/onvif/device_service", "Second").WaitClosed();
                app.WaitRows(2);

                ListView list = app.DeviceList;
                Ui.Run(() => { list.Items[0].Selected = true; });
                app.Click("button_RemoveDevice");
                Dialog confirm = Ui.WaitDialog();
                Assert.Contains("127.0.0.1", confirm.Text);
                confirm.Click("Yes");
                app.WaitRows(1);
                // The remaining device moves up and is renumbered from 2 to 1.
                Assert.Equal(new[] { "1", "127.0.0.1", "Second", "" }, Row(app, 0));
                Assert.Contains("Remove Device:", Log(app));
            }
        }

        [Fact]
        public void AHeaderClickSortsTheList()
        {
            using (var app = new App())
            {
                app.WaitRows(1);
                AddDevice(app, "http://127.0.0.1:1/onvif/device_service", "Alpha").WaitClosed();
                app.WaitRows(2);
                ListView list = app.DeviceList;
                // OnColumnClick is protected, so reflection raises the header click. Column 2 is
                // the name column.
                MethodInfo onColumnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic);

                // The first click puts "Alpha" before "StandInCamera", and the No column is
                // renumbered, so Alpha shows 1.
                Ui.Run(() => { onColumnClick.Invoke(list, new object[] { new ColumnClickEventArgs(2) }); });
                Assert.Equal(new[] { "1", "127.0.0.1", "Alpha", "" }, Row(app, 0));
                Assert.Equal("StandInCamera", app.Row(1)[2]);

                Ui.Run(() => { onColumnClick.Invoke(list, new object[] { new ColumnClickEventArgs(2) }); });
                Assert.Equal(new[] { "1", "127.0.0.1", "StandInCamera", "SC-100" }, Row(app, 0));
            }
        }

        [Fact]
        public void SelectingTheDeviceShowsItsInformationProfilesAndSnapshot()
        {
            using (var app = new App())
            {
                // Connect waits for the row, selects it with the right password, and waits for the
                // reading thread and the profile list.
                app.Connect();
                Assert.Equal("SC-100", app.Text("textBoxExt_Model"));
                Assert.Equal("1.0.0", app.Text("textBoxExt_FirmwareVersion"));
                Assert.Equal("StandInCamera", app.Text("textBoxExt_IdentificationName"));
                Assert.Equal("TestLab", app.Text("textBoxExt_IdentificationLocation"));
                Assert.Equal("Example Cameras", app.Text("textBoxExt_IdentificationManufacture"));
                Assert.Equal("SC-100", app.Text("textBoxExt_IdentificationModel"));
                Assert.Equal("SC-100-H1", app.Text("textBoxExt_IdentificationHardware"));
                Assert.Equal("1.0.0", app.Text("textBoxExt_IdentificationFirmware"));
                Assert.Equal("SC100-0000001", app.Text("textBoxExt_IdentificationDeviceID"));
                Assert.Equal("127.0.0.1", app.Text("textBoxExt_IdentificationIPAddress"));
                Assert.Equal("02:00:5e:10:00:01", app.Text("textBoxExt_IdentificationMACAddress"));
                // The ONVIF version is only checked to differ from the None word.
                Assert.NotEqual(Word(WordId.None), app.Text("textBoxExt_IdentificationONVIFVersion"));
                Assert.Equal("rtsp://127.0.0.1:554/profile_1", app.Text("textBoxExt_StreamURI"));
                Assert.Equal("MainStream", app.Text("comboBoxExt_SelectProfile"));

                TabControl tabs = app.Get<TabControl>("tabControl1");
                Assert.Same(app.Get<TabPage>("tabPage_ProfilesT"), Ui.Run(() => tabs.SelectedTab));
                Assert.Equal(3, Ui.Run(() => app.Get<ComboBox>("comboBoxExt_SelectProfileT").Items.Count));

                PictureBox snapshot = app.Get<PictureBox>("pictureBoxExt_Snapshot");
                // The snapshot can arrive after the profiles, so the test polls for it.
                Ui.WaitUntil(() => snapshot.Image != null, "the snapshot");
            }
        }

        [Fact]
        public void AWrongPasswordShowsTheAuthenticationMessage()
        {
            using (var app = new App())
            {
                app.WaitRows(1);
                // Either refusal message is accepted. The message text and the log are passed as
                // the failure message, to show which text appeared.
                app.SelectDevice(password: "wrong");
                Dialog msg = Ui.WaitDialog();
                Assert.True(new[] { Word(WordId.MSGBOX_NEEDAUTH), Word(WordId.MSGBOX_INCOMPATIBLE) }.Contains(msg.Text), msg.Text + Log(app));
                msg.Click("OK");
                // After the message is dismissed and the reading thread has ended, the model field
                // still shows the None word, so nothing was read.
                app.WaitWorker();
                Assert.Equal(Word(WordId.None), app.Text("textBoxExt_Model"));
            }
        }

        [Fact]
        public void HttpDigestReadsTheDeviceAndRefusesAWrongPassword()
        {
            int method = GlobalSettings.AppConfig.AuthenticationMethod;
            // The setting is changed before the App is built, so the new window uses this
            // authentication method from its first request.
            GlobalSettings.AppConfig.AuthenticationMethod = 2;
            try
            {
                using (var app = new App())
                {
                    app.Connect();
                    Assert.Equal("SC-100", app.Text("textBoxExt_Model"));

                    app.SelectDevice(password: "wrong");
                    Dialog msg = Ui.WaitDialog();
                    Assert.True(new[] { Word(WordId.MSGBOX_NEEDAUTH), Word(WordId.MSGBOX_INCOMPATIBLE) }.Contains(msg.Text), msg.Text + Log(app));
                    msg.Click("OK");
                    app.WaitWorker();
                }
            }
            finally
            {
                GlobalSettings.AppConfig.AuthenticationMethod = method;
            }
        }

        [Fact]
        public void TheSnapshotRefreshesOnItsTimer()
        {
            int interval = GlobalSettings.AppConfig.SnapShotUpdateMsecTimer;
            // A 300 ms interval lets a refresh happen well inside the 30-second wait.
            GlobalSettings.AppConfig.SnapShotUpdateMsecTimer = 300;
            try
            {
                using (var app = new App())
                {
                    app.Connect();
                    PictureBox snapshot = app.Get<PictureBox>("pictureBoxExt_Snapshot");
                    Ui.WaitUntil(() => snapshot.Image != null, "the snapshot");
                    Image first = Ui.Run(() => snapshot.Image);
                    // The comparison is by reference, so a refresh counts once the PictureBox
                    // holds a different Image object.
                    Ui.WaitUntil(() => snapshot.Image != null && snapshot.Image != first, "a refreshed snapshot");
                }
            }
            finally
            {
                GlobalSettings.AppConfig.SnapShotUpdateMsecTimer = interval;
            }
        }

        [Fact]
        public void TheWebPageLinkOpensTheDeviceAddress()
        {
            using (var app = new App())
            {
                app.Connect();
                LinkLabel link = app.Get<LinkLabel>("linkLabelExt_WebPage");
                MethodInfo onLinkClicked = typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic);
                Ui.Run(() => { onLinkClicked.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }); });
                Assert.Contains("Open Web Page:" + new Uri(app.Device.DeviceServiceUri).GetLeftPart(UriPartial.Authority) + "/", Log(app));
            }
        }

        [Fact]
        public void SaveLogWritesTheLogLines()
        {
            // A unique temp name keeps runs apart, and the finally block deletes the file.
            string path = Path.Combine(Path.GetTempPath(), "onvif-log-" + Guid.NewGuid() + ".txt");
            try
            {
                using (var app = new App())
                {
                    app.WaitRows(1);
                    RichTextBox log = app.Get<RichTextBox>("richTextBox_Log");
                    // The appended text follows empty lines, which checks that lines after a blank
                    // are saved too.
                    Ui.Run(() => log.AppendText("\n\nAfter a blank line\n"));
                    // The Save Log button is on the Report tab, so that tab is brought forward
                    // first.
                    app.Tab("tabPage_Report");
                    app.Click("button_SaveLog");
                    Dialog save = Ui.WaitDialog();
                    // AcceptFile types the path into the save dialog and clicks its OK button.
                    save.AcceptFile(path);
                    save.WaitClosed();
                    Ui.WaitUntil(() => File.Exists(path), "the log file");
                    string text = File.ReadAllText(path);
                    Assert.Contains("Search Device Start...", text);
                    Assert.Contains("Add Device(ProbeMatch):" + app.Device.DeviceServiceUri, text);
                    Assert.Contains("After a blank line", text);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void HelpOpensTheReadmeAndVersionDialogs()
        {
            using (var app = new App())
            {
                ToolStripMenuItem readme = app.Get<ToolStripMenuItem>("readmeToolStripMenuItem");
                // The menu item opens a modal window. Post returns at once, while Run would wait
                // until that window closed.
                Ui.Post(() => readme.PerformClick());
                Dialog dlg = Ui.WaitDialog();
                Assert.Equal(Word(WordId.Readme), dlg.Text);
                // The readme window is closed directly rather than through a button.
                dlg.Do(() => dlg.Form.Close());
                dlg.WaitClosed();

                ToolStripMenuItem version = app.Get<ToolStripMenuItem>("toolStripMenuItem_Version");
                Ui.Post(() => version.PerformClick());
                dlg = Ui.WaitDialog();
                Assert.Equal(Word(WordId.Form_Version), dlg.Text);
                dlg.Click(Word(WordId.Button_OK));
                dlg.WaitClosed();
            }
        }

        [Fact]
        public void ClosingTheWindowStopsDiscoveryTimerAndWorker()
        {
            using (var app = new App())
            {
                app.Connect();
                // Once Close has run on the UI thread, the discovery manager, the snapshot timer
                // and the reading thread fields must all be null.
                Ui.Run(() => app.Form.Close());
                Assert.Null(app.Get<object>("_discoveryMgr"));
                Assert.Null(app.Get<object>("_snapshottimer"));
                Assert.Null(app.Get<object>("_getdeviceinformationThread"));
            }
        }
    }
}
