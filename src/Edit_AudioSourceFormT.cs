/*
 * A modal dialog for editing an audio source configuration through the Media2 service. The
 * constructor stores the device info, profile, selected configuration item and client, then
 * InitParam fills the entity editor, the source-token group title and a one-root tree showing the
 * matching audio source from the device's list. When Update is clicked,
 * UpdateAudioSourceConfiguration builds a new configuration with GetNewAudioSouceConfiguration. It
 * sends that configuration only if the name changed, then re-reads the device list and keeps the
 * re-read entry as NewConf. Errors are logged and shown in a message box, and the dialog stays
 * open.
 */
using System;
using System.Windows.Forms;
using ONVIF.ONVIF_Schema;
using ONVIF.Media2Service;
using ONVIFConfigurationTool.Common;

namespace ONVIFConfigurationTool
{
    public partial class Edit_AudioSourceFormT : CommonForm
    {
        /// <summary>
        /// デバイス情報
        /// </summary>
        private DeviceInfo _deviceinfo;
        /// <summary>
        /// 選択中のプロファイル
        /// </summary>
        private ProfileItem _selectedProfile;
        /// <summary>
        /// 選択中のAudioSourceConfiguration
        /// </summary>
        private AudioSourceConfigurationItem _selectedAudioSourceConfiguration;
        /// <summary>
        /// MEDIAサービス  アクセスKEY
        /// </summary>
        private Media2Client _media2client;
        /// <summary>
        /// 入力項目更新フラグ
        /// </summary>
        private bool _isUpdated;
        /// <summary>
        /// 新しく作成したAudioSourceconfiguration
        /// </summary>
        private AudioSourceConfiguration _newconf;

        /// <summary>
        /// Holds the value GetNewAudioSouceConfiguration returned on the last Update click, that
        /// is, whether the name differed from the original. It is false until then.
        /// </summary>
        public bool IsUpdated
        {
            get { return _isUpdated; }
        }

        /// <summary>
        /// The configuration read back from the device whose token matches the one sent. It stays
        /// null if no update was sent or no entry matched.
        /// </summary>
        public AudioSourceConfiguration NewConf
        {
            get { return _newconf; }
        }
        /// <summary>
        /// Update処理
        /// 更新処理をしている
        /// 更新処理終了後は、OKをし終了する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so the dialog closes only when the
            // update returns true. After an error it remains open.
            if (UpdateAudioSourceConfiguration())
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// InitializeComponent must run before InitMyComponent, because the latter writes into the
        /// designer-created controls.
        /// </summary>
        public Edit_AudioSourceFormT(DeviceInfo deviceinfo, ProfileItem selectedProfile, AudioSourceConfigurationItem selectedAudioSourceConfiguration, Media2Client media2client)
        {
            //
            // 必要なデザイナ サポート コードです。
            //
            InitializeComponent();

            _deviceinfo = deviceinfo;
            _selectedProfile = selectedProfile;
            _selectedAudioSourceConfiguration = selectedAudioSourceConfiguration;
            _media2client = media2client;

            _isUpdated = false;

            InitMyComponent();
        }

        private void InitMyComponent()
        {
            // UIText
            InitWord();

            // 入出値範囲
            InitOptionsLimit();

            // 画面情報
            InitParam();
        }

        private void InitWord()
        {
            // These texts replace the designer's default captions with the texts TextFormatMgr
            // returns.
            this.Text = TextFormatMgr.GetWord(WordId.Form_EditAudioSourceConfiguration);

            button_OK.Text = TextFormatMgr.GetWord(WordId.Button_Update);
            button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);
        }


        /// <summary>
        /// 入力値対象範囲
        /// AudioSourceConfigurationには必要なし
        /// </summary>
        private void InitOptionsLimit()
        {
        }

        private void InitParam()
        {
            // Any missing input aborts construction with ArgumentNullException. _media2client is
            // not checked here.
            if (_deviceinfo == null || _selectedProfile == null || _selectedAudioSourceConfiguration == null)
            {
                throw new ArgumentNullException();
            }

            AudioSourceConfiguration selectedCameraConfigurations = _selectedAudioSourceConfiguration.AudioSourceConfiguration;
            if (selectedCameraConfigurations == null)
            {
                throw new ArgumentNullException();
            }



            // conftyEntity
            editControl_ConfigurationEntity1.UpdateConfigurationEntity(selectedCameraConfigurations);

            string sourceToken = selectedCameraConfigurations.SourceToken;
            // An empty source token is rejected the same way as null.
            if (String.IsNullOrEmpty(sourceToken))
            {
                throw new ArgumentNullException();
            }
            groupBox_SourceToken.Text = TextFormatMgr.GetSepWord(WordId.SourceToken, sourceToken);

            // The audio source is found with a case-sensitive String.Compare on its token, and the
            // first match wins. If the list is null or nothing matches, null is passed to
            // GetAudioSouceNode.
            AudioSource selectedAudioSource = null;
            if (_deviceinfo.AudioSourceList != null)
            {
                foreach (AudioSource ass in _deviceinfo.AudioSourceList)
                {
                    if (String.Compare(ass.token, sourceToken) == 0)
                    {
                        selectedAudioSource = ass;
                        break;
                    }
                }
            }
            var node = TreeNodeMgrT.GetAudioSouceNode(selectedAudioSource, WordId.AudioSource);
            if (node != null)
            {
                node.Expand();
            }
            // Clearing first ensures the tree holds only this one root node.
            treeView_AudioSource.Nodes.Clear();
            treeView_AudioSource.Nodes.Add(node);
        }


        /// <summary>
        /// 入力された画面情報からAudioSourceConfigurationを更新する
        /// </summary>
        /// <returns></returns>
        private bool UpdateAudioSourceConfiguration()
        {
            bool ret = false;
            // 現在のコンフィグレーション
            AudioSourceConfiguration newconf = null;

            try
            {
                // The device is called only when the name changed. For example, an unchanged name
                // "Audio1" skips every service call, yet ret still becomes true.
                _isUpdated = GetNewAudioSouceConfiguration(out newconf);
                if (_isUpdated)
                {
                    if (newconf != null)
                    {
                        // ログに出力
                        ExceptionMgr.WriteLogMSG("Update AudioSourceConfiguration:" + newconf.Name);
                    }

                    _media2client.SetAudioSourceConfiguration(newconf);



                    // 更新して クラス内のコンフィグレーション情報を更新する
                    _deviceinfo.AudioSourceConfigurationListT = _media2client.GetAudioSourceConfigurations(null, null);
                    // 更新した分を返してやる
                    if (_deviceinfo.AudioSourceConfigurationListT != null)
                    {
                        foreach (AudioSourceConfiguration vmc in _deviceinfo.AudioSourceConfigurationListT)
                        {
                            // The match uses the token that the entity editor wrote into newconf.
                            if (vmc != null && String.Compare(vmc.token, newconf.token) == 0)
                            {
                                _newconf = vmc;
                                break;
                            }
                        }
                    }
                }
                // This line is reached both after a sent update and when nothing changed, so
                // either case closes the dialog with OK.
                ret = true;
            }
            catch (System.ArgumentNullException ex1)
            {
                // This catches the ArgumentNullException thrown by GetNewAudioSouceConfiguration
                // when the original configuration is missing.
                ExceptionMgr.WriteLogException(ex1);

                MSGBoxCtrl.ShowMessageBox01();
            }
            catch (System.ArgumentOutOfRangeException ex2)
            {
                ExceptionMgr.WriteLogException(ex2);

                MSGBoxCtrl.ShowMessageBox02();
            }
            catch (System.Exception ex3)
            {
                // Any other failure, including errors from the service calls, is logged through
                // the WS logger.
                ExceptionMgr.WriteLogWSException(ex3);

                MSGBoxCtrl.ShowMessageBox08();
            }

            return ret;
        }

        /// <summary>
        /// 入力された画面情報からAudioSourceConfigurationを作成する
        /// </summary>
        /// <returns></returns>
        private bool GetNewAudioSouceConfiguration(out AudioSourceConfiguration newconf)
        {
            bool ret = false;
            // 現在のコンフィグレーション
            AudioSourceConfiguration orgconf = _selectedAudioSourceConfiguration.AudioSourceConfiguration;
            if (orgconf == null)
            {
                throw new ArgumentNullException();
            }

            // A fresh object carries only what the editor sets plus SourceToken. Its Name is
            // compared with the original's, and any difference yields true.
            newconf = new AudioSourceConfiguration();
            editControl_ConfigurationEntity1.SetConfigurationEntity(newconf);
            if (String.Compare(newconf.Name, orgconf.Name) != 0)
            {
                ret = true;
            }

            // sourceToken
            newconf.SourceToken = orgconf.SourceToken;

            return ret;
        }
    }
}
