/*
 * Dialog for editing one audio encoder configuration: name, encoding, bitrate, sample rate and
 * multicast settings, with the session timeout shown read-only. Construction fills the encoding
 * list from the device's options, narrows the bitrate and sample-rate lists to the option of the
 * current encoding, then selects the configuration's values, falling back to the first entry when
 * a value is not offered. Changing the encoding rebuilds both lists and picks either the loaded
 * values or per-encoding defaults. On Update a new configuration is built from all controls,
 * compared field by field with the loaded one, and sent to the device only if something differs;
 * the refreshed entry with the same token is exposed through NewConf.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using ONVIF.MediaService;
using ONVIF.ONVIF_Schema;
using ONVIFConfigurationTool.Common;

namespace ONVIFConfigurationTool
{
    public partial class Edit_AudioEncoderForm : ONVIFConfigurationTool.Common.CommonForm
    {
        /// <summary>
        /// Preferred bitrate and sample rate per encoding, used by ChangeEncoding only when the
        /// device's option lists contain them; otherwise the first listed value is taken instead.
        /// </summary>
        public const int DEFAULT_G711_BITRATE = 64;
        public const int DEFAULT_G711_SAMPLERATE = 8;
        public const int DEFAULT_G726_BITRATE = 32;
        public const int DEFAULT_G726_SAMPLERATE = 8;
        public const int DEFAULT_AAC_BITRATE = 64;
        public const int DEFAULT_AAC_SAMPLERATE = 8;

        /// <summary>
        /// Must carry AudioEncoderConfigurationOptions with a non-empty Options array, or the
        /// constructor throws; its AudioEncoderConfigurationList is replaced after a successful
        /// update.
        /// </summary>
        private DeviceInfo _deviceinfo;
        private ProfileItem _selectedProfile;
        /// <summary>
        /// Holds the configuration as loaded; this form never modifies it, and it serves as the
        /// baseline for change detection and for restoring values when its encoding is reselected.
        /// </summary>
        private AudioEncoderConfigurationItem _selectedAudioEncoderConfiguration;
        private ONVIF.MediaService.MediaClient _mediaclient;
        /// <summary>
        /// Result of the last Update click's comparison; false until Update runs.
        /// </summary>
        private bool _isUpdated;
        /// <summary>
        /// Device's re-read configuration with the same token as the one sent; null until a
        /// successful update finds a match.
        /// </summary>
        private ONVIF.ONVIF_Schema.AudioEncoderConfiguration _newconf;

        public bool IsUpdated
        {
            get { return _isUpdated; }
        }

        public ONVIF.ONVIF_Schema.AudioEncoderConfiguration NewConf
        {
            get { return _newconf; }
        }

        /// <summary>
        /// Switch the setting item when switching the display option of Encoding in combo box
        /// </summary>
        /// <param name="sender">Object that raised event</param>
        /// <param name="e">Ignore</param>
        private void comboBoxExt_Encoding_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Can also be reached while InitOptionsLimit assigns the initial SelectedItem, if
            // ComboBoxExt raises the event for programmatic changes as ComboBox does.
            ChangeEncoding();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Closes the dialog with OK only when no exception occurred; otherwise the shown
            // message box is the only feedback and the form stays open.
            if (UpdateAudioEncoderConfiguration())
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// All four inputs are stored before InitMyComponent reads them; the media client is used
        /// only at Update time.
        /// </summary>
        public Edit_AudioEncoderForm(
            DeviceInfo deviceinfo,
            ProfileItem selectedProfile,
            AudioEncoderConfigurationItem selectedAudioEncoderConfiguration,
            ONVIF.MediaService.MediaClient mediaclient

            )
        {
            InitializeComponent();
            _deviceinfo = deviceinfo;
            _selectedProfile = selectedProfile;
            _selectedAudioEncoderConfiguration = selectedAudioEncoderConfiguration;
            _mediaclient = mediaclient;
            _isUpdated = false;

            // Exceptions thrown while filling the controls, such as ArgumentNullException for
            // missing options, are not caught here and propagate to whoever creates the form.
            InitMyComponent();
        }

        /// <summary>
        /// Displays AudioEncoderConfigurations based on the AudioEncoderOptions
        /// </summary>
        private void InitMyComponent()
        {
            // initialize form
            InitWord();
            // Sets the values contained in the acquired AudioEncoderOptions in an InitOptionsLimit() combo box
            InitOptionsLimit();
            // Setting the values of the acquired AudioEncoderConfiguration in the control
            InitParam();
        }

        /// <summary>
        /// Initialize Form
        /// </summary>
        private void InitWord()
        {
            // Replaces the designer's fixed texts with words from TextFormatMgr; labels use
            // GetLabelWord, while the title, group box and buttons use GetWord.
            this.Text = TextFormatMgr.GetWord(WordId.Form_EditAudioEncoderConfiguration);
            labelExt_Encoding.Text = TextFormatMgr.GetLabelWord(WordId.Encoding);
            groupBox_EncodingInformation.Text = TextFormatMgr.GetWord(WordId.EncodingSettings);

            labelExt_Bitrate.Text = TextFormatMgr.GetLabelWord(WordId.Bitrate);
            labelExt_SampleRate.Text = TextFormatMgr.GetLabelWord(WordId.SampleRate);

            labelExt_SessionTimeout.Text = TextFormatMgr.GetLabelWord(WordId.SessionTimeout);

            button_OK.Text = TextFormatMgr.GetWord(WordId.Button_Update);
            button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);

        }

        /// <summary>
        /// Sets the values contained in the acquired AudioEncoderOptions in an InitOptionsLimit() combo box
        /// </summary>
        private void InitOptionsLimit()
        {
            // Each required input is checked up front so that a missing piece surfaces as
            // ArgumentNullException before any control is filled.
            if (_deviceinfo == null
                || _deviceinfo.AudioEncoderConfigurationOptions == null
                || _selectedAudioEncoderConfiguration == null
                || _selectedAudioEncoderConfiguration.AudioEncoderConfiguration == null)
            {
                throw new ArgumentNullException();
            }

            // Compare this AudioEncoderConfiguration object
            ONVIF.ONVIF_Schema.AudioEncoderConfiguration conf = _selectedAudioEncoderConfiguration.AudioEncoderConfiguration;

            // Encoding has a AudioEncoderConfigurationOption item
            comboBoxExt_Encoding.Items.Clear();
            // An empty or absent Options array is treated like missing data: the device offers no
            // encoding to choose, so the dialog cannot be built.
            if (_deviceinfo.AudioEncoderConfigurationOptions.Options != null
                && _deviceinfo.AudioEncoderConfigurationOptions.Options.Length > 0)
            {
                foreach (ONVIF.ONVIF_Schema.AudioEncoderConfigurationOption aec in _deviceinfo.AudioEncoderConfigurationOptions.Options)
                {
                    // One entry per option in device order; if two options share an encoding, both
                    // appear, and later lookups take the first match.
                    comboBoxExt_Encoding.Items.Add(new AudioEncodingItem(aec.Encoding));
                }
            }
            else
            {
                throw new ArgumentNullException();
            }


            // Picks the right thing for the changing SelectedItem Encoding
            foreach (AudioEncodingItem aei in comboBoxExt_Encoding.Items)
            {
                // If the loaded encoding is not among the options, nothing is selected here and
                // InitEncodingLimit below throws because it finds no matching option.
                if (aei.Encoding == conf.Encoding)
                {
                    // Selecting here may run ChangeEncoding through SelectedIndexChanged, which
                    // rebuilds the lists and selects the loaded values; InitEncodingLimit and
                    // InitParam then repeat that work with the same result.
                    comboBoxExt_Encoding.SelectedItem = aei;
                    break;
                }
            }

            // AudioEncoderConfigurarion display content limitation Encoding
            InitEncodingLimit(conf.Encoding);
        }

           /// <summary>
        /// Sets the value of the acquired AudioEncoderOption for acquiring the AudioEncoderOption of the value provided as an argument
        /// </summary>
        /// <param name="encoding">Encoding to display the limit</param>
        private void InitEncodingLimit(ONVIF.ONVIF_Schema.AudioEncoding encoding)
        {
            // The option source is checked again because ChangeEncoding calls this method after
            // construction too, not only InitOptionsLimit.
            if (_deviceinfo == null
                || _deviceinfo.AudioEncoderConfigurationOptions == null
                || _deviceinfo.AudioEncoderConfigurationOptions.Options == null
                || _selectedAudioEncoderConfiguration == null
                || _selectedAudioEncoderConfiguration.AudioEncoderConfiguration == null)
            {
                throw new ArgumentNullException();
            }

            ONVIF.ONVIF_Schema.AudioEncoderConfigurationOption option = null;

            // Get the options that correspond to the encoding to be displayed
            foreach (ONVIF.ONVIF_Schema.AudioEncoderConfigurationOption aec in _deviceinfo.AudioEncoderConfigurationOptions.Options)
            {
                // The first option with the requested encoding wins.
                if (aec.Encoding == encoding)
                {
                    option = aec;
                    break;
                }
            }
            // An encoding without a matching option cannot be shown and is reported as
            // ArgumentNullException, like other missing data.
            if (option == null)
            {
                throw new ArgumentNullException();
            }

            // We process the setting items for AudioEncoderOption to be display currently.
            InitOptionsLimitEncoding(option);
        }

        /// <summary>
        /// Opposite the setting items specific to each AudioEncoderOption
        /// </summary>
        /// <param name="option">AudioEncoderOption of a particular Encoding</param>
        private void InitOptionsLimitEncoding(ONVIF.ONVIF_Schema.AudioEncoderConfigurationOption option)
        {
            if (option == null)
            {
                throw new ArgumentNullException();
            }

            // Bitrate List
            comboBoxExt_Bitrate.Items.Clear();
            // Both lists are rebuilt from scratch so that values offered by a previously selected
            // encoding do not remain; switching from an option with bitrates 64 and 128 to one
            // with 16 and 32 leaves exactly 16 and 32.
            if (option.BitrateList != null && option.BitrateList.Length > 0)
            {
                foreach(int b in option.BitrateList)
                {
                    comboBoxExt_Bitrate.Items.Add(b);
                }
            }
            else
            {
                throw new ArgumentNullException();
            }

            if (comboBoxExt_Bitrate.Items.Count == 0)
            {
                throw new ArgumentNullException();
            }

            // Sample Rate Range
            comboBoxExt_SampleRate.Items.Clear();
            // Sample rates are filled the same way; an option without them aborts with
            // ArgumentNullException.
            if (option.SampleRateList != null && option.SampleRateList.Length > 0)
            {
                foreach (int s in option.SampleRateList)
                {
                    comboBoxExt_SampleRate.Items.Add(s);
                }
            }
            else
            {
                throw new ArgumentNullException();
            }

            if (comboBoxExt_SampleRate.Items.Count == 0)
            {
                throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// Displays AudioEncoderConfiguration contents in controls
        /// </summary>
        private void InitParam()
        {
            // Must run after InitOptionsLimit, because InitEncodingParam selects from the bitrate
            // and sample-rate lists that it fills.
            if (_deviceinfo == null
                || _selectedProfile == null
                || _selectedAudioEncoderConfiguration == null)
            {
                throw new ArgumentNullException();
            }

            ONVIF.ONVIF_Schema.AudioEncoderConfiguration conf = _selectedAudioEncoderConfiguration.AudioEncoderConfiguration;
            if (conf == null)
            {
                throw new ArgumentNullException();
            }

            editControl_ConfigurationEntity1.UpdateConfigurationEntity(conf);

            InitEncodingParam(conf);

            // Multicast settings and session timeout are shown as loaded; the session timeout box
            // is read-only, so its text normally goes back unchanged.
            editControl_MulticastSettings1.UpdateMulticastConfiguration(conf.Multicast);
            textBoxExt_SessionTimeout.Text = conf.SessionTimeout;
        }
        /// <summary>
        /// Display Encoding specific settings
        /// </summary>
        /// <param name="conf">AudioEncoderConfiguration to be displayed</param>
        private void InitEncodingParam(AudioEncoderConfiguration conf)
        {
            // Bitrate
            bool b = false;
            // Selects the configuration's bitrate if the current list offers it, else the first
            // entry: a bitrate of 48 against a list of 32 and 64 shows 32. A non-empty list
            // therefore never leaves the selection empty, which GetNewAudioEncoderConfiguration
            // relies on when it casts SelectedItem to int.
            if (comboBoxExt_Bitrate.Items.Count > 0)
            {
                // Items were added as boxed ints, so the foreach unboxes each one for the
                // comparison.
                foreach (int bitrate in comboBoxExt_Bitrate.Items)
                {
                    if (conf.Bitrate == bitrate)
                    {
                        comboBoxExt_Bitrate.SelectedItem = bitrate;
                        b = true;
                        break;
                    }
                }
                if (b == false)
                {
                    comboBoxExt_Bitrate.SelectedIndex = 0;
                }
            }
            else
            {
                throw new ArgumentNullException();
            }

            // SampleRate Range
            bool s = false;
            // Sample rate follows the same rule: the matching value if listed, else the first
            // entry.
            if (comboBoxExt_SampleRate.Items.Count > 0)
            {
                foreach (int sampleRate in comboBoxExt_SampleRate.Items)
                {
                    if (conf.SampleRate == sampleRate)
                    {
                        comboBoxExt_SampleRate.SelectedItem = sampleRate;
                        s = true;
                        break;
                    }
                }
                if (s == false)
                {
                    comboBoxExt_SampleRate.SelectedIndex = 0;
                }
            }
            else
            {
                throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// Updates the AudioEncoderConfiguration
        /// </summary>
        /// <returns>The processing result</returns>
        private bool UpdateAudioEncoderConfiguration()
        {
            // Returns true whenever no exception occurs, even if nothing changed, so the dialog
            // then closes with OK and the caller must check IsUpdated.
            bool bret = false;
            ONVIF.ONVIF_Schema.AudioEncoderConfiguration newconf = null;

            try
            {
                // newconf is always filled from the controls; it is sent only when at least one
                // field differs.
                _isUpdated = GetNewAudioEncoderConfiguration(out newconf);

                if (_isUpdated)
                {
                    if (newconf != null)
                    {
                        ExceptionMgr.WriteLogMSG("Update AudioEncoderConfiguration:" + newconf.Name);
                    }

                    // 設定を行う
                    _mediaclient.SetAudioEncoderConfiguration(newconf, true);
                    // All configurations are read again so that DeviceInfo and NewConf show the
                    // device's stored values rather than what was sent.
                    _deviceinfo.AudioEncoderConfigurationList = _mediaclient.GetAudioEncoderConfigurations();

                    // AudioEncoderConfiguration retrieved from deviceinfo
                    if (_deviceinfo.AudioEncoderConfigurationList != null)
                    {
                        foreach (ONVIF.ONVIF_Schema.AudioEncoderConfiguration adc in _deviceinfo.AudioEncoderConfigurationList)
                        {
                            if (adc != null)
                            {
                                // Entries are matched by token; null entries are skipped and the
                                // first match ends the search.
                                if (String.Compare(adc.token, newconf.token) == 0)
                                {
                                    _newconf = adc; // 再取得したもの設定
                                    break;
                                }
                            }
                        }
                    }
                }
                // Reached when nothing threw, whether or not a change was sent.
                bret = true;
            }
            catch (ArgumentNullException ae)
            {
                // Each exception type is logged and answered with its own message box, and the
                // form stays open; the catches go from specific to general, so only unlisted types
                // reach the last one.
                ExceptionMgr.WriteLogException(ae);
                MSGBoxCtrl.ShowMessageBox01();
            }
            catch (ArgumentOutOfRangeException aoe)
            {
                ExceptionMgr.WriteLogException(aoe);
                MSGBoxCtrl.ShowMessageBox02();
            }
            catch (Exception e)
            {
                // Any other exception, including failures of the device calls, is passed to
                // WriteLogWSException and answered with ShowMessageBox08.
                ExceptionMgr.WriteLogWSException(e);
                MSGBoxCtrl.ShowMessageBox08();
            }

            return bret;
        }

        /// <summary>
        /// Retrieves the changed AudioEncoderConfiguration
        /// </summary>
        /// <param name="newconf">After the change AudioEncoderConfiguration</param>
        /// <returns>The processing result</returns>
        private bool GetNewAudioEncoderConfiguration(out ONVIF.ONVIF_Schema.AudioEncoderConfiguration newconf)
        {
            // Builds a fresh configuration from the controls and compares each field with the
            // loaded one; any single difference makes the result true. If only the bitrate goes
            // from 64 to 32 and all else matches, it returns true.
            bool isRet = false;

            ONVIF.ONVIF_Schema.AudioEncoderConfiguration conf = _selectedAudioEncoderConfiguration.AudioEncoderConfiguration;
            if (conf == null)
            {
                throw new ArgumentNullException();
            }

            newconf = new ONVIF.ONVIF_Schema.AudioEncoderConfiguration();
            // The entity control fills newconf first; of the values it sets, only Name takes part
            // in the comparison.
            editControl_ConfigurationEntity1.SetConfigurationEntity(newconf);

            if (String.Compare(newconf.Name, conf.Name) != 0)
            {
                isRet = true;
            }

            // Update this Encoding
            AudioEncodingItem AudioEncodingItem = comboBoxExt_Encoding.SelectedItem as AudioEncodingItem;
            // A missing encoding selection aborts with ArgumentNullException, which
            // UpdateAudioEncoderConfiguration turns into a message box.
            if (AudioEncodingItem == null)
            {
                throw new ArgumentNullException(); 
            }
            newconf.Encoding = AudioEncodingItem.Encoding;
            if (newconf.Encoding != conf.Encoding)
            {
                isRet = true;
            }

            // Update Bitrate
            int bitrate = (int)comboBoxExt_Bitrate.SelectedItem;
            // SelectedItem holds a boxed int here because InitEncodingParam selects an entry
            // whenever the list is non-empty.
            newconf.Bitrate = bitrate;
            if (newconf.Bitrate != conf.Bitrate)
            {
                isRet = true;
            }

            // Update SampleRate
            int sampleRate = (int)comboBoxExt_SampleRate.SelectedItem;
            newconf.SampleRate = sampleRate;
            if (newconf.SampleRate != conf.SampleRate)
            {
                isRet = true;
            }

            ONVIF.ONVIF_Schema.MulticastConfiguration multicast = null;
            // The multicast control reports its own changed flag and builds the configuration,
            // using the loaded multicast settings as the baseline; a null result aborts the
            // update.
            bool bMulticast = editControl_MulticastSettings1.SetMulticastConfiguration(out multicast, conf.Multicast);
            if (multicast == null)
            {
                throw new ArgumentNullException();
            }
            newconf.Multicast = multicast;
            if (bMulticast == true)
            {
                isRet = true;
            }


            // Copied back from the read-only box, so it normally equals the loaded value; any
            // textual difference still counts as a change.
            newconf.SessionTimeout = textBoxExt_SessionTimeout.Text;
            if (String.Compare(newconf.SessionTimeout, conf.SessionTimeout) != 0)
            {
                isRet = true;
            }
            return isRet;
        }


        /// <summary>
		/// Process when displayed Encoding selection is changed
        /// Reset the settings according to Encoding
		/// </summary>
        private void ChangeEncoding()
        {
            // We process the setting items for AudioEncoderOption to be display currently.
            AudioEncodingItem AudioEncodingItem = comboBoxExt_Encoding.SelectedItem as AudioEncodingItem;
            // With no selected encoding, the lists and selections are left untouched.
            if (AudioEncodingItem != null)
            {
                // The lists are rebuilt for the new encoding before any value is chosen, because
                // the defaults below are checked against them.
                InitEncodingLimit(AudioEncodingItem.Encoding);

                ONVIF.ONVIF_Schema.AudioEncoderConfiguration conf = _selectedAudioEncoderConfiguration.AudioEncoderConfiguration;
                if (conf == null)
                {
                    throw new ArgumentNullException();
                }

                // If you select one of the original Encoding, restore the value set previously
                if (AudioEncodingItem.Encoding == conf.Encoding)
                {
                    // Reselecting the loaded encoding restores the loaded bitrate and sample rate
                    // instead of defaults.
                    InitEncodingParam(conf);
                    return;
                }

                // In view when you select a different type Encoding
                ONVIF.ONVIF_Schema.AudioEncoderConfiguration encConf = new ONVIF.ONVIF_Schema.AudioEncoderConfiguration();

                // Setting the default range Bitrate and SampleRate
                int defaultBitrate = 0;
                int defaultSampleRate = 0;


                // Any encoding other than these three throws ArgumentOutOfRangeException, which is
                // not caught in this form and leaves the event handler.
                switch (AudioEncodingItem.Encoding)
                {
                    case AudioEncoding.G711:
                        defaultBitrate = DEFAULT_G711_BITRATE;
                        defaultSampleRate = DEFAULT_G711_SAMPLERATE;
                        break;

                    case AudioEncoding.G726:
                        defaultBitrate = DEFAULT_G726_BITRATE;
                        defaultSampleRate = DEFAULT_G726_SAMPLERATE;
                        break;

                    case AudioEncoding.AAC:
                        defaultBitrate = DEFAULT_AAC_BITRATE;
                        defaultSampleRate = DEFAULT_AAC_SAMPLERATE;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // determine whether there exists a Bitrate has a default value , Exist would return that , does not exist will return the first value
                bool hitBitrate = false;
                if (comboBoxExt_Bitrate.Items.Count == 0)
                {
                    throw new ArgumentNullException();
                }
                // The default is kept only if offered. For example, switching to G726 with
                // bitrates 16, 24, 32 and 40 keeps 32, but if the only sample rate is 16, the
                // default of 8 is missing and 16, the first entry, is used.
                foreach (var item in comboBoxExt_Bitrate.Items)
                {
                    if ((int)item == defaultBitrate)
                    {
                        hitBitrate = true;
                        break;
                    }
                }
                if (hitBitrate == true)
                {
                    encConf.Bitrate = defaultBitrate;
                }
                else 
                {
                    encConf.Bitrate = (int)comboBoxExt_Bitrate.Items[0];
                }


                // determine whether there exists a SampleRate has a default value , Exist would return that , does not exist will return the first value
                bool hitSampleRate = false;
                if (comboBoxExt_SampleRate.Items.Count == 0)
                {
                    throw new ArgumentNullException();
                }
                foreach (var item in comboBoxExt_SampleRate.Items)
                {
                    if ((int)item == defaultSampleRate)
                    {
                        hitSampleRate = true;
                        break;
                    }
                }
                if (hitSampleRate == true)
                {
                    encConf.SampleRate = defaultSampleRate;
                }
                else
                {
                    encConf.SampleRate = (int)comboBoxExt_SampleRate.Items[0];
                }


                // Default values are displayed for Encoding for the specific .
                InitEncodingParam(encConf);
            }
        }
        #region Dispose
        /// <summary>
        /// Releases the designer components when disposing explicitly, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
