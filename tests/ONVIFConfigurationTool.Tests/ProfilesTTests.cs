using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ONVIF.ONVIF_Schema;
using Rectangle = System.Drawing.Rectangle;
using Xunit;

namespace ONVIFConfigurationTool.Tests
{
    /// <summary>
    /// The ProfilesT tab: Media2 profiles and their configurations.
    /// </summary>
    public class ProfilesTTests
    {
        static string Word(WordId id) { return TextFormatMgr.GetWord(id); }

        /// <summary>
        /// Joins several message words with Environment.NewLine, so the expected text matches a
        /// message box whose text spans several lines.
        /// </summary>
        static string Lines(params WordId[] ids) { return string.Join(Environment.NewLine, ids.Select(Word)); }

        static string Log(App app) { return app.Text("richTextBox_Log"); }

        static void Profile(App app, string name) { app.Choose("comboBoxExt_SelectProfileT", name); }

        /// <summary>
        /// Builds the combo name from the slot, e.g. "VideoEncoder" becomes
        /// "comboBoxExt_VideoEncoderConfigurationT".
        /// </summary>
        static void Choose(App app, string slot, string name) { app.Choose("comboBoxExt_" + slot + "ConfigurationT", name); }

        static string Shown(App app, string slot) { return app.Text("comboBoxExt_" + slot + "ConfigurationT"); }

        static T Conf<T>(App app, string token) where T : ConfigurationEntity
        {
            lock (app.Device.State.Sync) return (T)app.Device.State.Find(OnvifDevice.DeviceState.KindOf(typeof(T)), token);
        }

        static string[] Tree(App app) { return app.Tree("treeView_ProfileTSettings"); }

        /// <summary>Waits for a message box, checks its text and answers it.</summary>
        static void Answer(string text, string button = "OK")
        {
            // WaitDialog returns the topmost visible modal form, and Text reads a message box's
            // message rather than its title.
            Dialog msg = Ui.WaitDialog();
            Assert.Equal(text, msg.Text);
            // Click returns once the click has run, but the box may still be visible. WaitClosed
            // waits until it is hidden or disposed, so the next WaitDialog does not find this same
            // box again.
            msg.Click(button);
            msg.WaitClosed();
        }

        /// <summary>Opens the T editor of a slot and returns it.</summary>
        static Dialog Edit(App app, string slot)
        {
            // The click is posted, so an editor that opens modally does not block this thread.
            app.Click("button_Edit" + slot + "ConfigurationT");
            Dialog d = Ui.WaitDialog();
            // An editor form's type name starts with "Edit_"; if a message box opened instead, the
            // failure text carries its message and the log.
            Assert.True(d.Form.GetType().Name.StartsWith("Edit_"), d.Text + Log(app));
            return d;
        }

        /// <summary>Waits until the program has disposed the dialog, after its work on the tab.</summary>
        static void Closed(Dialog d) { Ui.WaitUntil(() => d.Form.IsDisposed, "the dialog " + d.Form.Text + " to be done"); }

        static void Update(Dialog d)
        {
            // Waits for disposal, not just hiding, because the program updates the tab after the
            // editor closes and the tree is read right after.
            d.ClickField("button_OK");
            Closed(d);
        }

        static void Name(Dialog d, string name)
        {
            var entity = d.Get<Common.EditControl_ConfigurationEntity>("editControl_ConfigurationEntity1");
            // The name lives in the shared entity control's Text_Name property and is set on the
            // dialog's thread.
            d.Do(() => entity.Text_Name = name);
        }

        static void Multicast(Dialog d, string address, int port)
        {
            d.Do(() =>
            {
                d.Get<CheckBox>("checkBox_enable").Checked = true;
                string[] parts = address.Split('.');
                for (int i = 0; i < 4; i++) d.Get<Control>("textBoxExt_IPv4_" + (i + 1)).Text = parts[i];
                d.Get<NumericUpDown>("numericUpDown_Port").Value = port;
            });
        }

        /// <summary>Selects the item of a combo of the dialog that shows this text.</summary>
        static void Pick(Dialog d, string combo, string text)
        {
            // Matches items by ToString; if no item shows the text, First throws and the test
            // fails.
            d.Do(() => { ComboBox c = d.Get<ComboBox>(combo); c.SelectedItem = c.Items.Cast<object>().First(o => o.ToString() == text); });
        }

        static int TabColor(App app, int index)
        {
            TabControl tabs = app.Get<TabControl>("tabControl1");
            return Ui.Run(() =>
            {
                // Renders the whole tab control into a bitmap and samples a pixel 3 pixels inside
                // the tab's rectangle. This tells the gray drawing of an unavailable tab from the
                // light gray of a usable one.
                using (var b = new Bitmap(tabs.Width, tabs.Height))
                {
                    tabs.DrawToBitmap(b, new Rectangle(Point.Empty, tabs.Size));
                    Rectangle r = tabs.GetTabRect(index);
                    return b.GetPixel(r.X + 3, r.Y + 3).ToArgb();
                }
            });
        }

        [Fact]
        public void TheTabIsEnabledOnlyForADeviceListingMedia2()
        {
            using (var app = new App())
            {
                TabControl tabs = app.Get<TabControl>("tabControl1");
                TabPage tabT = app.Get<TabPage>("tabPage_ProfilesT");
                app.WaitRows(1);
                // Before any device is selected, asking for the ProfilesT page leaves Profiles in
                // front: the program refuses the switch.
                app.Tab("tabPage_ProfilesT");
                Assert.Same(app.Get<TabPage>("tabPage_Profiles"), Ui.Run(() => tabs.SelectedTab));
                Assert.Equal(Color.Gray.ToArgb(), TabColor(app, 1));

                app.Connect();
                // After connecting to a device that lists Media2, the ProfilesT page is in front.
                Assert.Same(tabT, Ui.Run(() => tabs.SelectedTab));
                Assert.Equal(Color.LightGray.ToArgb(), TabColor(app, 1));

                app.Device.State.ListsMedia2 = false;
                app.SelectDevice();
                app.WaitWorker();
                Assert.Same(app.Get<TabPage>("tabPage_Profiles"), Ui.Run(() => tabs.SelectedTab));
                app.Tab("tabPage_ProfilesT");
                Assert.Same(app.Get<TabPage>("tabPage_Profiles"), Ui.Run(() => tabs.SelectedTab));
                Assert.Equal(Color.Gray.ToArgb(), TabColor(app, 1));
            }
        }

        [Fact]
        public void SelectingAProfileShowsItsStreamSnapshotSlotsAndTree()
        {
            using (var app = new App())
            {
                app.Connect();
                Profile(app, "SubStream");
                // The stream URI ends with the profile token, here "profile_2" for SubStream.
                Assert.Equal("rtsp://127.0.0.1:554/profile_2", app.Text("textBoxExt_StreamURIT"));
                // The eight slots in this order; empty slots show the None word.
                Assert.Equal(new[] { "VideoSource_1", "H264_720p", "AudioSource_1", "AAC", Word(WordId.None), Word(WordId.None), "Metadata_2", "PTZ_1" },
                    new[] { "VideoSource", "VideoEncoder", "AudioSource", "AudioEncoder", "AudioOutput", "AudioDecoder", "Metadata", "PTZ" }.Select(s => Shown(app, s)).ToArray());
                string[] tree = Tree(app);
                Assert.Equal("Profile : SubStream", tree[0]);
                Assert.Contains("VideoEncoderConfiguration : H264_720p", tree);
                Assert.Contains("Orientation : Horizon", tree);
                PictureBox snapshot = app.Get<PictureBox>("pictureBoxExt_Snapshot");
                // The snapshot loads asynchronously, so the test waits for it rather than
                // asserting at once.
                Ui.WaitUntil(() => snapshot.Image != null, "the snapshot");

                // A video source without Extension2 shows an empty Extension2 node.
                Profile(app, "JpegStream");
                Assert.Equal("rtsp://127.0.0.1:554/profile_3", app.Text("textBoxExt_StreamURIT"));
                Assert.Equal("VideoSource_2", Shown(app, "VideoSource"));
                Assert.Contains("Extension2 : ", Tree(app));
            }
        }

        [Fact]
        public void ChoicesInEverySlotAreSentByUpdateAndTheTabShowsWhatTheDeviceHolds()
        {
            using (var app = new App())
            {
                app.Connect();
                Profile(app, "SubStream");
                var choices = new Dictionary<string, string>
                {
                    { "VideoSource", "VideoSource_2" }, { "VideoEncoder", "JPEG_VGA" }, { "AudioSource", "AudioSource_2" }, { "AudioEncoder", "G711" },
                    { "AudioOutput", "AudioOutput_2" }, { "AudioDecoder", "AudioDecoder_2" }, { "Metadata", Word(WordId.None) }, { "PTZ", "PTZ_2" }
                };
                // Choosing items only marks changed tree nodes red; nothing is sent yet, so the
                // device still holds ve_2.
                foreach (var c in choices) Choose(app, c.Key, c.Value);
                Assert.Contains("VideoEncoderConfiguration : JPEG_VGA *", Tree(app));
                Assert.Equal("ve_2", app.Held("profile_2", "VideoEncoder"));

                app.Click("button_UpdateProfileT");
                // A successful update opens no message box.
                Assert.False(Ui.AnyDialog());
                // Choosing None leaves the Metadata slot empty (null) on the device. The other
                // names map to tokens, e.g. JPEG_VGA to ve_3.
                Assert.Equal(new[] { "vsc_2", "ve_3", "asc_2", "aec_1", "aoc_2", "adc_2", null, "ptz_2" },
                    choices.Keys.Select(k => app.Held("profile_2", k)).ToArray());
                Assert.Equal("SubStream", app.Text("comboBoxExt_SelectProfileT"));
                foreach (var c in choices) Assert.Equal(c.Value, Shown(app, c.Key));
                Assert.Equal("rtsp://127.0.0.1:554/profile_2", app.Text("textBoxExt_StreamURIT"));
                Assert.Contains("VideoEncoderConfiguration : JPEG_VGA", Tree(app));
                // After the update the tree is rebuilt from the device, so no node stays red.
                Assert.DoesNotContain(Tree(app), t => t.EndsWith(" *"));
                Assert.Contains("Update Profile:SubStream", Log(app));
            }
        }

        [Fact]
        public void ResetAsksThenDiscardsTheChoices()
        {
            using (var app = new App())
            {
                app.Connect();
                Choose(app, "VideoEncoder", "H264_720p");
                app.Click("button_ResetProfileT");
                // Answering No keeps the pending choice in the combo.
                Answer(Word(WordId.MSGBOX_RESET_PROFILE), "No");
                Assert.Equal("H264_720p", Shown(app, "VideoEncoder"));

                app.Click("button_ResetProfileT");
                Answer(Word(WordId.MSGBOX_RESET_PROFILE), "Yes");
                // Answering Yes reloads the slots from the device, which still holds ve_1, so the
                // combo returns to H264_1080p.
                Ui.WaitUntil(() => Shown(app, "VideoEncoder") == "H264_1080p", "the reset");
                Assert.Contains("VideoEncoderConfiguration : H264_1080p", Tree(app));
                Assert.Equal("ve_1", app.Held("profile_1", "VideoEncoder"));
            }
        }

        [Fact]
        public void ConflictsTheDeviceReportsShowMessages16To19AndOtherFaultsMessage04()
        {
            using (var app = new App())
            {
                app.Connect();
                // A source removed under its encoder (decoder): 16, 17, 18.
                var cases = new[]
                {
                    Tuple.Create("VideoSource", "VideoSource_1", Lines(WordId.MSGBOX_CONFLICT_VIDEOSRC1, WordId.MSGBOX_CONFLICT_VIDEOSRC2, WordId.MSGBOX_CONFLICT_VIDEOSRC3)),
                    Tuple.Create("AudioSource", "AudioSource_1", Lines(WordId.MSGBOX_CONFLICT_AUDIOSRC1, WordId.MSGBOX_CONFLICT_AUDIOSRC2, WordId.MSGBOX_CONFLICT_AUDIOSRC3)),
                    Tuple.Create("AudioOutput", "AudioOutput_1", Lines(WordId.MSGBOX_CONFLICT_AUDIOOUT1, WordId.MSGBOX_CONFLICT_AUDIOOUT2, WordId.MSGBOX_CONFLICT_AUDIOOUT3)),
                };
                foreach (var c in cases)
                {
                    Choose(app, c.Item1, Word(WordId.None));
                    app.Click("button_UpdateProfileT");
                    Answer(c.Item3);
                    Assert.NotNull(app.Held("profile_1", c.Item1));
                    // Restores the source choice so the next case starts from what the device
                    // holds.
                    Choose(app, c.Item1, c.Item2);
                }
                // Message 16's advice as it reads: the source selected again (above), only the encoder to (None), update; then the source.
                Choose(app, "VideoEncoder", Word(WordId.None));
                // The encoder is cleared and sent first; only then can the source be removed
                // without a conflict.
                app.Click("button_UpdateProfileT");
                Choose(app, "VideoSource", Word(WordId.None));
                app.Click("button_UpdateProfileT");
                Assert.False(Ui.AnyDialog());
                Assert.Null(app.Held("profile_1", "VideoSource"));
                Assert.Null(app.Held("profile_1", "VideoEncoder"));

                // An encoder added to a profile without an audio source: 19.
                Profile(app, "JpegStream");
                // JpegStream has no audio source, so adding an audio encoder is refused with the
                // single conflict message, and the slot stays empty.
                Choose(app, "AudioEncoder", "G711");
                app.Click("button_UpdateProfileT");
                Answer(Word(WordId.MSGBOX_CONFLICT));
                Assert.Null(app.Held("profile_3", "AudioEncoder"));

                // Any other fault: the profile was deleted on the device meanwhile.
                Choose(app, "AudioEncoder", Word(WordId.None));
                Choose(app, "VideoEncoder", "H264_720p");
                lock (app.Device.State.Sync) app.Device.State.DeleteProfile("profile_3");
                app.Click("button_UpdateProfileT");
                Answer(Word(WordId.MSGBOX_FAILED_UPDATE_PROFILE));
            }
        }

        [Fact]
        public void CreateAddsAProfileAndDeleteAsksThenRemovesItButNotAFixedOne()
        {
            using (var app = new App())
            {
                app.Connect();
                app.Click("button_CreateProfileT");
                Dialog create = Ui.WaitDialog();
                // The token box is disabled because the device assigns the token; the test reads
                // it back by name. Single throws if there is no profile with that name, or more
                // than one.
                Assert.False(create.Do(() => create.Get<Control>("textBoxExt_Profiletoken").Enabled));
                create.Do(() => create.Get<Control>("textBoxExt_ProfileName").Text = "NewT");
                create.ClickField("button_CreateProfile");
                Closed(create);
                Assert.Equal("NewT", app.Text("comboBoxExt_SelectProfileT"));
                Assert.Equal(Word(WordId.None), Shown(app, "VideoSource"));
                string token;
                lock (app.Device.State.Sync) token = app.Device.State.Profiles.Single(p => p.Name == "NewT").Token;

                Choose(app, "VideoSource", "VideoSource_1");
                Choose(app, "VideoEncoder", "JPEG_VGA");
                app.Click("button_UpdateProfileT");
                Assert.Equal("ve_3", app.Held(token, "VideoEncoder"));
                // A new profile's stream URI also ends with its token.
                Assert.Equal("rtsp://127.0.0.1:554/" + token, app.Text("textBoxExt_StreamURIT"));

                app.Click("button_DeleteProfileT");
                Answer(string.Format(Word(WordId.MSGBOX_DELETE_PROFILE), "NewT"), "Yes");
                ComboBox profiles = app.Get<ComboBox>("comboBoxExt_SelectProfileT");
                // Deletion is asynchronous, so the test waits for the list to drop back to three
                // profiles.
                Ui.WaitUntil(() => profiles.Items.Count == 3, "the deleted profile to leave the list");
                lock (app.Device.State.Sync) Assert.DoesNotContain(app.Device.State.Profiles, p => p.Token == token);

                Profile(app, "MainStream");
                app.Click("button_DeleteProfileT");
                // A fixed profile is refused with a message and nothing is removed.
                Answer(Word(WordId.MSGBOX_CANT_DELETE_FIXEDPROFILE));
                lock (app.Device.State.Sync) Assert.Equal(3, app.Device.State.Profiles.Count);
            }
        }

        [Fact]
        public void TheVideoSourceEditorSendsRotateAndSceneOrientation()
        {
            using (var app = new App())
            {
                app.Connect();
                Dialog d = Edit(app, "VideoSource");
                // The rotate modes come from the device's video source options.
                Assert.Equal(new object[] { "OFF", "ON", "AUTO" }, d.Do(() => d.Get<ComboBox>("comboBoxExt_Mode").Items.Cast<object>().ToArray()));
                Pick(d, "comboBoxExt_Mode", "AUTO");
                Pick(d, "comboBoxExt_Degree", "90");
                Pick(d, "comboBoxExt_Mode2", "AUTO");
                Update(d);
                var vsc = Conf<VideoSourceConfiguration>(app, "vsc_1");
                // Orientation was not touched in the editor and keeps its value.
                Assert.Equal(new object[] { RotateMode.AUTO, 90, SceneOrientationMode.AUTO, "Horizon" },
                    new object[] { vsc.Extension.Rotate.Mode, vsc.Extension.Rotate.Degree, vsc.Extension.Extension.SceneOrientation.Mode, vsc.Extension.Extension.SceneOrientation.Orientation });
                string[] tree = Tree(app);
                Assert.Contains("Mode : AUTO", tree);
                Assert.Contains("Degree : 90", tree);
                Assert.Contains("Orientation : Horizon", tree);

                // Extension2 without SceneOrientation: an empty node, and the editor still opens.
                d = Edit(app, "VideoSource");
                Pick(d, "comboBoxExt_Mode", "ON");
                // Unchecking SceneOrientation sends the extension without it. The tree then shows
                // an empty node, and the editor must still open afterwards.
                d.Do(() => d.Get<CheckBox>("checkBox_SceneOrientation").Checked = false);
                Update(d);
                Assert.Null(Conf<VideoSourceConfiguration>(app, "vsc_1").Extension.Extension.SceneOrientation);
                Assert.Contains("SceneOrientation : ", Tree(app));
                d = Edit(app, "VideoSource");
                Assert.Equal("ON", d.Do(() => d.Get<ComboBox>("comboBoxExt_Mode").Text));
                // Cancel closes the editor, and Closed waits for its disposal before the next
                // Edit.
                d.ClickField("button_Cancel");
                Closed(d);

                // Options without their extension: the editor still opens, with no rotate modes.
                app.Device.State.VideoSourceOptionsExtension = false;
                d = Edit(app, "VideoSource");
                // When the options lack their extension, the editor still opens but lists no
                // rotate modes.
                Assert.Empty(d.Do(() => d.Get<ComboBox>("comboBoxExt_Mode").Items.Cast<object>().ToArray()));
                d.ClickField("button_Cancel");
                Closed(d);
            }
        }

        [Fact]
        public void TheVideoEncoderEditorSendsAProfileChangeAndTheOtherSettings()
        {
            using (var app = new App())
            {
                // TTL 255 is set before Connect so the window loads it. The final assertion checks
                // that the update sends it back unchanged.
                Conf<VideoEncoder2Configuration>(app, "ve_1").Multicast.TTL = 255;
                app.Connect();
                Dialog d = Edit(app, "VideoEncoder");
                Pick(d, "comboBoxExt_Profile", "Baseline");
                Update(d);
                Assert.Equal("Baseline", Conf<VideoEncoder2Configuration>(app, "ve_1").Profile);
                Assert.Contains("Profile : Baseline", Tree(app));
                // GovLength stays at 30 after changing only the encoder profile.
                Assert.Contains("GovLength : 30", Tree(app));

                d = Edit(app, "VideoEncoder");
                Pick(d, "comboBoxExt_Encoding", "H265");
                Pick(d, "comboBoxExt_Resolution", "1280 x 720");
                Pick(d, "comboBoxExt_FrameRateLimit", "15");
                d.Do(() =>
                {
                    d.Get<TrackBar>("trackBar_Quality").Value = 8;
                    d.Get<CheckBox>("checkBox_ConstantBitRate").Checked = true;
                    d.Get<NumericUpDown>("numericUpDown_BitrateLimit").Value = 2000;
                    d.Get<NumericUpDown>("numericUpDown_GovLength").Value = 60;
                });
                Multicast(d, "239.0.0.10", 5004);
                Update(d);

                var ve = Conf<VideoEncoder2Configuration>(app, "ve_1");
                // Quality and frame rate are written as 8f and 15f because Assert.Equal compares
                // these object arrays with Equals, and an int 8 would not equal a float 8. After
                // switching to H265 the device holds profile Main, not the Baseline set earlier.
                Assert.Equal(new object[] { "H265", "Main", 1280, 720, 8f, true, 15f, 2000, 60, "239.0.0.10", 5004, 255 },
                    new object[] { ve.Encoding, ve.Profile, ve.Resolution.Width, ve.Resolution.Height, ve.Quality, ve.RateControl.ConstantBitRate, ve.RateControl.FrameRateLimit, ve.RateControl.BitrateLimit, ve.GovLength, ve.Multicast.Address.IPv4Address, ve.Multicast.Port, ve.Multicast.TTL });
                string[] tree = Tree(app);
                Assert.Contains("Encoding : H265", tree);
                Assert.Contains("Resolution : 1280 x 720", tree);
                Assert.Contains("IPv4 Address : 239.0.0.10", tree);
            }
        }

        [Fact]
        public void TheAudioEditorsSendTheirChanges()
        {
            using (var app = new App())
            {
                app.Connect();
                Dialog d = Edit(app, "AudioSource");
                Name(d, "Microphone");
                Update(d);
                Assert.Equal("Microphone", Conf<AudioSourceConfiguration>(app, "asc_1").Name);
                Assert.Equal("Microphone", Shown(app, "AudioSource"));
                Assert.Contains("AudioSourceConfiguration : Microphone", Tree(app));
                Profile(app, "SubStream");
                // SubStream's tree also shows the new name, since the same audio source
                // configuration sits in both profiles.
                Assert.Contains("AudioSourceConfiguration : Microphone", Tree(app));
                // Back to MainStream, so the next editors change the aec_1, aoc_1 and adc_1
                // configurations.
                Profile(app, "MainStream");

                d = Edit(app, "AudioEncoder");
                Pick(d, "comboBoxExt_Encoding", "MP4A-LATM");
                Pick(d, "comboBoxExt_Bitrate", "128");
                Pick(d, "comboBoxExt_SampleRate", "16");
                Multicast(d, "239.0.0.11", 5006);
                Update(d);
                var aec = Conf<AudioEncoder2Configuration>(app, "aec_1");
                // Bitrate and sample rate are compared as ints, matching the entity's fields.
                Assert.Equal(new object[] { "MP4A-LATM", 128, 16, "239.0.0.11", 5006 }, new object[] { aec.Encoding, aec.Bitrate, aec.SampleRate, aec.Multicast.Address.IPv4Address, aec.Multicast.Port });
                Assert.Contains("Bitrate : 128", Tree(app));

                d = Edit(app, "AudioOutput");
                d.Do(() => d.Get<TrackBar>("trackBar_OutputLevel").Value = 70);
                Update(d);
                Assert.Equal(70, Conf<AudioOutputConfiguration>(app, "aoc_1").OutputLevel);
                Assert.Contains("OutputLevel : 70", Tree(app));

                d = Edit(app, "AudioDecoder");
                Name(d, "Speaker");
                Update(d);
                Assert.Equal("Speaker", Conf<AudioDecoderConfiguration>(app, "adc_1").Name);
                Assert.Equal("Speaker", Shown(app, "AudioDecoder"));
            }
        }

        [Fact]
        public void TheMetadataAndPTZEditorsSendTheirChanges()
        {
            using (var app = new App())
            {
                app.Connect();
                Dialog d = Edit(app, "Metadata");
                Pick(d, "comboBoxExt_TopicExpression", "tns1:VideoSource/MotionAlarm");
                // The session timeout is typed as an ISO 8601 duration text and arrives on the
                // device unchanged.
                d.Do(() => d.Get<Control>("textBoxExt_SessionTimeout").Text = "PT90S");
                Multicast(d, "239.0.0.12", 5008);
                Update(d);
                var meta = Conf<MetadataConfiguration>(app, "meta_1");
                Assert.Equal(new object[] { "tns1:VideoSource/MotionAlarm", "PT90S", "239.0.0.12" },
                    new object[] { meta.Events.Filter.TopicExpression.Expression, meta.SessionTimeout, meta.Multicast.Address.IPv4Address });
                Assert.Contains("SessionTimeout : PT90S", Tree(app));

                d = Edit(app, "PTZ");
                d.Do(() =>
                {
                    // 20 seconds in the editor reaches the device as the duration "PT20S".
                    d.Get<NumericUpDown>("numericUpDown_DefaultPTZTimeout").Value = 20;
                    // NumericUpDown takes a decimal; the device holds the range limit as the float
                    // 0.5f.
                    d.Get<NumericUpDown>("numericUpDown_PanTilt_XrangeMAX").Value = 0.5m;
                });
                Update(d);
                var ptz = Conf<PTZConfiguration>(app, "ptz_1");
                Assert.Equal("PT20S", ptz.DefaultPTZTimeout);
                Assert.Equal(0.5f, ptz.PanTiltLimits.Range.XRange.Max);
                Assert.Contains("DefaultPTZTimeout(Second) : PT20S", Tree(app));
            }
        }
    }
}
