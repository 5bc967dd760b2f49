/*
 * Dialog for editing an audio output configuration and sending it to the device through the Media2
 * client. The constructor stores its inputs and initializes the controls. Labels are localized,
 * then the output level slider range is taken from the device options, and then the name, output
 * token tree, send primacy and current level are loaded. This order is required because the level
 * is clamped against the slider range. On Update, a fresh configuration is built from the edit
 * control and the slider. When the name or the level differs, it is sent, the output configuration
 * list on the shared DeviceInfo is re-read, and the entry with the same token is kept for NewConf.
 */
using System;
using System.Windows.Forms;
using ONVIF.ONVIF_Schema;
using ONVIF.Media2Service;
using ONVIFConfigurationTool.Common;

namespace ONVIFConfigurationTool
{
    public partial class Edit_AudioOutputFormT : CommonForm
    {
        /// <summary>
        /// 内部変数
        /// </summary> 
        DeviceInfo _deviceinfo;
        ProfileItem _selectedProfile;
        /// <summary>
        /// Baseline for change detection; its OutputToken and SendPrimacy are copied unchanged into
        /// every configuration sent.
        /// </summary>
        AudioOutputConfigurationItem _selectedAudioOutputConfiguration;
        Media2Client _media2client;
        /// <summary>
        /// True only after an Update click in which the name or level differed; it is assigned
        /// before the device call, so it stays true even if that call throws.
        /// </summary>
        bool _isUpdated;
        /// <summary>
        /// Set from the re-read list to the entry whose token matches the one sent; not assigned
        /// when nothing changed or no entry matches.
        /// </summary>
        AudioOutputConfiguration _newconf;

        /// <summary>
        /// 外部参照用：更新フラグ
        /// </summary>
        public bool IsUpdated
        {
            get
            {
                return _isUpdated;
            }
        }

        /// <summary>
        /// 外部参照用：更新したConfiguration
        /// </summary>
        public AudioOutputConfiguration NewConf
        {
            get
            {
                return _newconf;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceinfo"></param>
        /// <param name="selectedProfile"></param>
        /// <param name="selectedAudioOutputConfiguration"></param>
        /// <param name="media2client"></param>
        public Edit_AudioOutputFormT(
            DeviceInfo deviceinfo,
            ProfileItem selectedProfile,
            AudioOutputConfigurationItem selectedAudioOutputConfiguration,
            Media2Client media2client
            )
        {
            // 内部変数の初期化
            InitializeComponent();
            _deviceinfo = deviceinfo;
            _selectedProfile = selectedProfile;
            _selectedAudioOutputConfiguration = selectedAudioOutputConfiguration;
            _media2client = media2client;
            _isUpdated = false;

            // パラメータ初期化
            InitMyComponent();
        }

        /// <summary>
        /// trackBar_OutputLevelでイベント受信時に呼ばれる実際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackBar_OutputLevel_ValueChanged(object sender, EventArgs e)
        {
            // The caption update is wrapped so that it always runs on the UI thread: it is
            // marshalled with Invoke when raised from another thread and run directly otherwise.
            MethodInvoker func = () =>
            {
                int value = trackBar_OutputLevel.Value;
                // The group box title follows the slider, e.g. moving it to 7 combines the
                // OutputLevel word with "7" through GetSepWord.
                this.groupBox_OutputLevel.Text = TextFormatMgr.GetSepWord(WordId.OutputLevel, value.ToString());
            };

            if (this.InvokeRequired)
            {
                this.Invoke(func);
            }
            else
            {
                func();
            }
        }

        /// <summary>
        /// Updateボタン：クリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only when the update reports success; after a caught
            // exception it stays open.
            if (this.UpdateAudioOutputConfiguration() == true)
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// パラメータ初期化
        /// </summary>
        private void InitMyComponent()
        {
            // 文字列変換 
            InitWord();

            // 入力制限値の設定
            InitOptionsLimit();

            // 変更前の設定
            InitParam();
        }

        /// <summary>
        /// 文字列変換
        /// </summary>
        private void InitWord()
        {
            // Form
            // - Form
            this.Text = TextFormatMgr.GetWord(WordId.Form_EditAudioOutputConfiguration);
            // - Label
            this.labelExt_SendPrimacy.Text = TextFormatMgr.GetLabelWord(WordId.SendPrimacy);
            this.labelExt_OutputLebel_Min.Text = TextFormatMgr.GetWord(WordId.Large_MIN);
            this.labelExt_OutputLevelMAX.Text = TextFormatMgr.GetWord(WordId.Large_MAX);
            // - Button
            this.button_OK.Text = TextFormatMgr.GetWord(WordId.Button_Update);
            this.button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);
        }

        /// <summary>
        /// 入力制限値の設定
        /// </summary>
        private void InitOptionsLimit()
        {
            // Runs before InitParam, which clamps the stored level against the limits set here;
            // missing options or a missing OutputLevelRange make the constructor throw.
            if (_deviceinfo == null ||
               _deviceinfo.AudioOutputConfigurationOptions == null ||
               _selectedProfile == null ||
               _selectedAudioOutputConfiguration == null)
            {
                throw new ArgumentNullException();
            }
            AudioOutputConfigurationOptions aOCOptions = _deviceinfo.AudioOutputConfigurationOptions;
            if (aOCOptions.OutputLevelRange == null
                )
            {
                throw new ArgumentNullException();
            }

            // 最小値.最大値の設定
            this.trackBar_OutputLevel.Minimum = aOCOptions.OutputLevelRange.Min;
            // The label is read back from the control after assignment, so it shows the minimum
            // the TrackBar actually holds.
            this.labelExt_OutputLevel_MinValue.Text = this.trackBar_OutputLevel.Minimum.ToString();
            // Minimum is set before Maximum. A TrackBar raises its Maximum when a new Minimum
            // exceeds it, so a device range of 5 to 10 passes through 5..5 and then becomes 5..10,
            // starting from the designer's 1..3.
            this.trackBar_OutputLevel.Maximum = aOCOptions.OutputLevelRange.Max;
            this.labelExt_OutputLevel_MaxValue.Text = this.trackBar_OutputLevel.Maximum.ToString();
        }

        /// <summary>
        /// 変更前の設定
        /// </summary>
        private void InitParam()
        {
            // チェック
            if (_deviceinfo == null ||
               _selectedProfile == null ||
               _selectedAudioOutputConfiguration == null)
            {
                throw new ArgumentNullException();
            }
            AudioOutputConfiguration audiooutputconfiguration = _selectedAudioOutputConfiguration.AudioOutputConfiguration;
            if (audiooutputconfiguration == null)
            {
                throw new ArgumentNullException();
            }

            // Configuration
            this.editControl_ConfigurationEntity1.UpdateConfigurationEntity(audiooutputconfiguration);

            // OutputToken
            if (String.IsNullOrEmpty(audiooutputconfiguration.OutputToken))
            {
                // An empty OutputToken is treated like null and makes the constructor throw, since
                // the caption and tree below depend on it.
                throw new ArgumentNullException();
            }
            this.groupBox_OutputToken.Text = TextFormatMgr.GetSepWord(WordId.OutputToken, audiooutputconfiguration.OutputToken);
            // Set to the audio output with the configuration's token. It stays null when the list
            // is missing or has no match, and is then passed on as null to TreeNodeMgr.
            AudioOutput acoutput = null;
            if (_deviceinfo.AudioOutputList != null)
            {
                foreach (AudioOutput ao in _deviceinfo.AudioOutputList)
                {
                    if (String.Compare(ao.token, audiooutputconfiguration.OutputToken) == 0)
                    {
                        acoutput = ao;
                        break;
                    }
                }
            }
            TreeNode nodeAO = TreeNodeMgr.GetAudioOutputNode(acoutput, WordId.AudioOutput);
            // Expanded only when a node came back; the tree is then cleared so that it shows just
            // this one output.
            if (nodeAO != null)
            {
                nodeAO.Expand();
            }
            this.treeView_AudioOutput.Nodes.Clear();
            this.treeView_AudioOutput.Nodes.Add(nodeAO);

            // SendPrimacy
            this.textBoxExt_SendPrimacy.Text = audiooutputconfiguration.SendPrimacy;

            // OutputLevel
            if (this.trackBar_OutputLevel.Minimum <= audiooutputconfiguration.OutputLevel &&
                audiooutputconfiguration.OutputLevel <= this.trackBar_OutputLevel.Maximum)
            {
                // A stored level outside the device range falls back to Minimum, e.g. with range
                // 0..100 a stored 150 shows 0. The next Update then compares 0 with 150, counts it
                // as a change and sends 0.
                this.trackBar_OutputLevel.Value = audiooutputconfiguration.OutputLevel;
            }
            else
            {
                this.trackBar_OutputLevel.Value = this.trackBar_OutputLevel.Minimum;
            }
            // The caption is set here directly because ValueChanged does not fire when the
            // assigned value equals the current one.
            int value = this.trackBar_OutputLevel.Value;
            this.groupBox_OutputLevel.Text = TextFormatMgr.GetSepWord(WordId.OutputLevel, value.ToString());
        }

        /// <summary>
        /// AudioOutputConfigurationの更新
        /// </summary>
        /// <returns></returns>
        private bool UpdateAudioOutputConfiguration()
        {
            bool result = false;
            AudioOutputConfiguration updateconf = null;
            try
            {
                // 変更前と変わった
                this._isUpdated = GetNewAudioOutputConfiguration(out updateconf);
                // Nothing is sent unless the name or the level changed, yet the method still
                // returns true, so the dialog closes with OK while IsUpdated is false.
                if (_isUpdated == true)
                {
                    // ログの記録
                    if (updateconf != null)
                    {
                        ExceptionMgr.WriteLogMSG("Update AudioOutputConfiguration:" +
                            updateconf.Name);
                    }

                    // AudioOutputConfiguration設定
                    this._media2client.SetAudioOutputConfiguration(updateconf);

                    // 再取得
                    _deviceinfo.AudioOutputConfigurationListT = this._media2client.GetAudioOutputConfigurations(null, null);
                    // The re-read list replaces the one on the shared DeviceInfo, even when no
                    // token matches below.
                    if (_deviceinfo.AudioOutputConfigurationListT != null)
                    {
                        foreach (AudioOutputConfiguration adc in _deviceinfo.AudioOutputConfigurationListT)
                        {
                            // Matched by token rather than name, since the name may just have been
                            // edited; null entries are skipped.
                            if (adc != null &&
                                String.Compare(adc.token, updateconf.token) == 0)
                            {
                                this._newconf = adc;
                                break;
                            }
                        }
                    }
                }

                result = true;
            }
            catch (ArgumentNullException ex)
            {
                // Argument exceptions, including those thrown by GetNewAudioOutputConfiguration,
                // are logged with WriteLogException and reported with their own message box.
                ExceptionMgr.WriteLogException(ex);

                MSGBoxCtrl.ShowMessageBox01(); //Unexpected has been error has occurred.
            }
            catch (ArgumentOutOfRangeException ex)
            {
                ExceptionMgr.WriteLogException(ex);

                MSGBoxCtrl.ShowMessageBox02(); //Out-of-range parameter has been set.
            }
            catch (Exception ex)
            {
                // Any other exception is logged through WriteLogWSException and reported with
                // message box 08.
                ExceptionMgr.WriteLogWSException(ex);

                MSGBoxCtrl.ShowMessageBox08();
            }
            // False only when one of the handlers above ran.
            return result;
        }

        /// <summary>
        /// Configuration更新
        /// </summary>
        /// <param name="newconf"></param>
        /// <returns></returns>
        private bool GetNewAudioOutputConfiguration(out AudioOutputConfiguration newconf)
        {
            bool result = false;
            AudioOutputConfiguration origconf = _selectedAudioOutputConfiguration.AudioOutputConfiguration;
            if (origconf == null)
            {
                // Thrown rather than returning false, so the caller's ArgumentNullException
                // handler reports it.
                throw new ArgumentNullException();
            }
            // A new object receives the edited name and level. OutputToken and SendPrimacy are
            // copied from the original, since this dialog only displays them.
            newconf = new AudioOutputConfiguration();

            // Configuration
            this.editControl_ConfigurationEntity1.SetConfigurationEntity(newconf);
            // The name comparison is case-sensitive, so "Output1" changed to "output1" counts as a
            // change.
            if (String.Compare(newconf.Name, origconf.Name) != 0)
            {
                result = true;
            }

            // OutputToken
            newconf.OutputToken = origconf.OutputToken;

            // SendPrimacy
            newconf.SendPrimacy = origconf.SendPrimacy;

            // OutputLevel
            newconf.OutputLevel = this.trackBar_OutputLevel.Value;
            // Either difference makes the result true: with the same name and an original level of
            // 50, a slider at 50 returns false and a slider at 60 returns true.
            if (newconf.OutputLevel != origconf.OutputLevel)
            {
                result = true;
            }

            return result;
        }
    }
}
