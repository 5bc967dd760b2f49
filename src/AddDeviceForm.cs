/*
 * Collects an ONVIF access URI, a name and a model for a new device in a modal dialog and exposes
 * them as read-only properties. The Add button runs IsOKParameter and closes the dialog with OK
 * only when the URI passes. Cancel closes through the DialogResult set on its button in the
 * designer. The constructor builds the controls first, then InitWord replaces their designer
 * captions with text from TextFormatMgr, so that order must stay.
 */
using System;
using System.Windows.Forms;

using ONVIFConfigurationTool.Common;
using ONVIF.DeviceService;

namespace ONVIFConfigurationTool
{
    public partial class AddDeviceForm : CommonForm
    {
        /// <summary>
        /// Read straight from the text box with no further processing, so it holds the text exactly
        /// as IsOKParameter checked it.
        /// </summary>
        public string AccessURI { get { return textBoxExt_AccessURI.Text; } }

        public string DeviceName { get { return textBoxExt_Name.Text; } }
        public string DeviceModel { get { return textBoxExt_Model.Text; } }

        private void button_Add_Click(object sender, EventArgs e)
        {
            if (IsOKParameter() == true)
            {
                // Assigning DialogResult on a modal form closes it; on invalid input nothing is
                // assigned and the dialog stays open with the entered values.
                DialogResult = DialogResult.OK;
            }
        }

        public AddDeviceForm()
        {
            InitializeComponent();

            InitMyComponent();
        }

        private void InitMyComponent()
        {
            InitWord();
        }

        private void InitWord()
        {

            Text = TextFormatMgr.GetWord(WordId.Form_AddDevice);
            labelExt_AccessURI.Text = TextFormatMgr.GetLabelWord(WordId.ONVIFAccessURI);
            labelExt_exURI.Text = TextFormatMgr.GetWord(WordId.ONVIFAccessURI_Ex);

            labelExt_Name.Text = TextFormatMgr.GetLabelWord(WordId.NameGUI);
            labelExt_Model.Text = TextFormatMgr.GetLabelWord(WordId.Model);

            button_Add.Text = TextFormatMgr.GetWord(WordId.Button_Add);
            button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);
        }

        private bool IsOKParameter()
        {
            bool ret = true;
            // msgno records the last check reached, so the switch below shows the message for the
            // step that failed: 1 for an empty box, 2 for a bad URI.
            int msgno = 0;

            msgno = 1;
            if (string.IsNullOrEmpty(textBoxExt_AccessURI.Text) == true)
            {
                ret = false;
            }
            else
            {
                msgno = 2;
                try
                {
                    Uri tgturi = new Uri(textBoxExt_AccessURI.Text);
                    if ((string.Compare(tgturi.Scheme, "http") != 0) && (string.Compare(tgturi.Scheme, "https") != 0))
                    {
                        ret = false;
                    }
                    else if (string.IsNullOrEmpty(tgturi.Host) == true)
                    {
                        ret = false;
                    }
                }
                catch
                {
                    ret = false;
                }
            }

            if (ret == false)
            {
                switch (msgno)
                {
                    case 1: MSGBoxCtrl.ShowMessageBox01(); break;
                    case 2: MSGBoxCtrl.ShowMessageBox02(); break;
                }
            }

            return ret;
        }
    }
}
