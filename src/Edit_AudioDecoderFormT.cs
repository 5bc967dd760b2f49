/*
 * Dialog for editing an audio decoder configuration and sending the change to the device through
 * the Media2 client. The constructor stores the device info, profile, selected configuration item
 * and client, then fills the shared entity edit control from the selected configuration. On
 * Update, a fresh configuration is built from the edit control and its Name is compared with the
 * original. When the name differs, the new configuration is sent to the device, the decoder
 * configuration list on the shared DeviceInfo is re-read, and the entry with the same token is
 * kept. Callers read IsUpdated and NewConf after the dialog closes.
 */
using System;
using System.Windows.Forms;
using ONVIF.ONVIF_Schema;
using ONVIF.Media2Service;
using ONVIFConfigurationTool.Common;

namespace ONVIFConfigurationTool
{
    public partial class Edit_AudioDecoderFormT : CommonForm
    {
        /// <summary>
        /// 内部変数
        /// </summary> 
        DeviceInfo _deviceinfo;
        ProfileItem _selectedProfile;
        /// <summary>
        /// Baseline for change detection and source of the values shown at start; it must hold a
        /// non-null AudioDecoderConfiguration or construction throws.
        /// </summary>
        AudioDecoderConfigurationItem _selectedAudioDecoderConfiguration;
        Media2Client _media2client;
        /// <summary>
        /// True only after an Update click in which the name differed; it is assigned before the
        /// device call, so it stays true even if that call then throws.
        /// </summary>
        bool _isUpdated;
        /// <summary>
        /// Set from the re-read list to the entry whose token matches the one sent; not assigned
        /// when nothing changed or no entry matches.
        /// </summary>
        AudioDecoderConfiguration _newconf;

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
        public AudioDecoderConfiguration NewConf
        {
            get
            {
                return _newconf;
            }
        }

        /// <summary>
        /// Updateボタン：クリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only when the update reports success; when an exception
            // was caught it stays open, so the user can retry or cancel.
            if (this.UpdateAudioDecoderConfiguration() == true)
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceinfo"></param>
        /// <param name="selectedProfile"></param>
        /// <param name="selectedAudioDecoderConfiguration"></param>
        /// <param name="media2client"></param>
        public Edit_AudioDecoderFormT(
            DeviceInfo deviceinfo,
            ProfileItem selectedProfile,
            AudioDecoderConfigurationItem selectedAudioDecoderConfiguration,
            Media2Client media2client
            )
        {
            // 内部変数の初期化
            InitializeComponent();
            // InitializeComponent runs first because InitParam writes into the designer-created
            // edit control, and these fields must be stored before InitMyComponent reads them.
            _deviceinfo = deviceinfo;
            _selectedProfile = selectedProfile;
            _selectedAudioDecoderConfiguration = selectedAudioDecoderConfiguration;
            _media2client = media2client;
            _isUpdated = false;

            // パラメータ初期化
            InitMyComponent();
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
            this.Text = TextFormatMgr.GetWord(WordId.Form_EditAudioDecoderConfiguration);
            // - Button
            this.button_OK.Text = TextFormatMgr.GetWord(WordId.Button_Update);
            this.button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);
        }

        /// <summary>
        /// 入力制限値の設定
        /// </summary>
        private void InitOptionsLimit()
        {

        }

        /// <summary>
        /// 変更前の設定
        /// </summary>
        private void InitParam()
        {
            // チェック
            if (_deviceinfo == null ||
               _selectedProfile == null ||
               _selectedAudioDecoderConfiguration == null)
            {
                // This check is not inside a try block, so a missing argument escapes from the
                // constructor itself.
                throw new ArgumentNullException();
            }
            AudioDecoderConfiguration audiodecoderconfiguration = _selectedAudioDecoderConfiguration.AudioDecoderConfiguration;
            if (audiodecoderconfiguration == null)
            {
                throw new ArgumentNullException();
            }

            // Configuration
            this.editControl_ConfigurationEntity1.UpdateConfigurationEntity(audiodecoderconfiguration);
        }

        /// <summary>
        /// AudioDecoderConfigurationの更新
        /// </summary>
        /// <returns></returns>
        private bool UpdateAudioDecoderConfiguration()
        {
            bool result = false;
            AudioDecoderConfiguration updateconf = null;
            try
            {
                // 変更前と変わった
                this._isUpdated = GetNewAudioDecoderConfiguration(out updateconf);
                // When the name is unchanged nothing is sent, yet the method still returns true,
                // so the dialog closes with OK while IsUpdated is false.
                if (_isUpdated == true)
                {
                    // ログの記録
                    if (updateconf != null)
                    {
                        ExceptionMgr.WriteLogMSG("Update AudioDecoderConfiguration:" +
                            updateconf.Name);
                    }

                    // AudioDecoderConfiguration設定
                    this._media2client.SetAudioDecoderConfiguration(updateconf);

                    // 再取得
                    _deviceinfo.AudioDecoderConfigurationListT = this._media2client.GetAudioDecoderConfigurations(null, null);
                    // The re-read list replaces the one on the shared DeviceInfo, so the caller
                    // sees the refreshed list even when no token matches below.
                    if (_deviceinfo.AudioDecoderConfigurationListT != null)
                    {
                        foreach (AudioDecoderConfiguration adc in _deviceinfo.AudioDecoderConfigurationListT)
                        {
                            // Matched by token rather than name, since the name is the field just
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

                // Reached both after a successful send and when there was nothing to send.
                result = true;
            }
            catch (ArgumentNullException ex)
            {
                // Argument exceptions, including the ones thrown by
                // GetNewAudioDecoderConfiguration, are logged with WriteLogException and reported
                // with their own message box.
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
        private bool GetNewAudioDecoderConfiguration(out AudioDecoderConfiguration newconf)
        {
            bool result = false;
            AudioDecoderConfiguration origconf = _selectedAudioDecoderConfiguration.AudioDecoderConfiguration;
            if (origconf == null)
            {
                // Thrown rather than returning false, so the caller's ArgumentNullException
                // handler logs it and shows the error box.
                throw new ArgumentNullException();
            }
            // A new object is filled from the edit control instead of the original, so the
            // baseline stays intact for the comparison below.
            newconf = new AudioDecoderConfiguration();

            // Configuration
            this.editControl_ConfigurationEntity1.SetConfigurationEntity(newconf);
            // Only Name decides the result, with a case-sensitive comparison: with an original of
            // "Decoder1", entering "Decoder1" gives false, while "Decoder2" or "decoder1" gives
            // true.
            if (String.Compare(newconf.Name, origconf.Name) != 0)
            {
                result = true;
            }

            return result;
        }
    }
}
