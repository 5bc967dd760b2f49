/*
 * Drives the Profiles tab of the main window and checks both what the window shows and what ends
 * up in the state behind app.Device. Each test begins with Start, which connects, brings the tab
 * forward and selects a profile by its display name. The helpers then read the eight configuration
 * combo boxes in the order of Slots, the profile tree, and the pink marking of changed rows.
 * Editors are opened with Edit, filled with Name, Pick and Multicast, and closed with Ok.
 * Device-side results are read back with Conf or app.Held and compared with expected tokens and
 * values.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ONVIFConfigurationTool.Tests
{
    /// <summary>
    /// The Profiles tab: Media (ver10) profiles and their configurations.
    /// </summary>
    public class ProfilesTests
    {
        /// <summary>
        /// The order of the eight configuration kinds, which the tests take to be the row order of
        /// the configuration table, so index i here is row i in PinkRows. The entries also build
        /// control and form names, e.g. PTZ gives comboBoxExt_PTZConfiguration,
        /// button_EditPTZConfiguration and Edit_PTZForm.
        /// </summary>
        static readonly string[] Slots = { "VideoSource", "VideoEncoder", "AudioSource", "AudioEncoder", "AudioOutput", "AudioDecoder", "Metadata", "PTZ" };

        /// <summary>
        /// Expectations use the localized word, so they follow whatever word set is loaded rather
        /// than fixed English text.
        /// </summary>
        static string Word(WordId id) { return TextFormatMgr.GetWord(id); }

        /// <summary>
        /// The log text is appended to assertion messages so that a failure also shows what the
        /// tool logged.
        /// </summary>
        static string Log(App app) { return app.Text("richTextBox_Log"); }

        /// <summary>Selects the device and brings the Profiles tab to the front with this profile.</summary>
        static App Start(string profile = "MainStream")
        {
            var app = new App();
            app.Connect();
            app.Tab("tabPage_Profiles");
            // The profile is chosen by display name; in the tests below MainStream holds token
            // profile_1 and SubStream holds profile_2.
            app.Choose("comboBoxExt_SelectProfile", profile);
            return app;
        }

        /// <summary>
        /// A slot with nothing assigned shows the None word here.
        /// </summary>
        static string Shown(App app, string slot) { return app.Text("comboBoxExt_" + slot + "Configuration"); }

        static void Choose(App app, string slot, string name) { app.Choose("comboBoxExt_" + slot + "Configuration", name); }

        static string[] Tree(App app) { return app.Tree("treeView_ProfileSettings"); }

        /// <summary>The rows of the configuration table painted pink (changed, not yet sent).</summary>
        static int[] PinkRows(App app)
        {
            // Pink is found by painting the table to a bitmap and sampling one pixel per row, not
            // by reading control properties.
            TableLayoutPanel t = app.Get<TableLayoutPanel>("tableLayoutPanel_SelectConfiguration");
            return Ui.Run(() =>
            {
                // The bitmap is disposed by the using block once the rows are sampled.
                using (var b = new Bitmap(t.Width, t.Height))
                {
                    t.DrawToBitmap(b, new Rectangle(Point.Empty, t.Size));
                    // x lies 5 pixels into the second column, right of the first column's border,
                    // and y starts at the top of row 0.
                    int x = t.GetColumnWidths()[0] + 5, y = 0;
                    var rows = new List<int>();
                    int[] heights = t.GetRowHeights();
                    // y is advanced by the row's height only after the row is checked, so each
                    // sample hits the row's vertical middle; with heights 30, 30 the samples fall
                    // at y 15 and 45.
                    for (int r = 0; r < heights.Length; y += heights[r++])
                        if (b.GetPixel(x, y + heights[r] / 2).ToArgb() == Color.Pink.ToArgb()) rows.Add(r);
                    return rows.ToArray();
                }
            });
        }

        /// <summary>Waits for a message box, checks its text and answers it.</summary>
        static void Answer(App app, WordId text, string button = "OK")
        {
            Dialog msg = Ui.WaitDialog();
            // The message must equal the localized word exactly; on failure the assertion shows
            // the box text and the log.
            Assert.True(Word(text) == msg.Text, msg.Text + Log(app));
            msg.Click(button);
            // Waiting for the box to close keeps later steps from running while it is still open.
            msg.WaitClosed();
        }

        static string[] Profiles(App app)
        {
            ComboBox c = app.Get<ComboBox>("comboBoxExt_SelectProfile");
            // Items are returned as their display strings, in list order.
            return Ui.Run(() => c.Items.Cast<object>().Select(o => o.ToString()).ToArray());
        }

        /// <summary>Opens Create..., types the name and token and clicks Create.</summary>
        static Dialog Create(App app, string name, string token)
        {
            app.Click("button_CreateProfile");
            Dialog d = Ui.WaitDialog();
            // Both fields are set in one d.Do call before Create is clicked.
            d.Do(() => { d.Get<Control>("textBoxExt_ProfileName").Text = name; d.Get<Control>("textBoxExt_Profiletoken").Text = token; });
            d.ClickField("button_CreateProfile");
            // The dialog is returned without waiting, so callers can either answer a refusal box
            // and retry in the same dialog, or wait for it to close.
            return d;
        }

        /// <summary>Clicks Edit... of a slot and returns its editor.</summary>
        static Dialog Edit(App app, string slot)
        {
            app.Click("button_Edit" + slot + "Configuration");
            Dialog d = Ui.WaitDialog();
            // The form's type name must be Edit_ plus the slot plus Form, e.g.
            // Edit_VideoEncoderForm, so a wrong button or a message box opening instead fails
            // here.
            Assert.True(d.Form.GetType().Name == "Edit_" + slot + "Form", d.Text + Log(app));
            return d;
        }

        static void Name(Dialog d, string name)
        {
            // Every editor sets its name through the shared configuration-entity control rather
            // than a plain text box.
            var entity = d.Get<Common.EditControl_ConfigurationEntity>("editControl_ConfigurationEntity1");
            d.Do(() => entity.Text_Name = name);
        }

        static void Ok(Dialog d)
        {
            d.ClickField("button_OK");
            d.WaitClosed();
        }

        /// <summary>The stand-in's configuration of a kind (a slot name) with this token.</summary>
        static T Conf<T>(App app, string kind, string token) where T : ONVIF.ONVIF_Schema.ConfigurationEntity
        {
            // The lookup runs under the state's Sync lock, and the explicit cast throws
            // InvalidCastException if the stored object is not a T.
            lock (app.Device.State.Sync) return (T)app.Device.State.Find(kind, token);
        }

        /// <summary>Turns multicast on in an editor's multicast settings and types address and port.</summary>
        static void Multicast(Dialog d, string address, int port)
        {
            Control m = d.Get<Control>("editControl_MulticastSettings1");
            d.Do(() =>
            {
                Ui.Field<CheckBox>(m, "checkBox_enable").Checked = true;
                string[] parts = address.Split('.');
                for (int i = 0; i < 4; i++) Ui.Field<Control>(m, "textBoxExt_IPv4_" + (i + 1)).Text = parts[i];
                // The int converts implicitly to decimal, and a value outside the box's Minimum to
                // Maximum range throws ArgumentOutOfRangeException.
                Ui.Field<NumericUpDown>(m, "numericUpDown_Port").Value = port;
            });
        }

        static void Pick(Dialog d, string combo, string text)
        {
            // The item's text must match exactly; First throws InvalidOperationException when
            // nothing matches, which fails the test.
            d.Do(() => { ComboBox c = d.Get<ComboBox>(combo); c.SelectedItem = c.Items.Cast<object>().First(o => o.ToString() == text); });
        }

        /// <summary>
        /// Tree node text is built with TextFormatMgr.GetSepWord, so the checks follow its format;
        /// a null value stands for a node shown without a value.
        /// </summary>
        static string Sep(WordId id, string value) { return TextFormatMgr.GetSepWord(id, value); }

        [Fact]
        public void SelectingAProfileShowsItsStreamSnapshotConfigurationsAndTree()
        {
            using (var app = Start("SubStream"))
            {
                Assert.Equal("rtsp://127.0.0.1:554/profile_2", app.Text("textBoxExt_StreamURI"));
                // SubStream has no audio output or decoder, so those two slots show the None word.
                Assert.Equal(new[] { "VideoSource_1", "H264_720p", "AudioSource_1", "AAC", Word(WordId.None), Word(WordId.None), "Metadata_2", "PTZ_1" },
                    Slots.Select(s => Shown(app, s)).ToArray());
                string[] tree = Tree(app);
                // The first tree node is the profile itself.
                Assert.Equal(Sep(WordId.Profile, "SubStream"), tree[0]);
                Assert.Contains(Sep(WordId.VideoEncoderConfiguration, "H264_720p"), tree);
                Assert.Contains(Sep(WordId.MetadataConfiguration, "Metadata_2"), tree);
                PictureBox snapshot = app.Get<PictureBox>("pictureBoxExt_Snapshot");
                // The snapshot appears some time after selection, so the test polls instead of
                // asserting at once.
                Ui.WaitUntil(() => snapshot.Image != null, "the snapshot");
            }
        }

        [Fact]
        public void ChoosingAConfigurationMarksItsRowAndTheTreeAndNoneRemovesIt()
        {
            using (var app = Start())
            {
                // Right after selection nothing has been changed, so no row is pink.
                Assert.Empty(PinkRows(app));
                // Each name differs from MainStream's current configuration for that slot, so
                // every choice counts as a change.
                string[] other = { "VideoSource_2", "H264_720p", "AudioSource_2", "AAC", "AudioOutput_2", "AudioDecoder_2", "Metadata_2", "PTZ_2" };
                WordId[] ids = { WordId.VideoSourceConfiguration, WordId.VideoEncoderConfiguration, WordId.AudioSourceConfiguration, WordId.AudioEncoderConfiguration,
                    WordId.AudioOutputConfiguration, WordId.AudioDecoderConfiguration, WordId.MetadataConfiguration, WordId.PTZConfiguration };
                for (int i = 0; i < Slots.Length; i++)
                {
                    Choose(app, Slots[i], other[i]);
                    // Pink rows accumulate: after choosing slot i, rows 0 to i are pink, e.g. rows
                    // 0, 1 and 2 after the third choice.
                    Assert.Equal(Enumerable.Range(0, i + 1), PinkRows(app));
                    // A trailing " *" on a tree node marks a choice not yet sent.
                    Assert.Contains(Sep(ids[i], other[i]) + " *", Tree(app));
                }
                for (int i = 0; i < Slots.Length; i++)
                {
                    // Choosing None is also a change: the row stays pink and the node loses its
                    // value but keeps the " *".
                    Choose(app, Slots[i], Word(WordId.None));
                    Assert.Contains(Sep(ids[i], null) + " *", Tree(app));
                    Assert.DoesNotContain(Sep(ids[i], other[i]) + " *", Tree(app));
                }
                // Going back to None does not clear any mark, so all eight rows stay pink.
                Assert.Equal(Enumerable.Range(0, 8), PinkRows(app));
                // Choosing alone sends nothing, so the device still holds vsc_1 for profile_1's
                // video source.
                Assert.Equal("vsc_1", app.Held("profile_1", "VideoSource"));
            }
        }

        [Fact]
        public void UpdateSendsTheChosenConfigurationsAndResetBringsBackTheDevicesOwn()
        {
            using (var app = Start("SubStream"))
            {
                // None is chosen for three slots so that Update must also clear them on the
                // device.
                string[] chosen = { "VideoSource_2", "JPEG_VGA", Word(WordId.None), Word(WordId.None), "AudioOutput_2", "AudioDecoder_2", "Metadata_1", Word(WordId.None) };
                for (int i = 0; i < Slots.Length; i++) Choose(app, Slots[i], chosen[i]);
                app.Click("button_UpdateProfile");
                // No dialog appearing means Update raised no error box.
                Assert.False(Ui.AnyDialog(), Log(app));
                // Held tokens follow Slots order and None slots hold null; the display name
                // JPEG_VGA corresponds to token ve_3.
                Assert.Equal(new[] { "vsc_2", "ve_3", null, null, "aoc_2", "adc_2", "meta_1", null }, Slots.Select(s => app.Held("profile_2", s)).ToArray());
                Assert.Equal("SubStream", app.Text("comboBoxExt_SelectProfile"));
                // After Update the same profile stays selected and the combo boxes keep the sent
                // choices.
                Assert.Equal(chosen, Slots.Select(s => Shown(app, s)).ToArray());
                Assert.Empty(PinkRows(app));
                Assert.Contains(Sep(WordId.VideoEncoderConfiguration, "JPEG_VGA"), Tree(app));
                // Once sent, no tree node carries the unsent " *" mark.
                Assert.DoesNotContain(Tree(app), n => n.EndsWith(" *"));

                Choose(app, "VideoEncoder", "H264_1080p");
                Choose(app, "PTZ", "PTZ_2");
                app.Click("button_ResetProfile");
                // Reset asks first and only acts on Yes.
                Answer(app, WordId.MSGBOX_RESET_PROFILE, "Yes");
                // Reset drops the two unsent choices and brings back what Update sent, not what
                // the profile held at start.
                Assert.Equal(chosen, Slots.Select(s => Shown(app, s)).ToArray());
                Assert.Empty(PinkRows(app));
                // Reset sends nothing, so the device still holds ve_3.
                Assert.Equal("ve_3", app.Held("profile_2", "VideoEncoder"));
            }
        }

        [Fact]
        public void CreateAddsAndSelectsTheProfileAndRefusesAnEmptyOrBlankName()
        {
            using (var app = Start())
            {
                // Empty name and token give NULLARGS, and the dialog stays open so the same one is
                // retried.
                Dialog d = Create(app, "", "");
                Answer(app, WordId.MSGBOX_NULLARGS);
                // A name of blanks only gives a different message, INVALIDARGS.
                d.Do(() => d.Get<Control>("textBoxExt_ProfileName").Text = "   ");
                d.ClickField("button_CreateProfile");
                Answer(app, WordId.MSGBOX_INVALIDARGS);
                d.Do(() => d.Get<Control>("textBoxExt_ProfileName").Text = "Night");
                d.Do(() => d.Get<Control>("textBoxExt_Profiletoken").Text = "night_1");
                d.ClickField("button_CreateProfile");
                d.WaitClosed();
                Assert.Equal("Night", app.Text("comboBoxExt_SelectProfile"));
                Assert.Equal(Sep(WordId.Profile, "Night"), Tree(app)[0]);
                Assert.Contains(Sep(WordId.Token, "night_1"), Tree(app));
                // A new profile has no configurations, so its video encoder shows None.
                Assert.Equal(Word(WordId.None), Shown(app, "VideoEncoder"));
                // The device stores the profile under the token typed in the dialog.
                Assert.Equal("Night", app.Device.State.ProfileName("night_1"));

                // An empty token is accepted; the profile is created and this time the dialog
                // closes.
                Create(app, "Day", "").WaitClosed();
                // New profiles are added at the end of the list, in creation order.
                Assert.Equal(new[] { "MainStream", "SubStream", "JpegStream", "Night", "Day" }, Profiles(app));
                Assert.Equal("Day", app.Text("comboBoxExt_SelectProfile"));
                lock (app.Device.State.Sync) Assert.Equal("Day", app.Device.State.Profiles.Last().Name);
            }
        }

        [Fact]
        public void DeleteAsksThenRemovesTheProfileAndAFixedProfileStays()
        {
            using (var app = Start())
            {
                // MainStream (profile_1) cannot be deleted; the refusal box appears and the device
                // keeps it.
                app.Click("button_DeleteProfile");
                Answer(app, WordId.MSGBOX_CANT_DELETE_FIXEDPROFILE);
                Assert.Equal("MainStream", app.Device.State.ProfileName("profile_1"));

                app.Choose("comboBoxExt_SelectProfile", "SubStream");
                app.Click("button_DeleteProfile");
                Dialog msg = Ui.WaitDialog();
                // The confirmation box names the profile to delete.
                Assert.Contains("SubStream", msg.Text);
                msg.Click("Yes");
                // Removal finishes after the answer, so the test polls until the list shrinks from
                // three entries to two.
                Ui.WaitUntil(() => Profiles(app).Length == 2, "the profile to go");
                Assert.Equal(new[] { "MainStream", "JpegStream" }, Profiles(app));
                // The selection moves to JpegStream, and the tree is rebuilt for it.
                Assert.Equal("JpegStream", app.Text("comboBoxExt_SelectProfile"));
                Assert.Null(app.Device.State.ProfileName("profile_2"));
                Assert.Equal(Sep(WordId.Profile, "JpegStream"), Tree(app)[0]);
            }
        }

        [Fact]
        public void EditRenamesTheSourceAndDecoderConfigurationsAndRefusesAnEmptyNameAndNone()
        {
            using (var app = Start())
            {
                // The three arrays are parallel: slot, the token MainStream uses for it, and its
                // tree word.
                string[] slots = { "VideoSource", "AudioSource", "AudioDecoder" };
                string[] tokens = { "vsc_1", "asc_1", "adc_1" };
                WordId[] ids = { WordId.VideoSourceConfiguration, WordId.AudioSourceConfiguration, WordId.AudioDecoderConfiguration };
                for (int i = 0; i < slots.Length; i++)
                {
                    Dialog d = Edit(app, slots[i]);
                    Name(d, "");
                    // OK with an empty name is refused with NULLARGS and the editor stays open, so
                    // the same dialog then takes the valid name.
                    d.ClickField("button_OK");
                    Answer(app, WordId.MSGBOX_NULLARGS);
                    Name(d, "Renamed" + i);
                    Ok(d);
                    Assert.Equal("Renamed" + i, Shown(app, slots[i]));
                    Assert.Contains(Sep(ids[i], "Renamed" + i), Tree(app));
                    // The rename reaches the device under the same token.
                    Assert.Equal("Renamed" + i, Conf<ONVIF.ONVIF_Schema.ConfigurationEntity>(app, slots[i], tokens[i]).Name);
                }
                // The editor sends no Extension; the device keeps its rotate and scene orientation.
                var vsc = Conf<ONVIF.ONVIF_Schema.VideoSourceConfiguration>(app, "VideoSource", "vsc_1").Extension;
                Assert.Equal(ONVIF.ONVIF_Schema.RotateMode.OFF, vsc.Rotate.Mode);
                Assert.Equal("Horizon", vsc.Extension.SceneOrientation.Orientation);
                foreach (string slot in Slots)
                {
                    // With None chosen, each Edit... button refuses with NEED_SELECT_CONFIGURATION
                    // instead of opening an editor.
                    Choose(app, slot, Word(WordId.None));
                    app.Click("button_Edit" + slot + "Configuration");
                    Answer(app, WordId.MSGBOX_NEED_SELECT_CONFIGURATION);
                }
            }
        }

        [Fact]
        public void EditTheVideoEncoderSendsItsSettings()
        {
            using (var app = Start())
            {
                Dialog d = Edit(app, "VideoEncoder");
                // The editor opens with ve_1's current encoding, profile and bitrate.
                Assert.Equal("H264", d.Do(() => d.Get<ComboBox>("comboBoxExt_Encoding").Text));
                Assert.Equal("High", d.Do(() => d.Get<ComboBox>("comboBoxExt_Profile").Text));
                Assert.Equal(4096m, d.Do(() => d.Get<NumericUpDown>("numericUpDown_BitrateLimit").Value));
                Name(d, "Main1080");
                d.Do(() =>
                {
                    ComboBox res = d.Get<ComboBox>("comboBoxExt_Resolution");
                    // The first resolution whose text starts with 1280 is chosen; the device is
                    // expected to get 1280 x 720.
                    res.SelectedItem = res.Items.Cast<object>().First(o => o.ToString().StartsWith("1280"));
                    ComboBox profile = d.Get<ComboBox>("comboBoxExt_Profile");
                    profile.SelectedItem = profile.Items.Cast<object>().First(o => o.ToString() == "Main");
                    d.Get<TrackBar>("trackBar_Quality").Value = 7;
                    d.Get<NumericUpDown>("numericUpDown_FrameRateLimit").Value = 20;
                    d.Get<NumericUpDown>("numericUpDown_BitrateLimit").Value = 3000;
                    d.Get<NumericUpDown>("numericUpDown_GovLength").Value = 60;
                });
                Ok(d);
                var ve = Conf<ONVIF.ONVIF_Schema.VideoEncoder2Configuration>(app, "VideoEncoder", "ve_1");
                // Boxed values are compared with Equals, so the types must match too: quality and
                // frame rate are floats (7f, 20f), while bitrate and GOV length are ints.
                Assert.Equal(new object[] { "Main1080", "H264", 1280, 720, 7f, 20f, 3000, 60, "Main" },
                    new object[] { ve.Name, ve.Encoding, ve.Resolution.Width, ve.Resolution.Height, ve.Quality, ve.RateControl.FrameRateLimit, ve.RateControl.BitrateLimit, ve.GovLength, ve.Profile });
                Assert.Equal("Main1080", Shown(app, "VideoEncoder"));
                string[] tree = Tree(app);
                Assert.Contains(Sep(WordId.VideoEncoderConfiguration, "Main1080"), tree);
                Assert.Contains(Sep(WordId.Resolution, "1280 x 720"), tree);
                Assert.Contains(Sep(WordId.BitrateLimit, "3000"), tree);

                d = Edit(app, "VideoEncoder");
                // Setting the enum value selects the matching JPEG item.
                d.Do(() => d.Get<ComboBox>("comboBoxExt_Encoding").SelectedItem = ONVIF.ONVIF_Schema.VideoEncoding.JPEG);
                // With JPEG chosen the Profile box is disabled, yet OK still sends the new
                // encoding.
                Assert.False(d.Do(() => d.Get<ComboBox>("comboBoxExt_Profile").Enabled));
                Ok(d);
                Assert.Equal("JPEG", Conf<ONVIF.ONVIF_Schema.VideoEncoder2Configuration>(app, "VideoEncoder", "ve_1").Encoding);
                Assert.Contains(Sep(WordId.Encoding, "JPEG"), Tree(app));
            }
        }

        [Fact]
        public void EditTheAudioEncoderAndAudioOutputSendsTheirSettings()
        {
            using (var app = Start())
            {
                Dialog d = Edit(app, "AudioEncoder");
                // The item shown as AAC reaches the device as encoding MP4A-LATM, while the tree
                // still shows AAC.
                Pick(d, "comboBoxExt_Encoding", "AAC");
                Pick(d, "comboBoxExt_Bitrate", "128");
                Pick(d, "comboBoxExt_SampleRate", "48");
                Multicast(d, "239.0.1.2", 5004);
                Ok(d);
                var ae = Conf<ONVIF.ONVIF_Schema.AudioEncoder2Configuration>(app, "AudioEncoder", "aec_1");
                // Bitrate 128 and sample rate 48 arrive as ints, next to the typed multicast
                // address and port.
                Assert.Equal(new object[] { "MP4A-LATM", 128, 48, "239.0.1.2", 5004 }, new object[] { ae.Encoding, ae.Bitrate, ae.SampleRate, ae.Multicast.Address.IPv4Address, ae.Multicast.Port });
                Assert.Contains(Sep(WordId.Encoding, "AAC"), Tree(app));
                Assert.Contains(Sep(WordId.Bitrate, "128"), Tree(app));

                d = Edit(app, "AudioOutput");
                // The trackbar value 30 arrives unchanged as OutputLevel.
                d.Do(() => d.Get<TrackBar>("trackBar_OutputLevel").Value = 30);
                Name(d, "Speaker");
                Ok(d);
                var ao = Conf<ONVIF.ONVIF_Schema.AudioOutputConfiguration>(app, "AudioOutput", "aoc_1");
                Assert.Equal(new object[] { "Speaker", 30 }, new object[] { ao.Name, ao.OutputLevel });
                Assert.Equal("Speaker", Shown(app, "AudioOutput"));
                Assert.Contains(Sep(WordId.OutputLevel, "30"), Tree(app));
            }
        }

        [Fact]
        public void EditTheMetadataTopicAndThePTZTimeoutAndLimits()
        {
            using (var app = Start())
            {
                Dialog d = Edit(app, "Metadata");
                // Before any change the topic box shows the All word.
                Assert.Equal(Word(WordId.All), d.Do(() => d.Get<ComboBox>("comboBoxExt_TopicExpression").Text));
                Pick(d, "comboBoxExt_TopicExpression", "tns1:Device/Trigger/DigitalInput");
                Ok(d);
                var meta = Conf<ONVIF.ONVIF_Schema.MetadataConfiguration>(app, "Metadata", "meta_1");
                Assert.Equal("tns1:Device/Trigger/DigitalInput", meta.Events.Filter.TopicExpression.Expression);
                Assert.Contains(Sep(WordId.Expression, "tns1:Device/Trigger/DigitalInput"), Tree(app));

                d = Edit(app, "Metadata");
                // Choosing None removes the whole Events element, and the tree shows an Events
                // node with no value.
                Pick(d, "comboBoxExt_TopicExpression", Word(WordId.None));
                Ok(d);
                Assert.Null(Conf<ONVIF.ONVIF_Schema.MetadataConfiguration>(app, "Metadata", "meta_1").Events);
                Assert.Contains(Sep(WordId.Events, null), Tree(app));

                d = Edit(app, "PTZ");
                // The group box caption includes the PTZ node's token.
                Assert.Contains("ptznode_1", d.Do(() => d.Get<GroupBox>("groupBox_NodeToken").Text));
                // The pan-tilt space box shows the device's PanTiltPosition space.
                Assert.Equal(OnvifDevice.DeviceState.PanTiltPosition, d.Do(() => d.Get<Control>("textBoxExt_DefaultAbsolutePantTiltPositionSpace").Text));
                d.Do(() =>
                {
                    // Only the pan-tilt X range and the zoom maximum change, so the Y range stays
                    // at -1 to 1.
                    d.Get<NumericUpDown>("numericUpDown_DefaultPTZTimeout").Value = 20;
                    d.Get<NumericUpDown>("numericUpDown_PanTilt_XrangeMIN").Value = -0.5m;
                    d.Get<NumericUpDown>("numericUpDown_PanTilt_XrangeMAX").Value = 0.5m;
                    d.Get<NumericUpDown>("numericUpDown_Zoom_XrangeMAX").Value = 0.8m;
                });
                Ok(d);
                var ptz = Conf<ONVIF.ONVIF_Schema.PTZConfiguration>(app, "PTZ", "ptz_1");
                // The timeout of 20 is sent as the duration PT20S, i.e. 20 seconds.
                Assert.Equal(new object[] { "PT20S", -0.5f, 0.5f, -1f, 1f, 0.8f },
                    new object[] { ptz.DefaultPTZTimeout, ptz.PanTiltLimits.Range.XRange.Min, ptz.PanTiltLimits.Range.XRange.Max, ptz.PanTiltLimits.Range.YRange.Min, ptz.PanTiltLimits.Range.YRange.Max, ptz.ZoomLimits.Range.XRange.Max });
                Assert.Contains(Sep(WordId.DefaultPTZTimeout, "PT20S"), Tree(app));
            }
        }
    }
}
