/*
 * Edits one video encoder configuration of a Media2 device: it loads the device's encoder options
 * and the current configuration into the controls, lets the user change them, and on Update sends
 * the edited configuration back. Construction runs in a fixed order: localized texts and the IP
 * type list first, then the option lists and ranges, then the current values, which are matched or
 * clamped against those lists and ranges. On Update, GetNewVideoEncoderConfiguration and
 * SetMulticastConfiguration build a fresh configuration from the controls and report whether any
 * compared field differs from the stored one. Only then is it sent, the configuration list
 * refetched into the DeviceInfo passed in, and the entry with the same token exposed through
 * NewConf. Bad data raises ArgumentNullException or ArgumentOutOfRangeException, which the Update
 * path turns into message boxes, but during construction they reach the caller.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using ONVIFConfigurationTool.Common;
using ONVIF.ONVIF_Schema;

namespace ONVIFConfigurationTool
{
    public partial class Edit_VideoEncoderFormT : CommonForm
    {
        //Device情報
        private DeviceInfo _deviceinfo = null;
        //Profile情報
        private ProfileItem _selectedProfile = null;
        //VideoEncoderConfiguration情報
        private VideoEncoder2ConfigurationItem _selectedVideoEncoderConfiguration = null;
        //Media2Clientインスタンス
        private ONVIF.Media2Service.Media2Client _media2client = null;
        //UIの内容が変更された(正常に更新された)か否か
        private bool _isUpdated = false;
        //設定が変更された場合にサーバ側から返却されるVideoEncoderConfiguration情報
        private ONVIF.ONVIF_Schema.VideoEncoder2Configuration _newconf = null;
        //VideoEncodingにて指定するENUM値
        private const string VideoEncEnum_JPEG = "JPEG";
        private const string VideoEncEnum_MPV4_ES = "MPV4-ES";
        private const string VideoEncEnum_H264 = "H264";
        private const string VideoEncEnum_H265 = "H265";
        //Profileにて指定するENUM値
        private const string ProfileEnum_Simple = "Simple";
        private const string ProfileEnum_AdvSimple = "AdvancedSimple";
        /// <summary>
        /// Baseline and High are the whole profile list the encoding handler builds for H264; Main
        /// heads the initial list and is the only choice it offers for H265.
        /// </summary>
        private const string ProfileEnum_Baseline = "Baseline";
        private const string ProfileEnum_Main = "Main";
        private const string ProfileEnum_Main10 = "Main10";
        private const string ProfileEnum_High = "High";
        private const string ProfileEnum_Extended = "Extended";

        /// <summary>
        /// UIの内容が変更された(正常に更新された)か否か
        /// </summary>
        public bool IsUpdated
        {
            // Written by UpdateVideoEncoderConfiguration from the change check, so pressing Update
            // with no edits still closes the dialog with OK but leaves this false.
            get { return _isUpdated; }
        }
        /// <summary>
        /// 設定が変更された場合にサーバ側から返却されるVideoEncoderConfiguration情報
        /// </summary>
        public ONVIF.ONVIF_Schema.VideoEncoder2Configuration NewConf
        {
            // Stays null unless a changed configuration was sent and the refetched list held an
            // entry with the same token.
            get { return _newconf; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceinfo">Device情報</param>
        /// <param name="selectedProfile">Profile情報</param>
        /// <param name="selectedVideoEncoderConfiguration">VideoEncoderConfiguration情報</param>
        /// <param name="media2client">Media2Clientインスタンス</param>
        public Edit_VideoEncoderFormT(DeviceInfo deviceinfo, ProfileItem selectedProfile
            , VideoEncoder2ConfigurationItem selectedVideoEncoderConfiguration, ONVIF.Media2Service.Media2Client media2client)
        {
            // Must run before InitMyComponent, whose steps write into the controls created here.
            InitializeComponent();
            _deviceinfo = deviceinfo;
            _selectedProfile = selectedProfile;
            _selectedVideoEncoderConfiguration = selectedVideoEncoderConfiguration;
            _media2client = media2client;
            _isUpdated = false;
            //変更前の設定状態をGUIに設定
            InitMyComponent();
        }

        private void checkBox_enable_CheckedChanged(object sender, EventArgs e)
        {
            // Re-applies the enabled state of every multicast input whenever the checkbox is
            // toggled.
            ChkValidUIs();
        }

        //変更前の設定状態をGUIに設定
        private void InitMyComponent()
        {
            // InitWord must come first because it fills the IP type list, and InitMulticast,
            // reached from InitParam, throws if that list is empty. InitOptionsLimit must precede
            // InitParam so the encoding, resolution, quality and bitrate limits exist before the
            // current values are matched or clamped against them.
            InitWord();
            InitOptionsLimit();
            InitParam();
        }

        //文字列の初期設定
        private void InitWord()
        {
            // Replaces the designer's placeholder texts with localized words; the quality group
            // title is set later in InitParam because it carries the current slider value.
            this.Text = TextFormatMgr.GetWord(WordId.Form_EditVideoEncoderConfiguration);
            this.labelExt_GovLength.Text = TextFormatMgr.GetWord(WordId.GovLength);
            this.labelExt_Profile.Text = TextFormatMgr.GetWord(WordId.Profile);
            this.groupBox_EncodingInformation.Text = TextFormatMgr.GetWord(WordId.EncodingSettings);
            this.labelExt_Resolution.Text = TextFormatMgr.GetWord(WordId.Resolution);
            this.groupBox_RateControl.Text = TextFormatMgr.GetWord(WordId.RateControl);
            this.checkBox_ConstantBitRate.Text = TextFormatMgr.GetWord(WordId.ConstantBitRate);
            this.labelExt_FrameRateLimit.Text = TextFormatMgr.GetWord(WordId.FrameRateLimit);
            this.labelExt_BitrateLimit.Text = TextFormatMgr.GetWord(WordId.BitrateLimit);
            this.labelExt_Encoding.Text = TextFormatMgr.GetWord(WordId.Encoding);
            this.labelExt_QualityMIN.Text = TextFormatMgr.GetWord(WordId.Large_MIN);
            this.labelExt_QualityMAX.Text = TextFormatMgr.GetWord(WordId.Large_MAX);
            this.button_OK.Text = TextFormatMgr.GetWord(WordId.Button_Update);
            this.button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);
            InitWordMultiCast();
        }
        private void InitWordMultiCast()
        {
            this.groupBox1.Text = TextFormatMgr.GetWord(WordId.MulticastSettings);
            this.checkBox_enable.Text = TextFormatMgr.GetWord(WordId.CheckBox_enabled);
            this.labelExt_IPType.Text = TextFormatMgr.GetLabelWord(WordId.MulticastIPType);
            // Exactly two IP type items, IPv4 at index 0 and IPv6 at index 1; InitMulticast
            // selects between them by comparing each item's IPType with the configuration's
            // address type.
            this.comboBox_IPType.Items.Add(new IPTypeItem(IPType.IPv4));
            this.comboBox_IPType.Items.Add(new IPTypeItem(IPType.IPv6));
            this.comboBox_IPType.SelectedIndex = 0;
            this.labelExt_IPv4Address.Text = TextFormatMgr.GetLabelWord(WordId.MulticastIPv4);
            this.labelExt_IPv6Address.Text = TextFormatMgr.GetLabelWord(WordId.MulticastIPv6);
            this.labelExt_Port.Text = TextFormatMgr.GetLabelWord(WordId.MulticastPort);
            this.labelExt_TTL.Text = TextFormatMgr.GetLabelWord(WordId.MulticastTTL);
            this.labelExt_AutoStart.Text = TextFormatMgr.GetLabelWord(WordId.MulticastAutoStart);
        }
        /// <summary>
        /// UpdateボタンClick処理
        /// </summary>
        /// <param name="sender">イベント発生source</param>
        /// <param name="e">イベント引数</param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // Only a true result sets DialogResult.OK, which closes the modal dialog; on false the
            // error has already been shown and the form stays open for correction.
            if(this.UpdateVideoEncoderConfiguration())
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        //GUIから変更されたVideoEncoderConfigurationを取得し、
        //サーバ側へ通知する
        private bool UpdateVideoEncoderConfiguration()
        {
            // Returns true when the edit was sent or when there was nothing to send; it is false
            // only when one of the handlers below caught an exception.
            bool result = false;
            ONVIF.ONVIF_Schema.VideoEncoder2Configuration selectedconf = null;
            try
            {
                //GUIから変更されたVideoEncoderConfigurationを取得する
                this._isUpdated = GetNewVideoEncoderConfiguration(out selectedconf);
                // When no field differs, nothing is sent and _newconf keeps its previous value,
                // yet result still becomes true.
                if (this._isUpdated == true)
                {
                    //VideoEncoderConfigurationをサーバ側へ通知する
                    if (selectedconf != null)
                    {
                        ExceptionMgr.WriteLogMSG("Update VideoEncoderConfiguration:" + selectedconf.Name);
                    }
                    // Sends the whole rebuilt configuration object, filled from the form's
                    // controls, not only the fields that changed.
                    this._media2client.SetVideoEncoderConfiguration(selectedconf);

                    //デバイスよりConfigurationを再取得(VideoEncoderConfiguration更新用)
                    this._deviceinfo.VideoEncoderConfigurationListT = _media2client.GetVideoEncoderConfigurations(null, null);
                    // All configurations were just refetched into the DeviceInfo given to the
                    // constructor; the entry whose token equals the sent one becomes NewConf, so
                    // it holds the device's stored version rather than the locally built object.
                    if (this._deviceinfo.VideoEncoderConfigurationListT != null)
                    {
                        foreach (ONVIF.ONVIF_Schema.VideoEncoder2Configuration tmpconf in this._deviceinfo.VideoEncoderConfigurationListT)
                        {
                            if ((tmpconf != null) && (string.Compare(tmpconf.token, selectedconf.token) == 0))
                            {
                                this._newconf = tmpconf;
                                break;
                            }
                        }
                    }
                }

                result = true;
            }
            catch (ArgumentNullException exp)
            {
                // ArgumentNullException here means missing data in the stored configuration, the
                // options or the control selections, raised by the checks in the builders.
                ExceptionMgr.WriteLogException(exp);
                MSGBoxCtrl.ShowMessageBox01();
            }
            catch (ArgumentOutOfRangeException exp)
            {
                // ArgumentOutOfRangeException comes from SetMulticastConfiguration when the
                // multicast address text does not parse.
                ExceptionMgr.WriteLogException(exp);
                MSGBoxCtrl.ShowMessageBox02();
            }
            catch (Exception exp)
            {
                // Anything else, including a failed device call or a failed cast of a control
                // value, is logged as a service error.
                ExceptionMgr.WriteLogWSException(exp);
                MSGBoxCtrl.ShowMessageBox08();
            }

            return result;
        }

        //GUIから変更されたVideoEncoderConfigurationを取得する
        private bool GetNewVideoEncoderConfiguration(out ONVIF.ONVIF_Schema.VideoEncoder2Configuration newconf)
        {
            // Builds a new configuration from the controls and returns true if any compared field
            // differs from the stored one; every step still runs, so newconf is complete either
            // way.
            bool result = false;
            int govlength = 0;

            // The stored configuration is the baseline for every comparison below; without it
            // nothing can be compared.
            ONVIF.ONVIF_Schema.VideoEncoder2Configuration oldconf = this._selectedVideoEncoderConfiguration.VideoEncoder2Configuration;
            if (oldconf == null)
            {
                throw new ArgumentNullException();
            }
            newconf = new ONVIF.ONVIF_Schema.VideoEncoder2Configuration();
            // The edit control fills the entity fields of the new object; only Name among them is
            // compared for change.
            this.editControl_ConfigurationEntity1.SetConfigurationEntity(newconf);
            if (string.Compare(newconf.Name, oldconf.Name) != 0)
            {
                result = true;
            }
            // For JPEG options InitParam disables this combo, so Profile is not copied into the
            // new configuration.
            if (this.comboBoxExt_Profile.Enabled)
            {
                newconf.Profile = this.comboBoxExt_Profile.SelectedItem.ToString();
                if (string.Compare(newconf.Profile, oldconf.Profile) != 0)
                {
                    result = true;
                }
            }
            //GovLengthはノンジャンル形式のため特殊処理(Valueなし場合は無効値:0とする)
            if (this.numericUpDown_GovLength.Enabled)
            {
                // Truncates the decimal control value; when the control is disabled, GovLength is
                // not copied and keeps its default.
                newconf.GovLength = (int)this.numericUpDown_GovLength.Value;
            }
            // govlength is still 0 at this point, so the test reduces to comparing old and new
            // GovLength, and GovLengthSpecified is raised only when they differ.
            if ((govlength == 0) && (oldconf.GovLength != newconf.GovLength))
            {
                newconf.GovLengthSpecified = true;
                result = true;
            }

            // The combo holds Video2EncodingItem objects added by InitOptionsLimit; with no
            // selection this throws before anything is sent.
            Video2EncodingItem tmpvideoEncStr = this.comboBoxExt_Encoding.SelectedItem as Video2EncodingItem;
            if (tmpvideoEncStr == null)
            {
                throw new ArgumentNullException();
            }
            newconf.Encoding = tmpvideoEncStr.Encoding;
            if (newconf.Encoding != oldconf.Encoding)
            {
                result = true;
            }

            VideoResolutionItem tmpResolution = this.comboBoxExt_Resolution.SelectedItem as VideoResolutionItem;
            if ((tmpResolution == null) || (tmpResolution.Resolution2 == null))
            {
                throw new ArgumentNullException();
            }
            // A change means a different width or height; a stored configuration without a
            // resolution is treated as missing data rather than as a change.
            newconf.Resolution = tmpResolution.Resolution2;
            if (oldconf.Resolution != null)
            {
                if ((oldconf.Resolution.Width != newconf.Resolution.Width) || (oldconf.Resolution.Height != newconf.Resolution.Height))
                {
                    result = true;
                }
            }
            else
            {
                throw new ArgumentNullException();
            }

            // A fresh rate-control object, so any field not set below keeps its default.
            newconf.RateControl = new ONVIF.ONVIF_Schema.VideoRateControl2();
            if (oldconf.RateControl == null)
            {
                throw new ArgumentNullException();
            }
            newconf.RateControl.ConstantBitRate = this.checkBox_ConstantBitRate.Checked;
            if (oldconf.RateControl.ConstantBitRate != newconf.RateControl.ConstantBitRate)
            {
                // The Specified flag is raised only on a change, so an unchanged ConstantBitRate
                // is not marked as specified.
                newconf.RateControl.ConstantBitRateSpecified = true;
                result = true;
            }
            // Unboxes the selected item, so the frame-rate list must hold boxed floats and one
            // must be selected; with no selection the cast throws and the general catch in
            // UpdateVideoEncoderConfiguration reports it.
            newconf.RateControl.FrameRateLimit = (float)(this.comboBoxExt_FrameRateLimit.SelectedItem);
            if (oldconf.RateControl.FrameRateLimit != newconf.RateControl.FrameRateLimit)
            {
                result = true;
            }
            newconf.RateControl.BitrateLimit = (int)(this.numericUpDown_BitrateLimit.Value);
            if (oldconf.RateControl.BitrateLimit != newconf.RateControl.BitrateLimit)
            {
                result = true;
            }
            // The track bar holds whole numbers, so a stored fractional quality always counts as a
            // change: a stored 4.5 is shown as 4 by InitParam, and 4.0 against 4.5 sets result to
            // true.
            newconf.Quality = (float)this.trackBar_Quality.Value;
            if (oldconf.Quality != newconf.Quality)
            {
                result = true;
            }

            ONVIF.ONVIF_Schema.MulticastConfiguration newmulticast = null;
            // ret reports a multicast change and is folded into result; invalid address text
            // throws from inside this call.
            bool ret = this.SetMulticastConfiguration(out newmulticast, oldconf.Multicast);
            if (newmulticast == null)
            {
                throw new ArgumentNullException();
            }
            newconf.Multicast = newmulticast;
            if (ret == true)
            {
                result = true;
            }
            return result;
        }

        //変更前の設定状態をGUIに設定
        private void InitParam()
        {
            // Fills the controls with the current configuration; InitOptionsLimit must have filled
            // the lists and ranges first, and a missing DeviceInfo, profile or configuration
            // aborts construction.
            if ((this._deviceinfo == null) || (this._selectedProfile == null) || (this._selectedVideoEncoderConfiguration == null))
            {
                throw new ArgumentNullException();
            }
            ONVIF.ONVIF_Schema.VideoEncoder2Configuration conf = this._selectedVideoEncoderConfiguration.VideoEncoder2Configuration;
            if (conf == null)
            {
                throw new ArgumentNullException();
            }
            // Shows the entity fields of the current configuration in the edit control.
            this.editControl_ConfigurationEntity1.UpdateConfigurationEntity(conf);

            //GovLengthはノンジャンル形式のため特殊処理(取得できた場合は有効とする)
            if (this._deviceinfo.VideoEncoder2ConfigurationOptions.GovLengthRange != null)
            {
                // GovLengthRange is read as a pair, index 0 the minimum and index 1 the maximum;
                // with no range the control stays disabled and its value is never sent.
                this.numericUpDown_GovLength.Enabled = true;
                this.numericUpDown_GovLength.Minimum = this._deviceinfo.VideoEncoder2ConfigurationOptions.GovLengthRange[0];
                this.numericUpDown_GovLength.Maximum = this._deviceinfo.VideoEncoder2ConfigurationOptions.GovLengthRange[1];
            }
            else
            {
                this.numericUpDown_GovLength.Enabled = false;
            }
            if (this.numericUpDown_GovLength.Enabled == true)
            {
                // A non-positive or out-of-range stored value falls back to the minimum: with
                // range [1, 60], a stored 0 and a stored 90 both show 1.
                if (conf.GovLength > 0)
                {
                    if (this.numericUpDown_GovLength.Minimum <= conf.GovLength && conf.GovLength <= this.numericUpDown_GovLength.Maximum)
                    {
                        this.numericUpDown_GovLength.Value = conf.GovLength;
                    }
                    else
                    {
                        this.numericUpDown_GovLength.Value = this.numericUpDown_GovLength.Minimum;
                    }
                }
                else
                {
                    this.numericUpDown_GovLength.Value = this.numericUpDown_GovLength.Minimum;
                }
            }

            //ProfileはJPEGの場合Disableに設定
            if (this._deviceinfo.VideoEncoder2ConfigurationOptions.Encoding != VideoEncEnum_JPEG)
            {
                // Main is always added first, ahead of the device's supported profiles, so index 0
                // selects it when the stored configuration has no profile.
                this.comboBoxExt_Profile.Items.Add(ProfileEnum_Main);
                string[] profiles = this._deviceinfo.VideoEncoder2ConfigurationOptions.ProfilesSupported;
                foreach (string val in profiles)
                {
                    this.comboBoxExt_Profile.Items.Add(val);
                }
                if (conf.Profile != null)
                {
                    // The shown profile may be replaced once the encoding below is selected, since
                    // that fires the handler that rebuilds this list for H264 and H265.
                    this.comboBoxExt_Profile.SelectedItem = conf.Profile;
                }
                else
                {
                    this.comboBoxExt_Profile.SelectedIndex = 0;
                }
            }
            else
            {
                this.comboBoxExt_Profile.Enabled = false;
            }

            //VideoEncodingはComboBoxのSelectedItemを切り替えるだけでなくTextBoxも更新されるため、
            //文字列比較にて指定されているVideoEncoderConfigurationの要素のインデックスを取得して設定する
            foreach (Video2EncodingItem str in this.comboBoxExt_Encoding.Items)
            {
                // Setting SelectedItem fires comboBoxExt_Encoding_SelectedIndexChanged; for H264 a
                // stored profile other than High or Baseline is then replaced, e.g. Main becomes
                // High at index 0.
                if (str.Encoding == conf.Encoding)
                {
                    this.comboBoxExt_Encoding.SelectedItem = str;
                    break;
                }
            }

            //Qualityは上下値にはみ出した場合のみ指定変更動作にて調整し、
            //領域外の場合は範囲内に強制制限をかける
            if ((this.trackBar_Quality.Minimum <= (int)conf.Quality) && ((int)conf.Quality <= this.trackBar_Quality.Maximum))
            {
                // The cast truncates, so a stored 4.7 shows as 4; a value outside the slider range
                // shows the minimum.
                trackBar_Quality.Value = (int)conf.Quality;
            }
            else
            {
                trackBar_Quality.Value = this.trackBar_Quality.Minimum;
            }
            // Set explicitly because ValueChanged does not fire when the assigned value equals the
            // slider's current one.
            groupBox_Quality.Text = TextFormatMgr.GetSepWord(WordId.Quality, trackBar_Quality.Value.ToString());

            this.comboBoxExt_Encoding.Text = conf.Encoding;
            this.InitEncodingParam(conf);
            if (conf.Multicast == null)
            {
                ONVIF.ONVIF_Schema.MulticastConfiguration multicast = new MulticastConfiguration();
                multicast.Address = new ONVIF.ONVIF_Schema.IPAddress();
                multicast.Address.Type = IPType.IPv4;
                multicast.Address.IPv4Address = "0.0.0.0";
                multicast.Port = (int)this.numericUpDown_Port.Value;
                multicast.TTL = (int)this.numericUpDown_TTL.Value;
                multicast.AutoStart = false;

                conf.Multicast = multicast;
            }
            // Also sets the enabled state of the multicast inputs.
            UpdateMulticastConfiguration(conf.Multicast);
        }

        //Video Encoder Optionsの情報を格納する
        //機能は情報を抜き出すのみ
        private void InitOptionsLimit()
        {
            // Loads lists and limits from the device options; any missing or unusable part aborts
            // construction with ArgumentNullException, which reaches the constructor's caller.
            if ((this._deviceinfo == null) || (this._deviceinfo.VideoEncoder2ConfigurationOptions == null)
                || (this._selectedVideoEncoderConfiguration == null) || (this._selectedVideoEncoderConfiguration.VideoEncoder2Configuration == null))
            {
                throw new ArgumentNullException();
            }
            VideoEncoder2Configuration conf = this._selectedVideoEncoderConfiguration.VideoEncoder2Configuration;

            // The encoding choices follow the option encoding: JPEG offers only JPEG with
            // ConstantBitRate disabled, while H264 or H265 offers both H264 and H265.
            if (this._deviceinfo.VideoEncoder2ConfigurationOptions.Encoding == VideoEncEnum_JPEG)
            {
                this.checkBox_ConstantBitRate.Enabled = false;
                this.comboBoxExt_Encoding.Items.Add(new Video2EncodingItem(VideoEncEnum_JPEG));
            }
            if (
                (this._deviceinfo.VideoEncoder2ConfigurationOptions.Encoding == VideoEncEnum_H264) ||
                (this._deviceinfo.VideoEncoder2ConfigurationOptions.Encoding == VideoEncEnum_H265)
                )
            {
                this.checkBox_ConstantBitRate.Enabled = true;
                this.comboBoxExt_Encoding.Items.Add(new Video2EncodingItem(VideoEncEnum_H264));
                this.comboBoxExt_Encoding.Items.Add(new Video2EncodingItem(VideoEncEnum_H265));
            }
            // Any other option encoding, such as MPV4-ES, leaves the list empty and stops
            // construction here.
            if (this.comboBoxExt_Encoding.Items.Count == 0)
            {
                throw new ArgumentNullException();
            }

            // InitResolution throws if the options carry no resolutions array.
            InitResolution(this._deviceinfo.VideoEncoder2ConfigurationOptions.ResolutionsAvailable);
            if (this._deviceinfo.VideoEncoder2ConfigurationOptions.QualityRange == null)
            {
                throw new ArgumentNullException();
            }
            else
            {
                // Casting to int truncates the range bounds, e.g. a minimum of 0.5 becomes 0; the
                // labels show the truncated values.
                this.trackBar_Quality.Minimum = (int)(this._deviceinfo.VideoEncoder2ConfigurationOptions.QualityRange.Min);
                this.labelExt_Quality_MinValue.Text = this.trackBar_Quality.Minimum.ToString();
                this.trackBar_Quality.Maximum = (int)(this._deviceinfo.VideoEncoder2ConfigurationOptions.QualityRange.Max);
                this.labelExt_Quality_MaxValue.Text = this.trackBar_Quality.Maximum.ToString();
            }
            // A negative bound or an inverted range counts as unusable options; e.g. Min 512 with
            // Max 256 is rejected.
            if ((this._deviceinfo.VideoEncoder2ConfigurationOptions.BitrateRange.Max < 0) ||
                (this._deviceinfo.VideoEncoder2ConfigurationOptions.BitrateRange.Min < 0) ||
                (this._deviceinfo.VideoEncoder2ConfigurationOptions.BitrateRange.Max < this._deviceinfo.VideoEncoder2ConfigurationOptions.BitrateRange.Min))
            {
                throw new ArgumentNullException();
            }
            // Minimum is set before Maximum; NumericUpDown raises its Maximum when a new Minimum
            // exceeds it, and the check above guarantees Max is not below Min, so both end at the
            // device's range.
            this.numericUpDown_BitrateLimit.Minimum = this._deviceinfo.VideoEncoder2ConfigurationOptions.BitrateRange.Min;
            this.numericUpDown_BitrateLimit.Maximum = this._deviceinfo.VideoEncoder2ConfigurationOptions.BitrateRange.Max;
        }

        //Qualityの値が変更された場合に番号をGUIに表示する
        private void trackBar_Quality_ValueChanged(object sender, EventArgs e)
        {
            // Refreshes the quality group title with the slider's current value; fired both by
            // slider moves and by assignments during initialization.
            MethodInvoker mi = new MethodInvoker(() =>
            {
                this.groupBox_Quality.Text = TextFormatMgr.GetSepWord(WordId.Quality, trackBar_Quality.Value.ToString());
            });

            // Marshals the update to the UI thread when called from another thread.
            if (this.InvokeRequired)
            {
                this.Invoke(mi);
            }
            else
            {
                //invokeしない場合(フォームが完全に作成されていない場合など)はそのまま呼ぶ
                mi();
            }
        }

        //変更前の設定状態をGUIに設定(Encoding項目関連)
        private void InitEncodingParam(ONVIF.ONVIF_Schema.VideoEncoder2Configuration conf)
        {
            //Resolutionに変更前の設定状態を設定
            if (conf.Resolution != null)
            {
                // Without a stored resolution nothing is selected here;
                // GetNewVideoEncoderConfiguration later throws on a missing selection or a stored
                // null resolution.
                this.SetResolutionGUI(conf);
            }

            //RateControlに変更前の設定状態を設定
            if (conf.RateControl == null)
            {
                throw new ArgumentNullException();
            }
            //ConstantBitRate
            if (conf.RateControl.ConstantBitRate == true)
            {
                // Only a true value is applied; otherwise the designer's unchecked state stands.
                this.checkBox_ConstantBitRate.Checked = true;
            }
            //FrameRateLimit
            if (this._deviceinfo.VideoEncoder2ConfigurationOptions.FrameRatesSupported != null)
            {
                int frameratesLength = this._deviceinfo.VideoEncoder2ConfigurationOptions.FrameRatesSupported.Length;

                for (int i = 0; i < frameratesLength; i++)
                {
                    // Each supported rate is added as its own item;
                    // GetNewVideoEncoderConfiguration later unboxes the chosen one as a float.
                    this.comboBoxExt_FrameRateLimit.Items.Add(this._deviceinfo.VideoEncoder2ConfigurationOptions.FrameRatesSupported[i]);
                }
            }
            // A stored limit of 0 leaves nothing selected. A non-zero limit is selected by
            // equality of boxed floats, so it must equal one of the listed rates exactly to be
            // shown.
            if (conf.RateControl.FrameRateLimit != 0)
            {
                this.comboBoxExt_FrameRateLimit.SelectedItem = (float)conf.RateControl.FrameRateLimit;
            }
            //BitrateLimit
            if ((this.numericUpDown_BitrateLimit.Minimum <= conf.RateControl.BitrateLimit) && (conf.RateControl.BitrateLimit <= this.numericUpDown_BitrateLimit.Maximum))
            {
                // An out-of-range stored bitrate falls back to the minimum set by
                // InitOptionsLimit: with range 64 to 8192, a stored 10000 shows 64.
                this.numericUpDown_BitrateLimit.Value = conf.RateControl.BitrateLimit;
            }
            else
            {
                this.numericUpDown_BitrateLimit.Value = this.numericUpDown_BitrateLimit.Minimum;
            }
        }

        //Resolutionの初期設定を行う(変更前の値設定およびResolution指定)
        private void SetResolutionGUI(ONVIF.ONVIF_Schema.VideoEncoder2Configuration conf)
        {
            // Needs the items added by InitResolution; matching below is by width and height, not
            // by item identity.
            if (this.comboBoxExt_Resolution.Items.Count == 0)
            {
                throw new ArgumentNullException();
            }

            if ((conf == null) || (conf.Resolution == null))
            {
                throw new ArgumentNullException();
            }
            int width = conf.Resolution.Width;
            int height = conf.Resolution.Height;
            bool found = false;

            foreach (VideoResolutionItem tmp in this.comboBoxExt_Resolution.Items)
            {
                if ((tmp != null)
                    && (tmp.Resolution2 != null)
                    && (tmp.Resolution2.Width == width)
                    && (tmp.Resolution2.Height == height)
                    )
                {
                    this.comboBoxExt_Resolution.SelectedItem = tmp;
                    found = true;
                    break;
                }
            }
            // With no exact match the first resolution is shown, which then differs in size from
            // the stored one and counts as a change on Update.
            if (!found)
            {
                //ありえないはずだが見つからない場合はSelectedIndexを0に設定
                this.comboBoxExt_Resolution.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills the multicast controls and then applies the enabled state explicitly, because
        /// setting checkBox_enable.Checked to its current value raises no CheckedChanged event.
        /// </summary>
        public void UpdateMulticastConfiguration(ONVIF.ONVIF_Schema.MulticastConfiguration multicast)
        {
            this.InitMulticast(multicast);
            this.ChkValidUIs();
        }
        /// <summary>
        /// The checkbox alone decides the enabled state of all multicast inputs, with both the IPv4
        /// and IPv6 boxes enabled together whatever type is chosen.
        /// </summary>
        private void ChkValidUIs()
        {
            if (this.checkBox_enable.Checked == true)
            {
                this.comboBox_IPType.Enabled = true;
                this.textBoxExt_IPv4_1.Enabled = true;
                this.textBoxExt_IPv4_2.Enabled = true;
                this.textBoxExt_IPv4_3.Enabled = true;
                this.textBoxExt_IPv4_4.Enabled = true;
                this.textBoxExt_IPv6Address.Enabled = true;
                this.numericUpDown_Port.Enabled = true;
                this.numericUpDown_TTL.Enabled = true;
                this.textBoxExt_AutoStart.Enabled = true;
            }
            else
            {
                this.comboBox_IPType.Enabled = false;
                this.textBoxExt_IPv4_1.Enabled = false;
                this.textBoxExt_IPv4_2.Enabled = false;
                this.textBoxExt_IPv4_3.Enabled = false;
                this.textBoxExt_IPv4_4.Enabled = false;
                this.textBoxExt_IPv6Address.Enabled = false;
                this.numericUpDown_Port.Enabled = false;
                this.numericUpDown_TTL.Enabled = false;
                this.textBoxExt_AutoStart.Enabled = false;
            }
        }
        /// <summary>
        /// Copies a multicast block into the controls; a null block or address, an empty IP type
        /// list or a null item throws.
        /// </summary>
        private void InitMulticast(ONVIF.ONVIF_Schema.MulticastConfiguration multicast)
        {
            if ( (multicast == null) ||
                (multicast.Address == null) )
            {
                throw new ArgumentNullException();
            }
            if (this.comboBox_IPType.Items.Count == 0)
            {
                throw new ArgumentNullException();
            }

            foreach (IPTypeItem type in this.comboBox_IPType.Items)
            {
                if (type == null)
                {
                    throw new ArgumentNullException();
                }
                // There is no break, so a later match would win; with the two items from
                // InitWordMultiCast at most one matches.
                if (type.IPType == multicast.Address.Type)
                {
                    this.comboBox_IPType.SelectedItem = type;
                }
            }

            //【IPv4 用】
            string ipv4address = multicast.Address.IPv4Address;
            if (!string.IsNullOrEmpty(ipv4address))
            {
                char[] cutter = { '.' };  //区切り文字
                string[] values = ipv4address.Split(cutter);
                // Needs at least four dot-separated parts: "10.1.2" has three and clears all
                // boxes, while parts beyond the fourth are ignored.
                if ((values != null) && (values.Length > 3))
                {
                    this.textBoxExt_IPv4_1.Text = values[0];
                    this.textBoxExt_IPv4_2.Text = values[1];
                    this.textBoxExt_IPv4_3.Text = values[2];
                    this.textBoxExt_IPv4_4.Text = values[3];
                }
                else
                {
                    this.textBoxExt_IPv4_1.Text = String.Empty;
                    this.textBoxExt_IPv4_2.Text = String.Empty;
                    this.textBoxExt_IPv4_3.Text = String.Empty;
                    this.textBoxExt_IPv4_4.Text = String.Empty;
                }
            }
            else
            {
                this.textBoxExt_IPv4_1.Text = String.Empty;
                this.textBoxExt_IPv4_2.Text = String.Empty;
                this.textBoxExt_IPv4_3.Text = String.Empty;
                this.textBoxExt_IPv4_4.Text = String.Empty;
            }

            //Enable
            //IPv4の場合は全部0以外、IPv6の場合はEnable
            bool enable = false;
            if (multicast.Address.Type == IPType.IPv4)
            {
                if (String.Compare(multicast.Address.IPv4Address, "0.0.0.0") != 0)
                {
                    enable = true;
                }
            }
            else
            {
                enable = true;
            }
            this.checkBox_enable.Checked = enable;
            
            //【IPv6 用】
            this.textBoxExt_IPv6Address.Text = multicast.Address.IPv6Address;

            //【Port】
            if ((this.numericUpDown_Port.Minimum <= multicast.Port) && (multicast.Port <= this.numericUpDown_Port.Maximum))
            {
                // Port and TTL outside the control ranges (0 to 65535 and 0 to 255 from the
                // designer) show the minimum, 0.
                this.numericUpDown_Port.Value = multicast.Port;
            }
            else
            {
                this.numericUpDown_Port.Value = this.numericUpDown_Port.Minimum;
            }

            //【TTL】
            if ((this.numericUpDown_TTL.Minimum <= multicast.TTL) && (multicast.TTL <= this.numericUpDown_TTL.Maximum))
            {
                this.numericUpDown_TTL.Value = multicast.TTL;
            }
            else
            {
                this.numericUpDown_TTL.Value = this.numericUpDown_TTL.Minimum;
            }

            //【AutoStart】
            this.textBoxExt_AutoStart.Text = multicast.AutoStart.ToString();
        }

        //マルチキャストの設定変更
        public bool SetMulticastConfiguration(out ONVIF.ONVIF_Schema.MulticastConfiguration newmulticast, ONVIF.ONVIF_Schema.MulticastConfiguration oldmulticast)
        {
            // Builds a new multicast block from the controls and returns whether it differs from
            // oldmulticast; the out value is always a new object, filled before the old one is
            // checked.
            bool result = false; //変更有無

            //newmulticast初期化
            newmulticast = new ONVIF.ONVIF_Schema.MulticastConfiguration();

            if (this.checkBox_enable.Checked == true)
            {
                newmulticast.Address = new ONVIF.ONVIF_Schema.IPAddress();
                //IP種別
                IPTypeItem iptype = this.comboBox_IPType.SelectedItem as IPTypeItem;
                if (iptype == null)
                {
                    throw new ArgumentNullException();
                }
                newmulticast.Address.Type = iptype.IPType;

                string strIP = string.Empty;
                bool isValidIP = false;
                //IPたいぷにより分岐
                if (newmulticast.Address.Type == IPType.IPv4)
                {
                    // The four boxes are joined with dots and checked with IPAddress.Parse; a
                    // parse failure is swallowed and becomes the ArgumentOutOfRangeException
                    // below, which UpdateVideoEncoderConfiguration shows as its own message.
                    strIP = this.textBoxExt_IPv4_1.Text + "." + this.textBoxExt_IPv4_2.Text + "."
                        + this.textBoxExt_IPv4_3.Text + "." + this.textBoxExt_IPv4_4.Text;
                    try
                    {
                        System.Net.IPAddress parseip = System.Net.IPAddress.Parse(strIP);
                        newmulticast.Address.IPv4Address = strIP;
                        isValidIP = true;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // The IPv6 text is checked the same way, and the address is stored only when
                    // it parses.
                    strIP = this.textBoxExt_IPv6Address.Text;
                    try
                    {
                        System.Net.IPAddress parseip = System.Net.IPAddress.Parse(strIP);
                        newmulticast.Address.IPv6Address = strIP;
                        isValidIP = true;
                    }
                    catch
                    {
                    }
                }
                if (!isValidIP)
                {
                    throw new ArgumentOutOfRangeException();
                }

                //Port
                newmulticast.Port = (int)this.numericUpDown_Port.Value;
                //TTL
                newmulticast.TTL = (int)this.numericUpDown_TTL.Value;
                //AutoStart
                bool autostart = false;
                // AutoStart round-trips through the read-only text box as the bool's text; text
                // that does not parse counts as false.
                if (!bool.TryParse(this.textBoxExt_AutoStart.Text, out autostart))
                {
                    autostart = false;
                }
                newmulticast.AutoStart = autostart;
            }
            else
            {
                newmulticast.Address = new ONVIF.ONVIF_Schema.IPAddress();
                newmulticast.Address.Type = IPType.IPv4;
                newmulticast.Address.IPv4Address = "0.0.0.0";
                newmulticast.Port = (int)this.numericUpDown_Port.Value;
                newmulticast.TTL = (int)this.numericUpDown_TTL.Value;
                newmulticast.AutoStart = false;
            }

            //Multicast変更有無チェック
            if ((oldmulticast == null) ||
                (oldmulticast.Address == null))
            {
                throw new ArgumentNullException();
            }

            if (oldmulticast.Address.Type != newmulticast.Address.Type)
            {
                result = true;
            }

            if (result == false)
            {
                if (oldmulticast.Address.Type == IPType.IPv4)
                {
                    if (String.Compare(oldmulticast.Address.IPv4Address, newmulticast.Address.IPv4Address) != 0)
                    {
                        result = true;
                    }
                }
                else
                {
                    if (String.Compare(oldmulticast.Address.IPv6Address, newmulticast.Address.IPv6Address) != 0)
                    {
                        result = true;
                    }
                }
            }

            // Port, TTL and AutoStart are compared in every case, so a port moving from 5000 to
            // 5004 alone still returns true.
            if (oldmulticast.Port != newmulticast.Port)
            {
                result = true;
            }

            if (oldmulticast.TTL != newmulticast.TTL)
            {
                result = true;
            }

            if (oldmulticast.AutoStart != newmulticast.AutoStart)
            {
                result = true;
            }

            return result;
        }

        //Encoding別の初期化(必要により追加実装)
        private void InitEncodingLimit(string encoding)
        {
            // Accepts only the four encoding strings in the constants and throws
            // ArgumentOutOfRangeException for anything else, null included.
            if (
                (encoding != VideoEncEnum_JPEG) &&
                (encoding != VideoEncEnum_H264) &&
                (encoding != VideoEncEnum_H265) &&
                (encoding != VideoEncEnum_MPV4_ES)
                )
            {
                throw new ArgumentOutOfRangeException();
            }
        }

        //Resolutionの初期設定(GUIへの設定を行う)
        private void InitResolution(ONVIF.ONVIF_Schema.VideoResolution2[] resolution)
        {
            // A null array throws ArgumentException rather than ArgumentNullException; an empty
            // array adds nothing, and SetResolutionGUI, when reached, then throws on the empty
            // list.
            if (resolution == null)
            {
                throw new ArgumentException();
            }
            int resolutionLength = resolution.Length;

            for (int i = 0; i < resolutionLength; i++)
            {
                // Each resolution is wrapped in a VideoResolutionItem; later steps read it back
                // through Resolution2.
                this.comboBoxExt_Resolution.Items.Add(new VideoResolutionItem(resolution[i]));
            }
        }

        //Encodingの設定変更
        private void comboBoxExt_Encoding_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the profile list for the chosen encoding by comparing the item's text form
            // with the encoding constants; other encodings such as JPEG leave the list as it is.
            if (this.comboBoxExt_Encoding.SelectedItem.ToString() == VideoEncEnum_H264)
            {
                // The current profile is read before the list is cleared so it can be kept if
                // still offered: Baseline stays selected at index 1, while Main or Extended falls
                // back to High.
                string curprofile = this.comboBoxExt_Profile.SelectedItem.ToString();
                this.comboBoxExt_Profile.Items.Clear();
                this.comboBoxExt_Profile.Items.Add(ProfileEnum_High);
                this.comboBoxExt_Profile.Items.Add(ProfileEnum_Baseline);
                if (curprofile == ProfileEnum_High)
                {
                    this.comboBoxExt_Profile.SelectedIndex = 0;
                }
                else if (curprofile == ProfileEnum_Baseline)
                {
                    this.comboBoxExt_Profile.SelectedIndex = 1;
                }
                else
                {
                    this.comboBoxExt_Profile.SelectedIndex = 0;
                }
            }
            else if (this.comboBoxExt_Encoding.SelectedItem.ToString() == VideoEncEnum_H265)
            {
                // H265 offers only Main, so any previous profile is replaced by it.
                this.comboBoxExt_Profile.Items.Clear();
                this.comboBoxExt_Profile.Items.Add(ProfileEnum_Main);
                this.comboBoxExt_Profile.SelectedIndex = 0;
            }
        }
    }
}
