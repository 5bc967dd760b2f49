/*
 * Dialog that shows one audio decoder configuration in a shared entity-editing control and, on
 * Update, sends a configuration to the device only when the edited name differs from the loaded
 * one. The constructor stores the device info, profile, selected configuration and media client,
 * then fills the controls. A null in any of the first three, or in the wrapped configuration,
 * makes InitParam throw ArgumentNullException out of the constructor. Clicking Update runs
 * UpdateAudioDecoderConfiguration, which builds a new configuration from the control, sends it if
 * the name changed, re-reads the device list and keeps the entry with the same token for NewConf.
 * The caller reads IsUpdated and NewConf after the dialog closes with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using ONVIF.MediaService;
using ONVIF.ONVIF_Schema;

namespace ONVIFConfigurationTool
{
    public partial class Edit_AudioDecoderForm : ONVIFConfigurationTool.Common.CommonForm
    {
        /// <summary>
        /// Device data shared with the caller; after a successful set its
        /// AudioDecoderConfigurationList is replaced, so the caller sees the refreshed list.
        /// </summary>
        private DeviceInfo _deviceinfo;
        private ProfileItem _selectedProfile;
        private AudioDecoderConfigurationItem _selectedAudioDecoderConfiguration;
        /// <summary>
        /// Needed only when Update is clicked; an exception from a null client or a failed device
        /// call ends in the general catch of UpdateAudioDecoderConfiguration.
        /// </summary>
        private ONVIF.MediaService.MediaClient _mediaclient;
        /// <summary>
        /// Holds the result of the last Update click's name comparison; it stays false when the
        /// dialog is cancelled before any Update.
        /// </summary>
        private bool _isUpdated;
        /// <summary>
        /// Device's re-read copy of the configuration whose token matches the one sent; it stays
        /// null until a successful update finds such an entry.
        /// </summary>
        private ONVIF.ONVIF_Schema.AudioDecoderConfiguration _newconf;

        public bool IsUpdated
        {
            get { return _isUpdated; }
        }

        public ONVIF.ONVIF_Schema.AudioDecoderConfiguration NewConf
        {
            get { return _newconf; }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only when the update ran without an exception; on failure
            // a message box has already been shown and the dialog stays open for another try.
            if (UpdateAudioDecoderConfiguration())
            {
                DialogResult = DialogResult.OK;
            }
        }

        public Edit_AudioDecoderForm(
            DeviceInfo deviceinfo,
            ProfileItem selectedProfile,
            AudioDecoderConfigurationItem selectedAudioDecoderConfiguration,
            ONVIF.MediaService.MediaClient mediaclient

            )
        {
            InitializeComponent();
            _deviceinfo = deviceinfo;
            _selectedProfile = selectedProfile;
            _selectedAudioDecoderConfiguration = selectedAudioDecoderConfiguration;
            _mediaclient = mediaclient;
            _isUpdated = false;

            // Runs after InitializeComponent so the controls exist before texts and values are put
            // into them.
            InitMyComponent();
        }

        /// <summary>
        /// Displays the AudioDecoderConfiguration
        /// </summary>
        private void InitMyComponent()
        {
            // initialize form
            InitWord();
            InitOptionsLimit();
            // Setting the values of the acquired AudioDecoderConfiguration in the control
            InitParam();
        }

        /// <summary>
        /// Initialize Form
        /// </summary>
        private void InitWord()
        {
            // The designer's fixed English texts are replaced with words from TextFormatMgr.
            this.Text = TextFormatMgr.GetWord(WordId.Form_EditAudioDecoderConfiguration);
            button_OK.Text = TextFormatMgr.GetWord(WordId.Button_Update);
            button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);
        }

        private void InitOptionsLimit()
        {
        }

        /// <summary>
        /// Displays AudioDecoderConfiguration contents in controls
        /// </summary>
        private void InitParam()
        {
            if (_deviceinfo == null
                || _selectedProfile == null
                || _selectedAudioDecoderConfiguration == null)
            {
                throw new ArgumentNullException();
            }

            ONVIF.ONVIF_Schema.AudioDecoderConfiguration conf = _selectedAudioDecoderConfiguration.AudioDecoderConfiguration;
            if (conf == null)
            {
                throw new ArgumentNullException();
            }

            editControl_ConfigurationEntity1.UpdateConfigurationEntity(conf);
        }


        /// <summary>
        /// Updates the AudioDecoderConfiguration
        /// </summary>
        /// <returns>The processing result</returns>
        private bool UpdateAudioDecoderConfiguration()
        {
            bool bret = false;
            ONVIF.ONVIF_Schema.AudioDecoderConfiguration newconf = null;

            try
            {
                // The out value is always a new object filled from the control, even when false is
                // returned.
                _isUpdated = GetNewAudioDecoderConfiguration(out newconf);

                if (_isUpdated)
                {
                    if (newconf != null)
                    {
                        ExceptionMgr.WriteLogMSG("Update AudioDecoderConfiguration:" + newconf.Name);
                    }

                    // 設定を行う
                    _mediaclient.SetAudioDecoderConfiguration(newconf, true);
                    // The list is fetched again after the set so that DeviceInfo and NewConf
                    // reflect what the device stores rather than what was sent.
                    _deviceinfo.AudioDecoderConfigurationList = _mediaclient.GetAudioDecoderConfigurations();

                    // AudioDecoderConfiguration retrieved from deviceinfo
                    if (_deviceinfo.AudioDecoderConfigurationList != null)
                    {
                        foreach (ONVIF.ONVIF_Schema.AudioDecoderConfiguration adc in _deviceinfo.AudioDecoderConfigurationList)
                        {
                            if (adc != null)
                            {
                                // String.Compare returns 0 for two null tokens, so a null token
                                // matches the first entry whose token is also null.
                                if (String.Compare(adc.token, newconf.token) == 0)
                                {
                                    _newconf = adc; // 再取得したもの設定
                                    break;
                                }
                            }
                        }
                    }
                }
                // Reached whenever nothing threw, whether or not a change was sent, so an
                // unchanged name still closes the dialog with OK while IsUpdated stays false.
                bret = true;
            }
            catch (ArgumentNullException ae)
            {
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
                ExceptionMgr.WriteLogWSException(e);
                MSGBoxCtrl.ShowMessageBox08();
            }

            return bret;
        }

        /// <summary>
        /// Retrieves the changed AudioDecoderConfiguration
        /// </summary>
        /// <param name="newconf">After the change AudioDecoderConfiguration</param>
        /// <returns>Whether the configuration was changed</returns>
        private bool GetNewAudioDecoderConfiguration(out ONVIF.ONVIF_Schema.AudioDecoderConfiguration newconf)
        {
            bool isRet = false;

            ONVIF.ONVIF_Schema.AudioDecoderConfiguration conf = _selectedAudioDecoderConfiguration.AudioDecoderConfiguration;
            if (conf == null)
            {
                throw new ArgumentNullException();
            }

            newconf = new ONVIF.ONVIF_Schema.AudioDecoderConfiguration();
            editControl_ConfigurationEntity1.SetConfigurationEntity(newconf);

            // Only Name is compared, case-sensitively: "Decoder" edited to "decoder" returns true,
            // while an unchanged name returns false and nothing is sent.
            if (String.Compare(newconf.Name, conf.Name) != 0)
            {
                isRet = true;
            }
            return isRet;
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
