/*
 * Gathers MainForm operations for a selected ONVIF device. It works out a web page address from
 * the device's discovery addresses and opens it, asks the media service for snapshot and stream
 * URIs, downloads the snapshot into a picture box, saves the log text to a file, and starts a
 * report dialog. It also reads and refills the Profile T configuration combo boxes. Several
 * methods put their control access in an Action and call Invoke when off the UI thread, then read
 * results from captured locals, because Invoke blocks until the action ends. When the device list
 * has no selection, _cachedDeviceListItem is used instead. Most failures go to empty catch blocks,
 * which leave results empty or controls unchanged.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;
using ONVIF;
using ONVIF.Discovery;
using ONVIF.Media2Service;
using ONVIF.MediaService;
using ONVIF.PTZ;
using ONVIF.ONVIF_Schema;
using ONVIF_WSLIB;
using System.IO;
using System.Net;
using System.Threading;
using System.Runtime.Serialization.Formatters.Binary;
using ONVIFConfigurationTool.Common;
using ONVIFConfigurationTool.DataClass;
using System.ServiceModel;
#endregion

namespace ONVIFConfigurationTool
{
    public partial class MainForm : CommonForm
    {
        /// ========================================
        /// <summary>
        /// ProfilesタブエリアのStreamURIテストボックスに入力するWebPage情報の取得
        /// </summary>
        #region GetWebPageURL
        private string GetWebPageURL()
        {
            // Stays empty when no device resolves or no address parses, so callers get an empty
            // string rather than null.
            string urlstr = string.Empty;

            DeviceListItem selecteditem = null;
            ProbeMatchInfo pminfo = null;

            // Starts true and only an IPv6 address on the selected NIC clears it. That choice then
            // decides whether IPv4 or IPv6 Xaddrs are accepted below.
            bool ipv4only = true;
            // The lambda reads the list view and the _PMdic dictionary. It hands results back
            // through the captured locals selecteditem and pminfo, which are read after Invoke
            // returns.
            Action action = new Action(
                () =>
                {
                    // This lock only excludes other code that locks on the same list view object.
                    lock (this.listView_DeviceList)
                    {
                        if (this.listView_DeviceList.SelectedIndices.Count > 0)
                        {
                            // Only the first selected index is used. The as cast yields null for
                            // an item that is not a DeviceListItem, which then falls through to
                            // the cached item.
                            selecteditem = (this.listView_DeviceList.Items[this.listView_DeviceList.SelectedIndices[0]]) as DeviceListItem;
                        }
                    }

                    // No selection, or a non-DeviceListItem selection, falls back to the cached
                    // item, which may itself be null.
                    if (selecteditem == null)
                    {
                        selecteditem = this._cachedDeviceListItem;
                    }

                    if (selecteditem != null)
                    {
                        lock (this._PMdic)
                        {
                            // ContainsKey guards the indexer, which throws for a missing key.
                            // Without a discovery entry pminfo stays null and the address comes
                            // from ONVIFAccessURI instead.
                            if (this._PMdic.ContainsKey(selecteditem.EndpointReference))
                            {
                                pminfo = this._PMdic[selecteditem.EndpointReference];
                            }
                        }
                    }
                });

            // Control.Invoke runs the action on the UI thread and waits for it, so selecteditem
            // and pminfo are set before they are read below.
            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }

            if (selecteditem != null)
            {
                // A NIC with no IP address info, or any non-IPv6 address, keeps ipv4only true.
                NICData nicdata = this.comboBoxExt_NIC.SelectedItem as NICData;
                if ((nicdata != null) && (nicdata.IPAddrInfo != null) && (nicdata.IPAddrInfo.Address != null) && (nicdata.IPAddrInfo.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6))
                {
                    ipv4only = false;
                }

                Uri webpageuri = null;
                Uri tempuri = null;

                if ((pminfo != null) && (pminfo.Xaddrs != null) && (pminfo.Xaddrs.Count > 0))
                {
                    foreach (string uristr in pminfo.Xaddrs)
                    {
                        // new Uri throws on a malformed string. The empty catch skips that entry
                        // and the loop moves on to the next one.
                        try
                        {
                            tempuri = new Uri(uristr);
                            // A DNS name wins at once, before any address-family test.
                            if (tempuri.HostNameType == UriHostNameType.Dns)
                            {
                                // UriHostNameType.Dns
                                webpageuri = tempuri;
                                break;
                            }
                            if (tempuri.HostNameType == UriHostNameType.IPv4)
                            {
                                // In IPv6 mode every IPv4 Xaddr is passed over.
                                if (!ipv4only)
                                {
                                    continue;
                                }

                                if (string.Compare("169.254.", 0, tempuri.Host, 0, "169.254.".Length) == 0)
                                {
                                    // skip Self IP Address
                                    continue;
                                }
                                else
                                {
                                    webpageuri = tempuri;
                                    break;
                                }
                            }
                            // Host types other than DNS, IPv4 and IPv6 match none of these tests
                            // and the loop moves on without choosing them.
                            if (tempuri.HostNameType == UriHostNameType.IPv6)
                            {
                                if (ipv4only)
                                {
                                    continue;
                                }
                                else
                                {
                                    webpageuri = tempuri;
                                    break;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // Used when no Xaddr qualified or no discovery entry exists. A null or malformed
                // ONVIFAccessURI throws, and the catch leaves webpageuri null, so the result stays
                // empty.
                if(webpageuri == null)
                {
                    try
                    {
                        webpageuri = new Uri(selecteditem.ONVIFAccessURI);
                    }
                    catch
                    {
                    }
                }
                
                if (webpageuri != null)
                {
                    UriBuilder webpageurib = new UriBuilder(webpageuri.Scheme, webpageuri.Host, webpageuri.Port);

                    urlstr = webpageurib.ToString();
                }
            }

            return urlstr;
        }
        #endregion

        /// ========================================
        /// <summary>
        /// 標準のWebPageの表示開始
        /// </summary>
        /// <param name="urlstr"></param>
        #region OpenStandardWebBrowser
        private void OpenStandardWebBrowser(string urlstr)
        {
            // Does nothing for null or empty input, which is what GetWebPageURL returns when no
            // address was found.
            if (!string.IsNullOrEmpty(urlstr))
            {
                try
                {
                    // The log entry is written before the attempt, so it appears even if opening
                    // fails.
                    this.OnLogEvent("Open Web Page:" + urlstr);

                    // The Uri constructor throws on malformed text, which jumps to the catch. In
                    // that case the link is not marked visited and nothing is launched.
                    Uri url = new Uri(urlstr);
                    this.linkLabelExt_WebPage.LinkVisited = true;
                    // Process.Start with a URL string hands it to the shell, which opens the
                    // system's default handler. Any failure is swallowed by the catch.
                    System.Diagnostics.Process.Start(urlstr);
                }
                catch
                {
                }
            }
        }
        #endregion

        /// ========================================
        /// <summary>
        /// Snapshot 表示情報の更新
        /// </summary>
        #region UpdateSnapshot
        private void UpdateSnapshot()
        {
            DeviceInfo devinfo = null;

            // The snapshot target comes from the selected profile item, and its DeviceInfo
            // supplies the media service address.
            ProfileItem pi = this.GetSelectedProfileItem();

            if (pi != null)
            {
                devinfo = pi.DeviceInfo;
            }

            // All of these must hold: device info, a media service URI, a profile and a token.
            // Otherwise the method returns without calling OnSnapShotImageUpdated, so whatever
            // image was shown stays.
            if ((devinfo != null) && (!string.IsNullOrEmpty(devinfo.MediaServiceURI))
                && (pi != null) && (pi.Profile != null) && (!string.IsNullOrEmpty(pi.token)))
            {
                try
                {
                    // A snapshot is requested only when the profile has both a video source and a
                    // video encoder configuration. Otherwise an empty string is passed on as the
                    // no-image case.
                    if ((pi.Profile.VideoSourceConfiguration != null) && (pi.Profile.VideoEncoderConfiguration != null))
                    {
                        // A new MediaClient is built on each call, using the binding from
                        // GetONVIFBinding and the device's media service URI as the endpoint.
                        ONVIF.MediaService.MediaClient oclient = new ONVIF.MediaService.MediaClient(this.GetONVIFBinding(devinfo), new System.ServiceModel.EndpointAddress(devinfo.MediaServiceURI));
                        try
                        {
                            // The result replaces devinfo.SnapshotUri. If the call throws, the
                            // previous value stays in place.
                            devinfo.SnapshotUri = oclient.GetSnapshotUri(pi.token);

                            // Only a non-empty URI is forwarded. A null or empty reply sends
                            // nothing, so the current image is left as it was.
                            if ((devinfo.SnapshotUri != null) && (!string.IsNullOrEmpty(devinfo.SnapshotUri.Uri)))
                            {
                                this.OnSnapShotImageUpdated(devinfo.SnapshotUri.Uri);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed service call sends an empty string, so the snapshot display
                            // is cleared rather than left stale.
                            this.OnSnapShotImageUpdated(string.Empty);
                        }
                    }
                    else
                    {
                        this.OnSnapShotImageUpdated(string.Empty);
                    }
                }
                catch
                {
                }
            }

            return;
        }
        #endregion

        /// ========================================
        /// <summary>
        /// StreamUri 表示情報の更新
        /// </summary>
        #region UpdateStreamUri
        private void UpdateStreamUri()
        {
            // Gets its device and token the same way as UpdateSnapshot, but does not require video
            // configurations on the profile.
            DeviceInfo devinfo = null;

            ProfileItem pi = this.GetSelectedProfileItem();

            if (pi != null)
            {
                devinfo = pi.DeviceInfo;
            }

            // Stays empty on any failure. The text box is then cleared instead of keeping an older
            // URI.
            string streamURI = string.Empty;

            if ((devinfo != null) && (!string.IsNullOrEmpty(devinfo.MediaServiceURI))
                && (pi != null) && (!string.IsNullOrEmpty(pi.token)))
            {
                try
                {
                    ONVIF.MediaService.MediaClient oclient = new ONVIF.MediaService.MediaClient(this.GetONVIFBinding(devinfo), new System.ServiceModel.EndpointAddress(devinfo.MediaServiceURI));
                    try
                    {
                        // Asks the device for an RTP unicast stream carried over UDP. The URI
                        // returned depends on this setup.
                        ONVIF.ONVIF_Schema.StreamSetup ss = new ONVIF.ONVIF_Schema.StreamSetup();
                        ss.Stream = StreamType.RTPUnicast;
                        ss.Transport = new Transport();
                        ss.Transport.Protocol = TransportProtocol.UDP;

                        // Stored on devinfo.StreamUri, replacing the earlier value only when the
                        // call succeeds.
                        devinfo.StreamUri = oclient.GetStreamUri(ss, pi.token);

                        if ((devinfo.StreamUri != null) && (!string.IsNullOrEmpty(devinfo.StreamUri.Uri)))
                        {
                            streamURI = devinfo.StreamUri.Uri;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Service call failures are logged through ExceptionMgr. Failures while
                        // building the client go to the outer silent catch.
                        ExceptionMgr.WriteLogWSException(ex);
                    }
                }
                catch
                {
                }

                // Text box update, marshalled to the UI thread. It is reached only when the
                // preconditions above hold, so otherwise the text box keeps its old text.
                Action action = new Action(
                    () =>
                    {
                        try
                        {
                            this.textBoxExt_StreamURI.Text = streamURI;
                        }
                        catch
                        {
                        }
                    });

                if (this.InvokeRequired)
                {
                    this.Invoke(action);
                }
                else
                {
                    action();
                }
            }

            return;
        }
        #endregion

        /// ========================================
        #region MainForm_SnapShotImageUpdatedEvent
        private void MainForm_SnapShotImageUpdatedEvent(string imageLocation)
        {
            // Stays null on an empty location or on any download or decode failure. That null is
            // then assigned to the picture box, clearing it.
            Image snapshotimage = null;

            if (!string.IsNullOrEmpty(imageLocation))
            {
                try
                {
                    // WebRequest.Create returns an HttpWebRequest for http and https addresses.
                    // Other schemes make the cast throw, which the catch absorbs.
                    HttpWebRequest httpwr = (HttpWebRequest)WebRequest.Create(imageLocation);
                    // The config value is in seconds and Timeout takes milliseconds. For example
                    // 10 seconds gives 10000.
                    httpwr.Timeout = GlobalSettings.AppConfig.ReceiveTimeoutSec * 1000;
                    // Credentials are attached only when a user name is entered. The password may
                    // be empty.
                    if (!string.IsNullOrEmpty(this.textBoxExt_AuthUser.Text))
                    {
                        string user = this.textBoxExt_AuthUser.Text;
                        string pwd = this.textBoxExt_AuthPassword.Text;
                        httpwr.Credentials = new NetworkCredential(user, pwd);
                    }
                    HttpWebResponse httpwrp = (HttpWebResponse)httpwr.GetResponse();
                    Stream ms = httpwrp.GetResponseStream();
                    // Image.FromStream needs its stream to stay open for the life of the image.
                    // Copying into a new Bitmap lets the decoded image, the stream and the
                    // response be released.
                    using (Image decoded = Image.FromStream(ms))
                    {
                        snapshotimage = new Bitmap(decoded);
                    }

                    // The stream is closed before the response that owns it.
                    ms.Close();
                    httpwrp.Close();
                }
                catch
                {
                }
            }
            else
            {
                snapshotimage = null;
            }

            // The picture box is updated on the UI thread, whether or not the download worked.
            Action action = new Action(
                () =>
                {
                    try
                    {
                        this.pictureBoxExt_Snapshot.Image = snapshotimage;
                    }
                    catch
                    {
                    }
                });

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }

            return;
        }
        #endregion

        /// ========================================
        /// <summary>
        /// Logの保存
        /// </summary>
        #region SaveLog
        private void SaveLog()
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                // Title and filter text come from TextFormatMgr. If the filter lookup throws, or
                // the text is not a valid filter, which makes the Filter setter throw, the dialog
                // gets no filter.
                sfd.Title = TextFormatMgr.GetWord(WordId.Form_SaveLog);
                sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                // RestoreDirectory puts the process's current directory back once the dialog
                // closes.
                sfd.RestoreDirectory = true;
                try
                {
                    sfd.Filter = TextFormatMgr.GetWord(WordId.LogFile_Filter);
                }
                catch
                {
                    sfd.Filter = string.Empty;
                }

                // Only OK goes on. Cancel writes nothing.
                if (DialogResult.OK == sfd.ShowDialog())
                {
                    string logfilename = sfd.FileName;

                    try
                    {
                        // Snapshot of the log text taken at save time. Lines added later are not
                        // included.
                        string orglog = this.richTextBox_Log.Text;
                        string oneline = string.Empty;
                        StringBuilder sb = new StringBuilder();

                        // An empty log skips the loop, and an empty file is still written.
                        if (!string.IsNullOrEmpty(orglog))
                        {
                            using (StringReader sr = new StringReader(orglog))
                            {
                                // Reading continues to the end of the text, blank lines included.
                                // Each line is rewritten with Environment.NewLine endings.
                                do
                                {
                                    oneline = sr.ReadLine();
                                    if (oneline == null)
                                    {
                                        break;
                                    }
                                    // AppendLine ends every line, the last one included. For
                                    // example "a\nb" is saved as "a", newline, "b", newline.
                                    sb.AppendLine(oneline);
                                }
                                while (oneline != null);
                            }
                        }

                        // WriteAllText replaces any existing file, and Encoding.UTF8 writes a byte
                        // order mark at the start. A write failure is swallowed and no message is
                        // shown.
                        File.WriteAllText(logfilename, sb.ToString(), Encoding.UTF8);
                    }
                    catch
                    {
                    }
                }

                sfd.Dispose();
            }

            return;
        }
        #endregion

        /// ========================================
        /// <summary>
        /// レポート取得
        /// </summary>
        #region GetReport
        private void GetReportFunc()
        {
            // Set inside the UI-thread action and read after Invoke returns.
            DeviceListItem selecteditem = null;
            DeviceInfo deviceinfo = null;
            // The binding is built once the device is resolved, so an https device gets HTTPS.
            ONVIF_WSLIB.ONVIF.ONVIFBinding oBinding = null;

            // Same selection and fallback steps as GetWebPageURL. Device info is looked up by the
            // item's EndpointReference while still on the UI thread.
            Action action = new Action(
                () =>
                {
                    lock (this.listView_DeviceList)
                    {
                        if (this.listView_DeviceList.SelectedIndices.Count > 0)
                        {
                            selecteditem = (this.listView_DeviceList.Items[this.listView_DeviceList.SelectedIndices[0]]) as DeviceListItem;
                        }
                    }

                    if (selecteditem == null)
                    {
                        selecteditem = this._cachedDeviceListItem;
                    }

                    if (selecteditem != null)
                    {
                        deviceinfo = this.GetDeviceInfoFromEndpointReference(selecteditem.EndpointReference);
                    }
                });

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
            // GetONVIFBinding is called whatever the lookup found, including a null deviceinfo.
            oBinding = this.GetONVIFBinding(deviceinfo);

            // A missing item, device info or binding shows message box 07 and stops before any
            // dialog opens.
            if ((selecteditem == null) || (deviceinfo == null) || (oBinding == null))
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
            else
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.Title = TextFormatMgr.GetWord(WordId.Form_CancelReport);
                    sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    sfd.RestoreDirectory = true;
                    try
                    {
                        sfd.Filter = TextFormatMgr.GetWord(WordId.ReportFile_Filter);
                    }
                    catch
                    {
                        sfd.Filter = string.Empty;
                    }

                    // A cancelled save dialog ends the method without logging or building a
                    // report.
                    if (DialogResult.OK == sfd.ShowDialog())
                    {
                        // The report form gets its file name, device info and binding before
                        // ShowDialog. It is modal, so this method returns only after it closes,
                        // and using disposes it afterwards.
                        using (Proc_GetReportForm pgfrm = new Proc_GetReportForm())
                        {
                            pgfrm.ReportFileName = sfd.FileName;
                            pgfrm.DeviceInfo = deviceinfo;
                            pgfrm.Binding = oBinding;

                            // Logged before the report form is shown, so the entry appears even if
                            // the report itself fails.
                            this.OnLogEvent("Get Report:" + selecteditem.ONVIFAccessURI);

                            pgfrm.ShowDialog();
                        }
                    }
                }
            }

            return;
        }
        #endregion

        /// <summary>
        /// ConfigurationT ComboBox への入力値確認
        /// </summary>
        /// <returns></returns>
        #region SetGetMethods
        private VideoEncoder2ConfigurationItem GetSelectedVideoEncoderConfigurationItemT()
        {
            // Returns null when the combo is empty, has no selection, or holds an item of another
            // type. The entry built from null at index 0 by the refill methods can also be
            // returned, since it is of this same type.
            VideoEncoder2ConfigurationItem vec = null;
            // The lock only excludes other code that locks on this same combo box object.
            lock (this.comboBoxExt_VideoEncoderConfigurationT)
            {
                if (this.comboBoxExt_VideoEncoderConfigurationT.Items.Count > 0)
                {
                    vec = this.comboBoxExt_VideoEncoderConfigurationT.SelectedItem as VideoEncoder2ConfigurationItem;
                }
            }

            return vec;
        }

        /// <summary>
        /// Same rule for the video source combo: null when empty or unselected, otherwise the
        /// selected item, which may be the entry built from null at index 0.
        /// </summary>
        private VideoSourceConfigurationItem GetSelectedVideoSourceConfigurationItemT()
        {
            VideoSourceConfigurationItem vsc = null;
            lock (this.comboBoxExt_VideoSourceConfigurationT)
            {
                if (this.comboBoxExt_VideoSourceConfigurationT.Items.Count > 0)
                {
                    vsc = this.comboBoxExt_VideoSourceConfigurationT.SelectedItem as VideoSourceConfigurationItem;
                }
            }

            return vsc;
        }

        /// <summary>
        /// Same rule for the audio source combo: the Items.Count test returns null at once for an
        /// empty list.
        /// </summary>
        private AudioSourceConfigurationItem GetSelectedAudioSourceConfigurationItemT()
        {
            AudioSourceConfigurationItem item = null;
            lock (this.comboBoxExt_AudioSourceConfigurationT)
            {
                if (this.comboBoxExt_AudioSourceConfigurationT.Items.Count > 0)
                {
                    item = this.comboBoxExt_AudioSourceConfigurationT.SelectedItem as AudioSourceConfigurationItem;
                }
            }

            return item;
        }

        /// <summary>
        /// Same rule for the audio encoder combo, with the as cast turning a mistyped selection
        /// into null.
        /// </summary>
        private AudioEncoder2ConfigurationItem GetSelectedAudioEncoderConfigurationItemT()
        {
            AudioEncoder2ConfigurationItem item = null;
            lock (this.comboBoxExt_AudioEncoderConfigurationT)
            {
                if (this.comboBoxExt_AudioEncoderConfigurationT.Items.Count > 0)
                {
                    item = this.comboBoxExt_AudioEncoderConfigurationT.SelectedItem as AudioEncoder2ConfigurationItem;
                }
            }

            return item;
        }

        /// <summary>
        /// Same rule for the audio output combo: null when empty or unselected.
        /// </summary>
        private AudioOutputConfigurationItem GetSelectedAudioOutputConfigurationItemT()
        {
            AudioOutputConfigurationItem item = null;
            lock (this.comboBoxExt_AudioOutputConfigurationT)
            {
                if (this.comboBoxExt_AudioOutputConfigurationT.Items.Count > 0)
                {
                    item = this.comboBoxExt_AudioOutputConfigurationT.SelectedItem as AudioOutputConfigurationItem;
                }
            }

            return item;
        }

        /// <summary>
        /// Same rule for the audio decoder combo: null when empty or unselected.
        /// </summary>
        private AudioDecoderConfigurationItem GetSelectedAudioDecoderConfigurationItemT()
        {
            AudioDecoderConfigurationItem item = null;
            lock (this.comboBoxExt_AudioDecoderConfigurationT)
            {
                if (this.comboBoxExt_AudioDecoderConfigurationT.Items.Count > 0)
                {
                    item = this.comboBoxExt_AudioDecoderConfigurationT.SelectedItem as AudioDecoderConfigurationItem;
                }
            }

            return item;
        }

        /// <summary>
        /// Same rule for the metadata combo: null when empty or unselected.
        /// </summary>
        private MetadataConfigurationItem GetSelectedMetadataConfigurationItemT()
        {
            MetadataConfigurationItem item = null;
            lock (this.comboBoxExt_MetadataConfigurationT)
            {
                if (this.comboBoxExt_MetadataConfigurationT.Items.Count > 0)
                {
                    item = this.comboBoxExt_MetadataConfigurationT.SelectedItem as MetadataConfigurationItem;
                }
            }

            return item;
        }

        /// <summary>
        /// Same rule for the PTZ combo: null when empty or unselected.
        /// </summary>
        private PTZConfigurationItem GetSelectedPTZConfigurationItemT()
        {
            PTZConfigurationItem item = null;
            lock (this.comboBoxExt_PTZConfigurationT)
            {
                if (this.comboBoxExt_PTZConfigurationT.Items.Count > 0)
                {
                    item = this.comboBoxExt_PTZConfigurationT.SelectedItem as PTZConfigurationItem;
                }
            }

            return item;
        }
        #endregion

        /// ========================================
        /// <summary>
        /// ProfileT 機能情報の更新
        /// </summary>
        /// <param name="deviceinfo"></param>
        #region UpdateProfilesTabAreaT
        private void UpdateProfilesTabAreaT(DeviceInfo deviceinfo, string profiletoken)
        {
            // All control changes run inside this action on the UI thread. Nested update calls
            // therefore find InvokeRequired false and run directly.
            Action action = new Action(
                () =>
                {
                    // Repaints the layout panel before its contents are rebuilt.
                    this.tableLayoutPanel_SelectConfigurationT.Refresh();

                    // The combo box is filled from MediaProfileList, so that is the list checked.
                    if ((deviceinfo != null) && (deviceinfo.MediaProfileList != null) && (deviceinfo.MediaProfileList.Length > 0))
                    {
                        // Cleared first so repeated calls do not stack up entries. Each profile is
                        // wrapped with deviceinfo attached, so a later selection can reach the
                        // device.
                        this.comboBoxExt_SelectProfileT.Items.Clear();

                        foreach (MediaProfile media2profile in deviceinfo.MediaProfileList)
                        {
                            ProfileItem pi = new ProfileItem(media2profile);
                            pi.DeviceInfo = deviceinfo;
                            this.comboBoxExt_SelectProfileT.Items.Add(pi);
                        }



                        // Combo state decides everything below. A disabled profile combo resets
                        // the whole Profile T area.
                        if (this.comboBoxExt_SelectProfileT.Items.Count > 0)
                        {
                            this.comboBoxExt_SelectProfileT.Enabled = true;
                        }
                        else
                        {
                            this.comboBoxExt_SelectProfileT.Enabled = false;
                        }
                    }
                    else
                    {
                        this.comboBoxExt_SelectProfileT.Items.Clear();
                        this.comboBoxExt_SelectProfileT.Enabled = false;
                    }

                    // No profiles: every configuration combo, edit button, profile button, the
                    // tree view and the stream URI text are emptied and disabled, so nothing stale
                    // from an earlier device remains.
                    if (this.comboBoxExt_SelectProfileT.Enabled == false)
                    {
                        this.button_CreateProfileT.Enabled = false;
                        this.button_DeleteProfileT.Enabled = false;

                        this.textBoxExt_StreamURIT.Text = string.Empty;

                        this.comboBoxExt_VideoSourceConfigurationT.Items.Clear();
                        this.comboBoxExt_VideoSourceConfigurationT.Enabled = false;
                        this.button_EditVideoSourceConfigurationT.Enabled = false;

                        this.comboBoxExt_VideoEncoderConfigurationT.Items.Clear();
                        this.comboBoxExt_VideoEncoderConfigurationT.Enabled = false;
                        this.button_EditVideoEncoderConfigurationT.Enabled = false;



                        this.comboBoxExt_AudioSourceConfigurationT.Items.Clear();
                        this.comboBoxExt_AudioSourceConfigurationT.Enabled = false;
                        this.button_EditAudioSourceConfigurationT.Enabled = false;

                        this.comboBoxExt_AudioEncoderConfigurationT.Items.Clear();
                        this.comboBoxExt_AudioEncoderConfigurationT.Enabled = false;
                        this.button_EditAudioEncoderConfigurationT.Enabled = false;

                        this.comboBoxExt_AudioOutputConfigurationT.Items.Clear();
                        this.comboBoxExt_AudioOutputConfigurationT.Enabled = false;
                        this.button_EditAudioOutputConfigurationT.Enabled = false;

                        this.comboBoxExt_AudioDecoderConfigurationT.Items.Clear();
                        this.comboBoxExt_AudioDecoderConfigurationT.Enabled = false;
                        this.button_EditAudioDecoderConfigurationT.Enabled = false;

                        this.comboBoxExt_MetadataConfigurationT.Items.Clear();
                        this.comboBoxExt_MetadataConfigurationT.Enabled = false;
                        this.button_EditMetadataConfigurationT.Enabled = false;

                        this.comboBoxExt_PTZConfigurationT.Items.Clear();
                        this.comboBoxExt_PTZConfigurationT.Enabled = false;
                        this.button_EditPTZConfigurationT.Enabled = false;



                        this.button_UpdateProfileT.Enabled = false;
                        this.button_ResetProfileT.Enabled = false;

                        this.treeView_ProfileTSettings.Nodes.Clear();
                        this.treeView_ProfileTSettings.Enabled = false;
                    }
                    else
                    {
                        // Profiles exist: the buttons are enabled and each configuration list is
                        // refilled from deviceinfo.
                        this.button_CreateProfileT.Enabled = true;
                        this.button_DeleteProfileT.Enabled = true;

                        this.textBoxExt_StreamURIT.Text = string.Empty;

                        // Passing an empty token means each helper only refills its list. It
                        // selects nothing and leaves its stored original node untouched.
                        this.UpdateProfilesTabArea_VideoSourceConfigurationT(deviceinfo, string.Empty);
                        this.UpdateProfilesTabArea_VideoEncoderConfigurationT(deviceinfo, string.Empty);

                        this.UpdateProfilesTabArea_AudioSourceConfigurationT(deviceinfo, string.Empty);
                        this.UpdateProfilesTabArea_AudioEncoderConfigurationT(deviceinfo, string.Empty);
                        this.UpdateProfilesTabArea_AudioOutputConfigurationT(deviceinfo, string.Empty);
                        this.UpdateProfilesTabArea_AudioDecoderConfigurationT(deviceinfo, string.Empty);
                        this.UpdateProfilesTabArea_MetadataConfigurationT(deviceinfo, string.Empty);
                        this.UpdateProfilesTabArea_PTZConfigurationT(deviceinfo, string.Empty);



                        this.button_UpdateProfileT.Enabled = true;
                        this.button_ResetProfileT.Enabled = true;

                        this.treeView_ProfileTSettings.Nodes.Clear();
                        this.treeView_ProfileTSettings.Enabled = true;

                        // With no token the first profile is chosen. With a token, the profile
                        // whose token matches exactly is chosen, and index 0 is used when none
                        // matches.
                        if (string.IsNullOrEmpty(profiletoken))
                        {
                            this.comboBoxExt_SelectProfileT.SelectedIndex = 0;
                        }
                        else
                        {
                            // Profileの指定があった場合（新規Profile作成の場合など）
                            bool IsWithInRange = false;
                            foreach (ProfileItem pi in this.comboBoxExt_SelectProfileT.Items)
                            {
                                // string.Compare is case-sensitive by default, and 0 means the two
                                // tokens are equal.
                                if (string.Compare(pi.MediaProfile.token, profiletoken) == 0)
                                {
                                    this.comboBoxExt_SelectProfileT.SelectedItem = pi;
                                    IsWithInRange = true;
                                    break;
                                }
                            }
                            if (!IsWithInRange)
                            {
                                this.comboBoxExt_SelectProfileT.SelectedIndex = 0;
                            }
                        }
                    }
                });

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }

            return;
        }
        #endregion

        /// ========================================
        #region UpdateProfilesTabArea_VideoSourceConfigurationT
        private void UpdateProfilesTabArea_VideoSourceConfigurationT(DeviceInfo deviceinfo, string conftoken)
        {
            // Rebuilds the video source combo from deviceinfo.VideoSourceConfigurationListT.
            // deviceinfo must not be null, since it is dereferenced without a check inside the
            // action.
            Action action = new Action(
                () =>
                {
                    // Cleared first, so the list only ever holds the current device's
                    // configurations. After clearing nothing is selected.
                    this.comboBoxExt_VideoSourceConfigurationT.Items.Clear();
                    if (deviceinfo.VideoSourceConfigurationListT != null)
                    {
                        foreach (VideoSourceConfiguration vsc in deviceinfo.VideoSourceConfigurationListT)
                        {
                            VideoSourceConfigurationItem vsi = new VideoSourceConfigurationItem(vsc);
                            this.comboBoxExt_VideoSourceConfigurationT.Items.Add(vsi);
                        }

                        // With at least one configuration, an entry built from null is put at
                        // index 0, ahead of the real ones. For example 3 configurations give 4
                        // entries. An empty or null list disables the combo instead.
                        if (this.comboBoxExt_VideoSourceConfigurationT.Items.Count > 0)
                        {
                            VideoSourceConfigurationItem vsi = new VideoSourceConfigurationItem(null);
                            this.comboBoxExt_VideoSourceConfigurationT.Items.Insert(0, vsi);
                            this.comboBoxExt_VideoSourceConfigurationT.Enabled = true;
                        }
                        else
                        {
                            this.comboBoxExt_VideoSourceConfigurationT.Enabled = false;
                        }
                    }
                    else
                    {
                        this.comboBoxExt_VideoSourceConfigurationT.Enabled = false;
                    }

                    // The edit button follows the combo's enabled state.
                    if (this.comboBoxExt_VideoSourceConfigurationT.Enabled)
                    {
                        this.button_EditVideoSourceConfigurationT.Enabled = true;
                    }
                    else
                    {
                        this.button_EditVideoSourceConfigurationT.Enabled = false;
                    }

                    // A non-empty token selects the first entry whose token matches, and the
                    // null-built entry is compared too. With no match nothing is selected and
                    // _orgVideoSourceConfNodeT keeps its old value.
                    if ((!string.IsNullOrEmpty(conftoken)) && (this.comboBoxExt_VideoSourceConfigurationT.Items != null))
                    {
                        foreach (VideoSourceConfigurationItem vsi in this.comboBoxExt_VideoSourceConfigurationT.Items)
                        {
                            if (string.Compare(vsi.token, conftoken) == 0)
                            {
                                // The original node is stored before the selection changes, so it
                                // is already in place when the new item becomes selected. This
                                // call passes deviceinfo along with the configuration.
                                this._orgVideoSourceConfNodeT = TreeNodeMgrT.GetVideoSourceConfigurationNode(vsi.VideoSourceConfiguration, deviceinfo);
                                this.comboBoxExt_VideoSourceConfigurationT.SelectedItem = vsi;
                                break;
                            }
                        }
                    }
                });

            // When called from UpdateProfilesTabAreaT's action this is already the UI thread, so
            // the action runs directly.
            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }

            return;
        }
        #endregion

        /// ========================================
        #region UpdateProfilesTabArea_VideoEncoderConfigurationT
        private void UpdateProfilesTabArea_VideoEncoderConfigurationT(DeviceInfo deviceinfo, string conftoken)
        {
            // Same steps for video encoder configurations from VideoEncoderConfigurationListT.
            // deviceinfo must not be null.
            Action action = new Action(
                () =>
                {
                    this.comboBoxExt_VideoEncoderConfigurationT.Items.Clear();
                    if (deviceinfo.VideoEncoderConfigurationListT != null)
                    {
                        foreach (VideoEncoder2Configuration vec in deviceinfo.VideoEncoderConfigurationListT)
                        {
                            VideoEncoder2ConfigurationItem vei = new VideoEncoder2ConfigurationItem(vec);
                            this.comboBoxExt_VideoEncoderConfigurationT.Items.Add(vei);
                        }

                        // Only a non-empty list gets the null-built entry at index 0 and an
                        // enabled combo.
                        if (this.comboBoxExt_VideoEncoderConfigurationT.Items.Count > 0)
                        {
                            VideoEncoder2ConfigurationItem vei = new VideoEncoder2ConfigurationItem(null);
                            this.comboBoxExt_VideoEncoderConfigurationT.Items.Insert(0, vei);
                            this.comboBoxExt_VideoEncoderConfigurationT.Enabled = true;
                        }
                        else
                        {
                            this.comboBoxExt_VideoEncoderConfigurationT.Enabled = false;
                        }
                    }
                    else
                    {
                        this.comboBoxExt_VideoEncoderConfigurationT.Enabled = false;
                    }

                    if (this.comboBoxExt_VideoEncoderConfigurationT.Enabled)
                    {
                        this.button_EditVideoEncoderConfigurationT.Enabled = true;
                    }
                    else
                    {
                        this.button_EditVideoEncoderConfigurationT.Enabled = false;
                    }

                    // On a token match, the original node is built by TreeNodeMgrT from the
                    // configuration alone, without deviceinfo, and only then is the item selected.
                    if ((!string.IsNullOrEmpty(conftoken)) && (this.comboBoxExt_VideoEncoderConfigurationT.Items != null))
                    {
                        foreach (VideoEncoder2ConfigurationItem vei in this.comboBoxExt_VideoEncoderConfigurationT.Items)
                        {
                            if (string.Compare(vei.token, conftoken) == 0)
                            {
                                this._orgVideoEncoderConfNodeT = TreeNodeMgrT.GetVideoEncoderConfigurationNode(vei.VideoEncoder2Configuration);
                                this.comboBoxExt_VideoEncoderConfigurationT.SelectedItem = vei;
                                break;
                            }
                        }
                    }
                });

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }

            return;
        }
        #endregion

        /// ========================================
        #region UpdateProfilesTabArea_AudioSourceConfigurationT
        private void UpdateProfilesTabArea_AudioSourceConfigurationT(DeviceInfo deviceinfo, string conftoken)
        {
            // Same steps for audio source configurations from AudioSourceConfigurationListT.
            // deviceinfo must not be null.
            Action action = new Action(
                () =>
                {
                    this.comboBoxExt_AudioSourceConfigurationT.Items.Clear();
                    if (deviceinfo.AudioSourceConfigurationListT != null)
                    {
                        foreach (AudioSourceConfiguration asc in deviceinfo.AudioSourceConfigurationListT)
                        {
                            AudioSourceConfigurationItem asi = new AudioSourceConfigurationItem(asc);
                            this.comboBoxExt_AudioSourceConfigurationT.Items.Add(asi);
                        }

                        // As in the video lists, an entry built from null is inserted first only
                        // when real entries exist.
                        if (this.comboBoxExt_AudioSourceConfigurationT.Items.Count > 0)
                        {
                            AudioSourceConfigurationItem asi = new AudioSourceConfigurationItem(null);
                            this.comboBoxExt_AudioSourceConfigurationT.Items.Insert(0, asi);
                            this.comboBoxExt_AudioSourceConfigurationT.Enabled = true;
                        }
                        else
                        {
                            this.comboBoxExt_AudioSourceConfigurationT.Enabled = false;
                        }
                    }
                    else
                    {
                        this.comboBoxExt_AudioSourceConfigurationT.Enabled = false;
                    }

                    if (this.comboBoxExt_AudioSourceConfigurationT.Enabled)
                    {
                        this.button_EditAudioSourceConfigurationT.Enabled = true;
                    }
                    else
                    {
                        this.button_EditAudioSourceConfigurationT.Enabled = false;
                    }

                    // Here the original node comes from TreeNodeMgr rather than TreeNodeMgrT, and
                    // deviceinfo is passed along with the configuration.
                    if ((!string.IsNullOrEmpty(conftoken)) && (this.comboBoxExt_AudioSourceConfigurationT.Items != null))
                    {
                        foreach (AudioSourceConfigurationItem asi in this.comboBoxExt_AudioSourceConfigurationT.Items)
                        {
                            if (string.Compare(asi.token, conftoken) == 0)
                            {
                                this._orgAudioSourceConfNodeT = TreeNodeMgr.GetAudioSourceConfigurationNode(asi.AudioSourceConfiguration, deviceinfo);
                                this.comboBoxExt_AudioSourceConfigurationT.SelectedItem = asi;
                                break;
                            }
                        }
                    }
                });

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }

            return;
        }
        #endregion

        /// ========================================
        #region UpdateProfilesTabArea_AudioEncoderConfigurationT
        private void UpdateProfilesTabArea_AudioEncoderConfigurationT(DeviceInfo deviceinfo, string conftoken)
        {
            // Same steps for audio encoder configurations from AudioEncoderConfigurationListT.
            // deviceinfo must not be null.
            Action action = new Action(
                () =>
                {
                    this.comboBoxExt_AudioEncoderConfigurationT.Items.Clear();
                    if (deviceinfo.AudioEncoderConfigurationListT != null)
                    {
                        foreach (AudioEncoder2Configuration aec in deviceinfo.AudioEncoderConfigurationListT)
                        {
                            AudioEncoder2ConfigurationItem aei = new AudioEncoder2ConfigurationItem(aec);
                            this.comboBoxExt_AudioEncoderConfigurationT.Items.Add(aei);
                        }

                        // A null or empty list leaves the combo and its edit button disabled.
                        if (this.comboBoxExt_AudioEncoderConfigurationT.Items.Count > 0)
                        {
                            AudioEncoder2ConfigurationItem aei = new AudioEncoder2ConfigurationItem(null);
                            this.comboBoxExt_AudioEncoderConfigurationT.Items.Insert(0, aei);
                            this.comboBoxExt_AudioEncoderConfigurationT.Enabled = true;
                        }
                        else
                        {
                            this.comboBoxExt_AudioEncoderConfigurationT.Enabled = false;
                        }
                    }
                    else
                    {
                        this.comboBoxExt_AudioEncoderConfigurationT.Enabled = false;
                    }

                    if (this.comboBoxExt_AudioEncoderConfigurationT.Enabled)
                    {
                        this.button_EditAudioEncoderConfigurationT.Enabled = true;
                    }
                    else
                    {
                        this.button_EditAudioEncoderConfigurationT.Enabled = false;
                    }

                    // On a match, TreeNodeMgrT builds the original node from the configuration
                    // alone. With no match nothing is selected.
                    if ((!string.IsNullOrEmpty(conftoken)) && (this.comboBoxExt_AudioEncoderConfigurationT.Items != null))
                    {
                        foreach (AudioEncoder2ConfigurationItem aei in this.comboBoxExt_AudioEncoderConfigurationT.Items)
                        {
                            if (string.Compare(aei.token, conftoken) == 0)
                            {
                                this._orgAudioEncoderConfNodeT = TreeNodeMgrT.GetAudioEncoderConfigurationNode(aei.AudioEncoder2Configuration);
                                this.comboBoxExt_AudioEncoderConfigurationT.SelectedItem = aei;
                                break;
                            }
                        }
                    }
                });

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }

            return;
        }
        #endregion

        /// ========================================
        #region UpdateProfilesTabArea_AudioOutputConfigurationT
        private void UpdateProfilesTabArea_AudioOutputConfigurationT(DeviceInfo deviceinfo, string conftoken)
        {
            // Same steps for audio output configurations from AudioOutputConfigurationListT.
            // deviceinfo must not be null.
            Action action = new Action(
                () =>
                {
                    this.comboBoxExt_AudioOutputConfigurationT.Items.Clear();
                    if (deviceinfo.AudioOutputConfigurationListT != null)
                    {
                        foreach (AudioOutputConfiguration aoc in deviceinfo.AudioOutputConfigurationListT)
                        {
                            AudioOutputConfigurationItem aoi = new AudioOutputConfigurationItem(aoc);
                            this.comboBoxExt_AudioOutputConfigurationT.Items.Add(aoi);
                        }


                        // Entry built from null at index 0 plus the real ones. For example 2
                        // outputs give 3 entries.
                        if (this.comboBoxExt_AudioOutputConfigurationT.Items.Count > 0)
                        {
                            AudioOutputConfigurationItem aoi = new AudioOutputConfigurationItem(null);
                            this.comboBoxExt_AudioOutputConfigurationT.Items.Insert(0, aoi);
                            this.comboBoxExt_AudioOutputConfigurationT.Enabled = true;
                        }
                        else
                        {
                            this.comboBoxExt_AudioOutputConfigurationT.Enabled = false;
                        }
                    }
                    else
                    {
                        this.comboBoxExt_AudioOutputConfigurationT.Enabled = false;
                    }

                    if (this.comboBoxExt_AudioOutputConfigurationT.Enabled)
                    {
                        this.button_EditAudioOutputConfigurationT.Enabled = true;
                    }
                    else
                    {
                        this.button_EditAudioOutputConfigurationT.Enabled = false;
                    }

                    // On a match, TreeNodeMgr builds the original node with deviceinfo before the
                    // item is selected.
                    if ((!string.IsNullOrEmpty(conftoken)) && (this.comboBoxExt_AudioOutputConfigurationT.Items != null))
                    {
                        foreach (AudioOutputConfigurationItem aoi in this.comboBoxExt_AudioOutputConfigurationT.Items)
                        {
                            if (string.Compare(aoi.token, conftoken) == 0)
                            {
                                this._orgAudioOutputConfNodeT = TreeNodeMgr.GetAudioOutputConfigurationNode(aoi.AudioOutputConfiguration, deviceinfo);
                                this.comboBoxExt_AudioOutputConfigurationT.SelectedItem = aoi;
                                break;
                            }
                        }
                    }
                });

            // Runs inline when already on the UI thread, and otherwise waits for the UI thread to
            // run the action.
            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }

            return;
        }
        #endregion
    }//Public Partial Class MainForm : CommonForm
}//namespace ONVIFConfigurationTool
