/*
 * Dialog logic for editing one audio encoder configuration on a device through the Media2 client.
 * The constructor stores the device info, profile, selected configuration and client, then fills
 * captions, builds the Encoding list from the device's per-encoding options, and loads the current
 * values into the controls; each step needs the lists filled by the step before it. Changing the
 * encoding refills the Bitrate and SampleRate lists from the matching options entry and picks
 * values, and the multicast checkbox turns the multicast inputs on or off. On Update the controls
 * are turned into a new configuration and compared field by field with the original. It is sent to
 * the device only if something differs, and the device's list is then re-read so NewConf holds the
 * stored result.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ONVIFConfigurationTool.Common;

using ONVIF.ONVIF_Schema;
using ONVIF.Media2Service;

namespace ONVIFConfigurationTool
{
    public partial class Edit_AudioEncoderFormT : CommonForm
    {
        #region 定数定義
        /// <summary>
        /// Preferred values that ChangeEncoding tries when the user switches to a different
        /// encoding; a value is used only if the device's list for that encoding contains it,
        /// otherwise the list's first entry is taken.
        /// </summary>
        public const int DEFAULT_G711_BITRATE = 64;
        public const int DEFAULT_G711_SAMPLERATE = 8;
        public const int DEFAULT_G726_BITRATE = 32;
        public const int DEFAULT_G726_SAMPLERATE = 8;
        public const int DEFAULT_AAC_BITRATE = 64;
        public const int DEFAULT_AAC_SAMPLERATE = 8;


        /// <summary>
        /// Marks multicast as disabled: InitMulticast leaves the checkbox unchecked for an IPv4
        /// address equal to this string, and SetMulticastConfiguration writes it whenever the
        /// checkbox is unchecked.
        /// </summary>
        public const string DISAVLE_MULTICASTIPADDRESS = "0.0.0.0";

        #endregion
        
        #region メンバー変数定義

        /// <summary>
        /// Holds the per-encoding options used to fill the lists, and receives the re-read
        /// configuration list after a successful update.
        /// </summary>
        private DeviceInfo _deviceinfo;
        private ProfileItem _selectedProfile;
        /// <summary>
        /// The configuration being edited, and the baseline for every change comparison; InitParam
        /// may attach a placeholder Multicast to it.
        /// </summary>
        private AudioEncoder2ConfigurationItem _selectedAudioEncoderConfiguration;
        private Media2Client _media2client;

        /// <summary>
        /// Set from the change check in UpdateAudioEncoderConfiguration, before the device is
        /// called; false until Update is pressed.
        /// </summary>
        private bool _isUpdated;
        /// <summary>
        /// Stays null unless an update was sent and an entry with the same token was found in the
        /// re-read list.
        /// </summary>
        private AudioEncoder2Configuration _newconf;

        #endregion

        #region プロパティ定義

        /// <summary>
        /// True when the last Update found at least one difference from the original configuration.
        /// </summary>
        public bool IsUpdated
        {
            get { return _isUpdated; }
        }
        /// <summary>
        /// The configuration as read back from the device after the update, or null (see _newconf).
        /// </summary>
        public AudioEncoder2Configuration NewConf
        {
            get { return _newconf; }
        }

        #endregion



        #region public メソッド

        /// <summary>
        /// Exceptions from the initialisation are not caught here, so a null argument, a device
        /// with no options, or an encoding without options makes construction throw.
        /// </summary>
        public Edit_AudioEncoderFormT(DeviceInfo deviceinfo,
                                    ProfileItem selectedProfile,
                                    AudioEncoder2ConfigurationItem selectedAudioEncoderConfiguration,
                                    Media2Client media2client)
        {
            InitializeComponent();

            _deviceinfo = deviceinfo;
            _selectedProfile = selectedProfile;
            _selectedAudioEncoderConfiguration = selectedAudioEncoderConfiguration;
            _media2client = media2client;

            // Reset before initialisation, so a dialog closed without Update reports no change.
            _isUpdated = false;

            // Runs after the fields are assigned, because the initialisers and the
            // SelectedIndexChanged handler they trigger read those fields.
            InitMyComponent();


        }

        #endregion

        #region フォームイベント

        /// <summary>
        /// Fires both on user clicks and when InitMulticast sets Checked programmatically.
        /// </summary>
        private void checkBox_enable_CheckedChanged(object sender, EventArgs e)
        {
            ChkValidUIs();
        }

        /// <summary>
        /// Also raised during InitOptionsLimit when the current encoding is selected in code.
        /// </summary>
        private void comboBoxExt_Encoding_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeEncoding();
        }

        /// <summary>
        /// The dialog closes with OK when the update succeeds, including when nothing changed and
        /// nothing was sent; on failure an error box has already been shown and the dialog stays
        /// open.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            if (UpdateAudioEncoderConfiguration())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        #endregion
        #region フォーム初期化

        /// <summary>
        /// Order matters: InitWord adds the IP type items that InitMulticast needs, and
        /// InitOptionsLimit fills the Bitrate and SampleRate lists that InitParam selects from;
        /// either call out of order throws ArgumentNullException.
        /// </summary>
        private void InitMyComponent()
        {
            InitWord();

            InitOptionsLimit();

            InitParam();
        }


        #region WordDisply
        /// <summary>
        /// Replaces the designer captions with texts from TextFormatMgr.
        /// </summary>
        private void InitWord()
        {
            this.Text = TextFormatMgr.GetWord(WordId.Form_EditAudioEncoderConfiguration);

            this.labelExt_Encoding.Text = TextFormatMgr.GetLabelWord(WordId.Encoding);

            this.groupBox_EncodingInformation.Text = TextFormatMgr.GetWord(WordId.EncodingSettings);
            this.labelExt_Bitrate.Text = TextFormatMgr.GetLabelWord(WordId.Bitrate);
            this.labelExt_SampleRate.Text = TextFormatMgr.GetLabelWord(WordId.SampleRate);


            this.button_OK.Text = TextFormatMgr.GetWord(WordId.Button_Update);
            this.button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);

            InitWordMultiCast();
        }

        private void InitWordMultiCast()
        {
            groupBox1.Text = TextFormatMgr.GetWord(WordId.MulticastSettings);

            checkBox_enable.Text = TextFormatMgr.GetWord(WordId.CheckBox_enabled);

            labelExt_IPType.Text = TextFormatMgr.GetLabelWord(WordId.MulticastIPType);
            // Added in this order, so index 0 is IPv4; InitMulticast later selects the entry
            // matching the stored type.
            comboBox_IPType.Items.Add(new IPTypeItem(IPType.IPv4));
            comboBox_IPType.Items.Add(new IPTypeItem(IPType.IPv6));

            comboBox_IPType.SelectedIndex = 0;

            labelExt_IPv4Address.Text = TextFormatMgr.GetLabelWord(WordId.MulticastIPv4);
            labelExt_IPv6Address.Text = TextFormatMgr.GetLabelWord(WordId.MulticastIPv6);
            labelExt_Port.Text = TextFormatMgr.GetLabelWord(WordId.MulticastPort);
            labelExt_TTL.Text = TextFormatMgr.GetLabelWord(WordId.MulticastTTL);
            labelExt_AutoStart.Text = TextFormatMgr.GetLabelWord(WordId.MulticastAutoStart);
        }

        #endregion

        #region 入力値初期化
        /// <summary>
        /// Loads the selected configuration into the controls; any missing input raises
        /// ArgumentNullException, which reaches the constructor's caller.
        /// </summary>
        private void InitParam()
        {
            if (_deviceinfo == null || _selectedProfile == null || _selectedAudioEncoderConfiguration == null)
            {
                throw new ArgumentNullException();
            }

            AudioEncoder2Configuration conf = _selectedAudioEncoderConfiguration.AudioEncoder2Configuration;

            if (conf == null)
            {
                throw new ArgumentNullException();
            }

            //----------------------------------------------------
            //1.Configuration Entity
            editControl_ConfigurationEntity1.UpdateConfigurationEntity(conf);

            //----------------------------------------------------
            //2.Encoding Information
            this.InitEncodingParam(conf);

            //----------------------------------------------------
            //3,Multicast
            if (conf.Multicast == null)
            {
                //MulticastはNULL不可 
                MulticastConfiguration multicast = new MulticastConfiguration();
                // The placeholder is the disabled form: IPv4 with the disable address, AutoStart
                // off, and port and TTL taken from the spin boxes as they stand at this point.
                multicast.Address = new IPAddress();
                multicast.Address.Type = IPType.IPv4;
                multicast.Address.IPv4Address = DISAVLE_MULTICASTIPADDRESS;
                multicast.Port = (int)numericUpDown_Port.Value;
                multicast.TTL = (int)numericUpDown_TTL.Value;
                multicast.AutoStart = false;
                // Assigned onto the selected configuration object itself, so
                // SetMulticastConfiguration later compares against this placeholder instead of a
                // null value.
                conf.Multicast = multicast;
            }

            this.UpdateMulticastConfiguration(conf.Multicast);
        }
        #endregion

        #region 入力値有効範囲初期化
        /// <summary>
        /// Builds the Encoding list with one item per options entry, selects the current encoding,
        /// and fills the value lists for it.
        /// </summary>
        private void InitOptionsLimit()
        {
            if (_deviceinfo == null || _deviceinfo.AudioEncoder2ConfigurationOptions == null || _selectedAudioEncoderConfiguration == null || _selectedAudioEncoderConfiguration.AudioEncoder2Configuration == null)
            {
                throw new ArgumentNullException();
            }

            AudioEncoder2Configuration conf = _selectedAudioEncoderConfiguration.AudioEncoder2Configuration;
            //----------------------------------------------------
            //1.Encoding SelectList
            comboBoxExt_Encoding.Items.Clear();
            if (_deviceinfo.AudioEncoder2ConfigurationOptions != null)
            {
                foreach (AudioEncoder2ConfigurationOptions options in _deviceinfo.AudioEncoder2ConfigurationOptions)
                {
                    comboBoxExt_Encoding.Items.Add(new Audio2EncodingItem(options.Encoding));

                }
            }
            else
            {
                throw new ArgumentNullException();
            }


            // Setting SelectedItem raises SelectedIndexChanged, so ChangeEncoding already runs
            // here and, since the encoding matches conf, fills the lists and selects conf's
            // values; the call below repeats the list fill.
            foreach (Audio2EncodingItem item in comboBoxExt_Encoding.Items)
            {

                if (item.Encoding == conf.Encoding)
                {
                    comboBoxExt_Encoding.SelectedItem = item;
                    break;
                }
            }


            // If conf.Encoding matched no options entry, nothing is selected and this call throws
            // ArgumentNullException because no options are found.
            InitEncodingLimit(conf.Encoding);
        }

        /// <summary>
        /// Selects conf's Bitrate and SampleRate in the current lists; a value missing from a list
        /// falls back to index 0, e.g. bitrate 48 against list {32, 64} selects 32. An empty list
        /// throws.
        /// </summary>
        private void InitEncodingParam(AudioEncoder2Configuration conf)
        {
            //----------------------------------------------------
            //1.Bitrate
            bool isfind = false;
            if (comboBoxExt_Bitrate.Items.Count > 0)
            {
                foreach (int item in comboBoxExt_Bitrate.Items)
                {
                    if (conf.Bitrate == item)
                    {
                        comboBoxExt_Bitrate.SelectedItem = item;
                        isfind = true;
                        break;
                    }
                }

                if (!isfind)
                {
                    comboBoxExt_Bitrate.SelectedIndex = 0;
                }
            }
            else
            {
                throw new ArgumentNullException();
            }

            //----------------------------------------------------
            //2.SampleRate
            isfind = false;
            if (comboBoxExt_SampleRate.Items.Count > 0)
            {
                foreach (int item in comboBoxExt_SampleRate.Items)
                {
                    if (conf.SampleRate == item)
                    {
                        comboBoxExt_SampleRate.SelectedItem = item;
                        isfind = true;
                        break;
                    }
                }

                if (!isfind)
                {
                    comboBoxExt_SampleRate.SelectedIndex = 0;
                }
            }
            else
            {
                throw new ArgumentNullException();
            }
        }

        #endregion
        #region 変更情報初期化

        /// <summary>
        /// 装置に新規AudioEncoderConfigurationを設定する
        /// </summary>
        private bool UpdateAudioEncoderConfiguration()
        {
            // Returns true when the change check and any device calls completed, whether or not
            // anything was changed; false after an error has been logged and shown.
            bool ret = false;
            AudioEncoder2Configuration newconf = null;

            try
            {
                //----------------------------------------------------
                _isUpdated = GetNewAudioEncoderConfiguration(out newconf);

                //----------------------------------------------------
                if (_isUpdated)
                {
                    //新規情報を装置に設定する
                    if(newconf!=null)
                    {
                        // The name is logged only when a configuration object exists.
                        ExceptionMgr.WriteLogMSG("Update AudioEncoderConfiguration:" + newconf.Name);
                    }
                    // Sends the whole new configuration, then re-reads the device's configurations
                    // with null arguments to pick up the stored version.
                    _media2client.SetAudioEncoderConfiguration(newconf);

                    //Device情報を改めて取得する。
                    _deviceinfo.AudioEncoderConfigurationListT = _media2client.GetAudioEncoderConfigurations(null,null);
                    if (_deviceinfo.AudioEncoderConfigurationListT != null)
                    {
                        foreach (AudioEncoder2Configuration item in _deviceinfo.AudioEncoderConfigurationListT)
                        {
                            // Matches by token; if no entry matches, NewConf stays null even
                            // though the update was sent.
                            if (item != null && string.Compare(item.token, newconf.token) == 0)
                            {
                                _newconf = item;
                                break;
                            }
                        }
                    }

                }

                ret = true;
            }
            catch (ArgumentNullException arge)
            {
                // Raised for missing data such as empty value lists or a null multicast
                // configuration.
                ExceptionMgr.WriteLogException(arge);
                MSGBoxCtrl.ShowMessageBox01();
            }
            catch (ArgumentOutOfRangeException argoe)
            {
                // Raised by SetMulticastConfiguration when the entered multicast address does not
                // parse.
                ExceptionMgr.WriteLogException(argoe);
                MSGBoxCtrl.ShowMessageBox02();
            }
            catch (Exception e)
            {
                // Catches everything else, including failures of the Media2 calls; the specific
                // catches above must come first to get their own messages.
                ExceptionMgr.WriteLogWSException(e);
                MSGBoxCtrl.ShowMessageBox08();
            }

            return ret;
        }

        /// <summary>
        /// Builds a new configuration from the controls into newconf and returns true if any
        /// compared field differs from the original. Among the entity fields only Name is compared.
        /// </summary>
        private bool GetNewAudioEncoderConfiguration(out AudioEncoder2Configuration newconf)
        {
            bool ret = false;

            AudioEncoder2Configuration conf = _selectedAudioEncoderConfiguration.AudioEncoder2Configuration;
            if (conf == null)
            {
                throw new ArgumentNullException();
            }

            // Starts empty and is filled from the entity control; the token used later to find the
            // re-read entry comes from this object.
            newconf = new AudioEncoder2Configuration();
            this.editControl_ConfigurationEntity1.SetConfigurationEntity(newconf);


            if (string.Compare(newconf.Name, conf.Name) != 0)
            {
                ret = true;
            }

            //----------------------------------------------------
            //2.Encoding Information
            Audio2EncodingItem selectitem = comboBoxExt_Encoding.SelectedItem as Audio2EncodingItem;
            // Unreachable in normal use once the Encoding list has a selection; it guards against
            // an empty list.
            if (selectitem == null)
            {
                throw new ArgumentNullException();
            }
            newconf.Encoding = selectitem.Encoding;
            if (newconf.Encoding != conf.Encoding)
            {
                ret = true;
            }

            // The lists hold boxed ints added by InitOptionsLimitEncoding, and InitEncodingParam
            // always leaves an item selected, so the unboxing cast is valid.
            int Bitrate = (int)comboBoxExt_Bitrate.SelectedItem;
            newconf.Bitrate = Bitrate;
            if (newconf.Bitrate != conf.Bitrate)
            {
                ret = true;
            }
            

            int SampleRate = (int)comboBoxExt_SampleRate.SelectedItem;
            newconf.SampleRate = SampleRate;
            if(newconf.SampleRate != conf.SampleRate)
            {
                ret = true;
            }

            //----------------------------------------------------
            //3.Multicast
            MulticastConfiguration multicast = null;
            // The returned flag tells whether multicast changed; the out value is always created,
            // but an invalid address throws before it is returned.
            bool blnMulticastConf = this.SetMulticastConfiguration(out multicast, conf.Multicast);
            if (multicast == null)
            {

                throw new ArgumentNullException();
            }
            newconf.Multicast = multicast;
            if(blnMulticastConf)
            {
                ret = true;
            }


            return ret;
        }


        /// <summary>
        /// Refills the Bitrate and SampleRate lists for the newly selected encoding, then chooses
        /// values: the original ones if the user went back to the original encoding, otherwise the
        /// defaults below.
        /// </summary>
        private void ChangeEncoding()
        {
            Audio2EncodingItem selectitem = comboBoxExt_Encoding.SelectedItem as Audio2EncodingItem;
            if (selectitem != null)
            {
                //----------------------------------------------------
                //入力値有効範囲初期化
                this.InitEncodingLimit(selectitem.Encoding);


                //----------------------------------------------------
                //入力値初期化
                AudioEncoder2Configuration conf = _selectedAudioEncoderConfiguration.AudioEncoder2Configuration;
                if (conf == null)
                {
                    throw new ArgumentNullException();
                }
                // Going back to the original encoding restores the original Bitrate and SampleRate
                // instead of the defaults.
                if (selectitem.Encoding == conf.Encoding)
                {
                    this.InitEncodingParam(conf);
                    return;
                }

                // Temporary object that only carries the chosen values into InitEncodingParam; it
                // is never sent.
                AudioEncoder2Configuration newconf = new AudioEncoder2Configuration();

                int defaultBitrate = 0;
                int defaultSamplerate = 0;

                // Only these three encoding strings are known; any other encoding throws
                // ArgumentOutOfRangeException from within the event handler.
                switch (selectitem.Encoding)
                {
                    case "PCMU":
                        //Encodingの規格上のデフォルト値を設定（未実測値）
                        defaultBitrate = DEFAULT_G711_BITRATE;
                        defaultSamplerate = DEFAULT_G711_SAMPLERATE;
                        break;
                    case "G726":
                        //Encodingの規格上のデフォルト値を設定（未実測値）
                        defaultBitrate = DEFAULT_G726_BITRATE;
                        defaultSamplerate = DEFAULT_G726_SAMPLERATE;
                        break;
                    case "MP4A-LATM":
                        //Encodingの規格上のデフォルト値を設定（未実測値）
                        defaultBitrate = DEFAULT_AAC_BITRATE;
                        defaultSamplerate = DEFAULT_AAC_SAMPLERATE;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                bool isfind = false;
                //----------------------------------------------------
                //Bitrate
                if (comboBoxExt_Bitrate.Items.Count == 0)
                {
                    throw new ArgumentNullException();
                }
                // Example: switching to G726 with a device list {16, 24, 40} finds no 32, so the
                // first entry, 16, is used below.
                foreach (int item in comboBoxExt_Bitrate.Items)
                {
                    if (item == defaultBitrate)
                    {
                        isfind = true;
                        break;
                    }
                }
                if (isfind)
                {
                    newconf.Bitrate = defaultBitrate;
                }
                else
                {
                    newconf.Bitrate = (int)comboBoxExt_Bitrate.Items[0];
                }
          
                //----------------------------------------------------
                //SampleRate

                isfind = false;
                if (comboBoxExt_SampleRate.Items.Count == 0)
                {
                    throw new ArgumentNullException();
                }
                foreach (int item in comboBoxExt_SampleRate.Items)
                {
                    if (item == defaultSamplerate)
                    {
                        isfind = true;
                        break;
                    }
                }
                if (isfind)
                {
                    newconf.SampleRate = defaultSamplerate;
                }
                else
                {
                    newconf.SampleRate = (int)comboBoxExt_SampleRate.Items[0];
                }

                // Reuses the selection routine, which finds these values in the lists just
                // checked.
                this.InitEncodingParam(newconf);

            }
        }
        /// <summary>
        /// Looks up the first options entry whose Encoding equals the given string and fills the
        /// value lists from it; no match throws ArgumentNullException.
        /// </summary>
        private void InitEncodingLimit(string encoding)
        {
            //コーデックに対応した入力値有功範囲を設定する。

            if (_deviceinfo == null || _deviceinfo.AudioEncoder2ConfigurationOptions == null || _selectedAudioEncoderConfiguration == null || _selectedAudioEncoderConfiguration.AudioEncoder2Configuration == null)
            {
                throw new ArgumentNullException();
            }
            //----------------------------------------------------
            //コーデックに対応した入力値有功範囲Get
            AudioEncoder2ConfigurationOptions options = null;
            foreach (AudioEncoder2ConfigurationOptions item in _deviceinfo.AudioEncoder2ConfigurationOptions)
            {
                if (item.Encoding == encoding)
                {
                    options = item;
                    break;
                }
            }
            if(options==null)
            {
                throw new ArgumentNullException();
            }


            //----------------------------------------------------
            //コーデックに対応した入力値有功範囲Set
            InitOptionsLimitEncoding(options);
        }


        /// <summary>
        /// Clears and refills both value lists from the options entry; a null or empty BitrateList
        /// or SampleRateList throws ArgumentNullException, leaving that list empty.
        /// </summary>
        private void InitOptionsLimitEncoding(AudioEncoder2ConfigurationOptions option)
        {
            if (option == null)
            {
                throw new ArgumentNullException();
            }

            //1.Bitrate
            comboBoxExt_Bitrate.Items.Clear();
            if (option.BitrateList == null || option.BitrateList.Length == 0)
            {
                throw new ArgumentNullException();
            }
            else
            {
                foreach(int item in option.BitrateList)
                {
                    comboBoxExt_Bitrate.Items.Add(item);
                }
            }
            if (comboBoxExt_Bitrate.Items.Count == 0)
            {
                throw new ArgumentNullException();
            }


            //----------------------------------------------------
            //2.SampleRate
            comboBoxExt_SampleRate.Items.Clear();
            if (option.SampleRateList == null || option.SampleRateList.Length == 0)
            {
                throw new ArgumentNullException();
            }
            else
            {
                foreach (int item in option.SampleRateList)
                {
                    comboBoxExt_SampleRate.Items.Add(item);
                }
            }
            if (comboBoxExt_SampleRate.Items.Count == 0)
            {
                throw new ArgumentNullException();
            }


        }

        #endregion
        #region マルチキャスト

        /// <summary>
        /// Refreshes the enabled state explicitly, because setting Checked to its current value
        /// raises no CheckedChanged event.
        /// </summary>
        public void UpdateMulticastConfiguration(MulticastConfiguration multicast)
        {
            //----------------------------------------------------
            //入力値初期化
            this.InitMulticast(multicast);

            //----------------------------------------------------
            //入力値有効無効設定
            ChkValidUIs();
        }


        /// <summary>
        /// Enables or disables all multicast inputs together, following the checkbox; values are
        /// kept when disabled and still used for port and TTL.
        /// </summary>
        private void ChkValidUIs()
        {

            if (checkBox_enable.Checked)
            {
                comboBox_IPType.Enabled = true;

                textBoxExt_IPv4_1.Enabled = true;
                textBoxExt_IPv4_2.Enabled = true;
                textBoxExt_IPv4_3.Enabled = true;
                textBoxExt_IPv4_4.Enabled = true;

                textBoxExt_IPv6Address.Enabled = true;

                numericUpDown_Port.Enabled = true;
                numericUpDown_TTL.Enabled = true;
                textBoxExt_AutoStart.Enabled = true;
            }
            else
            {
                comboBox_IPType.Enabled = false;

                textBoxExt_IPv4_1.Enabled = false;
                textBoxExt_IPv4_2.Enabled = false;
                textBoxExt_IPv4_3.Enabled = false;
                textBoxExt_IPv4_4.Enabled = false;

                textBoxExt_IPv6Address.Enabled = false;

                numericUpDown_Port.Enabled = false;
                numericUpDown_TTL.Enabled = false;
                textBoxExt_AutoStart.Enabled = false;
            }
        }




        /// <summary>
        /// Copies a multicast configuration into the controls; needs the IP type items from
        /// InitWordMultiCast.
        /// </summary>
        private void InitMulticast(MulticastConfiguration multicast)
        {
            if (multicast == null || multicast.Address == null)
            {
                throw new ArgumentNullException();
            }
            if (comboBox_IPType.Items.Count == 0)
            {
                throw new ArgumentNullException();
            }
            // No break, so the whole list is scanned; if no type matches, the selection stays as
            // before.
            foreach (IPTypeItem item in comboBox_IPType.Items)
            {
                if (item == null)
                {
                    throw new ArgumentNullException();
                }
                if (item.IPType == multicast.Address.Type)
                {
                    comboBox_IPType.SelectedItem = item;
                }
            }

            string ipv4 = multicast.Address.IPv4Address;
            if (!string.IsNullOrEmpty(ipv4))
            {
                char[] splitChar = { '.' };
                string[] ipv4args = ipv4.Split(splitChar);
                if (ipv4args != null && ipv4args.Length > 3)
                {
                    textBoxExt_IPv4_1.Text = ipv4args[0];
                    textBoxExt_IPv4_2.Text = ipv4args[1];
                    textBoxExt_IPv4_3.Text = ipv4args[2];
                    textBoxExt_IPv4_4.Text = ipv4args[3];
                }
                else
                {
                    textBoxExt_IPv4_1.Text = string.Empty;
                    textBoxExt_IPv4_2.Text = string.Empty;
                    textBoxExt_IPv4_3.Text = string.Empty;
                    textBoxExt_IPv4_4.Text = string.Empty;
                }
            }
            else
            {
                textBoxExt_IPv4_1.Text = string.Empty;
                textBoxExt_IPv4_2.Text = string.Empty;
                textBoxExt_IPv4_3.Text = string.Empty;
                textBoxExt_IPv4_4.Text = string.Empty;
            }

            // IPv6 always counts as enabled; IPv4 counts as enabled unless the address equals the
            // disable string.
            bool blnchecked = false;
            if (multicast.Address.Type == IPType.IPv4)
            {
                if (string.Compare(multicast.Address.IPv4Address, DISAVLE_MULTICASTIPADDRESS) != 0)
                {
                    blnchecked = true;
                }
            }
            else
            {
                blnchecked = true;
            }
            // Raises CheckedChanged when the value changes, which runs ChkValidUIs.
            checkBox_enable.Checked = blnchecked;

            textBoxExt_IPv6Address.Text = multicast.Address.IPv6Address;

            // Values outside the spin box range fall back to Minimum rather than throwing; TTL
            // allows at most 255 and port at most 65535.
            if (numericUpDown_Port.Minimum <= multicast.Port && multicast.Port <= numericUpDown_Port.Maximum)
            {
                numericUpDown_Port.Value = multicast.Port;
            }
            else
            {
                numericUpDown_Port.Value = numericUpDown_Port.Minimum;
            }
            if (numericUpDown_TTL.Minimum <= multicast.TTL && multicast.TTL <= numericUpDown_TTL.Maximum)
            {
                numericUpDown_TTL.Value = multicast.TTL;
            }
            else
            {
                numericUpDown_TTL.Value = numericUpDown_TTL.Minimum;
            }

            // Shown as the text of the bool; SetMulticastConfiguration parses it back.
            textBoxExt_AutoStart.Text = multicast.AutoStart.ToString();

        }

        /// <summary>
        /// Builds a multicast configuration from the controls into newmulticast and returns true if
        /// it differs from oldmulticast in address type, the address of the old type, port, TTL or
        /// AutoStart.
        /// </summary>
        public bool SetMulticastConfiguration(out MulticastConfiguration newmulticast, MulticastConfiguration oldmulticast)
        {
            bool ret = false;
            
            newmulticast = new MulticastConfiguration();
            if (checkBox_enable.Checked)
            {
                newmulticast.Address = new IPAddress();
                IPTypeItem itemtype = comboBox_IPType.SelectedItem as IPTypeItem;
                if (itemtype == null)
                {
                    throw new ArgumentNullException();
                }
                newmulticast.Address.Type = itemtype.IPType;
                string ipaddress = string.Empty;
                bool blnIP=false;
                if (newmulticast.Address.Type == IPType.IPv4)
                {
                    // Joins the four boxes with dots; an empty box yields a string such as
                    // "239.0..1", which fails to parse.
                    ipaddress = textBoxExt_IPv4_1.Text + "." + textBoxExt_IPv4_2.Text + "." + textBoxExt_IPv4_3.Text + "." + textBoxExt_IPv4_4.Text;
                    try
                    {
                        // Parse only validates the text; the string itself, not the parsed object,
                        // is stored.
                        System.Net.IPAddress ip = System.Net.IPAddress.Parse(ipaddress);
                        newmulticast.Address.IPv4Address = ipaddress;
                        blnIP = true;
                    }
                    catch { }
                }
                else
                {
                    ipaddress = textBoxExt_IPv6Address.Text;
                    try
                    {
                        System.Net.IPAddress ip = System.Net.IPAddress.Parse(ipaddress);
                        newmulticast.Address.IPv6Address = ipaddress;
                        blnIP = true;
                    }
                    catch { }
                }
                // An address that failed to parse is reported as ArgumentOutOfRangeException,
                // shown by UpdateAudioEncoderConfiguration as its own message.
                if (!blnIP)
                {
                    throw new ArgumentOutOfRangeException();
                }
                newmulticast.Port = (int)numericUpDown_Port.Value;
                newmulticast.TTL = (int)numericUpDown_TTL.Value;

                bool blnAutoStart = false;
                // Text that is not a valid bool text gives false.
                if (!bool.TryParse(textBoxExt_AutoStart.Text, out blnAutoStart))
                {
                    blnAutoStart = false;
                }
                newmulticast.AutoStart = blnAutoStart;
            }
            else
            {
                //ARM側の対応として、Multicastは常に設定値必須とする。
                newmulticast.Address = new IPAddress();
                // Even when disabled a complete value is produced, in the same form InitParam uses
                // for a missing multicast; port and TTL still come from the spin boxes.
                newmulticast.Address.Type = IPType.IPv4;
                newmulticast.Address.IPv4Address = DISAVLE_MULTICASTIPADDRESS;
                newmulticast.Port = (int)numericUpDown_Port.Value;
                newmulticast.TTL = (int)numericUpDown_TTL.Value;
                newmulticast.AutoStart = false;

            }

            //比較
            if( oldmulticast == null || oldmulticast.Address == null)
            {
                throw new ArgumentNullException();
            }

            // A type change alone marks a difference; the addresses are compared only when the
            // type is unchanged.
            if (oldmulticast.Address.Type != newmulticast.Address.Type)
            {
                ret = true;
            }
            if(!ret)
            {
                if(oldmulticast.Address.Type==IPType.IPv4)
                {
                    if (string.Compare(oldmulticast.Address.IPv4Address, newmulticast.Address.IPv4Address) != 0)
                    {
                        ret = true;
                    }
                }
                else
                {
                    if (string.Compare(oldmulticast.Address.IPv6Address, newmulticast.Address.IPv6Address) != 0)
                    {
                        ret = true;
                    }
                }
            }
            // Checked even when disabled, so a different port or TTL left in the disabled spin
            // boxes still counts as a change.
            if (oldmulticast.Port != newmulticast.Port)
            {
                ret = true;
            }
            if (oldmulticast.TTL != newmulticast.TTL)
            {
                ret = true;
            }
            if (oldmulticast.AutoStart != newmulticast.AutoStart)
            {
                ret = true;
            }

            return ret;
        }


        #endregion

        #endregion

    }
}
