/*
 * Creates a media profile on a device through either the Media or the Media2 service, chosen by
 * which constructor is used, and keeps the result for the caller. Pressing Create runs
 * CreateProfile, which checks the client and the name and token text, then calls the service; only
 * a successful call closes the dialog with OK. The Media path stores the returned Profile in
 * CreatedProfile. The Media2 path stores the returned token in CreatedMediaProfile and the typed
 * name in CreatedMediaProfileName, so a caller must read the property that matches the constructor
 * it used.
 */
using System;
using System.Windows.Forms;

using System.ServiceModel.Channels;

using ONVIFConfigurationTool.Common;

using ONVIF.MediaService;
using ONVIF.Media2Service;
using ONVIF.ONVIF_Schema;

namespace ONVIFConfigurationTool
{
    public partial class CreateProfileForm : CommonForm
    {
        private MediaClient _client = null;
        private ONVIF.Media2Service.Media2Client _media2client = null;

        private Profile _cratedProfile = null;
        private string _createdtoken = null;
        private string _createdtokenname = null;
        /// <summary>
        /// 0 selects the Media client and 1 the Media2 client; only the constructors set it, and
        /// CreateProfile branches on it.
        /// </summary>
        private int _mediatype;

        public Profile CreatedProfile { get { return (_cratedProfile); } }
        public string CreatedMediaProfile { get { return (_createdtoken); } }
        public string CreatedMediaProfileName { get { return (_createdtokenname); } }

        private void button_CreateProfile_Click(object sender, EventArgs e)
        {
            if (CreateProfile() == true)
            {
                DialogResult = DialogResult.OK;
            }
        }

        public CreateProfileForm(ONVIF.MediaService.MediaClient client)
        {
            InitializeComponent();

            _client = client;
            _cratedProfile = null;
            _mediatype = 0;

            InitMyComponent();
        }
        public CreateProfileForm(ONVIF.Media2Service.Media2Client client)
        {
            InitializeComponent();

            _media2client = client;
            _createdtoken = null;
            _createdtokenname = null;
            _mediatype = 1;
            //  Media2Mode時には入力不要で使用のため、グレーアウトする
            textBoxExt_Profiletoken.Enabled = false;

            InitMyComponent();
        }

        private void InitMyComponent()
        {
            InitWord();
        }

        private void InitWord()
        {
            Text = TextFormatMgr.GetWord(WordId.Form_CrateProfile);
            labelExt_ProfileName.Text = TextFormatMgr.GetLabelWord(WordId.ProfileName);
            labelExt_Profiletoken.Text = TextFormatMgr.GetLabelWord(WordId.ProfileToken);
            button_CreateProfile.Text = TextFormatMgr.GetWord(WordId.Button_Create);
            button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);
        }

        private bool CreateProfile()
        {
            bool ret = false;
            string newprofilename = textBoxExt_ProfileName.Text;
            string newprofiletoken = textBoxExt_Profiletoken.Text;
            // Taken from the name box on every attempt, whichever mode is active and whether or
            // not the checks below pass.
            _createdtokenname = textBoxExt_ProfileName.Text;

            // Checks run in order and stop at the first failure, each showing its own message. The
            // token is checked only when its box is not empty, so in Media2 mode, where the box is
            // disabled, that check is normally skipped.
            if ((_client == null) && (_media2client == null))
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
            else if (string.IsNullOrEmpty(newprofilename) == true)
            {
                MSGBoxCtrl.ShowMessageBox01();
            }
            else if (ValueCheckMgr.ChkProfileName(newprofilename) == false)
            {
                MSGBoxCtrl.ShowMessageBox02();
            }
            else if ((string.IsNullOrEmpty(newprofiletoken) == false) && (ValueCheckMgr.ChkProfileToken(newprofiletoken) == false))
            {
                MSGBoxCtrl.ShowMessageBox02();
            }
            else
            {
                try
                {
                    ExceptionMgr.WriteLogMSG("Create Profile:" + newprofilename);
                    if (_mediatype == 0)
                    {
                        // A blank token box is passed as null, not an empty string.
                        _cratedProfile = _client.CreateProfile(newprofilename, string.IsNullOrEmpty(newprofiletoken) ? null : newprofiletoken);
                    }
                    else
                    if (_mediatype == 1)
                    {
                        // Media2 creation takes configuration references; one entry of type "All"
                        // with no token is sent, and the service returns the new profile's token
                        // as a string.
                        ONVIF.Media2Service.ConfigurationRef configurationRef = new ONVIF.Media2Service.ConfigurationRef
                        {
                            Token = null,
                            Type = "All"
                        };
                        ONVIF.Media2Service.ConfigurationRef[] configurationRefs = new ONVIF.Media2Service.ConfigurationRef[]
                        {
                                configurationRef
                        };
                        _createdtoken = _media2client.CreateProfile(newprofilename, configurationRefs);
                    }
                    ret = true;
                }
                catch (Exception ex)
                {
                    // Any service exception is logged and reported while ret stays false, so the
                    // dialog stays open for another try.
                    ExceptionMgr.WriteLogWSException(ex);
                    MSGBoxCtrl.ShowMessageBox09();
                }
            }

            return ret;
        }
    }
}
