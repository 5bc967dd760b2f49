using System;
using System.Windows.Forms;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// The message boxes of the tool, numbered 01 to 19. Confirmations (03, 05, 06) ask Yes/No
    /// under the MSGBOXTITLE_CONFIRM title and return the answer; the others show an error under
    /// the MSGBOXTITLE_ERRMSG title.
    /// </summary>
    public static class MSGBoxCtrl
    {
        /// <summary>
        /// Shows an error box whose text is the words of ids, one per line.
        /// </summary>
        private static void ShowError(params WordId[] ids)
        {
            string[] lines = Array.ConvertAll(ids, TextFormatMgr.GetWord);
            MessageBox.Show(string.Join(Environment.NewLine, lines), TextFormatMgr.GetWord(WordId.MSGBOXTITLE_ERRMSG),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows a Yes/No confirmation whose text is the word of id with {0} replaced by name.
        /// </summary>
        private static DialogResult ShowConfirm(WordId id, string name)
        {
            return MessageBox.Show(string.Format(TextFormatMgr.GetWord(id), name), TextFormatMgr.GetWord(WordId.MSGBOXTITLE_CONFIRM),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>01: a required value is empty.</summary>
        public static void ShowMessageBox01() { ShowError(WordId.MSGBOX_NULLARGS); }

        /// <summary>02: a value is invalid.</summary>
        public static void ShowMessageBox02() { ShowError(WordId.MSGBOX_INVALIDARGS); }

        /// <summary>03: asks whether to remove the device host from the list.</summary>
        public static DialogResult ShowMessageBox03(string host) { return ShowConfirm(WordId.MSGBOX_DELETE_DEVICE, host); }

        /// <summary>04: the profile could not be updated.</summary>
        public static void ShowMessageBox04() { ShowError(WordId.MSGBOX_FAILED_UPDATE_PROFILE); }

        /// <summary>05: asks whether to delete the profile profileName.</summary>
        public static DialogResult ShowMessageBox05(string profileName) { return ShowConfirm(WordId.MSGBOX_DELETE_PROFILE, profileName); }

        /// <summary>06: asks whether to discard the changes to the profile.</summary>
        public static DialogResult ShowMessageBox06() { return ShowConfirm(WordId.MSGBOX_RESET_PROFILE, null); }

        /// <summary>07: communication with the device failed.</summary>
        public static void ShowMessageBox07() { ShowError(WordId.MSGBOX_FAILED_COMM); }

        /// <summary>08: the configuration could not be updated.</summary>
        public static void ShowMessageBox08() { ShowError(WordId.MSGBOX_FAILED_UPDATE_CONFIGURATION); }

        /// <summary>09: the profile could not be created.</summary>
        public static void ShowMessageBox09() { ShowError(WordId.MSGBOX_FAILED_CREATE_PROFILE); }

        /// <summary>10: no configuration is selected.</summary>
        public static void ShowMessageBox10() { ShowError(WordId.MSGBOX_NEED_SELECT_CONFIGURATION); }

        /// <summary>11: a fixed profile cannot be deleted.</summary>
        public static void ShowMessageBox11() { ShowError(WordId.MSGBOX_CANT_DELETE_FIXEDPROFILE); }

        /// <summary>12: there is no usable network interface.</summary>
        public static void ShowMessageBox12() { ShowError(WordId.MSGBOX_NO_NIC); }

        /// <summary>13: authentication failed.</summary>
        public static void ShowMessageBox13() { ShowError(WordId.MSGBOX_NEEDAUTH); }

        /// <summary>14: no more devices can be added.</summary>
        public static void ShowMessageBox14() { ShowError(WordId.MSGBOX_MAXDEVICE); }

        /// <summary>15: the device cannot be connected.</summary>
        public static void ShowMessageBox15() { ShowError(WordId.MSGBOX_INCOMPATIBLE); }

        /// <summary>16: the video source configuration conflicts (Media2 profile update).</summary>
        public static void ShowMessageBox16() { ShowError(WordId.MSGBOX_CONFLICT_VIDEOSRC1, WordId.MSGBOX_CONFLICT_VIDEOSRC2, WordId.MSGBOX_CONFLICT_VIDEOSRC3); }

        /// <summary>17: the audio source configuration conflicts (Media2 profile update).</summary>
        public static void ShowMessageBox17() { ShowError(WordId.MSGBOX_CONFLICT_AUDIOSRC1, WordId.MSGBOX_CONFLICT_AUDIOSRC2, WordId.MSGBOX_CONFLICT_AUDIOSRC3); }

        /// <summary>18: the audio output configuration conflicts (Media2 profile update).</summary>
        public static void ShowMessageBox18() { ShowError(WordId.MSGBOX_CONFLICT_AUDIOOUT1, WordId.MSGBOX_CONFLICT_AUDIOOUT2, WordId.MSGBOX_CONFLICT_AUDIOOUT3); }

        /// <summary>19: the configurations of the profile conflict (Media2 profile update).</summary>
        public static void ShowMessageBox19() { ShowError(WordId.MSGBOX_CONFLICT); }
    }
}
