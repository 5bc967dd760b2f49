/*
 * Collects a camera's ONVIF data into a new DeviceInfo, and lets the user edit single media
 * configurations of a selected profile. GetDeviceInformation takes a device list item and replaces
 * that device's entry in _Devicedic. It then queries the device, Media, optional Media2 and
 * optional PTZ services in a fixed order, storing each answer on the DeviceInfo and switching the
 * tab control to Profiles or ProfilesT. Most web-service calls are wrapped one by one, so a failed
 * query leaves only its property unset and the scan goes on. A missing service address, a missing
 * first Media profile or an authentication failure ends the scan with an error dialog. The six
 * Edit_ methods share one sequence: read the selected profile and configuration, fetch that
 * configuration's options, show a modal edit form, copy the accepted configuration into every
 * profile in the profile combo box that uses the same token, then refresh the Profiles tab area.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Security.Cryptography;
using System.IO;
using ONVIFConfigurationTool.Common;
using ONVIF_WSLIB.ONVIF;


namespace ONVIFConfigurationTool
{
    public partial class MainForm : CommonForm
    {
        //************************************************************
        // Method
        //************************************************************
        // GetDeviceInformation
        private void GetDeviceInformation(object state)
        {

            // The method takes its argument as object and sends every tab change and dialog
            // through Invoke, so it can run on a thread other than the UI thread. The flags
            // declared here carry results out of the large try block: getDeviceInformationError
            // selects the error-dialog path, and isAuthError selects which message that path
            // shows.
            var item = state as DeviceListItem;
            DeviceInfo deviceInfo = null;
            bool getDeviceInformationError = false;
            bool isAuthError = false;
            string endpointReference = string.Empty;
            // _incompatible is cleared first so a value left by an earlier scan cannot choose the
            // message for this one; it is set again after GetServices. UpdateMainformGUI(null)
            // runs even when state turns out not to be a DeviceListItem.
            _incompatible = false;
            UpdateMainformGUI(null);

            // A null or wrongly typed state returns here before the marquee starts, so no matching
            // stop call is needed on this path.
            if (item == null)
            {
                return;
            }
            endpointReference = item.EndpointReference;

            // Any older DeviceInfo for the same endpoint reference is dropped first. The new one
            // is added only after the access URI has been checked, so an empty URI leaves the
            // device with no entry at all.
            lock (_Devicedic)
            {
                if (_Devicedic.ContainsKey(endpointReference))
                {
                    _Devicedic.Remove(endpointReference);
                }
            }

            lock (_PMdic)
            {
                if (_PMdic.ContainsKey(endpointReference))
                {
                    var packetInfo = _PMdic[endpointReference];
                }
            }

            // Marquee Start
            OnProgressBarUpdateMarqueeEvent(true);

            // The Start and End log lines bracket the scan. The End line at the bottom is written
            // after both success and failure, except when the thread is aborted.
            OnLogEvent("GetDeviceInformation Start:" + item.ONVIFAccessURI);
            try
            {
                string accessUriStr = item.ONVIFAccessURI;
                // An empty access URI throws here. The outer catch treats this as neither an
                // AuthException nor a thread abort, so it leads to the generic communication-error
                // dialog, message 07.
                if (string.IsNullOrEmpty(accessUriStr))
                {
                    throw new System.ArgumentNullException();
                }

                // The entry is added under the same lock used for the removal above, and before
                // any network call. Other code reading _Devicedic can therefore see this
                // DeviceInfo while its properties are still being filled in.
                lock (_Devicedic)
                {
                    // The device information is copied by a shallow copy.
                    deviceInfo = new DeviceInfo(accessUriStr);
                    deviceInfo.SelectedItem = item;
                    _Devicedic.Add(endpointReference, deviceInfo);
                }
                // Check HTTPS
                Uri chkUri = new Uri(accessUriStr);
                // Uri.Scheme is returned in lower case, so this case-sensitive comparison with
                // Uri.UriSchemeHttps matches an https access URI however its scheme was spelled.
                if (string.Compare(chkUri.Scheme, Uri.UriSchemeHttps) == 0)
                {
                    deviceInfo.IsHTTPS = true;
                }

                // These flags gate later requests. A query is made only when the step it depends
                // on has succeeded; for example, GetVideoSources runs only after the video source
                // configurations were read.
                bool isGetCapaOK = false;
                bool isSupportMedia = false;
                bool isSupportAudio = false;
                bool isGetAudioOutOK = false;
                bool isGetPTZConfOK = false;
                bool isSupportPTZ = false;
                bool isSupportAudioOut = false;
                bool isSupportABC = false;

                string mSrvURI = string.Empty;
                string pSrvURI = string.Empty;
                string username = string.Empty;
                string password = string.Empty;

                // Get device information
                ONVIFBinding binding = GetONVIFBinding(deviceInfo);
                // GetONVIFBinding receives deviceInfo after IsHTTPS has been set, so it sees the
                // final scheme flag. The same binding object is reused for the Media, Media2 and
                // PTZ clients created further down.
                ONVIF.DeviceService.DeviceClient devClient =
                    new ONVIF.DeviceService.DeviceClient(binding, new EndpointAddress(accessUriStr));


                // The clients for the other services are only declared here. They are created once
                // their addresses are known from UpdateCapabilities.
                ONVIF.MediaService.MediaClient medClient = null;
                // Media2
                ONVIF.Media2Service.Media2Client med2Client = null;

                ONVIF.PTZ.PTZClient ptzClient = null;

                // ProfileN
                ONVIF.ONVIF_Schema.Profile curProfile = null;
                // Profile for Media2 Service
                ONVIF.Media2Service.MediaProfile curProfileT = null;


                username = devClient.ClientCredentials.UserName.UserName;
                password = devClient.ClientCredentials.UserName.Password;
                


                // GetServices is obligatory
                // At least one endpoint only supports GetDeviceInformation,
                // GetCapabilities may need to be used
                try
                {
                    // On success, isGetCapaOK is set and the GetCapabilities fallback below is
                    // skipped.
                    deviceInfo.ServiceList = devClient.GetServices(true);
                    
                    isGetCapaOK = true;
                }
                catch (Exception ex2)
                {
                    ExceptionMgr.ChkWSException(ex2, false);
                }
                // _incompatible is true exactly when GetServices succeeded. After an
                // authentication failure, the error dialog uses it to choose between message 15
                // (false) and message 13 (true).
                _incompatible = isGetCapaOK;
                // Change 20180724 A3 (Preventing Freeze)
                if (!isGetCapaOK)
                {
                    try
                    {
                        // This runs only when GetServices failed. All capability categories are
                        // requested in one call.
                        deviceInfo.Capabilities = devClient.GetCapabilities(new ONVIF.ONVIF_Schema.CapabilityCategory[] { ONVIF.ONVIF_Schema.CapabilityCategory.All });
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSException(ex, true);
                    }
                }
                // UpdateCapabilities runs whether ServiceList or Capabilities was filled. It must
                // come before the PTZ URI, PTZ flag, Media URI and IsSupportABC are read from
                // deviceInfo on the following lines.
                deviceInfo.UpdateCapabilities();

                // Device has Media
                pSrvURI = deviceInfo.PTZServiceURI;
                isSupportPTZ = deviceInfo.IsSupportPTZ;

                mSrvURI = deviceInfo.MediaServiceURI;


                isSupportABC = deviceInfo.IsSupportABC;
                try
                {
                    string mfr = string.Empty;
                    string mdlid = string.Empty;
                    string hwid = string.Empty;
                    string fwv = string.Empty;
                    string ser = string.Empty;
                    // The manufacturer comes back as the return value. Model, firmware version,
                    // serial number and hardware id come through the out parameters in that order,
                    // so the local names must stay matched to their DeviceInfo properties. A
                    // failure leaves all five properties unset but does not stop the scan.
                    mfr = devClient.GetDeviceInformation(out mdlid, out fwv, out ser, out hwid);
                    deviceInfo.Manufacturer = mfr;
                    deviceInfo.Model = mdlid;
                    deviceInfo.FirmwareVersion = fwv;
                    deviceInfo.SerialNumber = ser;
                    deviceInfo.HardwareId = hwid;
                }
                catch (Exception ex2)
                {
                    ExceptionMgr.ChkWSException(ex2 ,false);
                }
                // _activeProfileT stays 0 unless a listed service has the namespace M2URL; then it
                // becomes 1 and every Media2 request below is enabled. When ServiceList is null,
                // because only GetCapabilities worked, it stays 0 and the scan uses Media alone.
                _activeProfileT = 0;
                if (deviceInfo.ServiceList != null)
                {
                    for (int serIDX = 0; serIDX < deviceInfo.ServiceList.Length; serIDX++)
                    {
                        if ((deviceInfo.ServiceList[serIDX].Namespace) == M2URL)
                        {
                            _activeProfileT = 1;
                        }
                    }
                }

                if (_activeProfileT == 0)
                {
                    // Invoke blocks this thread until the UI thread has switched tabs. Selecting
                    // ProfilesT first makes the final selection of Profiles a real change of tab,
                    // even if Profiles was already the selected tab.
                    this.Invoke((MethodInvoker)(() =>
                    { tabControl1.SelectTab(tabPage_ProfilesT);
                        tabControl1.SelectTab(tabPage_Profiles);
                    }));
                }
                else if (_activeProfileT == 1)
                {
                    // With the Media2 namespace listed, ProfilesT becomes the selected tab
                    // instead.
                    this.Invoke((MethodInvoker)(() =>
                    { tabControl1.SelectTab(tabPage_ProfilesT); }));
                }

                try
                {
                    // Network interfaces are read before the Media address is checked, so they
                    // stay on deviceInfo even if the scan stops at the next step.
                    deviceInfo.NetworkInterfaceList = devClient.GetNetworkInterfaces();
                }
                catch (Exception ex2)
                {
                    ExceptionMgr.ChkWSException(ex2, false);
                }

                // A device with no Media address ends the scan here with the communication-error
                // dialog. Device information and network interfaces collected so far remain on the
                // DeviceInfo stored in _Devicedic.
                if (string.IsNullOrEmpty(mSrvURI))
                {
                    throw new System.ArgumentNullException();
                }

                // The Media2 client uses the address listed for the Media2 service, or the Media
                // address when none is listed. Media2 calls are only made when _activeProfileT is 1,
                // meaning the device listed the Media2 namespace.
                medClient = new ONVIF.MediaService.MediaClient(binding, new EndpointAddress(mSrvURI));

                med2Client = new ONVIF.Media2Service.Media2Client(binding, new EndpointAddress(deviceInfo.Media2ServiceURI));


                try
                {
                    // Both profile lists are read in one try block. If the Media call throws, the
                    // Media2 call is skipped; a Media2 failure keeps the Media ProfileList already
                    // stored. ConfEnum_All is passed to Media2 as the only requested configuration
                    // type.
                    deviceInfo.ProfileList = medClient.GetProfiles();

                    if (_activeProfileT == 1)
                    {
                        deviceInfo.MediaProfileList = med2Client.GetProfiles(null, new string[] { ConfEnum_All });
                    }
                }
                catch (Exception ex)
                {
                    ExceptionMgr.ChkWSException(ex, true);
                }

                // Only the first profile of each list is used, and only for the stream URI
                // requests at the end of the scan.
                if (((deviceInfo.ProfileList != null) && (deviceInfo.ProfileList.Length > 0)))
                {
                    curProfile = deviceInfo.ProfileList[0];
                }

                if (((deviceInfo.MediaProfileList != null) && (deviceInfo.MediaProfileList.Length > 0)))
                {
                    curProfileT = deviceInfo.MediaProfileList[0];
                }
                // Without at least one Media profile, the scan stops here and the error dialog is
                // shown. A missing Media2 profile does not stop it.
                if (curProfile == null)
                {
                    throw new System.ArgumentNullException();
                }

                try
                {
                    // isSupportMedia is set only when every call in this block returned. When
                    // _activeProfileT is 1, a Media2 failure therefore also suppresses
                    // GetVideoSources, even though the Media list was stored.
                    deviceInfo.VideoSourceConfigurationList = medClient.GetVideoSourceConfigurations();
                    if (_activeProfileT == 1)
                    {
                        deviceInfo.VideoSourceConfigurationListT = med2Client.GetVideoSourceConfigurations(null, null);
                    }
                    isSupportMedia = true;
                }
                catch (Exception ex)
                {
                    ExceptionMgr.ChkWSException(ex,false);
                }
                if (isSupportMedia)
                {
                    try
                    {
                        // Video sources are requested only after the configuration block finished
                        // without an exception.
                        deviceInfo.VideoSourceList = medClient.GetVideoSources();
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSException(ex, false);
                    }

                }


                try
                {
                    // Encoder configurations are requested whatever isSupportMedia says. A failure
                    // is passed to ChkWSException and leaves the list unset, or leaves only the
                    // Media2 list unset if the Media call had already returned.
                    deviceInfo.VideoEncoderConfigurationList = medClient.GetVideoEncoderConfigurations();
                    if (_activeProfileT == 1)
                    {
                        deviceInfo.VideoEncoderConfigurationListT = med2Client.GetVideoEncoderConfigurations(null, null);
                    }
                }
                catch (Exception ex)
                {
                    ExceptionMgr.ChkWSException(ex, false);
                }

                try
                {
                    // isSupportAudio becomes true only if Media returned audio source
                    // configurations and, with Media2 active, Media2 returned them too.
                    deviceInfo.AudioSourceConfigurationList = medClient.GetAudioSourceConfigurations();
                    if (_activeProfileT == 1)
                    {
                        deviceInfo.AudioSourceConfigurationListT = med2Client.GetAudioSourceConfigurations(null, null);
                    }
                    isSupportAudio = true;
                }
                catch (Exception ex)
                {
                    ExceptionMgr.ChkWSException(ex, false);
                }
                if (isSupportAudio)
                {
                    // Apart from its initial false, this is the only assignment of
                    // isSupportAudioOut, so it always equals isSupportAudio. Audio encoder
                    // configurations are therefore fetched exactly when audio source
                    // configurations were. deviceInfo.IsSupportAudio is set only on that success.
                    isSupportAudioOut = true;

                    deviceInfo.IsSupportAudio = isSupportAudioOut;

                    try
                    {
                        // Audio sources are listed only after their configurations were read.
                        deviceInfo.AudioSourceList = medClient.GetAudioSources();
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSException(ex, false);
                    }
                }


                if (isSupportAudioOut)
                {
                    try
                    {
                        // As in the other pairs, the Media request runs first. The Media2 request
                        // is reached only when the Media request returned and _activeProfileT is
                        // 1.
                        deviceInfo.AudioEncoderConfigurationList = medClient.GetAudioEncoderConfigurations();
                        if (_activeProfileT == 1)
                        {
                            deviceInfo.AudioEncoderConfigurationListT = med2Client.GetAudioEncoderConfigurations(null, null);
                        }
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSException(ex, false);
                    }
                }
                // IsSupportABC, read after UpdateCapabilities, gates both the audio output and the
                // audio decoder queries. Decoder configurations are requested even when the output
                // configuration request failed.
                if (isSupportABC)
                {

                    try
                    {
                        deviceInfo.AudioOutputConfigurationList = medClient.GetAudioOutputConfigurations();
                        if (_activeProfileT == 1)
                        {
                            deviceInfo.AudioOutputConfigurationListT = med2Client.GetAudioOutputConfigurations(null, null);
                        }
                        // isGetAudioOutOK is true only if the Media2 request, when made, also
                        // succeeded. GetAudioOutputs depends on it.
                        isGetAudioOutOK = true;
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSException(ex, false);
                    }
                    if (isGetAudioOutOK)
                    {
                        try
                        {
                            deviceInfo.AudioOutputList = medClient.GetAudioOutputs();
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSException(ex, false);
                        }
                    }

                    try
                    {
                        // Decoder configurations are read independently of the audio output
                        // results above.
                        deviceInfo.AudioDecoderConfigurationList = medClient.GetAudioDecoderConfigurations();
                        if (_activeProfileT == 1)
                        {
                            deviceInfo.AudioDecoderConfigurationListT = med2Client.GetAudioDecoderConfigurations(null, null);
                        }
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSException(ex, false);
                    }
                }


                try
                {
                    // Metadata configurations are always requested, whatever the audio and video
                    // results were.
                    deviceInfo.MetadataConfigurationList = medClient.GetMetadataConfigurations();
                    if (_activeProfileT == 1)
                    {
                        deviceInfo.MetadataConfigurationListT = med2Client.GetMetadataConfigurations(null, null);
                    }
                }
                catch (Exception ex)
                {
                    ExceptionMgr.ChkWSException(ex, false);
                }


                // PTZClient
                if (isSupportPTZ)
                {
                    // A device that reports PTZ support but gives no PTZ address ends the whole
                    // scan with the error dialog, even though all Media data has already been
                    // stored.
                    if (string.IsNullOrEmpty(pSrvURI))
                    {
                        throw new System.ArgumentNullException();
                    }

                    ptzClient = new ONVIF.PTZ.PTZClient(binding, new EndpointAddress(pSrvURI));

                    try
                    {
                        deviceInfo.PTZConfigurationList = ptzClient.GetConfigurations();

                        if (_activeProfileT == 1)
                        {
                            deviceInfo.PTZConfigurationListT = ptzClient.GetConfigurations();
                        }
                        // isGetPTZConfOK is set only when the configuration request or requests
                        // returned. GetNodes below depends on it.
                        isGetPTZConfOK = true;
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSException(ex, false);
                    }
                    if (isGetPTZConfOK)
                    {
                        try
                        {
                            // PTZ nodes are listed only after the configuration list was read.
                            deviceInfo.PTZNodeList = ptzClient.GetNodes();
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSException(ex, false);
                        }
                    }
                }


                try
                {
                    // The Media stream URI is requested for RTP unicast over UDP on the first
                    // Media profile; curProfile is known to be non-null from the earlier check.
                    // With Media2 active, a second URI is requested for the first Media2 profile
                    // using the "RtspUnicast" protocol string. A failure here is handled by
                    // ChkWSException and does not mark the scan as failed.
                    ONVIF.ONVIF_Schema.StreamSetup setup = new ONVIF.ONVIF_Schema.StreamSetup();
                    setup.Stream = ONVIF.ONVIF_Schema.StreamType.RTPUnicast;
                    setup.Transport = new ONVIF.ONVIF_Schema.Transport();
                    setup.Transport.Protocol = ONVIF.ONVIF_Schema.TransportProtocol.UDP;
                    deviceInfo.StreamUri = medClient.GetStreamUri(setup, curProfile.token);

                    if (_activeProfileT == 1)
                    {
                        deviceInfo.StreamUriM2 = med2Client.GetStreamUri("RtspUnicast", curProfileT.token);
                    }
                }
                catch (Exception ex)
                {
                    ExceptionMgr.ChkWSException(ex, false);
                }
            }
            catch (Exception ex)
            {
                // Every exception that reaches this catch marks the scan as failed. An
                // AuthException selects the authentication messages below. A ThreadAbortException
                // adds an abort log line; the runtime raises that exception again when the catch
                // block ends, so the GUI update, marquee stop and final log after this block do
                // not run for an aborted thread.
                if (ex is AuthException)
                {
                    isAuthError = true;
                }
                else if (ex is System.Threading.ThreadAbortException)
                {
                    OnLogEvent("GetDeviceInformation End(Abort):" + item.ONVIFAccessURI);
                }
                getDeviceInformationError = true;
            }

            // The main form is refreshed with the item after both success and failure. The marquee
            // started earlier is stopped only after that refresh.
            UpdateMainformGUI(item);
            // Stop Marquee
            OnProgressBarUpdateMarqueeEvent(false);

            if (getDeviceInformationError)
            {
                // The error handling runs as one delegate on the UI thread. It resets
                // _activeProfileT, moves the tab selection and shows exactly one message box.
                MethodInvoker CommunicationError = new MethodInvoker(() =>
                {
                    // To remove Profile Tab Name
                    _activeProfileT = 0;

                    // When ProfilesT is showing, the user is moved to Profiles. For Profiles,
                    // Device Information and Report, the selection passes through ProfilesT and
                    // comes back, so the control registers a change while _activeProfileT is 0.
                    // Any other tab is left as it is. The nested Invoke calls run straight away
                    // because this delegate already executes on the form's thread.
                    if (tabControl1.SelectedTab == tabPage_ProfilesT)
                    {
                        // Profiles T --> Profiles
                        this.Invoke((MethodInvoker)(() =>
                        {
                            tabControl1.SelectTab(tabPage_Profiles);
                        }));
                    }
                    else if (tabControl1.SelectedTab == tabPage_Profiles)
                    {
                        // Profiles --> Profiles T --> Profiles
                        this.Invoke((MethodInvoker)(() =>
                        {
                            tabControl1.SelectTab(tabPage_ProfilesT);
                            tabControl1.SelectTab(tabPage_Profiles);
                        }));
                    }
                    else if (tabControl1.SelectedTab == tabPage_DeviceInformation)
                    {
                        /* Device Information --> Profiles T --> Device Information */
                        this.Invoke((MethodInvoker)(() =>
                        {
                            tabControl1.SelectTab(tabPage_ProfilesT);
                            tabControl1.SelectTab(tabPage_DeviceInformation);
                        }));
                    }
                    else if (tabControl1.SelectedTab == tabPage_Report)
                    {
                        /* Report --> Profiles T --> Report */
                        this.Invoke((MethodInvoker)(() =>
                        {
                            tabControl1.SelectTab(tabPage_ProfilesT);
                            tabControl1.SelectTab(tabPage_Report);
                        }));
                    }

                    // After an authentication failure, the message depends on whether GetServices
                    // had succeeded: message 15 when it had not, message 13 when it had. Every
                    // other failure shows message 07.
                    if (isAuthError)
                    {
                        if (_incompatible == false)
                            MSGBoxCtrl.ShowMessageBox15();
                        else
                            MSGBoxCtrl.ShowMessageBox13();
                    }
                    else
                    {
                        MSGBoxCtrl.ShowMessageBox07();
                    }
                });

                // InvokeRequired chooses between marshalling to the UI thread and calling the
                // delegate directly, so the dialog always opens on the form's thread.
                if (this.InvokeRequired) this.Invoke(CommunicationError);
                else CommunicationError.Invoke();
            }

            // This line is written for both outcomes, except when the thread was aborted.
            OnLogEvent("GetDeviceInformation End:" + item.ONVIFAccessURI);
        }
        /// <summary>
        /// Edits the video source configuration selected for the currently selected profile. The
        /// guards require a selected profile with a DeviceInfo, a selected configuration item
        /// holding a configuration, a Media service URI and both tokens. If any of these is
        /// missing, nothing is sent and message 07 is shown.
        /// </summary>
        private void Edit_VideoSourceConfiguration()
        {
            DeviceInfo deviceInfo = null;
            // logWrited is the success marker. It becomes true only after the edit dialog has been
            // shown and closed, whatever the user chose there. A failed guard, a failed options
            // request or any exception leaves it false and leads to message 07 at the end.
            bool logWrited = false;
            ProfileItem profileItem = null;
            VideoSourceConfigurationItem configItem = null;
            try
            {
                profileItem = GetSelectedProfileItem();
                if (profileItem != null)
                    deviceInfo = profileItem.DeviceInfo;
                if (deviceInfo != null)
                    configItem = GetSelectedVideoSourceConfigurationItem();
                // configItem can be non-null only when deviceInfo and profileItem were found, so
                // the later conditions can dereference both without their own null checks.
                if (configItem != null &&
                    !string.IsNullOrEmpty(deviceInfo.MediaServiceURI) &&
                    !string.IsNullOrEmpty(profileItem.token) &&
                    !string.IsNullOrEmpty(configItem.token) &&
                    configItem.VideoSourceConfiguration != null)
                {
                    OnLogEvent("Edit VideoSourceConfiguration:"+configItem.VideoSourceConfiguration.Name);
                    // A new Media client is built for each edit from GetONVIFBinding(deviceInfo)
                    // and the stored Media URI. The same client is handed to the edit form, which
                    // can use it to send the changes.
                    ONVIF.MediaService.MediaClient medClient =
                        new ONVIF.MediaService.MediaClient(GetONVIFBinding(deviceInfo), new EndpointAddress(deviceInfo.MediaServiceURI));
                    bool isGetOptionsOK = false;
                    try
                    {
                        // The options are requested for this configuration token within this
                        // profile token, and stored on the shared DeviceInfo where the edit form
                        // can read them. On failure the exception is only logged and the dialog is
                        // not opened.
                        deviceInfo.VideoSourceConfigurationOptions =
                            medClient.GetVideoSourceConfigurationOptions(configItem.token, profileItem.token);
                        isGetOptionsOK = true;
                    }
                    catch (Exception e)
                    {
                        ExceptionMgr.WriteLogWSException(e);
                    }
                    if (isGetOptionsOK)
                    {
                        using (Edit_VideoSourceForm dlgEdit = new Edit_VideoSourceForm(deviceInfo, profileItem, configItem, medClient))
                        {
                            // The profile list is updated only when the dialog returns OK and
                            // reports IsUpdated. A cancelled dialog still counts as success for
                            // logWrited, so no error message follows.
                            if (dlgEdit.ShowDialog() == DialogResult.OK && dlgEdit.IsUpdated)
                            {
                                ONVIF.ONVIF_Schema.VideoSourceConfiguration conf = dlgEdit.NewConf;
                                if (conf != null)
                                {
                                    //ProfileItem‚ÌVideoSourceConfiguration‚ð‘S‚ÄXV‚·‚é
                                    MethodInvoker updateProfileItems = new MethodInvoker(() =>
                                    {
                                        // A configuration can be shared by several profiles, so
                                        // every ProfileItem in the combo box whose
                                        // VideoSourceConfiguration has the same token receives the
                                        // new object. Profiles without one are skipped. Locking
                                        // the combo box serializes this walk with any other code
                                        // that locks the same control.
                                        lock (comboBoxExt_SelectProfile)
                                        {
                                            if (comboBoxExt_SelectProfile.Items.Count > 0)
                                            {
                                                foreach (ProfileItem pi in comboBoxExt_SelectProfile.Items)
                                                {
                                                    if (pi.Profile != null && pi.Profile.VideoSourceConfiguration != null)
                                                    {
                                                        // string.Compare returns 0 when the tokens are equal
                                                        // under culture-sensitive, case-sensitive rules; two
                                                        // null tokens also compare as equal.
                                                        if (string.Compare(pi.Profile.VideoSourceConfiguration.token, conf.token) == 0)
                                                        {
                                                            pi.Profile.VideoSourceConfiguration = conf;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    });
                                    // The combo box items are changed on the UI thread. When this
                                    // method already runs there, the delegate is called inline.
                                    if (this.InvokeRequired) this.Invoke(updateProfileItems);
                                    else updateProfileItems.Invoke();
                                }
                                // The Profiles tab area is refreshed for the edited token even
                                // when NewConf was null, as long as the dialog reported an
                                // accepted update.
                                UpdateProfilesTabArea_VideoSourceConfiguration(deviceInfo, configItem.token);
                            }
                            // logWrited is set only after Close returns, so an exception from
                            // Close still leads to message 07.
                            dlgEdit.Close();
                            logWrited = true;
                        }
                    }
                }
            }
            catch { }
            // The empty catch above swallows every exception from the steps before it, and this
            // single check turns any of those outcomes into message 07.
            if (!logWrited)
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }
        /// <summary>
        /// Follows the same flow as the video source edit, applied to the selected video encoder
        /// configuration. Options are fetched for the encoder token and the profile token,
        /// Edit_VideoEncoderForm is shown, and an accepted configuration replaces the encoder
        /// configuration of every profile that shares its token.
        /// </summary>
        private void Edit_VideoEncoderConfiguration()
        {
            DeviceInfo deviceInfo = null;
            bool logWrited = false;
            ProfileItem profileItem = null;
            VideoEncoderConfigurationItem videoConfItem = null;
            try
            {
                profileItem = GetSelectedProfileItem();
                if (profileItem != null)
                    deviceInfo = profileItem.DeviceInfo;
                if (deviceInfo != null)
                    videoConfItem = GetSelectedVideoEncoderConfigurationItem();
                if (videoConfItem != null &&
                    !string.IsNullOrEmpty(deviceInfo.MediaServiceURI) && 
                    !string.IsNullOrEmpty(profileItem.token) &&
                    !string.IsNullOrEmpty(videoConfItem.token) &&
                    videoConfItem.VideoEncoderConfiguration != null)
                {
                    // The log line uses the configuration's Name, which is read here only after
                    // the guard confirmed the configuration object exists.
                    OnLogEvent("Edit VideoEncoderConfiguration:" + videoConfItem.VideoEncoderConfiguration.Name);
                    ONVIF.MediaService.MediaClient medClient =
                            new ONVIF.MediaService.MediaClient(GetONVIFBinding(deviceInfo), new EndpointAddress(deviceInfo.MediaServiceURI));
                    bool isGetOptionsOK = false;
                    try
                    {
                        // The options are stored in deviceInfo.VideoEncoderConfigurationOptions,
                        // replacing any left there by an earlier edit on the same device.
                        deviceInfo.VideoEncoderConfigurationOptions =
                            medClient.GetVideoEncoderConfigurationOptions(videoConfItem.token, profileItem.token);
                        isGetOptionsOK = true;
                    }
                    catch (Exception e)
                    {
                        ExceptionMgr.WriteLogWSException(e);
                    }
                    if (isGetOptionsOK)
                    {
                        using (Edit_VideoEncoderForm dlgEdit = new Edit_VideoEncoderForm(deviceInfo, profileItem, videoConfItem, medClient))
                        {
                            if (dlgEdit.ShowDialog() == DialogResult.OK && dlgEdit.IsUpdated)
                            {
                                ONVIF.ONVIF_Schema.VideoEncoderConfiguration conf = dlgEdit.NewConf;
                                if (conf != null)
                                {
                                    //ProfileItem‚ÌVideoEncoderConfiguration‚ð‘S‚ÄXV‚·‚é
                                    MethodInvoker updateProfileItems = new MethodInvoker(() =>
                                    {
                                        lock (comboBoxExt_SelectProfile)
                                        {
                                            if (comboBoxExt_SelectProfile.Items.Count > 0)
                                            {
                                                // Matching is by token only, so every profile in the
                                                // combo box that holds an equal token gets the same
                                                // new configuration object.
                                                foreach (ProfileItem pi in comboBoxExt_SelectProfile.Items)
                                                {
                                                    if (pi.Profile != null && pi.Profile.VideoEncoderConfiguration != null)
                                                    {
                                                        if (string.Compare(pi.Profile.VideoEncoderConfiguration.token, conf.token) == 0)
                                                        {
                                                            pi.Profile.VideoEncoderConfiguration = conf;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    });
                                    if (this.InvokeRequired) this.Invoke(updateProfileItems);
                                    else updateProfileItems.Invoke();
                                }
                                // The refresh is keyed by the token of the item the user selected,
                                // which equals NewConf's token whenever the profile walk above
                                // matched anything.
                                UpdateProfilesTabArea_VideoEncoderConfiguration(deviceInfo, videoConfItem.token);
                            }
                            dlgEdit.Close();
                            logWrited = true;
                        }
                    }
                }
            }
            catch { }
            // This covers the same cases as in the video source edit: a failed guard, a failed
            // options request or a swallowed exception.
            if (!logWrited)
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }
        /// <summary>
        /// Applies the shared edit sequence to the selected audio source configuration, using
        /// GetAudioSourceConfigurationOptions and Edit_AudioSourceForm. An accepted configuration
        /// replaces Profile.AudioSourceConfiguration in each profile with the same token.
        /// </summary>
        private void Edit_AudioSourceConfiguration()
        {
            DeviceInfo deviceInfo = null;
            bool logWrited = false;
            ProfileItem profileItem = null;
            AudioSourceConfigurationItem audioConfItem = null;
            try
            {
                profileItem = GetSelectedProfileItem();
                if (profileItem != null)
                    deviceInfo = profileItem.DeviceInfo;
                if (deviceInfo != null)
                    audioConfItem = GetSelectedAudioSourceConfigurationItem();
                if (audioConfItem != null &&
                    !string.IsNullOrEmpty(deviceInfo.MediaServiceURI) &&
                    !string.IsNullOrEmpty(profileItem.token) &&
                    !string.IsNullOrEmpty(audioConfItem.token) &&
                    audioConfItem.AudioSourceConfiguration != null)
                {
                    OnLogEvent("Edit AudioSourceConfiguration:" + audioConfItem.AudioSourceConfiguration.Name);
                    ONVIF.MediaService.MediaClient medClient =
                            new ONVIF.MediaService.MediaClient(GetONVIFBinding(deviceInfo), new EndpointAddress(deviceInfo.MediaServiceURI));
                    bool isGetOptionsOK = false;
                    try
                    {
                        // The options request needs both tokens; an empty token is already
                        // rejected by the guard above, so it is never sent.
                        deviceInfo.AudioSourceConfigurationOptions =
                            medClient.GetAudioSourceConfigurationOptions(audioConfItem.token, profileItem.token);
                        isGetOptionsOK = true;
                    }
                    catch (Exception e)
                    {
                        ExceptionMgr.WriteLogWSException(e);
                    }
                    if (isGetOptionsOK)
                    {
                        using (Edit_AudioSourceForm dlgEdit = new Edit_AudioSourceForm(deviceInfo, profileItem, audioConfItem, medClient))
                        {
                            if (dlgEdit.ShowDialog() == DialogResult.OK && dlgEdit.IsUpdated)
                            {
                                ONVIF.ONVIF_Schema.AudioSourceConfiguration conf = dlgEdit.NewConf;
                                if (conf != null)
                                {
                                    //ProfileItem‚ÌAudioSourceConfiguration‚ð‘S‚ÄXV‚·‚é
                                    MethodInvoker updateProfileItems = new MethodInvoker(() =>
                                    {
                                        lock (comboBoxExt_SelectProfile)
                                        {
                                            if (comboBoxExt_SelectProfile.Items.Count > 0)
                                            {
                                                // Each profile item whose audio source configuration
                                                // token matches the edited one receives the new
                                                // object; profiles without an audio source
                                                // configuration are skipped.
                                                foreach (ProfileItem pi in comboBoxExt_SelectProfile.Items)
                                                {
                                                    if (pi.Profile != null && pi.Profile.AudioSourceConfiguration != null)
                                                    {
                                                        if (string.Compare(pi.Profile.AudioSourceConfiguration.token, conf.token) == 0)
                                                        {
                                                            pi.Profile.AudioSourceConfiguration = conf;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    });
                                    if (this.InvokeRequired) this.Invoke(updateProfileItems);
                                    else updateProfileItems.Invoke();
                                }
                                UpdateProfilesTabArea_AudioSourceConfiguration(deviceInfo, audioConfItem.token);
                            }
                            dlgEdit.Close();
                            // Reaching this point means the options were read and the dialog was
                            // shown, so no message is shown at the end.
                            logWrited = true;
                        }
                    }
                }
            }
            catch { }
            if (!logWrited)
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }
        /// <summary>
        /// Applies the shared edit sequence to the selected audio encoder configuration, using
        /// GetAudioEncoderConfigurationOptions and Edit_AudioEncoderForm. An accepted configuration
        /// replaces Profile.AudioEncoderConfiguration in every profile sharing its token.
        /// </summary>
        private void Edit_AudioEncoderConfiguration()
        {
            DeviceInfo deviceInfo = null;
            bool logWrited = false;
            ProfileItem profileItem = null;
            AudioEncoderConfigurationItem audioConfItem = null;
            try
            {
                profileItem = GetSelectedProfileItem();
                if (profileItem != null)
                    deviceInfo = profileItem.DeviceInfo;
                if (deviceInfo != null)
                    audioConfItem = GetSelectedAudioEncoderConfigurationItem();
                if (audioConfItem != null &&
                    !string.IsNullOrEmpty(deviceInfo.MediaServiceURI) &&
                    !string.IsNullOrEmpty(profileItem.token) &&
                    !string.IsNullOrEmpty(audioConfItem.token) &&
                    audioConfItem.AudioEncoderConfiguration != null)
                {
                    OnLogEvent("Edit AudioEncoderConfiguration:" + audioConfItem.AudioEncoderConfiguration.Name);
                    ONVIF.MediaService.MediaClient medClient =
                            new ONVIF.MediaService.MediaClient(GetONVIFBinding(deviceInfo), new EndpointAddress(deviceInfo.MediaServiceURI));
                    bool isGetOptionsOK = false;
                    try
                    {
                        // Options for the audio encoder are stored on the DeviceInfo before the
                        // form opens, so they must have been read before the form is created.
                        deviceInfo.AudioEncoderConfigurationOptions =
                            medClient.GetAudioEncoderConfigurationOptions(audioConfItem.token, profileItem.token);
                        isGetOptionsOK = true;
                    }
                    catch (Exception e)
                    {
                        ExceptionMgr.WriteLogWSException(e);
                    }
                    if (isGetOptionsOK)
                    {
                        using (Edit_AudioEncoderForm dlgEdit = new Edit_AudioEncoderForm(deviceInfo, profileItem, audioConfItem, medClient))
                        {
                            if (dlgEdit.ShowDialog() == DialogResult.OK && dlgEdit.IsUpdated)
                            {
                                ONVIF.ONVIF_Schema.AudioEncoderConfiguration conf = dlgEdit.NewConf;
                                if (conf != null)
                                {
                                    //ProfileItem‚ÌAudioEncoderConfiguration‚ð‘S‚ÄXV‚·‚é
                                    MethodInvoker updateProfileItems = new MethodInvoker(() =>
                                    {
                                        lock (comboBoxExt_SelectProfile)
                                        {
                                            if (comboBoxExt_SelectProfile.Items.Count > 0)
                                            {
                                                // Only profiles that already hold an audio encoder
                                                // configuration with the same token are changed; the
                                                // new configuration is not attached to any other
                                                // profile.
                                                foreach (ProfileItem pi in comboBoxExt_SelectProfile.Items)
                                                {
                                                    if (pi.Profile != null && pi.Profile.AudioEncoderConfiguration != null)
                                                    {
                                                        if (string.Compare(pi.Profile.AudioEncoderConfiguration.token, conf.token) == 0)
                                                        {
                                                            pi.Profile.AudioEncoderConfiguration = conf;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    });
                                    if (this.InvokeRequired) this.Invoke(updateProfileItems);
                                    else updateProfileItems.Invoke();
                                }
                                // The tab area refresh runs on the current thread, after the
                                // profile items have been updated on the UI thread.
                                UpdateProfilesTabArea_AudioEncoderConfiguration(deviceInfo, audioConfItem.token);
                            }
                            dlgEdit.Close();
                            logWrited = true;
                        }
                    }
                }
            }
            catch { }
            if (!logWrited)
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }
        /// <summary>
        /// Applies the shared edit sequence to the selected audio output configuration. Unlike the
        /// source and encoder cases, profiles hold this configuration under Profile.Extension, so
        /// the update walk also requires a non-null Extension.
        /// </summary>
        private void Edit_AudioOutputConfiguration()
        {
            DeviceInfo deviceInfo = null;
            bool logWrited = false;
            ProfileItem profileItem = null;
            AudioOutputConfigurationItem audioConfItem = null;
            try
            {
                profileItem = GetSelectedProfileItem();
                if (profileItem != null)
                    deviceInfo = profileItem.DeviceInfo;
                if (deviceInfo != null)
                    audioConfItem = GetSelectedAudioOutputConfigurationItem();
                if (audioConfItem != null &&
                    !string.IsNullOrEmpty(deviceInfo.MediaServiceURI) &&
                    !string.IsNullOrEmpty(profileItem.token) &&
                    !string.IsNullOrEmpty(audioConfItem.token) &&
                    audioConfItem.AudioOutputConfiguration != null)
                {
                    OnLogEvent("Edit AudioOutputConfiguration:" + audioConfItem.AudioOutputConfiguration.Name);
                    ONVIF.MediaService.MediaClient medClient =
                            new ONVIF.MediaService.MediaClient(GetONVIFBinding(deviceInfo), new EndpointAddress(deviceInfo.MediaServiceURI));
                    bool isGetOptionsOK = false;
                    try
                    {
                        // The options are requested with the output configuration token and the
                        // profile token, and stored in deviceInfo.AudioOutputConfigurationOptions
                        // for Edit_AudioOutputForm.
                        deviceInfo.AudioOutputConfigurationOptions =
                            medClient.GetAudioOutputConfigurationOptions(audioConfItem.token, profileItem.token);
                        isGetOptionsOK = true;
                    }
                    catch (Exception e)
                    {
                        ExceptionMgr.WriteLogWSException(e);
                    }
                    if (isGetOptionsOK)
                    {
                        using (Edit_AudioOutputForm dlgEdit = new Edit_AudioOutputForm(deviceInfo, profileItem, audioConfItem, medClient))
                        {
                            if (dlgEdit.ShowDialog() == DialogResult.OK && dlgEdit.IsUpdated)
                            {
                                ONVIF.ONVIF_Schema.AudioOutputConfiguration conf = dlgEdit.NewConf;
                                if (conf != null)
                                {
                                    //ProfileItem‚ÌAudioOutputConfiguration‚ð‘S‚ÄXV‚·‚é
                                    MethodInvoker updateProfileItems = new MethodInvoker(() =>
                                    {
                                        lock (comboBoxExt_SelectProfile)
                                        {
                                            if (comboBoxExt_SelectProfile.Items.Count > 0)
                                            {
                                                foreach (ProfileItem pi in comboBoxExt_SelectProfile.Items)
                                                {
                                                    // Profiles without an Extension, or whose Extension
                                                    // has no audio output configuration, are left
                                                    // unchanged.
                                                    if (pi.Profile != null && pi.Profile.Extension != null && pi.Profile.Extension.AudioOutputConfiguration != null)
                                                    {
                                                        if (string.Compare(pi.Profile.Extension.AudioOutputConfiguration.token, conf.token) == 0)
                                                        {
                                                            pi.Profile.Extension.AudioOutputConfiguration = conf;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    });
                                    if (this.InvokeRequired) this.Invoke(updateProfileItems);
                                    else updateProfileItems.Invoke();
                                }
                                // The refresh is keyed by the selected item's token, as in the
                                // other edit methods.
                                UpdateProfilesTabArea_AudioOutputConfiguration(deviceInfo, audioConfItem.token);
                            }
                            dlgEdit.Close();
                            logWrited = true;
                        }
                    }
                }
            }
            catch { }
            if (!logWrited)
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }
        /// <summary>
        /// Applies the shared edit sequence to the selected audio decoder configuration. As with
        /// audio output, profiles keep this configuration under Profile.Extension, and the update
        /// walk checks both Extension and its AudioDecoderConfiguration before comparing tokens.
        /// </summary>
        private void Edit_AudioDecoderConfiguration()
        {
            DeviceInfo deviceInfo = null;
            bool logWrited = false;
            ProfileItem profileItem = null;
            AudioDecoderConfigurationItem audioConfItem = null;
            try
            {
                profileItem = GetSelectedProfileItem();
                if (profileItem != null)
                    deviceInfo = profileItem.DeviceInfo;
                if (deviceInfo != null)
                    audioConfItem = GetSelectedAudioDecoderConfigurationItem();
                if (audioConfItem != null &&
                    !string.IsNullOrEmpty(deviceInfo.MediaServiceURI) &&
                    !string.IsNullOrEmpty(profileItem.token) &&
                    !string.IsNullOrEmpty(audioConfItem.token) &&
                    audioConfItem.AudioDecoderConfiguration != null)
                {
                    OnLogEvent("Edit AudioDecoderConfiguration:" + audioConfItem.AudioDecoderConfiguration.Name);
                    ONVIF.MediaService.MediaClient medClient =
                            new ONVIF.MediaService.MediaClient(GetONVIFBinding(deviceInfo), new EndpointAddress(deviceInfo.MediaServiceURI));
                    bool isGetOptionsOK = false;
                    try
                    {
                        // A failed options request is logged through WriteLogWSException and
                        // leaves isGetOptionsOK false, so the dialog is skipped and message 07
                        // follows.
                        deviceInfo.AudioDecoderConfigurationOptions =
                            medClient.GetAudioDecoderConfigurationOptions(audioConfItem.token, profileItem.token);
                        isGetOptionsOK = true;
                    }
                    catch (Exception e)
                    {
                        ExceptionMgr.WriteLogWSException(e);
                    }
                    if (isGetOptionsOK)
                    {
                        using (Edit_AudioDecoderForm dlgEdit = new Edit_AudioDecoderForm(deviceInfo, profileItem, audioConfItem, medClient))
                        {
                            if (dlgEdit.ShowDialog() == DialogResult.OK && dlgEdit.IsUpdated)
                            {
                                ONVIF.ONVIF_Schema.AudioDecoderConfiguration conf = dlgEdit.NewConf;
                                if (conf != null)
                                {
                                    //ProfileItem‚ÌAudioDecoderConfiguration‚ð‘S‚ÄXV‚·‚é
                                    MethodInvoker updateProfileItems = new MethodInvoker(() =>
                                    {
                                        lock (comboBoxExt_SelectProfile)
                                        {
                                            if (comboBoxExt_SelectProfile.Items.Count > 0)
                                            {
                                                foreach (ProfileItem pi in comboBoxExt_SelectProfile.Items)
                                                {
                                                    // Both null checks are needed before the token
                                                    // comparison; a profile missing either part keeps
                                                    // its current state.
                                                    if (pi.Profile != null && pi.Profile.Extension != null && pi.Profile.Extension.AudioDecoderConfiguration != null)
                                                    {
                                                        if (string.Compare(pi.Profile.Extension.AudioDecoderConfiguration.token, conf.token) == 0)
                                                        {
                                                            pi.Profile.Extension.AudioDecoderConfiguration = conf;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    });
                                    if (this.InvokeRequired) this.Invoke(updateProfileItems);
                                    else updateProfileItems.Invoke();
                                }
                                UpdateProfilesTabArea_AudioDecoderConfiguration(deviceInfo, audioConfItem.token);
                            }
                            dlgEdit.Close();
                            logWrited = true;
                        }
                    }
                }
            }
            catch { }
            // As in every edit method, message 07 is the only feedback for a missing selection, a
            // failed options request or any exception swallowed above.
            if (!logWrited)
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }

    }
}
