/*
 * Holds the main window's event handlers. Choosing a metadata or PTZ configuration copies it into
 * the working profile _editprofile and, outside a profile update, refreshes the configuration
 * table and the matching tree view. The table's CellPaint handler compares _editprofile with
 * _originalprofile row by row and paints changed cells pink, so the repaint after a selection is
 * what shows pending edits. Button and link handlers pass the work to UpdateProfile, ResetProfile,
 * GetReportFunc, SaveLog and the web page helpers, and both log event sources end in LogFunc.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ServiceModel;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

using ONVIF;
using ONVIF.PTZ;
using ONVIF.ONVIF_Schema;

using ONVIF_WSLIB.ONVIF;

using ONVIF.Discovery;

using ONVIFConfigurationTool.Properties;
using ONVIFConfigurationTool.DataClass;



namespace ONVIFConfigurationTool
{
    public partial class MainForm : ONVIFConfigurationTool.Common.CommonForm
    {
        //MainFormの項目選択後発生GUIイベント群
        private void comboBoxExt_MetadataConfiguration_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected configuration and profile are read first, and the shared _editprofile
            // is copied to a local so the rest of the handler works on one object.
            MetadataConfigurationItem config = GetSelectedMetadataConfigurationItem();
            ProfileItem profileitem = GetSelectedProfileItem();

            Profile editprofile = _editprofile;
            // This line reads Profile only when a profile is selected, and yields null
            // otherwise.
            Profile profile = (profileitem != null) ? profileitem.Profile : null;

            // The edit profile is changed only when a configuration item, a working profile and a
            // selected profile all exist. The selected profile itself is only checked, never
            // written.
            if ((config != null) && (editprofile != null) && (profile != null))
            {
                // Both branches store the item's MetadataConfiguration, so an item holding null
                // removes the metadata configuration from the edit profile.
                if (config.MetadataConfiguration != null)
                {
                    editprofile.MetadataConfiguration = config.MetadataConfiguration;
                }
                else
                {
                    editprofile.MetadataConfiguration = null;
                }
            }

            // When _isUpdateProfile is true, the edit profile is still changed above, but the
            // table repaint and the tree view update are skipped.
            if (_isUpdateProfile == false)
            {
                //メタデータ更新時、ConfigurationTableを他情報の表示と同じタイミングで表示する。
                tableLayoutPanel_SelectConfiguration.Refresh();

                // With no edit profile the tree is given no configuration.
                UpdateMetadataConfigurationTreeView(profileitem, (editprofile != null) ? editprofile.MetadataConfiguration : null);
            }
        }

        /// <summary>
        /// Mirrors the metadata handler for the PTZ row: the same null checks, the same clearing
        /// when the item's configuration is null, and the same _isUpdateProfile gate.
        /// </summary>
        private void comboBoxExt_PTZConfiguration_SelectedIndexChanged(object sender, EventArgs e)
        {
            PTZConfigurationItem config = GetSelectedPTZConfigurationItem();
            ProfileItem profileitem = GetSelectedProfileItem();

            Profile editprofile = _editprofile;
            Profile profile = (profileitem != null) ? profileitem.Profile : null;

            if ((config != null) && (editprofile != null) && (profile != null))
            {
                if (config.PTZConfiguration != null)
                {
                    editprofile.PTZConfiguration = config.PTZConfiguration;
                }
                else
                {
                    editprofile.PTZConfiguration = null;
                }
            }


            if (_isUpdateProfile == false)
            {
                //PTZ更新時、ConfigurationTableを他情報の表示と同じタイミングで表示する。
                tableLayoutPanel_SelectConfiguration.Refresh();

                // The Refresh just above repaints the table and reruns CellPaint, so row 7 turns
                // pink or back to normal right away.
                UpdatePTZConfigurationTreeView(profileitem, (editprofile != null) ? editprofile.PTZConfiguration : null);
            }
        }

        // 背景色塗り
        private void tableLayoutPanel_SelectConfiguration_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Only column 1 is colored, and only when both an original and a working profile
            // exist. Rows 0 to 7 stand for the eight configuration kinds in the order of the case
            // labels.
            if (e.Column == 1)
            {
                if ((_originalprofile != null) && (_editprofile != null))
                {
                    // The comparison uses these locals, so reassigning the fields while painting
                    // cannot mix two profiles.
                    Profile originalprofile = _originalprofile;
                    Profile editprofile = _editprofile;

                    bool isChange = false;

                    // Each row follows one rule: both configurations present with different
                    // tokens, or exactly one present, marks a change, and both absent means no
                    // change. Tokens A and B paint the cell, A and A do not, and A against none
                    // does.
                    switch (e.Row)
                    {
                        case 0: //VSC
                            if ((originalprofile.VideoSourceConfiguration != null) && (editprofile.VideoSourceConfiguration != null))
                            {
                                if (string.Compare(originalprofile.VideoSourceConfiguration.token, editprofile.VideoSourceConfiguration.token) != 0)
                                {
                                    isChange = true;
                                }
                            }
                            else if ((originalprofile.VideoSourceConfiguration != null) || (editprofile.VideoSourceConfiguration != null))
                            {
                                isChange = true;
                            }

                            break;

                        case 1: //VEC
                            if ((originalprofile.VideoEncoderConfiguration != null) && (editprofile.VideoEncoderConfiguration != null))
                            {
                                if (string.Compare(originalprofile.VideoEncoderConfiguration.token, editprofile.VideoEncoderConfiguration.token) != 0)
                                {
                                    isChange = true;
                                }
                            }
                            else if ((originalprofile.VideoEncoderConfiguration != null) || (editprofile.VideoEncoderConfiguration != null))
                            {
                                isChange = true;
                            }

                            break;

                        case 2: //ASC

                            if ((originalprofile.AudioSourceConfiguration != null) && (editprofile.AudioSourceConfiguration != null))
                            {
                                if (string.Compare(originalprofile.AudioSourceConfiguration.token, editprofile.AudioSourceConfiguration.token) != 0)
                                {
                                    isChange = true;
                                }
                            }
                            else if ((originalprofile.AudioSourceConfiguration != null) || (editprofile.AudioSourceConfiguration != null))
                            {
                                isChange = true;
                            }

                            break;

                        case 3: //AEC
                            if ((originalprofile.AudioEncoderConfiguration != null) && (editprofile.AudioEncoderConfiguration != null))
                            {
                                if (string.Compare(originalprofile.AudioEncoderConfiguration.token, editprofile.AudioEncoderConfiguration.token) != 0)
                                {
                                    isChange = true;
                                }
                            }
                            else if ((originalprofile.AudioEncoderConfiguration != null) || (editprofile.AudioEncoderConfiguration != null))
                            {
                                isChange = true;
                            }

                            break;

                        case 4: //AOC
                            // Audio output and decoder configurations sit under Extension, which
                            // may itself be null. org and edit fold both null levels into one flag
                            // each, and when both Extensions are null the row counts as unchanged.
                            if ((originalprofile.Extension != null) || (editprofile.Extension != null))
                            {
                                bool org = false;
                                bool edit = false;
                                if ((originalprofile.Extension != null) && (originalprofile.Extension.AudioOutputConfiguration != null)) org = true;
                                if ((editprofile.Extension != null) && (editprofile.Extension.AudioOutputConfiguration != null)) edit = true;

                                if (org && edit)
                                {
                                    if (string.Compare(originalprofile.Extension.AudioOutputConfiguration.token, editprofile.Extension.AudioOutputConfiguration.token) != 0)
                                    {
                                        isChange = true;
                                    }
                                }
                                else if (org || edit)
                                {
                                    isChange = true;
                                }
                            }

                            break;

                        case 5: //ADC
                            if ((originalprofile.Extension != null) || (editprofile.Extension != null))
                            {
                                bool org = false;
                                bool edit = false;
                                if ((originalprofile.Extension != null) && (originalprofile.Extension.AudioDecoderConfiguration != null)) org = true;
                                if ((editprofile.Extension != null) && (editprofile.Extension.AudioDecoderConfiguration != null)) edit = true;

                                if (org && edit)
                                {
                                    if (string.Compare(originalprofile.Extension.AudioDecoderConfiguration.token, editprofile.Extension.AudioDecoderConfiguration.token) != 0)
                                    {
                                        isChange = true;
                                    }
                                }
                                else if (org || edit)
                                {
                                    isChange = true;
                                }
                            }

                            break;

                        case 6: //MC
                            if ((originalprofile.MetadataConfiguration != null) && (editprofile.MetadataConfiguration != null))
                            {
                                if (string.Compare(originalprofile.MetadataConfiguration.token, editprofile.MetadataConfiguration.token) != 0)
                                {
                                    isChange = true;
                                }
                            }
                            else if ((originalprofile.MetadataConfiguration != null) || (editprofile.MetadataConfiguration != null))
                            {
                                isChange = true;
                            }

                            break;

                        case 7: //PTZC
                            if ((originalprofile.PTZConfiguration != null) && (editprofile.PTZConfiguration != null))
                            {
                                if (string.Compare(originalprofile.PTZConfiguration.token, editprofile.PTZConfiguration.token) != 0)
                                {
                                    isChange = true;
                                }
                            }
                            else if ((originalprofile.PTZConfiguration != null) || (editprofile.PTZConfiguration != null))
                            {
                                isChange = true;
                            }

                            break;
                    }

                    if (isChange == true)
                    {
                        // Cells without a change are left untouched and keep the table's normal
                        // background.
                        e.Graphics.FillRectangle(Brushes.Pink, e.CellBounds);
                    }
                }
            }
        }


        #region Profile DataSet
        //MainForm.SetProfile.cs
        // Ok
        private void button_UpdateProfile_Click(object sender, EventArgs e)
        {
            // The Ok and Cancel buttons hand the work to UpdateProfile and ResetProfile without
            // any checks of their own.
            UpdateProfile();
        }

        // Cancel
        private void button_ResetProfile_Click(object sender, EventArgs e)
        {
            ResetProfile();
        }
        #endregion


        #region Report
        //MainForm.Report.cs
        private void button_GetReport_Click(object sender, EventArgs e)
        {
            GetReportFunc();
        }
        #endregion


        #region SaveLog
        //MainForm.Log.cs
        private void button_GetLog_Click(object sender, EventArgs e)
        {
            SaveLog();
        }
        #endregion


        #region Utility
        private void linkLabelExt_WebPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The URL comes from GetWebPageURL and is passed unchanged to OpenStandardWebBrowser.
            string url = GetWebPageURL();

            OpenStandardWebBrowser(url);
        }
        #endregion


        //他FormのイベントでMainFormのイベントを利用する項目
        #region Event LogEvent
        //MainForm.Log.cs
        private void MainForm_LogEvent(string logmsg, bool isLineLog)
        {
            // Both log sources feed LogFunc, which does its own UI-thread marshalling, so these
            // handlers may be raised from any thread.
            LogFunc(logmsg, isLineLog);
        }

        private void ExceptionMgr_LogEvent(string logmsg, bool isLineLog)
        {
            LogFunc(logmsg, isLineLog);
        }

        #endregion


    }
}
