/*
 * Edits one video encoder configuration in a modal dialog and writes it back through the media
 * service client. The constructor stores its four inputs, then InitParam fills the entity block,
 * the quality range and the encodings that offer resolutions. Selecting the starting encoding runs
 * ChangeEncoding, which refills the resolution, profile, GovLength and rate controls from that
 * encoding's options. On Update, GetNewVideoEncoderConfiguration builds a fresh configuration from
 * the controls and reports whether anything differs; only then is it sent and the list re-fetched,
 * giving IsUpdated and NewConf. Errors are logged and shown while the dialog stays open.
 */
using System;
using System.Windows.Forms;
using ONVIFConfigurationTool.Common;
using ONVIF.ONVIF_Schema;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// Media(ver10)のVideoEncoderConfiguration編集画面
    /// </summary>
    public partial class Edit_VideoEncoderForm : CommonForm
    {
        //Device情報
        private DeviceInfo _deviceinfo = null;
        //Profile情報
        private ProfileItem _selectedProfile = null;
        //VideoEncoderConfiguration情報
        private VideoEncoderConfigurationItem _selectedVideoEncoderConfiguration = null;
        //MediaClientインスタンス
        private ONVIF.MediaService.MediaClient _mediaclient = null;
        //UIの内容が変更された(正常に更新された)か否か
        private bool _isUpdated = false;
        //設定が変更された場合にサーバ側から返却されるVideoEncoderConfiguration情報
        private ONVIF.ONVIF_Schema.VideoEncoderConfiguration _newconf = null;

        /// <summary>
        /// UIの内容が変更された(正常に更新された)か否か
        /// </summary>
        public bool IsUpdated
        {
            // Assigned from the change check on each Update click; it stays false after Cancel and
            // when no field differed from the stored configuration.
            get { return _isUpdated; }
        }
        /// <summary>
        /// 設定が変更された場合にサーバ側から返却されるVideoEncoderConfiguration情報
        /// </summary>
        public ONVIF.ONVIF_Schema.VideoEncoderConfiguration NewConf
        {
            // Null until an Update sends a request and the re-fetched list holds an entry with the
            // same token.
            get { return _newconf; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceinfo">Device情報(VideoEncoderConfigurationOptionsを取得済み)</param>
        /// <param name="selectedProfile">Profile情報</param>
        /// <param name="selectedVideoEncoderConfiguration">VideoEncoderConfiguration情報</param>
        /// <param name="mediaclient">MediaClientインスタンス</param>
        public Edit_VideoEncoderForm(DeviceInfo deviceinfo, ProfileItem selectedProfile
            , VideoEncoderConfigurationItem selectedVideoEncoderConfiguration, ONVIF.MediaService.MediaClient mediaclient)
        {
            // InitializeComponent must run first so the controls exist. The four fields must be
            // set before InitMyComponent, because InitParam and ChangeEncoding read them.
            InitializeComponent();
            _deviceinfo = deviceinfo;
            _selectedProfile = selectedProfile;
            _selectedVideoEncoderConfiguration = selectedVideoEncoderConfiguration;
            _mediaclient = mediaclient;
            _isUpdated = false;
            // Exceptions thrown during this setup are not caught inside the form, so they reach
            // whoever constructs the dialog (MainForm shows message 07).
            InitMyComponent();
        }

        //変更前の設定状態をGUIに設定
        private void InitMyComponent()
        {
            InitWord();
            InitParam();
        }

        //文字列の初期設定
        private void InitWord()
        {
            // Replaces the designer's fixed English captions. The quality caption and the min/max
            // value labels are set in InitParam instead, because they carry numbers.
            this.Text = TextFormatMgr.GetWord(WordId.Form_EditVideoEncoderConfiguration);
            this.labelExt_Encoding.Text = TextFormatMgr.GetLabelWord(WordId.Encoding);
            this.groupBox_EncodingInformation.Text = TextFormatMgr.GetWord(WordId.EncodingSettings);
            this.labelExt_Resolution.Text = TextFormatMgr.GetLabelWord(WordId.Resolution);
            this.groupBox_RateControl.Text = TextFormatMgr.GetWord(WordId.RateControl);
            this.labelExt_FrameRateLimit.Text = TextFormatMgr.GetLabelWord(WordId.FrameRateLimit);
            this.labelExt_EncodingInterval.Text = TextFormatMgr.GetLabelWord(WordId.EncodingInterval);
            this.labelExt_BitrateLimit.Text = TextFormatMgr.GetLabelWord(WordId.BitrateLimit);
            this.labelExt_QualityMIN.Text = TextFormatMgr.GetWord(WordId.Large_MIN);
            this.labelExt_QualityMAX.Text = TextFormatMgr.GetWord(WordId.Large_MAX);
            this.labelExt_GovLength.Text = TextFormatMgr.GetLabelWord(WordId.GovLength);
            this.labelExt_Profile.Text = TextFormatMgr.GetLabelWord(WordId.Profile);
            this.labelExt_SessionTimeout.Text = TextFormatMgr.GetLabelWord(WordId.SessionTimeout);
            this.button_OK.Text = TextFormatMgr.GetWord(WordId.Button_Update);
            this.button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);
        }

        //変更前の設定状態およびOptionsの範囲をGUIに設定
        private void InitParam()
        {
            // Options must already have been fetched into the device info; any missing input ends
            // setup with ArgumentNullException before a control is filled with values.
            if ((this._deviceinfo == null) || (this._deviceinfo.VideoEncoderConfigurationOptions == null)
                || (this._selectedProfile == null) || (this._selectedVideoEncoderConfiguration == null))
            {
                throw new ArgumentNullException();
            }
            VideoEncoderConfigurationOptions options = this._deviceinfo.VideoEncoderConfigurationOptions;
            VideoEncoderConfiguration conf = this._selectedVideoEncoderConfiguration.VideoEncoderConfiguration;
            if (conf == null)
            {
                throw new ArgumentNullException();
            }
            this.editControl_ConfigurationEntity1.UpdateConfigurationEntity(conf);

            //Qualityは全Encoding共通の範囲(範囲外の値は最小値とする)
            if (options.QualityRange == null)
            {
                throw new ArgumentNullException();
            }
            // Minimum and Maximum are set before Value, so the range check that follows compares
            // against the device's range and not the designer's default.
            this.trackBar_Quality.Minimum = options.QualityRange.Min;
            this.trackBar_Quality.Maximum = options.QualityRange.Max;
            this.labelExt_Quality_MinValue.Text = this.trackBar_Quality.Minimum.ToString();
            this.labelExt_Quality_MaxValue.Text = this.trackBar_Quality.Maximum.ToString();
            // The float quality is truncated, so 7.9 becomes 7. With a range of 1 to 10, a stored
            // 12 is shown as 1.
            int quality = (int)conf.Quality;
            this.trackBar_Quality.Value = ((this.trackBar_Quality.Minimum <= quality) && (quality <= this.trackBar_Quality.Maximum))
                ? quality : this.trackBar_Quality.Minimum;
            // Set here as well because TrackBar raises ValueChanged only when the value actually
            // changes, so the handler does not run when the start value equals the one the bar
            // already had.
            this.groupBox_Quality.Text = TextFormatMgr.GetSepWord(WordId.Quality, this.trackBar_Quality.Value.ToString());

            //Encodingはデバイスが提示したOptions(Resolutionあり)のみ選択可能
            if ((options.JPEG != null) && HasItems(options.JPEG.ResolutionsAvailable)) this.comboBoxExt_Encoding.Items.Add(VideoEncoding.JPEG);
            if ((options.MPEG4 != null) && HasItems(options.MPEG4.ResolutionsAvailable)) this.comboBoxExt_Encoding.Items.Add(VideoEncoding.MPEG4);
            if ((options.H264 != null) && HasItems(options.H264.ResolutionsAvailable)) this.comboBoxExt_Encoding.Items.Add(VideoEncoding.H264);
            // An empty list means no encoding offers any resolution, so setup stops rather than
            // leave the form with nothing to select.
            if (this.comboBoxExt_Encoding.Items.Count == 0)
            {
                throw new ArgumentNullException();
            }
            // Selecting an item raises SelectedIndexChanged, and ChangeEncoding then fills the
            // encoding dependent controls. An encoding the options do not offer falls back to the
            // first offered one.
            int index = this.comboBoxExt_Encoding.Items.IndexOf(conf.Encoding);
            this.comboBoxExt_Encoding.SelectedIndex = (index >= 0) ? index : 0;

            //Multicast未設定の場合は無効(0.0.0.0)として表示する
            if (conf.Multicast == null)
            {
                MulticastConfiguration multicast = new MulticastConfiguration();
                multicast.Address = new ONVIF.ONVIF_Schema.IPAddress();
                multicast.Address.Type = IPType.IPv4;
                multicast.Address.IPv4Address = EditControl_MulticastSettings.DISAVLE_MULTICASTIPADDRESS;
                conf.Multicast = multicast;
            }
            this.editControl_MulticastSettings1.UpdateMulticastConfiguration(conf.Multicast);
            this.textBoxExt_SessionTimeout.Text = conf.SessionTimeout;
        }

        //Encodingの設定変更
        private void comboBoxExt_Encoding_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs both when the user picks an encoding and when InitParam selects the starting
            // one.
            ChangeEncoding();
        }

        /// <summary>
        /// 選択されたEncodingのOptionsで範囲と一覧を設定し直し、変更前の値(範囲外なら最小値)を表示する
        /// </summary>
        private void ChangeEncoding()
        {
            // With no selection, SelectedItem is null and the test fails; the dependent controls
            // then keep their current contents.
            if (!(this.comboBoxExt_Encoding.SelectedItem is VideoEncoding))
            {
                return;
            }
            VideoEncoding encoding = (VideoEncoding)this.comboBoxExt_Encoding.SelectedItem;
            // These were null-checked in InitParam, and an encoding is only listed when its option
            // block is non-null, so the member accesses below find a block for the chosen
            // encoding.
            VideoEncoderConfigurationOptions options = this._deviceinfo.VideoEncoderConfigurationOptions;
            VideoEncoderConfiguration conf = this._selectedVideoEncoderConfiguration.VideoEncoderConfiguration;

            VideoResolution[] resolutions = null;
            IntRange framerate = null, interval = null, govlength = null;
            // Stays 0 when the configuration has no block for the chosen encoding. For JPEG,
            // govlength also stays null, so SetRangeValue disables the box and shows 0.
            int govvalue = 0;
            // Cleared on every change so that profiles of the previous encoding do not remain;
            // JPEG adds none and leaves the list empty.
            this.comboBoxExt_Profile.Items.Clear();
            if (encoding == VideoEncoding.JPEG)
            {
                resolutions = options.JPEG.ResolutionsAvailable;
                framerate = options.JPEG.FrameRateRange;
                interval = options.JPEG.EncodingIntervalRange;
            }
            else if (encoding == VideoEncoding.MPEG4)
            {
                resolutions = options.MPEG4.ResolutionsAvailable;
                framerate = options.MPEG4.FrameRateRange;
                interval = options.MPEG4.EncodingIntervalRange;
                govlength = options.MPEG4.GovLengthRange;
                if (options.MPEG4.Mpeg4ProfilesSupported != null)
                {
                    // MPEG4 profiles go in as raw enum values, which is why
                    // GetNewVideoEncoderConfiguration tests SelectedItem with "is Mpeg4Profile".
                    foreach (Mpeg4Profile profile in options.MPEG4.Mpeg4ProfilesSupported)
                    {
                        this.comboBoxExt_Profile.Items.Add(profile);
                        if ((conf.MPEG4 != null) && (conf.MPEG4.Mpeg4Profile == profile))
                        {
                            // If the same profile occurs more than once, the last matching entry
                            // stays selected.
                            this.comboBoxExt_Profile.SelectedIndex = this.comboBoxExt_Profile.Items.Count - 1;
                        }
                    }
                }
                if (conf.MPEG4 != null) govvalue = conf.MPEG4.GovLength;
            }
            else
            {
                resolutions = options.H264.ResolutionsAvailable;
                framerate = options.H264.FrameRateRange;
                interval = options.H264.EncodingIntervalRange;
                govlength = options.H264.GovLengthRange;
                if (options.H264.H264ProfilesSupported != null)
                {
                    foreach (H264Profile profile in options.H264.H264ProfilesSupported)
                    {
                        // H264 profiles are wrapped in H264ProfileItem, so
                        // GetNewVideoEncoderConfiguration reads them back with an as-cast and its
                        // H264profile member.
                        this.comboBoxExt_Profile.Items.Add(new H264ProfileItem(profile));
                        if ((conf.H264 != null) && (conf.H264.H264Profile == profile))
                        {
                            this.comboBoxExt_Profile.SelectedIndex = this.comboBoxExt_Profile.Items.Count - 1;
                        }
                    }
                }
                if (conf.H264 != null) govvalue = conf.H264.GovLength;
            }
            //ProfileおよびGovLengthはJPEGの場合Disableに設定
            this.comboBoxExt_Profile.Enabled = (this.comboBoxExt_Profile.Items.Count > 0);
            // When the stored profile is not among those offered, the first offered one is shown,
            // and a later Update counts that as a change.
            if (this.comboBoxExt_Profile.Enabled && (this.comboBoxExt_Profile.SelectedIndex < 0))
            {
                this.comboBoxExt_Profile.SelectedIndex = 0;
            }
            // Runs for every encoding; with no GovLength range, as for JPEG, the box ends up
            // disabled.
            SetRangeValue(this.numericUpDown_GovLength, govlength, govvalue);

            //Resolutionは幅と高さで一致するものを選択(見つからない場合は先頭)
            this.comboBoxExt_Resolution.Items.Clear();
            // resolutions is non-null and non-empty here, because InitParam lists an encoding only
            // when HasItems held for its ResolutionsAvailable.
            foreach (VideoResolution resolution in resolutions)
            {
                this.comboBoxExt_Resolution.Items.Add(new VideoResolutionItem(resolution));
                // Null entries are still listed but never match; choosing one makes Update fail
                // with ArgumentNullException.
                if ((conf.Resolution != null) && (resolution != null)
                    && (resolution.Width == conf.Resolution.Width) && (resolution.Height == conf.Resolution.Height))
                {
                    this.comboBoxExt_Resolution.SelectedIndex = this.comboBoxExt_Resolution.Items.Count - 1;
                }
            }
            // Example: a stored 800x600 when only 640x480 and 1280x720 are offered selects
            // 640x480, the first entry.
            if (this.comboBoxExt_Resolution.SelectedIndex < 0)
            {
                this.comboBoxExt_Resolution.SelectedIndex = 0;
            }

            //RateControl(未設定の場合は各範囲の最小値)
            VideoRateControl rate = conf.RateControl ?? new VideoRateControl();
            // With no stored RateControl, the empty VideoRateControl gives 0 for each limit, and
            // SetRangeValue replaces 0 by the range minimum when 0 lies outside the range.
            SetRangeValue(this.numericUpDown_FrameRateLimit, framerate, rate.FrameRateLimit);
            SetRangeValue(this.numericUpDown_EncodingInterval, interval, rate.EncodingInterval);
            // BitrateLimit has no device range; the box spans 0, NumericUpDown's default Minimum,
            // up to Int32.MaxValue from the designer. A negative stored value is not shown, and
            // the box keeps what it showed before.
            if ((this.numericUpDown_BitrateLimit.Minimum <= rate.BitrateLimit) && (rate.BitrateLimit <= this.numericUpDown_BitrateLimit.Maximum))
            {
                this.numericUpDown_BitrateLimit.Value = rate.BitrateLimit;
            }
        }

        private static bool HasItems(VideoResolution[] resolutions)
        {
            // Null and empty arrays both count as having no resolutions.
            return (resolutions != null) && (resolutions.Length > 0);
        }

        /// <summary>
        /// 範囲を設定し値を表示する(範囲外の値は最小値、範囲なしの場合はDisable)
        /// </summary>
        private static void SetRangeValue(NumericUpDown control, IntRange range, int value)
        {
            // A range whose Min exceeds Max is treated like no range at all.
            control.Enabled = (range != null) && (range.Min <= range.Max);
            // Without a usable range the control is disabled and keeps the device value, which is
            // then sent back unchanged.
            control.Minimum = control.Enabled ? range.Min : Math.Min(0, value);
            control.Maximum = control.Enabled ? range.Max : Math.Max(0, value);
            // Examples: range 1 to 30 with value 0 shows 1; no range with value 15 gives 0 to 15
            // and shows 15; no range with value -5 gives -5 to 0 and shows -5.
            control.Value = ((control.Minimum <= value) && (value <= control.Maximum)) ? value : control.Minimum;
        }

        //Qualityの値が変更された場合に番号をGUIに表示する
        private void trackBar_Quality_ValueChanged(object sender, EventArgs e)
        {
            // Fires for moves by the user and for the value assigned in InitParam, keeping the
            // caption's number in step with the bar.
            this.groupBox_Quality.Text = TextFormatMgr.GetSepWord(WordId.Quality, this.trackBar_Quality.Value.ToString());
        }

        /// <summary>
        /// UpdateボタンClick処理
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // On an error a message box has been shown and the dialog stays open.
            if (this.UpdateVideoEncoderConfiguration())
            {
                // In a modal dialog, assigning DialogResult closes it and returns OK to the caller
                // of ShowDialog.
                this.DialogResult = DialogResult.OK;
            }
        }

        //GUIから変更されたVideoEncoderConfigurationを取得し、サーバ側へ通知する
        private bool UpdateVideoEncoderConfiguration()
        {
            bool result = false;
            VideoEncoderConfiguration newconf = null;
            try
            {
                // The new configuration is always built, but it is sent only when some field
                // differs from the stored one.
                this._isUpdated = GetNewVideoEncoderConfiguration(out newconf);
                // When nothing differs from the device's values, no request is sent and IsUpdated
                // stays false.
                if (this._isUpdated)
                {
                    ExceptionMgr.WriteLogMSG("Update VideoEncoderConfiguration:" + newconf.Name);
                    this._mediaclient.SetVideoEncoderConfiguration(newconf, true);

                    //デバイスよりConfigurationを再取得(VideoEncoderConfiguration更新用)
                    this._deviceinfo.VideoEncoderConfigurationList = this._mediaclient.GetVideoEncoderConfigurations();
                    // The re-fetched list replaces the one held by the device info. The first
                    // entry whose token matches the edited one becomes NewConf; if none matches,
                    // NewConf keeps its previous value.
                    if (this._deviceinfo.VideoEncoderConfigurationList != null)
                    {
                        foreach (VideoEncoderConfiguration tmpconf in this._deviceinfo.VideoEncoderConfigurationList)
                        {
                            if ((tmpconf != null) && (string.Compare(tmpconf.token, newconf.token) == 0))
                            {
                                this._newconf = tmpconf;
                                break;
                            }
                        }
                    }
                }
                // Reached both after a successful request and when nothing differed; either way
                // the dialog then closes.
                result = true;
            }
            catch (ArgumentNullException exp)
            {
                // Raised by the checks in GetNewVideoEncoderConfiguration and
                // SetConfigurationEntity, for example an empty Name or no profile selected for
                // MPEG4 or H264.
                ExceptionMgr.WriteLogException(exp);
                MSGBoxCtrl.ShowMessageBox01();
            }
            catch (ArgumentOutOfRangeException exp)
            {
                ExceptionMgr.WriteLogException(exp);
                MSGBoxCtrl.ShowMessageBox02();
            }
            catch (Exception exp)
            {
                // Every other exception type, such as one from the media service calls, is logged
                // through WriteLogWSException.
                ExceptionMgr.WriteLogWSException(exp);
                MSGBoxCtrl.ShowMessageBox08();
            }
            return result;
        }

        //GUIから変更されたVideoEncoderConfigurationを取得する(変更有無を返す)
        private bool GetNewVideoEncoderConfiguration(out VideoEncoderConfiguration newconf)
        {
            // result turns true at the first field that differs and is never reset, so a single
            // difference is enough for the whole configuration to be sent.
            bool result = false;
            VideoEncoderConfiguration oldconf = this._selectedVideoEncoderConfiguration.VideoEncoderConfiguration;
            if (oldconf == null)
            {
                throw new ArgumentNullException();
            }
            // The request is built fresh; Name, token and UseCount come from the entity control.
            newconf = new VideoEncoderConfiguration();
            // Throws ArgumentNullException before any comparison when Name is empty.
            this.editControl_ConfigurationEntity1.SetConfigurationEntity(newconf);
            if (string.Compare(newconf.Name, oldconf.Name) != 0)
            {
                result = true;
            }

            // The list holds only VideoEncoding values, so this check fails only when nothing is
            // selected.
            if (!(this.comboBoxExt_Encoding.SelectedItem is VideoEncoding))
            {
                throw new ArgumentNullException();
            }
            newconf.Encoding = (VideoEncoding)this.comboBoxExt_Encoding.SelectedItem;
            if (newconf.Encoding != oldconf.Encoding)
            {
                result = true;
            }

            VideoResolutionItem resolution = this.comboBoxExt_Resolution.SelectedItem as VideoResolutionItem;
            if ((resolution == null) || (resolution.Resolution == null))
            {
                throw new ArgumentNullException();
            }
            newconf.Resolution = resolution.Resolution;
            // A missing stored resolution always counts as a change.
            if ((oldconf.Resolution == null) || (oldconf.Resolution.Width != newconf.Resolution.Width)
                || (oldconf.Resolution.Height != newconf.Resolution.Height))
            {
                result = true;
            }

            newconf.Quality = (float)this.trackBar_Quality.Value;
            if (newconf.Quality != oldconf.Quality)
            {
                result = true;
            }

            // Always a fresh object; if the device had no RateControl, this alone marks the
            // configuration as changed.
            newconf.RateControl = new VideoRateControl();
            newconf.RateControl.FrameRateLimit = (int)this.numericUpDown_FrameRateLimit.Value;
            newconf.RateControl.EncodingInterval = (int)this.numericUpDown_EncodingInterval.Value;
            newconf.RateControl.BitrateLimit = (int)this.numericUpDown_BitrateLimit.Value;
            if ((oldconf.RateControl == null)
                || (oldconf.RateControl.FrameRateLimit != newconf.RateControl.FrameRateLimit)
                || (oldconf.RateControl.EncodingInterval != newconf.RateControl.EncodingInterval)
                || (oldconf.RateControl.BitrateLimit != newconf.RateControl.BitrateLimit))
            {
                result = true;
            }

            // The settings of the encoding not being edited are sent back as the device reported
            // them.
            newconf.MPEG4 = oldconf.MPEG4;
            newconf.H264 = oldconf.H264;
            // For JPEG neither branch runs, so both blocks stay exactly as the device reported
            // them.
            if (newconf.Encoding == VideoEncoding.MPEG4)
            {
                // The MPEG4 list holds raw enum values; an empty list leaves SelectedItem null and
                // fails here.
                if (!(this.comboBoxExt_Profile.SelectedItem is Mpeg4Profile))
                {
                    throw new ArgumentNullException();
                }
                newconf.MPEG4 = new Mpeg4Configuration();
                newconf.MPEG4.GovLength = (int)this.numericUpDown_GovLength.Value;
                newconf.MPEG4.Mpeg4Profile = (Mpeg4Profile)this.comboBoxExt_Profile.SelectedItem;
                if ((oldconf.MPEG4 == null) || (oldconf.MPEG4.GovLength != newconf.MPEG4.GovLength)
                    || (oldconf.MPEG4.Mpeg4Profile != newconf.MPEG4.Mpeg4Profile))
                {
                    result = true;
                }
            }
            else if (newconf.Encoding == VideoEncoding.H264)
            {
                // An empty H264 list or a wrongly typed item gives null from the as-cast, which
                // aborts the update.
                H264ProfileItem profile = this.comboBoxExt_Profile.SelectedItem as H264ProfileItem;
                if (profile == null)
                {
                    throw new ArgumentNullException();
                }
                newconf.H264 = new H264Configuration();
                newconf.H264.GovLength = (int)this.numericUpDown_GovLength.Value;
                newconf.H264.H264Profile = profile.H264profile;
                if ((oldconf.H264 == null) || (oldconf.H264.GovLength != newconf.H264.GovLength)
                    || (oldconf.H264.H264Profile != newconf.H264.H264Profile))
                {
                    result = true;
                }
            }

            MulticastConfiguration multicast = null;
            // The returned flag is taken as the multicast change marker, and a null out value
            // aborts the update.
            bool changed = this.editControl_MulticastSettings1.SetMulticastConfiguration(out multicast, oldconf.Multicast);
            if (multicast == null)
            {
                throw new ArgumentNullException();
            }
            newconf.Multicast = multicast;
            if (changed)
            {
                result = true;
            }

            // The session timeout box is read-only, so the stored value goes back unchanged.
            newconf.SessionTimeout = string.IsNullOrEmpty(this.textBoxExt_SessionTimeout.Text)
                ? oldconf.SessionTimeout : this.textBoxExt_SessionTimeout.Text;
            // Since the box only shows the stored value, this differs only if the stored value was
            // changed after the dialog filled the box.
            if (string.Compare(newconf.SessionTimeout, oldconf.SessionTimeout) != 0)
            {
                result = true;
            }
            return result;
        }
    }
}
