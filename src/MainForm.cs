/*
 * Backs the main window of the ONVIF configuration tool: it keeps a device list filled by
 * discovery probe matches or by manual entry, and lets the user pick and edit a media profile's
 * configurations. Discovery results arrive through discoveryMgr_getProbeMatchEvent and go to
 * AddProbeMatch, while manual entries are capped by a shared counter guarded with
 * _lockManualDeviceNum. Each configuration combo box writes its selected configuration into the
 * working profile _editprofile, and rebuilds its tree view only while _isUpdateProfile is false.
 * Public events are raised through small helpers that skip the call when nobody has subscribed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ServiceModel;
using System.Threading;

// ONVIF
using ONVIF.ONVIF_Schema;
using ONVIF.Discovery;

using Test = System.Diagnostics.Debug;
using ONVIFConfigurationTool.Common;

namespace ONVIFConfigurationTool
{
    public partial class MainForm : CommonForm
    {
        #region --- PROPERTIES ---
        DiscoveryMgr _discoveryMgr;
        Dictionary<string, ProbeMatchInfo> _PMdic;
        Dictionary<string, DeviceInfo> _Devicedic;

        /// <summary>
        /// Unless its SynchronizingObject is set, a System.Timers.Timer raises Elapsed on a
        /// thread-pool thread, so snapshottimer_Elapsed can run UpdateSnapshot off the UI thread.
        /// </summary>
        System.Timers.Timer _snapshottimer;
        /// <summary>
        /// Working profile that the configuration combo box handlers write into; they change it
        /// only while the selected ProfileItem also carries a non-null Profile.
        /// </summary>
        Profile _editprofile;
        ONVIF.Media2Service.MediaProfile _editmediaprofile;

        Profile _originalprofile;
        ONVIF.Media2Service.MediaProfile _originalmediaprofile;

        /// <summary>
        /// While true, the combo box handlers still store the selection in _editprofile but skip
        /// the panel refresh and the tree view rebuild.
        /// </summary>
        bool _isUpdateProfile;
        bool _isUpdateMediaProfile;

        TreeNode _orgVideoSourceConfNode;
        TreeNode _orgVideoEncoderConfNode;
        TreeNode _orgAudioSourceConfNode;
        TreeNode _orgAudioEncoderConfNode;
        TreeNode _orgAudioOutputConfNode;
        TreeNode _orgAudioDecoderConfNode;
        TreeNode _orgMetadataConfNode;
        TreeNode _orgPtzConfNode;
        
        TreeNode _orgVideoSourceConfNodeT;
        TreeNode _orgVideoEncoderConfNodeT;
        TreeNode _orgAudioSourceConfNodeT;
        TreeNode _orgAudioEncoderConfNodeT;
        TreeNode _orgAudioOutputConfNodeT;
        TreeNode _orgAudioDecoderConfNodeT;
        TreeNode _orgMetadataConfNodeT;
        TreeNode _orgPtzConfNodeT;

        Thread _getdeviceinformationThread;

        DeviceListItemComparer _deviceitemSorter;
        /// <summary>
        /// Number of devices added by hand; read and incremented only under _lockManualDeviceNum
        /// and compared against GlobalSettings.AppConfig.ManualAddDeviceMax.
        /// </summary>
        uint _manualDeviceNum;

        DeviceListItem _cachedDeviceListItem;
        uint _deviceno;

        /// <summary>
        /// Namespace string of the ONVIF Media2 service WSDL.
        /// </summary>
        const string M2URL = "http://www.onvif.org/ver20/media/wsdl";

        // Configuration (Select)
        const string ConfEnum_All = "All";
        const string ConfEnum_VideoSource = "VideoSource";
        const string ConfEnum_VideoEncoder = "VideoEncoder";
        const string ConfEnum_AudioSource = "AudioSource";
        const string ConfEnum_AudioEncoder = "AudioEncoder";
        const string ConfEnum_AudioOutput = "AudioOutput";
        const string ConfEnum_AudioDecoder = "AudioDecoder";
        const string ConfEnum_Metadata = "Metadata";
        const string ConfEnum_Analytics = "Analytics";
        const string ConfEnum_PTZ = "PTZ";

        //  Profile (Suitable Encoder)
        const string ProfileEnum_Simple  = "Simple";
        const string ProfileEnum_AdvSimple  = "AdvancedSimple";
        const string ProfileEnum_Baseline  = "Baseline";
        const string ProfileEnum_Main  = "Main";
        const string ProfileEnum_Main10 = "Main10";
        const string ProfileEnum_High  = "High";
        const string ProfileEnum_Extended  = "Extended";

        // AudioEncoding
        const string AudioEncEnum_PCMU = "PCMU";
        const string AudioEncEnum_G726 = "G726";
        const string AudioEncEnum_MP4_LATM = "MP4A-LATM";

        // VideoEncoding
        const string VideoEncEnum_JPEG = "JPEG";
        const string VideoEncEnum_MPV4_ES = "MPV4-ES";
        const string VideoEncEnum_H264 = "H264";
        const string VideoEncEnum_H265 = "H265";

        const int PROFILET_ACTIVE = 1;
        const int PROFILET_NONACTIVE = 0;
        const string MSG_CONFLICT = "Conflict when using new settings";

        uint _activeProfileT;
        ulong _startflag;
        bool _incompatible;
        #endregion

        #region --- CONTROLS ---
        private System.ComponentModel.IContainer components;
        #endregion

        #region --- EVENTS ---
        public event ProgressBarUpdateMarqueeEventHandler ProgressBarUpdateMarqueeEvent;
        /// <summary>
        /// A C# event with no subscribers is null, and invoking it would throw
        /// NullReferenceException, so each On* helper checks for null first.
        /// </summary>
        void OnProgressBarUpdateMarqueeEvent(bool isMarquee)
        {
            if (ProgressBarUpdateMarqueeEvent != null)
            {
                ProgressBarUpdateMarqueeEvent(isMarquee);
            }
        }

        public event SnapShotImageUpdatedEventHandler SnapShotImageUpdatedEvent;
        void OnSnapShotImageUpdated(string imageLocation)
        {
            if (SnapShotImageUpdatedEvent != null)
            {
                SnapShotImageUpdatedEvent(imageLocation);
            }
        }

        public event LogEventHandler LogEvent;
        /// <summary>
        /// Every log line raised here passes false as the second handler argument.
        /// </summary>
        void OnLogEvent(string logmsg)
        {
            if (LogEvent != null)
            {
                LogEvent(logmsg, false);
            }
        }

        public event UpdateSnapshotAndStreamURIEventHandler UpdateSnapshotAndStreamURIEvent;
        public event UpdateSnapshotAndStreamURIEventHandlerT UpdateSnapshotAndStreamURIEventT;
        /// <summary>
        /// Raises only UpdateSnapshotAndStreamURIEvent; the T variant declared above is not raised
        /// by this helper.
        /// </summary>
        void OnUpdateSnapshotAndStreamURIEvent()
        {
            if (UpdateSnapshotAndStreamURIEvent != null)
            {
                UpdateSnapshotAndStreamURIEvent();
            }
        }
        #endregion

        #region --- CONCRETE FUNCTIONS ---
        /// <summary>
        /// With owner-drawn tabs, resizing can leave stale tab titles, so the whole tab control is
        /// repainted.
        /// </summary>
        void MainForm_Resize(object sender, EventArgs e)
        {
            // Force the repaint of page title.
            tabControl1.Refresh();
        }

        /// <summary>
        /// Sets up owner drawing of the tab titles before any probing starts, so
        /// TabControl1_DrawItem paints the headers from the first paint on.
        /// </summary>
        void MainForm_Load(object sender, EventArgs e)
        {
            // ▼▼ Title(TabControl) ▼▼
            // (1) Fix the tab size
            tabControl1.SizeMode = TabSizeMode.Fixed;
            // (2) Draw the Title(TabControl) by the owner
            tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            // In Fixed size mode every tab header takes this size whatever its text, for example a
            // short and a long title both get an 80 by 30 pixel header.
            tabControl1.ItemSize = new Size(80, 30);
            // (3) Paint the characters in the Title.
            this.tabControl1.DrawItem += new DrawItemEventHandler(this.TabControl1_DrawItem);

            // A probe at startup runs only when the application configuration asks for it;
            // otherwise the list stays empty until the search button is used.
            if (GlobalSettings.AppConfig.AppStartWithProbe == true)
            {
                SearchDevice();
            }
        }

        /// <summary>
        /// Runs after the form has closed, so component cleanup happens once the window is gone.
        /// </summary>
        void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            CloseMyComponent();
        }

        void toolStripMenuItem_Version_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after the explicit Close, even if ShowDialog
            // throws.
            using (VersionForm versionForm = new VersionForm())
            {
                versionForm.ShowDialog();
                versionForm.Close();
            }
        }

        /// <summary>
        /// Refreshes the stream URI before the snapshot, in that order.
        /// </summary>
        void MainForm_UpdateSnapshotAndStreamURIEvent()
        {
            UpdateStreamUri();
            UpdateSnapshot();
        }

        void button_SearchDevice_Click(object sender, EventArgs e)
        {
            SearchDevice();
        }

        /// <summary>
        /// The limit is checked under the lock, the modal dialog runs outside it, and the counter
        /// is taken again under the lock only when the user confirms. Example with a maximum of 3:
        /// at count 3 the limit message is shown and no dialog opens; at count 2 the dialog opens
        /// and OK raises the count to 3, while Cancel leaves it at 2.
        /// </summary>
        void button_AddDevice_Click(object sender, EventArgs e)
        {
            bool isMaxManual = false;
            
            lock (_lockManualDeviceNum)
            {
                if (GlobalSettings.AppConfig.ManualAddDeviceMax <= _manualDeviceNum)
                {
                    isMaxManual = true;
                }
            }

            // Showing the dialog outside the lock keeps other threads that need
            // _lockManualDeviceNum from waiting on user input.
            if (isMaxManual == false)
            {
                using (AddDeviceForm addDeviceForm = new AddDeviceForm())
                {
                    if (DialogResult.OK == addDeviceForm.ShowDialog())
                    {
                        lock (_lockManualDeviceNum)
                        {
                            _manualDeviceNum++;
                        }
                        string accessURI = addDeviceForm.AccessURI;
                        string deviceName = addDeviceForm.DeviceName;
                        string model = addDeviceForm.DeviceModel;

                        // Builds the list entry from the three values typed in the dialog, logs
                        // its access URI, then hands it to AddDeviceList.
                        DeviceListItem devicelistItem = new DeviceListItem(accessURI, deviceName, model);
                        OnLogEvent("Add Device(Manual):" + devicelistItem.ONVIFAccessURI);
                        AddDeviceList(devicelistItem);
                    }

                    addDeviceForm.Close();
                }
            }
            else
            {
                MSGBoxCtrl.ShowMessageBox14();
            }
        }

        void button_RemoveDevice_Click(object sender, EventArgs e)
        {
            RemoveDeviceList();
        }

        /// <summary>
        /// Probe matches from the discovery manager are forwarded unchanged to AddProbeMatch.
        /// </summary>
        void discoveryMgr_getProbeMatchEvent(ProbeMatchInfo pminfo)
        {
            AddProbeMatch(pminfo);
        }

        void listView_DeviceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectChangedDeviceList();
        }

        void snapshottimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            UpdateSnapshot();
        }

        /// <summary>
        /// Does nothing when no sorter has been set up; otherwise sorts by the clicked column and
        /// renumbers the rows, on the UI thread.
        /// </summary>
        void listView_DeviceList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (_deviceitemSorter != null)
            {
                _deviceitemSorter.Column = e.Column;
                // Sorting and renumbering touch the ListView, so the work is wrapped in a delegate
                // that can be marshalled to the UI thread.
                MethodInvoker mi = delegate
                {
                    //Stop drawing the device list
                    listView_DeviceList.SuspendLayout();
                    listView_DeviceList.Sort();

                    // After sorting, row numbers are rewritten to match the new order, for example
                    // three rows sorted by name get ViewNo "1", "2" and "3" from top to bottom.
                    int i = 1;
                    foreach (DeviceListItem devitem in listView_DeviceList.Items)
                    {
                        devitem.ViewNo = i.ToString();
                        i++;
                    }

                    //Start drawing the device list
                    listView_DeviceList.ResumeLayout();
                };
                
                // Invoke blocks the calling thread until the delegate finishes on the UI thread;
                // on the UI thread it runs directly.
                if (this.InvokeRequired)
                {
                    this.Invoke(mi);
                }
                else
                {
                    mi();
                }
            }
        }

        void comboBoxExt_SelectProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as cast gives null for no selection or for an item that is not a ProfileItem,
            // and then no profile information is loaded.
            ProfileItem profileItem = comboBoxExt_SelectProfile.SelectedItem as ProfileItem;

            if (profileItem != null)
            {
                UpdateProfileInformation(profileItem);
            }
        }

        void button_CreateProfile_Click(object sender, EventArgs e)
        {
            CreateProfile();
        }

        void button_DeleteProfile_Click(object sender, EventArgs e)
        {
            DeleteProfile();
        }

        /// <summary>
        /// Each edit button requires a selected item of the matching configuration type with a
        /// non-empty token; a missing item, an item of another type, or an empty token shows the
        /// same message box and skips the edit.
        /// </summary>
        void button_EditVideoSourceConfiguration_Click(object sender, EventArgs e)
        {
            VideoSourceConfigurationItem videoSourceConfigurationItem = comboBoxExt_VideoSourceConfiguration.SelectedItem as VideoSourceConfigurationItem;

            if ((videoSourceConfigurationItem == null) || (String.IsNullOrEmpty(videoSourceConfigurationItem.token) == true))
            {
                MSGBoxCtrl.ShowMessageBox10();
                return;
            }

                Edit_VideoSourceConfiguration();
        }

        /// <summary>
        /// Same token check as the video source button, for the selected video encoder
        /// configuration.
        /// </summary>
        void button_EditVideoEncoderConfiguration_Click(object sender, EventArgs e)
        {
            VideoEncoderConfigurationItem videoEncoderConfigurationItem = comboBoxExt_VideoEncoderConfiguration.SelectedItem as VideoEncoderConfigurationItem;

            if ((videoEncoderConfigurationItem == null) || (String.IsNullOrEmpty(videoEncoderConfigurationItem.token) == true))
            {
                MSGBoxCtrl.ShowMessageBox10();
                return;
            }

                Edit_VideoEncoderConfiguration();
        }

        /// <summary>
        /// Same token check, for the selected audio source configuration.
        /// </summary>
        void button_EditAudioSourceConfiguration_Click(object sender, EventArgs e)
        {
            AudioSourceConfigurationItem audioSourceConfigurationItem = comboBoxExt_AudioSourceConfiguration.SelectedItem as AudioSourceConfigurationItem;

            if ((audioSourceConfigurationItem == null) || (String.IsNullOrEmpty(audioSourceConfigurationItem.token) == true))
            {
                MSGBoxCtrl.ShowMessageBox10();
                return;
            }

                Edit_AudioSourceConfiguration();
        }

        /// <summary>
        /// Same token check, for the selected audio encoder configuration.
        /// </summary>
        void button_EditAudioEncoderConfiguration_Click(object sender, EventArgs e)
        {
            AudioEncoderConfigurationItem audioEncoderConfigurationItem = comboBoxExt_AudioEncoderConfiguration.SelectedItem as AudioEncoderConfigurationItem;

            if ((audioEncoderConfigurationItem == null) || (String.IsNullOrEmpty(audioEncoderConfigurationItem.token) == true))
            {
                MSGBoxCtrl.ShowMessageBox10();
                return;
            }

                Edit_AudioEncoderConfiguration();
        }

        /// <summary>
        /// Same token check, for the selected audio output configuration.
        /// </summary>
        void button_EditAudioOutputConfiguration_Click(object sender, EventArgs e)
        {
            AudioOutputConfigurationItem audioOutputConfigurationItem = comboBoxExt_AudioOutputConfiguration.SelectedItem as AudioOutputConfigurationItem;

            if ((audioOutputConfigurationItem == null) || (String.IsNullOrEmpty(audioOutputConfigurationItem.token) == true))
            {
                MSGBoxCtrl.ShowMessageBox10();
                return;
            }

                Edit_AudioOutputConfiguration();
        }

        /// <summary>
        /// Same token check, for the selected audio decoder configuration.
        /// </summary>
        void button_EditAudioDecoderConfiguration_Click(object sender, EventArgs e)
        {
            AudioDecoderConfigurationItem audioDecoderConfigurationItem = comboBoxExt_AudioDecoderConfiguration.SelectedItem as AudioDecoderConfigurationItem;

            if ((audioDecoderConfigurationItem == null) || (String.IsNullOrEmpty(audioDecoderConfigurationItem.token) == true))
            {
                MSGBoxCtrl.ShowMessageBox10();
                return;
            }

                Edit_AudioDecoderConfiguration();
        }

        /// <summary>
        /// Same token check, for the selected metadata configuration.
        /// </summary>
        void button_EditMetadataConfiguration_Click(object sender, EventArgs e)
        {
            MetadataConfigurationItem metadataConfigurationItem = comboBoxExt_MetadataConfiguration.SelectedItem as MetadataConfigurationItem;

            if ((metadataConfigurationItem == null) || (String.IsNullOrEmpty(metadataConfigurationItem.token) == true))
            {
                MSGBoxCtrl.ShowMessageBox10();
                return;
            }

                Edit_MetadataConfiguration();
        }

        /// <summary>
        /// Same token check, for the selected PTZ configuration.
        /// </summary>
        void button_EditPTZConfiguration_Click(object sender, EventArgs e)
        {
            PTZConfigurationItem ptzConfigurationItem = comboBoxExt_PTZConfiguration.SelectedItem as PTZConfigurationItem;

            if ((ptzConfigurationItem == null) || (String.IsNullOrEmpty(ptzConfigurationItem.token) == true))
            {
                MSGBoxCtrl.ShowMessageBox10();
                return;
            }

                Edit_PTZConfiguration();
        }

        /// <summary>
        /// Copies the chosen configuration into the working profile, or clears it when the chosen
        /// entry carries none, but only when an item is selected, a working profile exists and the
        /// selected profile item has a Profile. The original profile is used only for that check.
        /// The tree view is then rebuilt from the working profile, or with null when there is no
        /// working profile.
        /// </summary>
        void comboBoxExt_VideoSourceConfiguration_SelectedIndexChanged(object sender, EventArgs e)
        {
            VideoSourceConfigurationItem videoSourceConfigurationItem = GetSelectedVideoSourceConfigurationItem();
            ProfileItem profileItem = GetSelectedProfileItem();
            Profile editprofile = _editprofile;
            Profile orgprofile = (profileItem != null) ? profileItem.Profile : null;

            // If any of the three is null, _editprofile is left as it was, but the tree view
            // update below still runs.
            if ((videoSourceConfigurationItem != null) && (editprofile != null) && (orgprofile != null))
            {
                if (videoSourceConfigurationItem.VideoSourceConfiguration != null)
                {
                    editprofile.VideoSourceConfiguration = videoSourceConfigurationItem.VideoSourceConfiguration;
                }
                // "none"
                else
                {
                    editprofile.VideoSourceConfiguration = null;
                }
            }

            // Skipped while _isUpdateProfile is true so the tree view is not rebuilt once per
            // combo box while a whole profile is being loaded.
            if (_isUpdateProfile == false)
            {
                tableLayoutPanel_SelectConfiguration.Refresh();
                UpdateVideoSourceConfigurationTreeView(profileItem, (editprofile != null) ? editprofile.VideoSourceConfiguration : null);
            }
        }

        /// <summary>
        /// Same flow as the video source handler, for the video encoder configuration of the
        /// working profile.
        /// </summary>
        void comboBoxExt_VideoEncoderConfiguration_SelectedIndexChanged(object sender, EventArgs e)
        {
            VideoEncoderConfigurationItem videoEncoderConfigurationItem = GetSelectedVideoEncoderConfigurationItem();
            ProfileItem profileItem = GetSelectedProfileItem();
            Profile editprofile = _editprofile;
            Profile orgprofile = (profileItem != null) ? profileItem.Profile : null;

            if ((videoEncoderConfigurationItem != null) && (editprofile != null) && (orgprofile != null))
            {
                if (videoEncoderConfigurationItem.VideoEncoderConfiguration != null)
                {
                    editprofile.VideoEncoderConfiguration = videoEncoderConfigurationItem.VideoEncoderConfiguration;
                }
                // "none"
                else
                {
                    editprofile.VideoEncoderConfiguration = null;
                }
            }

            if (_isUpdateProfile == false)
            {
                tableLayoutPanel_SelectConfiguration.Refresh();
                UpdateVideoEncoderConfigurationTreeView(profileItem, (editprofile != null) ? editprofile.VideoEncoderConfiguration : null);
            }
        }

        /// <summary>
        /// Same flow as the video source handler, for the audio source configuration.
        /// </summary>
        void comboBoxExt_AudioSourceConfiguration_SelectedIndexChanged(object sender, EventArgs e)
        {
            AudioSourceConfigurationItem audioSourceConfigurationItem = GetSelectedAudioSourceConfigurationItem();
            ProfileItem profileItem = GetSelectedProfileItem();
            Profile editprofile = _editprofile;
            Profile orgprofile = (profileItem != null) ? profileItem.Profile : null;

            if ((audioSourceConfigurationItem != null) && (editprofile != null) && (orgprofile != null))
            {
                if (audioSourceConfigurationItem.AudioSourceConfiguration != null)
                {
                    editprofile.AudioSourceConfiguration = audioSourceConfigurationItem.AudioSourceConfiguration;
                }
                // "none"
                else
                {
                    editprofile.AudioSourceConfiguration = null;
                }
            }

            if (_isUpdateProfile == false)
            {
                tableLayoutPanel_SelectConfiguration.Refresh();
                UpdateAudioSourceConfigurationTreeView(profileItem, (editprofile != null) ? editprofile.AudioSourceConfiguration : null);
            }
        }

        /// <summary>
        /// Same flow as the video source handler, for the audio encoder configuration.
        /// </summary>
        void comboBoxExt_AudioEncoderConfiguration_SelectedIndexChanged(object sender, EventArgs e)
        {
            AudioEncoderConfigurationItem audioEncoderConfigurationItem = GetSelectedAudioEncoderConfigurationItem();
            ProfileItem profileItem = GetSelectedProfileItem();
            Profile editprofile = _editprofile;
            Profile orgprofile = (profileItem != null) ? profileItem.Profile : null;

            if ((audioEncoderConfigurationItem != null) && (editprofile != null) && (orgprofile != null))
            {
                if (audioEncoderConfigurationItem.AudioEncoderConfiguration != null)
                {
                    editprofile.AudioEncoderConfiguration = audioEncoderConfigurationItem.AudioEncoderConfiguration;
                }
                // "none"
                else
                {
                    editprofile.AudioEncoderConfiguration = null;
                }
            }

            if (_isUpdateProfile == false)
            {
                tableLayoutPanel_SelectConfiguration.Refresh();
                UpdateAudioEncoderConfigurationTreeView(profileItem, (editprofile != null) ? editprofile.AudioEncoderConfiguration : null);
            }
        }

        /// <summary>
        /// Audio output lives under the profile's Extension. When Extension is null the selection
        /// is not stored, and the local value stays null, so the tree view is rebuilt with null
        /// even if the chosen item has a configuration.
        /// </summary>
        void comboBoxExt_AudioOutputConfiguration_SelectedIndexChanged(object sender, EventArgs e)
        {
            AudioOutputConfigurationItem audioOutputConfigurationItem = GetSelectedAudioOutputConfigurationItem();
            ProfileItem profileItem = GetSelectedProfileItem();
            Profile editprofile = _editprofile;
            Profile orgprofile = (profileItem != null) ? profileItem.Profile : null;

            // Only set when a configuration was actually stored in Extension; it is what the tree
            // view receives, not the combo box item.
            AudioOutputConfiguration edited_audiooutputconf = null;

            if ((audioOutputConfigurationItem != null) && (editprofile != null) && (orgprofile != null))
            {
                if (audioOutputConfigurationItem.AudioOutputConfiguration != null)
                {
                    if (editprofile.Extension != null)
                    {
                        editprofile.Extension.AudioOutputConfiguration = audioOutputConfigurationItem.AudioOutputConfiguration;
                        edited_audiooutputconf = editprofile.Extension.AudioOutputConfiguration;
                    }
                }
                // "none"
                else
                {
                    // Choosing the "none" entry clears the stored audio output only when Extension
                    // exists; otherwise nothing changes.
                    if (editprofile.Extension != null)
                    {
                        editprofile.Extension.AudioOutputConfiguration = null;
                    }
                }
            }

            if (_isUpdateProfile == false)
            {
                tableLayoutPanel_SelectConfiguration.Refresh();
                UpdateAudioOutputConfigurationTreeView(profileItem, edited_audiooutputconf);
            }
        }

        /// <summary>
        /// Same Extension-based flow as the audio output handler: with a null Extension the chosen
        /// decoder configuration is not stored and the tree view gets null.
        /// </summary>
        void comboBoxExt_AudioDecoderConfiguration_SelectedIndexChanged(object sender, EventArgs e)
        {
            AudioDecoderConfigurationItem audioDecoderConfigurationItem = GetSelectedAudioDecoderConfigurationItem();
            ProfileItem profileItem = GetSelectedProfileItem();
            Profile editprofile = _editprofile;
            Profile orgprofile = (profileItem != null) ? profileItem.Profile : null;

            // Set only when the decoder configuration was stored in Extension; passed to the tree
            // view in place of the combo box item.
            AudioDecoderConfiguration edited_audiodecoderconf = null;

            if ((audioDecoderConfigurationItem != null) && (editprofile != null) && (orgprofile != null))
            {
                if (audioDecoderConfigurationItem.AudioDecoderConfiguration != null)
                {
                    if (editprofile.Extension != null)
                    {
                        editprofile.Extension.AudioDecoderConfiguration = audioDecoderConfigurationItem.AudioDecoderConfiguration;
                        edited_audiodecoderconf = editprofile.Extension.AudioDecoderConfiguration;
                    }
                }
                // "none"
                else
                {
                    if (editprofile.Extension != null)
                    {
                        editprofile.Extension.AudioDecoderConfiguration = null;
                    }
                }
            }

            // Like the other handlers, the decoder tree view is rebuilt only when no whole-profile
            // update is in progress.
            if (_isUpdateProfile == false)
            {
                tableLayoutPanel_SelectConfiguration.Refresh();
                UpdateAudioDecoderConfigurationTreeView(profileItem, edited_audiodecoderconf);
            }
        }
        #endregion
    }
}
