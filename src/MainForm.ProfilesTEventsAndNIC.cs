/*
 * Handles part of the profile-editing tab and some form housekeeping. The audio decoder, metadata
 * and PTZ combo handlers write the chosen configuration into _editmediaprofile and then, unless
 * _isUpdateMediaProfile is set, refresh the selection table and the matching tree view. Refreshing
 * the table re-runs the CellPaint handler, which compares _originalmediaprofile with
 * _editmediaprofile row by row and paints changed rows pink, so the two profile fields are the
 * state these handlers share. CopyProfile builds a separate profile with its own ConfigurationSet.
 * The rest refreshes the NIC combo box from the live network adapters, resets the device list,
 * raises the URI update event, shows the readme and disposes components.
 */
using ONVIF;
using ONVIF.Discovery;
using ONVIF.Media2Service;
using ONVIF.ONVIF_Schema;
using ONVIFConfigurationTool.Common;
using ONVIFConfigurationTool.DataClass;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.MemoryMappedFiles;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ONVIFConfigurationTool
{
    public partial class MainForm : CommonForm
    {
        /// <summary>
        /// Puts the selected audio decoder configuration into the edited profile, or clears that
        /// slot when the chosen item carries no configuration (the None choice). Nothing is written
        /// unless the combo item, _editmediaprofile and the selected profile item are all present.
        /// </summary>
        private void comboBoxExt_AudioDecoderConfigurationT_SelectedIndexChanged(object sender, EventArgs e)
        {
            AudioDecoderConfigurationItem audioDecoderConfigurationItem = GetSelectedAudioDecoderConfigurationItemT();
            ProfileItem profileItem = GetSelectedProfileItemT();

            // Changes go to _editmediaprofile. The selected profile item's MediaProfile is only
            // checked for null and is never written here.
            MediaProfile srcprofiletemplete = _editmediaprofile;
            MediaProfile profile = (profileItem != null) ? profileItem.MediaProfile : null;

            //최소 None 으로 비우는 옵션이 선택된 경우 또한 생각해야 한다.
            //메디어 프로파일이 복사된 경우는 복사된 메디어 프로파일에 설정되도록 해야 한다.

            ONVIF.ONVIF_Schema.AudioDecoderConfiguration resultAudioDecoderConfiguration = null;

            // If any of the three is missing, the edited profile is left as it was and
            // resultAudioDecoderConfiguration stays null.
            if (audioDecoderConfigurationItem != null && srcprofiletemplete != null && profile != null)
            {
                //NONE 뎁스 체크 추가
                if (audioDecoderConfigurationItem.AudioDecoderConfiguration != null)
                {
                    // When Configurations is null, nothing is stored, and the tree view below is
                    // given null.
                    if (srcprofiletemplete.Configurations != null)
                    {
                        srcprofiletemplete.Configurations.AudioDecoder = audioDecoderConfigurationItem.AudioDecoderConfiguration;
                        // Read back from the profile, so the tree view shows exactly what the
                        // edited profile now holds.
                        resultAudioDecoderConfiguration = srcprofiletemplete.Configurations.AudioDecoder;
                    }
                }
                else
                {
                    // The None choice leaves resultAudioDecoderConfiguration null, so the tree
                    // view is cleared as well.
                    if (srcprofiletemplete.Configurations != null)
                    {
                        srcprofiletemplete.Configurations.AudioDecoder = null;
                    }
                }
            }

            //반드시 갱신이 되는게 맞다. 프로파일이 보정된 때에는 고려하지 않아도 된다.
            if (_isUpdateMediaProfile == false)
            {
                // Repainting the table makes CellPaint compare the tokens again, so the pink
                // marking follows the new choice at once. Both refreshes are skipped while
                // _isUpdateMediaProfile is true.
                tableLayoutPanel_SelectConfigurationT.Refresh();
                // Unlike the metadata and PTZ handlers, this passes the local result, which is
                // null whenever the guard above did not pass.
                UpdateAudioDecoderConfigurationTreeViewT(profileItem, resultAudioDecoderConfiguration);
            }
        }

        /// <summary>
        /// Same pattern as the audio decoder handler, for the metadata slot of the edited profile.
        /// </summary>
        private void comboBoxExt_MetadataConfigurationT_SelectedIndexChanged(object sender, EventArgs e)
        {
            MetadataConfigurationItem metadataConfigurationItem = GetSelectedMetadataConfigurationItemT();
            ProfileItem profileItem = GetSelectedProfileItemT();

            MediaProfile srcprofiletemplete = _editmediaprofile;
            MediaProfile profile = (profileItem != null) ? profileItem.MediaProfile : null;

            //최소 None 으로 비우는 옵션이 선택된 경우 또한 생각해야 한다.
            //메디어 프로파일이 복사된 경우는 복사된 메디어 프로파일에 설정되도록 해야 한다.
            if (metadataConfigurationItem != null && srcprofiletemplete != null && profile != null)
            {
                // Configurations is used here without its own null check, unlike the audio decoder
                // handler.
                if (metadataConfigurationItem.MetadataConfiguration != null)
                {
                    srcprofiletemplete.Configurations.Metadata = metadataConfigurationItem.MetadataConfiguration;
                }
                else
                {
                    srcprofiletemplete.Configurations.Metadata = null;
                }
            }

            //반드시 갱신이 되는게 맞다. 프로파일이 보정된 때에는 고려하지 않아도 된다.
            if (_isUpdateMediaProfile == false)
            {
                tableLayoutPanel_SelectConfigurationT.Refresh();
                // Passes whatever the edited profile holds after the guard. If the guard failed
                // but _editmediaprofile exists, the tree view gets the metadata the profile
                // already had rather than null.
                UpdateMetadataConfigurationTreeViewT(profileItem, srcprofiletemplete != null ? srcprofiletemplete.Configurations.Metadata : null);
            }
        }

        /// <summary>
        /// Same pattern again, for the PTZ slot of the edited profile.
        /// </summary>
        private void comboBoxExt_PTZConfigurationT_SelectedIndexChanged(object sender, EventArgs e)
        {
            PTZConfigurationItem ptzConfigurationItem = GetSelectedPTZConfigurationItemT();
            ProfileItem profileItem = GetSelectedProfileItemT();

            MediaProfile srcprofiletemplete = _editmediaprofile;
            MediaProfile profile = (profileItem != null) ? profileItem.MediaProfile : null;

            //최소 None 으로 비우는 옵션이 선택된 경우 또한 생각해야 한다.
            //메디어 프로파일이 복사된 경우는 복사된 메디어 프로파일에 설정되도록 해야 한다.
            if (ptzConfigurationItem != null && srcprofiletemplete != null && profile != null)
            {
                // A null PTZConfiguration on the item stands for the None choice and clears the
                // slot.
                if (ptzConfigurationItem.PTZConfiguration != null)
                {
                    srcprofiletemplete.Configurations.PTZ = ptzConfigurationItem.PTZConfiguration;
                }
                else
                {
                    srcprofiletemplete.Configurations.PTZ = null;
                }
            }

            //반드시 갱신이 되는게 맞다. 프로파일이 보정된 때에는 고려하지 않아도 된다.
            if (_isUpdateMediaProfile == false)
            {
                tableLayoutPanel_SelectConfigurationT.Refresh();
                // As with metadata, this falls back to the edited profile's current PTZ value when
                // nothing was written.
                UpdatePTZConfigurationTreeViewT(profileItem, srcprofiletemplete != null ? srcprofiletemplete.Configurations.PTZ : null);
            }
        }

        //프로파일 항목을 비교해서 색칠한다.
        private void tableLayoutPanel_SelectConfigurationT_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            //일부의 프로파일 구성에서 NPE가 발생했다.
            if (((e.Column == 1) && (this._originalmediaprofile != null && _editmediaprofile != null)))
            {
                // Upper is the profile as first loaded, Lower the one being edited. Only column 1
                // is painted, and only when both exist.
                MediaProfile UpperMediaProfile = this._originalmediaprofile;
                MediaProfile LowerMediaProfile = this._editmediaprofile;

                // Becomes true when a row's configuration differs between the two profiles, by
                // presence or by token.
                bool result = false;
                // Rows 0 to 7 map to VideoSource, VideoEncoder, AudioSource, AudioEncoder,
                // AudioOutput, AudioDecoder, Metadata and PTZ. Any other row is never marked, and
                // Analytics is not compared at all.
                switch (e.Row)
                {
                    case 0:
                        {
                            // When both sides exist, only their tokens are compared. The else
                            // branch catches the case where exactly one side exists. Both null
                            // counts as unchanged.
                            if ((UpperMediaProfile.Configurations.VideoSource != null && LowerMediaProfile.Configurations.VideoSource != null))
                            {
                                // String.Compare returns nonzero for any difference, including
                                // case, and treats two null tokens as equal. For example, tokens
                                // "V1" and "V2" give nonzero, so the row is marked.
                                if (String.Compare(UpperMediaProfile.Configurations.VideoSource.token, LowerMediaProfile.Configurations.VideoSource.token) != 0)
                                {
                                    result = true;
                                }
                            }
                            else if ((UpperMediaProfile.Configurations.VideoSource != null || LowerMediaProfile.Configurations.VideoSource != null))
                            {
                                result = true;
                            }
                        }
                        break;
                    case 1:
                        {
                            if ((UpperMediaProfile.Configurations.VideoEncoder != null && LowerMediaProfile.Configurations.VideoEncoder != null))
                            {
                                if (String.Compare(UpperMediaProfile.Configurations.VideoEncoder.token, LowerMediaProfile.Configurations.VideoEncoder.token) != 0)
                                {
                                    result = true;
                                }
                            }
                            else if ((UpperMediaProfile.Configurations.VideoEncoder != null || LowerMediaProfile.Configurations.VideoEncoder != null))
                            {
                                result = true;
                            }
                        }
                        break;
                    case 2:
                        {
                            if ((UpperMediaProfile.Configurations.AudioSource != null && LowerMediaProfile.Configurations.AudioSource != null))
                            {
                                if (String.Compare(UpperMediaProfile.Configurations.AudioSource.token, LowerMediaProfile.Configurations.AudioSource.token) != 0)
                                {
                                    result = true;
                                }
                            }
                            else if ((UpperMediaProfile.Configurations.AudioSource != null || LowerMediaProfile.Configurations.AudioSource != null))
                            {
                                result = true;
                            }
                        }
                        break;
                    case 3:
                        {
                            if ((UpperMediaProfile.Configurations.AudioEncoder != null && LowerMediaProfile.Configurations.AudioEncoder != null))
                            {
                                if (String.Compare(UpperMediaProfile.Configurations.AudioEncoder.token, LowerMediaProfile.Configurations.AudioEncoder.token) != 0)
                                {
                                    result = true;
                                }
                            }
                            else if ((UpperMediaProfile.Configurations.AudioEncoder != null || LowerMediaProfile.Configurations.AudioEncoder != null))
                            {
                                result = true;
                            }
                        }
                        break;
                    case 4:
                        {
                            if ((UpperMediaProfile.Configurations.AudioOutput != null && LowerMediaProfile.Configurations.AudioOutput != null))
                            {
                                if (String.Compare(UpperMediaProfile.Configurations.AudioOutput.token, LowerMediaProfile.Configurations.AudioOutput.token) != 0)
                                {
                                    result = true;
                                }
                            }
                            else if ((UpperMediaProfile.Configurations.AudioOutput != null || LowerMediaProfile.Configurations.AudioOutput != null))
                            {
                                result = true;
                            }
                        }
                        break;
                    // Row 5 is the slot written by the audio decoder combo handler above.
                    case 5:
                        {
                            if ((UpperMediaProfile.Configurations.AudioDecoder != null && LowerMediaProfile.Configurations.AudioDecoder != null))
                            {
                                if (String.Compare(UpperMediaProfile.Configurations.AudioDecoder.token, LowerMediaProfile.Configurations.AudioDecoder.token) != 0)
                                {
                                    result = true;
                                }
                            }
                            else if ((UpperMediaProfile.Configurations.AudioDecoder != null || LowerMediaProfile.Configurations.AudioDecoder != null))
                            {
                                result = true;
                            }
                        }
                        break;
                    // Rows 6 and 7 are the metadata and PTZ slots set by the other two combo
                    // handlers.
                    case 6:
                        {
                            if ((UpperMediaProfile.Configurations.Metadata != null && LowerMediaProfile.Configurations.Metadata != null))
                            {
                                if (String.Compare(UpperMediaProfile.Configurations.Metadata.token, LowerMediaProfile.Configurations.Metadata.token) != 0)
                                {
                                    result = true;
                                }
                            }
                            else if ((UpperMediaProfile.Configurations.Metadata != null || LowerMediaProfile.Configurations.Metadata != null))
                            {
                                result = true;
                            }
                        }
                        break;
                    case 7:
                        {
                            if ((UpperMediaProfile.Configurations.PTZ != null && LowerMediaProfile.Configurations.PTZ != null))
                            {
                                if (String.Compare(UpperMediaProfile.Configurations.PTZ.token, LowerMediaProfile.Configurations.PTZ.token) != 0)
                                {
                                    result = true;
                                }
                            }
                            else if ((UpperMediaProfile.Configurations.PTZ != null || LowerMediaProfile.Configurations.PTZ != null))
                            {
                                result = true;
                            }
                        }
                        break;
                    default: break;
                }

                if (result)
                {
                    // Fills the whole cell with pink to flag that the edited profile differs from
                    // the original in this row.
                    e.Graphics.FillRectangle(System.Drawing.Brushes.Pink, e.CellBounds);
                }
            }
        }

        /// <summary>
        /// Owner-drawn tab headers. Every tab gets a light gray background with black text, except
        /// tab index 1, which gets a darker gray while _activeProfileT is 0.
        /// </summary>
        private void TabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            string tabName = ((TabControl)sender).TabPages[e.Index].Text;
            Brush fontBrush = Brushes.Black;
            Brush backBrush = Brushes.LightGray;

            if ((this._activeProfileT == 0) && e.Index == 1)
            {
                fontBrush = Brushes.Black;
                backBrush = Brushes.Gray;
            }

            // Centres the tab caption both horizontally and vertically within the tab bounds.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            // The background is filled before the text is drawn, so the caption stays visible on
            // top of it.
            e.Graphics.FillRectangle(backBrush, e.Bounds);
            e.Graphics.DrawString(tabName, e.Font, fontBrush, e.Bounds, sf);
        }

        /// <summary>
        /// Builds a new MediaProfile with a new ConfigurationSet and assigns the name, token, fixed
        /// flags and nine configuration slots from the source. Both profile and
        /// profile.Configurations must be non-null.
        /// </summary>
        private MediaProfile CopyProfile(MediaProfile profile)
        {
            MediaProfile srcprofiletemplete = new MediaProfile();
            // Because the ConfigurationSet is new, setting a slot on the copy, as the combo
            // handlers do, leaves the source profile's slot unchanged.
            srcprofiletemplete.Configurations = new ConfigurationSet();

            srcprofiletemplete.Configurations.AudioEncoder = profile.Configurations.AudioEncoder;
            srcprofiletemplete.Configurations.AudioSource = profile.Configurations.AudioSource;
            srcprofiletemplete.Configurations.AudioDecoder = profile.Configurations.AudioDecoder;
            srcprofiletemplete.Configurations.AudioOutput = profile.Configurations.AudioOutput;
            // fixedSpecified is copied together with fixed, so the copy keeps whether the fixed
            // flag counts as present.
            srcprofiletemplete.@fixed = profile.@fixed;
            srcprofiletemplete.fixedSpecified = profile.fixedSpecified;
            srcprofiletemplete.Configurations.Metadata = profile.Configurations.Metadata;
            srcprofiletemplete.Name = profile.Name;
            srcprofiletemplete.Configurations.PTZ = profile.Configurations.PTZ;
            srcprofiletemplete.token = profile.token;
            srcprofiletemplete.Configurations.Analytics = profile.Configurations.Analytics;
            srcprofiletemplete.Configurations.VideoEncoder = profile.Configurations.VideoEncoder;
            srcprofiletemplete.Configurations.VideoSource = profile.Configurations.VideoSource;

            return srcprofiletemplete;
        }


        #region Update URI Event

        //2019/07/01 add ws-authentication
        private void OnUpdateSnapshotAndStreamURIEventT()
        {
            // 이벤트가 널이 아니면 실행
            if (UpdateSnapshotAndStreamURIEventT != null)
                UpdateSnapshotAndStreamURIEventT();
        }

        /// <summary>
        /// Refreshes the stream URI first and then the snapshot, in that order.
        /// </summary>
        private void MainForm_UpdateSnapshotAndStreamURIEventT()
        {
            UpdateStreamUriT();
            UpdateSnapshotT();
        }

        #endregion

        /// <summary>
        /// Syncs comboBoxExt_NIC with the IPv4 and IPv6 unicast addresses of every non-loopback
        /// adapter that is up. It adds addresses not yet listed, then removes items whose text no
        /// longer contains any current address.
        /// </summary>
        private void ResetNIC()
        {
            int toselidx = 0;
            int cnt = 0;
            int idx = 0;
            // ic collects the current addresses, each followed by " (", as match keys. delidx
            // collects the indexes of stale items. Both are fixed at 100 entries.
            int[] delidx = new int[100];
            string[] ic = new string[100];
            // Any exception ends the scan silently, for example an IndexOutOfRangeException from a
            // 101st address in ic. The cleanup below then runs with the keys gathered so far.
            try
            {
                foreach (System.Net.NetworkInformation.NetworkInterface networkInterface in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    {
                        // Remembers the selection before anything is removed. It stays 0 if there
                        // is no non-loopback adapter.
                        toselidx = comboBoxExt_NIC.SelectedIndex;
                        if (networkInterface.OperationalStatus == OperationalStatus.Up)
                        {
                            IPInterfaceProperties iPInterfaceProperties = networkInterface.GetIPProperties();
                            if (iPInterfaceProperties != null)
                            {
                                // IPv4 addresses are handled in this first pass and IPv6 in the
                                // next, so an adapter's IPv4 entries are added ahead of its IPv6
                                // ones.
                                foreach (UnicastIPAddressInformation ip in iPInterfaceProperties.UnicastAddresses)
                                {
                                    if (ip != null && ip.Address != null && ip.Address.AddressFamily == AddressFamily.InterNetwork)
                                    {
                                        bool dup = false;
                                        // The key is recorded even when the address is already
                                        // listed, so the item survives the stale check below.
                                        ic[cnt] = ip.Address.ToString() + " (";
                                        cnt++;
                                        for (int i = 0; i < comboBoxExt_NIC.Items.Count; i++)
                                        {
                                            // An address counts as already listed when some item's
                                            // text contains it followed by " (".
                                            if (comboBoxExt_NIC.Items[i].ToString().IndexOf(ip.Address.ToString() + " (") != -1)
                                                dup = true;
                                        }
                                        if (!dup)
                                            comboBoxExt_NIC.Items.Add(new NICData(networkInterface, ip));
                                    }
                                }
                                // Second pass over the same addresses, taking only IPv6 ones, with
                                // the same key and duplicate handling.
                                foreach (UnicastIPAddressInformation ip in iPInterfaceProperties.UnicastAddresses)
                                {
                                    if (ip != null && ip.Address != null && ip.Address.AddressFamily == AddressFamily.InterNetworkV6)
                                    {
                                        bool dup = false;
                                        ic[cnt] = ip.Address.ToString() + " (";
                                        cnt++;
                                        for (int i = 0; i < comboBoxExt_NIC.Items.Count; i++)
                                        {
                                            if (comboBoxExt_NIC.Items[i].ToString().IndexOf(ip.Address.ToString() + " (") != -1)
                                                dup = true;
                                        }
                                        if (!dup)
                                            comboBoxExt_NIC.Items.Add(new NICData(networkInterface, ip));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            // Stale check: an item stays when its text contains any collected key. Otherwise its
            // index goes into delidx in ascending order.
            if (comboBoxExt_NIC.Items.Count > 0)
            {
                // i fixes the item count at the start, and j walks every item once.
                for (int i = comboBoxExt_NIC.Items.Count, j = 0; j < i; j++)
                {
                    bool notusing = false;
                    for (int p = 0; p < ic.Length; p++)
                    {
                        string nic = comboBoxExt_NIC.Items[j].ToString();
                        // Keys are stored from index 0 with no gaps, so the first null ends the
                        // list.
                        if (ic[p] == null)
                            break;
                        if (nic.IndexOf(ic[p]) != -1)
                        {
                            // notusing being true means the item matched a current address and is
                            // kept.
                            notusing = true;
                            break;
                        }
                    }
                    if (!notusing)
                    {
                        delidx[idx] = j;
                        idx++;
                    }
                }
                // The earlier selection is set again before any removal, so toselidx refers to the
                // list as it was before stale items are taken out.
                if (comboBoxExt_NIC.Items.Count > 0)
                    comboBoxExt_NIC.SelectedIndex = toselidx;
                else if (comboBoxExt_NIC.Items.Count == 0)
                    comboBoxExt_NIC.SelectedIndex = 0;
                // When every item is stale, the combo box is cleared in one step.
                if (comboBoxExt_NIC.Items.Count == idx)
                {
                    comboBoxExt_NIC.Items.Clear();
                }
                else
                {
                    // Removing from the highest stored index down keeps the lower indexes valid.
                    // For example, with stale indexes {1, 3}, item 3 is removed first and then
                    // item 1.
                    for (int i = idx - 1; i >= 0; i--)
                    {
                        comboBoxExt_NIC.Items.RemoveAt(delidx[i]);
                        comboBoxExt_NIC.Items.Remove(delidx[i]);
                    }
                }
            }
            // Forces an immediate repaint of any invalidated area of the combo box.
            comboBoxExt_NIC.Update();
        }

        /// <summary>
        /// Resets the device counters, empties the list view and replaces both lookup dictionaries
        /// with new, empty ones.
        /// </summary>
        private void InitDeviceList()
        {
            _manualDeviceNum = 0;

            _deviceno = 0;
            listView_DeviceList.Items.Clear();

            // _PMdic is keyed by string to ProbeMatchInfo and _Devicedic to DeviceInfo, so both
            // start with no entries after a reset.
            _PMdic = new Dictionary<string, ProbeMatchInfo>();
            _Devicedic = new Dictionary<string, DeviceInfo>();
        }

        private void readmeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the readme as a modal dialog in the configured language. The using block
            // disposes it once it closes.
            using (ReadmeForm frm = new ReadmeForm(GlobalSettings.AppConfig.LanguageNo))
            {
                frm.ShowDialog();
                frm.Close();
            }
        }

        /// <summary>
        /// Disposes the designer's components container when called with disposing true, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
