/*
 * Holds the main window's shared setup and helper methods. The constructor runs the designer setup
 * and then InitMyComponent. InitMyComponent hooks the log events, starts the WSLIB layer, fills
 * the NIC list, creates the discovery manager and the device dictionaries, starts the snapshot
 * timer and sets the localized texts. Helpers that may be called from worker threads wrap their
 * control access in a MethodInvoker and run it through Invoke when InvokeRequired is true. Devices
 * are looked up by endpoint reference in _Devicedic under a lock, and GetONVIFBinding turns the
 * current credentials and global settings into a binding. UpdateMainformGUI clears editing state
 * and redraws the tab areas for the selected device.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;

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
        //共通
        private object _getdeviceinformationlockobj = new object();

        private object _lockManualDeviceNum = new object();


        #region Common

        /// <summary>
        /// InitializeComponent must run first, because InitMyComponent reads and sets
        /// designer-created controls such as the NIC combo box, the progress bar and the device
        /// list view.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            InitMyComponent();
        }

        //MainForm
        // Logイベントから呼び出すフォーム更新処理
        private void LogFunc(string logmsg, bool isLineLog)
        {
            // All control access sits in this delegate so that it can run on the UI thread. The
            // status label and the log box each have their own empty catch, so a failure updating
            // one does not stop the other, and no exception reaches the caller.
            MethodInvoker mi = new MethodInvoker(delegate
            {
                /* TextBoxのLog */

                //Lineログ設定時、レーベルにログを出力
                if (isLineLog == true)
                {
                    try
                    {
                        toolStripStatusLabel_LineLog.Text = logmsg;
                    }
                    catch
                    {
                    }
                }

                try
                {
                    DateTime d = DateTime.Now;
                    // The prefix is the bracketed year/month/day and the time to milliseconds. It
                    // is joined straight onto the message with no separator, and a newline ends
                    // the entry.
                    string t = d.ToString("[yyyy/MM/dd HH:mm:ss.fff]");

                    //Logウィンドウにログを追加記載
                    richTextBox_Log.AppendText(t + logmsg + Environment.NewLine);
                }
                catch
                {
                }

            }
                );

            // Invoke is synchronous, so a worker thread calling this blocks until the UI thread
            // has written the entry. When the call is already on the UI thread, the delegate runs
            // inline.
            if (this.InvokeRequired == true)
            {
                //MainFormコントロール同士のイベントの場合、イベント周りで例外が発生することがあるため、
                //Invokeで動作するようにしておく
                this.Invoke(mi);
            }
            else
            {
                mi();
            }
        }

        //共通
        //DeviceInfoの取得
        private DeviceInfo GetDeviceInfoFromEndpointReference(string EndpointReference)
        {
            // Returns null for a null or empty reference and for a reference not present in the
            // dictionary, so every caller has to handle null.
            DeviceInfo retvalue = null;

            if (!string.IsNullOrEmpty(EndpointReference))
            {
                // ContainsKey and the indexer run under the same lock, so other code locking
                // _Devicedic cannot remove the entry between the check and the read.
                lock (_Devicedic)
                {
                    if (_Devicedic.ContainsKey(EndpointReference) == true)
                    {
                        retvalue = _Devicedic[EndpointReference];
                    }
                }
            }
            return retvalue;
        }

        // ProfileSページ内項目

        //Profile
        private ProfileItem GetSelectedProfileItem()
        {
            ProfileItem selecteditem = null;

            // The combo box is read inside the delegate so the read happens on the UI thread.
            // Because Invoke waits for the delegate to finish, selecteditem is already set when
            // the method returns.
            MethodInvoker mi = new MethodInvoker(delegate
            {
                //Profile
                lock (comboBoxExt_SelectProfile)
                {
                    if (comboBoxExt_SelectProfile.Items.Count > 0)
                    {
                        // Gives null when nothing is selected or the selected object is not a
                        // ProfileItem. An empty list also leaves null through the Count check.
                        selecteditem = comboBoxExt_SelectProfile.SelectedItem as ProfileItem;
                    }
                }
            }
            );

            if (this.InvokeRequired == true)
            {
                this.Invoke(mi);
            }
            else
            {
                mi();
            }

            return selecteditem;
        }

        //VSC
        private VideoSourceConfigurationItem GetSelectedVideoSourceConfigurationItem()
        {
            // Unlike GetSelectedProfileItem, this getter and the configuration getters below read
            // their combo box directly on the calling thread, without Invoke. Each returns null
            // for an empty list, for no selection or for an item of another type.
            VideoSourceConfigurationItem selecteditem = null;

            //VideoSourceConfiguration
            lock (comboBoxExt_VideoSourceConfiguration)
            {
                if (comboBoxExt_VideoSourceConfiguration.Items.Count > 0)
                {
                    selecteditem = comboBoxExt_VideoSourceConfiguration.SelectedItem as VideoSourceConfigurationItem;
                }
            }

            return selecteditem;
        }

        //VEC
        private VideoEncoderConfigurationItem GetSelectedVideoEncoderConfigurationItem()
        {
            // Same pattern as the video source getter, applied to the video encoder combo box.
            VideoEncoderConfigurationItem selecteditem = null;

            //VideoEncoderConfiguration
            lock (comboBoxExt_VideoEncoderConfiguration)
            {
                if (comboBoxExt_VideoEncoderConfiguration.Items.Count > 0)
                {
                    selecteditem = comboBoxExt_VideoEncoderConfiguration.SelectedItem as VideoEncoderConfigurationItem;
                }
            }

            return selecteditem;
        }

        //ASC
        private AudioSourceConfigurationItem GetSelectedAudioSourceConfigurationItem()
        {
            AudioSourceConfigurationItem selecteditem = null;

            //AudioSourceConfiguration
            lock (comboBoxExt_AudioSourceConfiguration)
            {
                if (comboBoxExt_AudioSourceConfiguration.Items.Count > 0)
                {
                    selecteditem = comboBoxExt_AudioSourceConfiguration.SelectedItem as AudioSourceConfigurationItem;
                }
            }

            return selecteditem;
        }

        //AEC
        private AudioEncoderConfigurationItem GetSelectedAudioEncoderConfigurationItem()
        {
            // Same pattern, applied to the audio encoder combo box. The audio output, audio
            // decoder, metadata and PTZ getters below follow it as well.
            AudioEncoderConfigurationItem selecteditem = null;

            //AudioEncoderConfiguration
            lock (comboBoxExt_AudioEncoderConfiguration)
            {
                if (comboBoxExt_AudioEncoderConfiguration.Items.Count > 0)
                {
                    selecteditem = comboBoxExt_AudioEncoderConfiguration.SelectedItem as AudioEncoderConfigurationItem;
                }
            }

            return selecteditem;
        }

        //AOC
        private AudioOutputConfigurationItem GetSelectedAudioOutputConfigurationItem()
        {
            AudioOutputConfigurationItem selecteditem = null;

            //AudioOutputConfiguration
            lock (comboBoxExt_AudioOutputConfiguration)
            {
                if (comboBoxExt_AudioOutputConfiguration.Items.Count > 0)
                {
                    selecteditem = comboBoxExt_AudioOutputConfiguration.SelectedItem as AudioOutputConfigurationItem;
                }
            }

            return selecteditem;
        }

        //ADC
        private AudioDecoderConfigurationItem GetSelectedAudioDecoderConfigurationItem()
        {
            AudioDecoderConfigurationItem selecteditem = null;

            //AudioDecoderConfiguration
            lock (comboBoxExt_AudioDecoderConfiguration)
            {
                if (comboBoxExt_AudioDecoderConfiguration.Items.Count > 0)
                {
                    selecteditem = comboBoxExt_AudioDecoderConfiguration.SelectedItem as AudioDecoderConfigurationItem;
                }
            }

            return selecteditem;
        }

        //MC
        private MetadataConfigurationItem GetSelectedMetadataConfigurationItem()
        {
            MetadataConfigurationItem selecteditem = null;

            //MetadataConfiguration
            lock (comboBoxExt_MetadataConfiguration)
            {
                if (comboBoxExt_MetadataConfiguration.Items.Count > 0)
                {
                    selecteditem = comboBoxExt_MetadataConfiguration.SelectedItem as MetadataConfigurationItem;
                }
            }

            return selecteditem;
        }

        //PTZC
        private PTZConfigurationItem GetSelectedPTZConfigurationItem()
        {
            PTZConfigurationItem selecteditem = null;

            //PTZConfiguration
            lock (comboBoxExt_PTZConfiguration)
            {
                if (comboBoxExt_PTZConfiguration.Items.Count > 0)
                {
                    selecteditem = comboBoxExt_PTZConfiguration.SelectedItem as PTZConfigurationItem;
                }
            }

            return selecteditem;
        }

        //共通
        //認証情報・タイムアウトを設定したBindingを生成
        private ONVIFBinding GetONVIFBinding(DeviceInfo deviceinfo)
        {
            // Credentials are read from the text boxes on every call, so each binding carries
            // whatever the user has typed at that moment.
            string user = textBoxExt_AuthUser.Text;
            string password = textBoxExt_AuthPassword.Text;

            ONVIFBinding binding = new ONVIFBinding();

            // An empty user name adds no authentication mode. The binding then carries only HTTPS,
            // if the device uses it, plus the timeouts.
            if (!string.IsNullOrEmpty(user))
            {
                // An AuthenticationMethod of 2 selects HTTP Digest, and any other value falls
                // through to a WS-Security UsernameToken.
                if (GlobalSettings.AppConfig.AuthenticationMethod == 2)
                {
                    //HTTP Digest
                    binding.SecurityMode |= ONVIF_SecurityMode.HTTPDigest;
                    binding.HTTPDigestInfomation = new HTTPDigestInfo();
                    binding.HTTPDigestInfomation.Request.Username = user;
                    binding.HTTPDigestInfomation.Request.Password = password;
                    binding.HTTPDigestInfomation.Request.UseBeforeResponse = true;
                }
                else
                {
                    //WS-UsernameToken
                    binding.SecurityMode |= ONVIF_SecurityMode.WSSecurity;
                    // The token type and a UsernameToken built from the same user and password are
                    // set on the binding's existing WSSecurityInfomation.
                    binding.WSSecurityInfomation.TokenType = WSSecurityTokenType.UsernameToken;
                    binding.WSSecurityInfomation.UsernameToken = new WSUsernameToken(user, password);
                }
            }

            if ((deviceinfo != null) && (deviceinfo.IsHTTPS == true))
            {
                // Modes are flags combined with |=, so HTTPS is added on top of the chosen
                // authentication, for example HTTPDigest together with HTTPS.
                binding.SecurityMode |= ONVIF_SecurityMode.HTTPS;
            }

            // Each timeout is whole seconds taken from the app config. TimeSpan normalizes the
            // seconds argument, so a setting of 90 becomes one minute thirty seconds.
            binding.OpenTimeout = new TimeSpan(0, 0, GlobalSettings.AppConfig.OpenTimeoutSec);
            binding.ReceiveTimeout = new TimeSpan(0, 0, GlobalSettings.AppConfig.ReceiveTimeoutSec);
            binding.SendTimeout = new TimeSpan(0, 0, GlobalSettings.AppConfig.SendTimeoutSec);
            binding.CloseTimeout = new TimeSpan(0, 0, GlobalSettings.AppConfig.CloseTimeoutSec);

            return binding;
        }

        #endregion


        #region Initial/Close MainForm Component

        //MaimForm
        // MainFormのコンポーネントを初期化
        private void InitMyComponent()
        {
            //Icon
            this.Icon = Properties.Resources.ONVIF;

            //LogEvent
            LogEvent += new LogEventHandler(MainForm_LogEvent);
            // Messages raised by ExceptionMgr go through the same LogFunc as the form's own
            // LogEvent, so both reach the status label and the log box.
            ExceptionMgr.LogEvent += new LogEventHandler(ExceptionMgr_LogEvent);

            //WSLIB
            WSLIB_Utility.WSLIB_Init(false);

            //NIC
            InitNIC();

            //Discovery
            _discoveryMgr = new DiscoveryMgr();
            _discoveryMgr.getProbeMatchEvent += new getProbeMatchEventHandler(discoveryMgr_getProbeMatchEvent);

            _PMdic = new Dictionary<string, ProbeMatchInfo>();
            // _Devicedic is keyed by endpoint reference, which is the key
            // GetDeviceInfoFromEndpointReference and UpdateMainformGUI use to find a device.
            _Devicedic = new Dictionary<string, DeviceInfo>();

            //SnapShot
            _snapshottimer = new System.Timers.Timer();
            // System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread, so
            // any control access from snapshottimer_Elapsed has to be marshalled.
            _snapshottimer.Elapsed += snapshottimer_Elapsed;
            _snapshottimer.Interval = GlobalSettings.AppConfig.SnapShotUpdateMsecTimer;
            // With AutoReset true the timer fires every SnapShotUpdateMsecTimer milliseconds until
            // stopped. Enabled true starts it at once, already during construction.
            _snapshottimer.AutoReset = true;
            _snapshottimer.Enabled = true;

            this.SnapShotImageUpdatedEvent += new SnapShotImageUpdatedEventHandler(MainForm_SnapShotImageUpdatedEvent);


            //ProgressBar
            toolStripProgressBar1.Minimum = 0;
            // The range is 0 to 100 with step 1. ProgressBarUpdateMarquee later switches the bar
            // between the Marquee and Continuous styles.
            toolStripProgressBar1.Maximum = 100;
            toolStripProgressBar1.Step = 1;

            // These handlers are attached once here and stay attached for the life of the form.
            this.ProgressBarUpdateMarqueeEvent += new ProgressBarUpdateMarqueeEventHandler(ProgressBarUpdateMarquee);
            this.UpdateSnapshotAndStreamURIEvent += new UpdateSnapshotAndStreamURIEventHandler(MainForm_UpdateSnapshotAndStreamURIEvent);
            this.UpdateSnapshotAndStreamURIEventT += new UpdateSnapshotAndStreamURIEventHandlerT(MainForm_UpdateSnapshotAndStreamURIEventT);

            //DeviceListItemの比較クラス
            _deviceitemSorter = new DeviceListItemComparer(0, SortOrder.None);
            // Assigning the comparer to ListViewItemSorter makes the device list use it whenever
            // items are sorted. It starts with column 0 and SortOrder.None.
            this.listView_DeviceList.ListViewItemSorter = _deviceitemSorter;

            // Texts are set last, once every control and handler exists.
            InitWord();
        }

        //MainForm
        //メインフォームの文言をセットする。
        private void InitWord()
        {
            // Three lookups are used by pattern. GetLabelWord serves most field labels,
            // GetOpenWindowWord serves the version menu item and the Add, Create and Edit buttons,
            // and GetWord serves the rest.
            this.Text = TextFormatMgr.GetWord(WordId.ToolName);

            toolStripMenuItem_Help.Text = TextFormatMgr.GetWord(WordId.HelpMenu);
            toolStripMenuItem_Version.Text = TextFormatMgr.GetOpenWindowWord(WordId.Version);

            //DeviceList
            groupBox_DeviceListArea.Text = TextFormatMgr.GetWord(WordId.DeviceList);

            labelExt_NIC.Text = TextFormatMgr.GetLabelWord(WordId.NIC);

            button_SearchDevice.Text = TextFormatMgr.GetWord(WordId.Button_Search);
            button_AddDevice.Text = TextFormatMgr.GetOpenWindowWord(WordId.Button_Add);
            button_RemoveDevice.Text = TextFormatMgr.GetWord(WordId.Button_Remove);

            //DeviceListView
            columnHeader_No.Text = TextFormatMgr.GetWord(WordId.NoItem);
            columnHeader_IPAddress.Text = TextFormatMgr.GetWord(WordId.IPAddress);
            columnHeader_DeviceName.Text = TextFormatMgr.GetWord(WordId.NameGUI);
            columnHeader_Model.Text = TextFormatMgr.GetWord(WordId.Model);

            //DeviceInformation
            labelExt_Model.Text = TextFormatMgr.GetLabelWord(WordId.Model);
            labelExt_FirmwareVersion.Text = TextFormatMgr.GetLabelWord(WordId.Firmware);

            linkLabelExt_WebPage.Text = TextFormatMgr.GetWord(WordId.WebPage);
            labelExt_AuthUser.Text = TextFormatMgr.GetLabelWord(WordId.User);
            labelExt_AuthPassword.Text = TextFormatMgr.GetLabelWord(WordId.Password);

            //ProfileS
            tabPage_Profiles.Text = TextFormatMgr.GetWord(WordId.Profiles);

            //ProfileT
            tabPage_ProfilesT.Text = TextFormatMgr.GetWord(WordId.ProfilesT);

            //Profile - SelectProfile
            groupBox_SelectProfile.Text = TextFormatMgr.GetWord(WordId.ProfilesSTEP1);


            button_CreateProfile.Text = TextFormatMgr.GetOpenWindowWord(WordId.Create);
            button_DeleteProfile.Text = TextFormatMgr.GetWord(WordId.Delete);

            labelExt_StreamURI.Text = TextFormatMgr.GetLabelWord(WordId.StreamURI);

            //Profile - ConfigureProfile
            groupBox_ConfigureProfile.Text = TextFormatMgr.GetWord(WordId.ProfilesSTEP2);

            // The configuration row labels use GetWord rather than GetLabelWord, unlike the labels
            // in the device information area.
            labelExt_VideoSourceConfiguration.Text = TextFormatMgr.GetWord(WordId.VideoSource);
            button_EditVideoSourceConfiguration.Text = TextFormatMgr.GetOpenWindowWord(WordId.Edit);

            labelExt_VideoEncoderConfiguration.Text = TextFormatMgr.GetWord(WordId.VideoEncoder);
            button_EditVideoEncoderConfiguration.Text = TextFormatMgr.GetOpenWindowWord(WordId.Edit);

            labelExt_AudioSourceConfiguration.Text = TextFormatMgr.GetWord(WordId.AudioSource);
            button_EditAudioSourceConfiguration.Text = TextFormatMgr.GetOpenWindowWord(WordId.Edit);

            labelExt_AudioEncoderConfiguration.Text = TextFormatMgr.GetWord(WordId.AudioEncoder);
            button_EditAudioEncoderConfiguration.Text = TextFormatMgr.GetOpenWindowWord(WordId.Edit);

            labelExt_AudioOutputConfiguration.Text = TextFormatMgr.GetWord(WordId.AudioOutput);
            button_EditAudioOutputConfiguration.Text = TextFormatMgr.GetOpenWindowWord(WordId.Edit);

            labelExt_AudioDecoderConfiguration.Text = TextFormatMgr.GetWord(WordId.AudioDecoder);
            button_EditAudioDecoderConfiguration.Text = TextFormatMgr.GetOpenWindowWord(WordId.Edit);

            labelExt_MetadataConfiguration.Text = TextFormatMgr.GetWord(WordId.Metadata);
            button_EditMetadataConfiguration.Text = TextFormatMgr.GetOpenWindowWord(WordId.Edit);

            labelExt_PTZConfiguration.Text = TextFormatMgr.GetWord(WordId.PTZ);
            button_EditPTZConfiguration.Text = TextFormatMgr.GetOpenWindowWord(WordId.Edit);

            button_UpdateProfile.Text = TextFormatMgr.GetWord(WordId.Button_Update2);
            button_ResetProfile.Text = TextFormatMgr.GetWord(WordId.Button_Reset);

            //Identification
            tabPage_DeviceInformation.Text = TextFormatMgr.GetWord(WordId.Identification);

            labelExt_IdentificationName.Text = TextFormatMgr.GetLabelWord(WordId.NameGUI);
            labelExt_IdentificationLocation.Text = TextFormatMgr.GetLabelWord(WordId.Location);
            labelExt_IdentificationManufacture.Text = TextFormatMgr.GetLabelWord(WordId.Manufacture);
            labelExt_IdentificationModel.Text = TextFormatMgr.GetLabelWord(WordId.Model);
            labelExt_IdentificationHardware.Text = TextFormatMgr.GetLabelWord(WordId.Hardware);
            labelExt_IdentificationFirmware.Text = TextFormatMgr.GetLabelWord(WordId.Firmware);
            labelExt_IdentificationDeviceID.Text = TextFormatMgr.GetLabelWord(WordId.DeviceID);
            labelExt_IdentificationIPAddress.Text = TextFormatMgr.GetLabelWord(WordId.IPAddress);
            labelExt_IdentificationMACAddress.Text = TextFormatMgr.GetLabelWord(WordId.MACAddress);
            labelExt_IdentificationONVIFVersion.Text = TextFormatMgr.GetLabelWord(WordId.ONVIFVersion);

            //Report
            tabPage_Report.Text = TextFormatMgr.GetWord(WordId.Report);
            groupBox_ReportInformation.Text = TextFormatMgr.GetWord(WordId.ReportInformation);
            labelExt_ReportInformation.Text = TextFormatMgr.GetWord(WordId.ReportLabel);
            button_GetReport.Text = TextFormatMgr.GetWord(WordId.Button_GetReport);

            //Log
            groupBox_Log.Text = TextFormatMgr.GetWord(WordId.Log);
            button_SaveLog.Text = TextFormatMgr.GetWord(WordId.Button_SaveLog);

            //ProfileT - SelectProfile
            groupBox_SelectProfileT.Text = TextFormatMgr.GetWord(WordId.ProfilesSTEP1);


            labelExt_StreamURIT.Text = TextFormatMgr.GetLabelWord(WordId.StreamURI);

            //ProfileT - ConfigureProfile
            groupBox_ConfigureProfileT.Text = TextFormatMgr.GetWord(WordId.ProfilesSTEP2);

            // The Profile T page reuses the word identifiers of the Profile S page, so both pages
            // show identical row and button texts.
            labelExt_VideoSourceConfigurationT.Text = TextFormatMgr.GetWord(WordId.VideoSource);
            button_EditVideoSourceConfigurationT.Text = TextFormatMgr.GetOpenWindowWord(WordId.Edit);

            labelExt_VideoEncoderConfigurationT.Text = TextFormatMgr.GetWord(WordId.VideoEncoder);
            button_EditVideoEncoderConfigurationT.Text = TextFormatMgr.GetOpenWindowWord(WordId.Edit);

            labelExt_AudioSourceConfigurationT.Text = TextFormatMgr.GetWord(WordId.AudioSource);
            button_EditAudioSourceConfigurationT.Text = TextFormatMgr.GetOpenWindowWord(WordId.Edit);

            labelExt_AudioEncoderConfigurationT.Text = TextFormatMgr.GetWord(WordId.AudioEncoder);
            button_EditAudioEncoderConfigurationT.Text = TextFormatMgr.GetOpenWindowWord(WordId.Edit);

            labelExt_AudioOutputConfigurationT.Text = TextFormatMgr.GetWord(WordId.AudioOutput);
            button_EditAudioOutputConfigurationT.Text = TextFormatMgr.GetOpenWindowWord(WordId.Edit);

            labelExt_AudioDecoderConfigurationT.Text = TextFormatMgr.GetWord(WordId.AudioDecoder);
            button_EditAudioDecoderConfigurationT.Text = TextFormatMgr.GetOpenWindowWord(WordId.Edit);

            labelExt_MetadataConfigurationT.Text = TextFormatMgr.GetWord(WordId.Metadata);
            button_EditMetadataConfigurationT.Text = TextFormatMgr.GetOpenWindowWord(WordId.Edit);

            labelExt_PTZConfigurationT.Text = TextFormatMgr.GetWord(WordId.PTZ);
            button_EditPTZConfigurationT.Text = TextFormatMgr.GetOpenWindowWord(WordId.Edit);

            button_UpdateProfileT.Text = TextFormatMgr.GetWord(WordId.Button_Update2);
            button_ResetProfileT.Text = TextFormatMgr.GetWord(WordId.Button_Reset);
            button_CreateProfileT.Text = TextFormatMgr.GetOpenWindowWord(WordId.Create);
            button_DeleteProfileT.Text = TextFormatMgr.GetWord(WordId.Delete);

            //TabPageのToolTip
            tabPage_Profiles.ToolTipText = TextFormatMgr.GetWord(WordId.ToolTipS);
            // The two profile tabs are set apart by their tooltip texts as well as their titles.
            tabPage_ProfilesT.ToolTipText = TextFormatMgr.GetWord(WordId.ToolTipT);
        }

        #endregion

        //ProgressBar
        private void ProgressBarUpdateMarquee(bool isMarquee)
        {
            // true shows the wait cursor and a marquee bar. false hides the bar and restores the
            // default cursor and the Continuous style, so the next call starts from a known state.
            MethodInvoker mi = new MethodInvoker(delegate
            {
                if (isMarquee == true)
                {
                    this.Cursor = Cursors.WaitCursor;

                    toolStripProgressBar1.Visible = true;
                    toolStripProgressBar1.Style = ProgressBarStyle.Marquee;
                }
                else
                {
                    this.Cursor = Cursors.Default;

                    toolStripProgressBar1.Visible = false;
                    toolStripProgressBar1.Style = ProgressBarStyle.Continuous;
                }

            }
                );


            // Marshalled like LogFunc, so worker threads can toggle the indicator, and the caller
            // waits until the change is applied.
            if (this.InvokeRequired == true)
            {
                this.Invoke(mi);
            }
            else
            {
                mi();
            }
        }

        //MainForm
        // 終了処理時のリソース解放用
        private void CloseMyComponent()
        {
            // All releases share one try block with an empty catch, so an exception in any step
            // ends the method silently at that point.
            try
            {
                if (_discoveryMgr != null)
                {
                    _discoveryMgr.Close();
                    // Clearing each field after closing it makes a repeated call skip that
                    // resource.
                    _discoveryMgr = null;
                }

                if (_snapshottimer != null)
                {
                    _snapshottimer.Close();
                    _snapshottimer = null;
                }

                // The check, Abort and clear happen while holding _getdeviceinformationlockobj, so
                // code taking the same lock never sees the thread field in between.
                lock (_getdeviceinformationlockobj)
                {
                    if (_getdeviceinformationThread != null)
                    {
                        _getdeviceinformationThread.Abort();
                        _getdeviceinformationThread = null;
                    }
                }
            }
            catch
            {
            }
        }


        //NIC
        // NIC情報を取得し、リストにセット
        private void InitNIC()
        {
            // An exception anywhere in the scan is swallowed, and the entries added so far remain
            // in the list.
            try
            {
                foreach (System.Net.NetworkInformation.NetworkInterface ni in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Only interfaces that are up and not loopback contribute entries.
                    if (ni.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback)
                    {
                        if (ni.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
                        {
                            System.Net.NetworkInformation.IPInterfaceProperties ipp = ni.GetIPProperties();
                            // A null IP properties result skips the interface.
                            if (ipp != null)
                            {
                                // For each interface, all IPv4 addresses are added before its IPv6
                                // ones. An adapter with one IPv4 and two IPv6 addresses therefore
                                // yields three entries, IPv4 first.
                                foreach (System.Net.NetworkInformation.UnicastIPAddressInformation ua in ipp.UnicastAddresses)
                                {
                                    if ((ua != null) && (ua.Address != null))
                                    {
                                        // IPv4を優先
                                        if (ua.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                        {
                                            comboBoxExt_NIC.Items.Add(new NICData(ni, ua));
                                        }
                                    }
                                }

                                foreach (System.Net.NetworkInformation.UnicastIPAddressInformation ua in ipp.UnicastAddresses)
                                {
                                    if ((ua != null) && (ua.Address != null))
                                    {
                                        // IPv6
                                        if (ua.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                                        {
                                            comboBoxExt_NIC.Items.Add(new NICData(ni, ua));
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch
            {
            }

            // The first entry becomes the default selection. It is an IPv4 address whenever the
            // first adapter that contributed entries has one.
            if (comboBoxExt_NIC.Items.Count > 0)
            {
                comboBoxExt_NIC.SelectedIndex = 0;
            }
            else
            {
                //表示できるNICオブジェクトが見つからない場合
                MSGBoxCtrl.ShowMessageBox12();
                // With no usable interface, the message box is shown and the process exits with
                // code 0, so construction never completes.
                Environment.Exit(0);
            }
        }

        //MainForm
        // 選択されたデバイスに合わせてGUIを更新
        private void UpdateMainformGUI(DeviceListItem selecteditem)
        {
            // Stays null when nothing is selected, and also when the selected item's endpoint
            // reference is not in _Devicedic.
            DeviceInfo selectedDeviceInfo = null;

            // With no selection, the working and original profiles and every saved original
            // configuration node are cleared for both the S and T pages, so no edit state from the
            // previous device remains.
            if (selecteditem == null)
            {
                //ProfileS
                _editprofile = null;
                _originalprofile = null;
                _isUpdateProfile = false;

                _orgVideoSourceConfNode = null;
                _orgVideoEncoderConfNode = null;
                _orgAudioSourceConfNode = null;
                _orgAudioEncoderConfNode = null;

                _orgAudioOutputConfNode = null;
                _orgAudioDecoderConfNode = null;
                _orgMetadataConfNode = null;
                _orgPtzConfNode = null;

                //ProfileT
                _editmediaprofile = null;
                _originalmediaprofile = null;
                _isUpdateMediaProfile = false;

                _orgVideoSourceConfNodeT = null;
                _orgVideoEncoderConfNodeT = null;

                _orgAudioSourceConfNodeT = null;
                _orgAudioEncoderConfNodeT = null;

                _orgAudioOutputConfNodeT = null;
                _orgAudioDecoderConfNodeT = null;

                _orgMetadataConfNodeT = null;
                _orgPtzConfNodeT = null;
            }
            else
            {
                // Only the lookup happens here. The editing state is left as it is for a selected
                // device.
                selectedDeviceInfo = GetDeviceInfoFromEndpointReference(selecteditem.EndpointReference);
            }

            //ページコントロールのGUI更新処理
            UpdateDeviceInformationArea(selectedDeviceInfo);

            // Each update receives the possibly null DeviceInfo, and the profile areas get
            // string.Empty as their second argument. The Profile T area is refreshed only while
            // _activeProfileT is 1.
            UpdateProfilesTabArea(selectedDeviceInfo, string.Empty);
            if (_activeProfileT == 1)
            {
                UpdateProfilesTabAreaT(selectedDeviceInfo, string.Empty);
            }

            // The Identification and Report tabs are updated last, with the same DeviceInfo.
            UpdateIdentificationTabArea(selectedDeviceInfo);

            UpdateReportTabArea(selectedDeviceInfo);
        }

    }
}
