/*
 * Opens modal edit dialogs for the configurations attached to the selected media profile, and
 * pushes profile changes back to the device through the ONVIF Media2 service. Each Edit_ method
 * resolves the selected profile item, its DeviceInfo and the selected configuration item. It then
 * fetches that configuration's options from the device into DeviceInfo and hands DeviceInfo, the
 * profile item, the configuration item and a service client to a dialog. When the dialog reports
 * an updated configuration, every profile item in comboBoxExt_SelectProfileT holding the same
 * token gets the new object on the UI thread, and the tab area is redrawn. The Update methods
 * compare the _editmediaprofile and _originalmediaprofile fields slot by slot, send
 * AddConfiguration or RemoveConfiguration, and reload the device's configuration list for that
 * slot.
 */
using System;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using ONVIF;
using ONVIF.ONVIF_Schema;
using ONVIF_WSLIB;
using ONVIF_WSLIB.ONVIF;
using ONVIF.Media2Service;
using ONVIF.PTZ;
using System.Xml.Serialization;
using ONVIFConfigurationTool.Common;
using System.ServiceModel;
using System.ServiceModel.Channels;
using ONVIF.EventService;
using System.Net.Security;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Media;

namespace ONVIFConfigurationTool
{
    public partial class MainForm : CommonForm
    {
        //----------------------------------------------------------------------------
        // VideoEncoder
        //----------------------------------------------------------------------------
        #region VideoEncoderConfiguration

        private void Edit_VideoEncoderConfigurationT()
        {
            // Edits the video encoder configuration selected in the profiles tab. Every failure
            // path ends at the exit label with outmsg still false, and that shows the message box.
            // This covers a missing selection, an empty token, a failed options request and an
            // exception in either try block. The flag becomes true in one place only, after the
            // dialog has been shown and closed.
            DeviceInfo deviceinfo = null;
            // Becomes true only after the dialog closes. Any goto, and any exception swallowed by
            // the catch blocks below, leaves it false for the exit check.
            bool outmsg = false;
            ProfileItem selectprofileitem = null;
            VideoEncoder2ConfigurationItem edititem = null;
            try
            {
                // The selected profile item supplies both the device and the profile token sent
                // with the options request. With no selection there is nothing to edit, so control
                // goes straight to exit.
                selectprofileitem = GetSelectedProfileItemT();
                if(selectprofileitem == null)
                {
                    goto exit;
                }
                deviceinfo = selectprofileitem.DeviceInfo;
                if(deviceinfo == null)
                {
                    goto exit;
                }

                // The configuration item comes from a separate selection. It is not read from the
                // selected profile's own slot, so the two selections are combined only through
                // their tokens.
                edititem = GetSelectedVideoEncoderConfigurationItemT();
                if(edititem == null)
                {
                    goto exit;
                }
                // The tokens are checked because the options request and the dialog are keyed by
                // them. If MediaProfile itself were null, reading its token would throw; the empty
                // outer catch would then fall through to exit with the same visible result as a
                // failed check.
                if(string.IsNullOrEmpty(deviceinfo.MediaServiceURI) ||
                    string.IsNullOrEmpty(selectprofileitem.MediaProfile.token) ||
                    string.IsNullOrEmpty(edititem.token) ||
                    edititem.VideoEncoder2Configuration == null)
                {
                    goto exit;
                }

                // Logged before any network call, so the log shows the attempt even when the
                // options request fails.
                OnLogEvent("Edit VideoEncoderConfiguration:" + edititem.VideoEncoder2Configuration.Name);
                // The client is addressed at the device's Media2 service URI. The same client
                // object is later passed into the dialog.
                ONVIFBinding mediabinding = GetONVIFBinding(deviceinfo);
                Media2Client mediaclient = new Media2Client(mediabinding, new System.ServiceModel.EndpointAddress(deviceinfo.Media2ServiceURI));

                try
                {
                    // The options call returns an array, and only element 0 is kept on DeviceInfo,
                    // which the dialog receives. An empty array throws IndexOutOfRangeException;
                    // this catch logs it like a service fault and aborts.
                    deviceinfo.VideoEncoder2ConfigurationOptions = mediaclient.GetVideoEncoderConfigurationOptions(edititem.token, selectprofileitem.token)[0];
                }
                catch(Exception exception)
                {
                    ExceptionMgr.WriteLogWSException(exception);
                    // The dialog is never opened without fresh options, so a failed request always
                    // ends in the message box.
                    goto exit;
                }

                try
                {
                    // The using block disposes the dialog even if an exception escapes it. Such an
                    // exception is swallowed by the inner catch and leaves outmsg false.
                    using(Edit_VideoEncoderFormT form = new Edit_VideoEncoderFormT(deviceinfo, selectprofileitem, edititem, mediaclient))
                    {
                        DialogResult result = form.ShowDialog();
                        if(result == DialogResult.OK)
                        {
                            // OK alone is not enough: IsUpdated must also be set, otherwise no
                            // profile item is touched and the tab area is not redrawn.
                            if(form.IsUpdated)
                            {
                                // NewConf is the configuration object the dialog produced. A null
                                // here skips the copy into the profile items, but the tab refresh
                                // below still runs.
                                VideoEncoder2Configuration newconf = form.NewConf;
                                if(newconf != null)
                                {
                                    // The replacement touches the combo box's items, so it is
                                    // wrapped in a delegate that can be run on the UI thread. One
                                    // configuration can be referenced by several profiles, so
                                    // every profile item whose slot carries the same token gets
                                    // the new object, not just the selected one.
                                    MethodInvoker invoker = delegate
                                    {
                                        // Locks on the combo box object so that other code taking
                                        // the same lock cannot walk the items while slots are
                                        // being replaced.
                                        lock(comboBoxExt_SelectProfileT)
                                        {
                                            if(comboBoxExt_SelectProfileT.Items.Count > 0)
                                            {
                                                foreach(ProfileItem item in comboBoxExt_SelectProfileT.Items)
                                                {
                                                    if(item.MediaProfile != null)
                                                    {
                                                        // Matching uses string.Compare, which returns 0 only
                                                        // for equal strings. For example, a slot token V1
                                                        // against a new token V1 matches and is replaced,
                                                        // while a slot holding V2 is left alone; an empty
                                                        // slot is skipped by the null check.
                                                        if(item.MediaProfile.Configurations.VideoEncoder != null && string.Compare(item.MediaProfile.Configurations.VideoEncoder.token, newconf.token) == 0)
                                                        {
                                                            item.MediaProfile.Configurations.VideoEncoder = newconf;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    };
                                    // Invoke runs the delegate synchronously on the thread that
                                    // owns the form. The item updates are therefore finished
                                    // before the tab refresh below reads them.
                                    if(InvokeRequired)
                                    {
                                        Invoke(invoker);
                                    }
                                    else
                                    {
                                        invoker();
                                    }
                                }
                                // Redraws the tab area for this device and configuration token
                                // whenever the dialog reported an update, even when NewConf was
                                // null.
                                UpdateProfilesTabArea_VideoEncoderConfigurationT(deviceinfo, edititem.token);
                            }
                        }
                        // Close runs before the using block disposes the form. outmsg is then set
                        // whatever the dialog result was, so Cancel also suppresses the message
                        // box.
                        form.Close();
                        outmsg = true;
                    }
                }
                catch(Exception)
                {
                }
            }
            catch
            {
            }

        // Reached by every goto and by normal fall-through once the try blocks finish or swallow
        // an exception.
        exit:
            if(!outmsg)
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }
        #endregion VideoEncoderConfiguration


        //----------------------------------------------------------------------------
        // AudioSource
        //----------------------------------------------------------------------------
        #region AudioSourceConfiguration

        private void Edit_AudioSourceConfigurationT()
        {
            // Edits the selected audio source configuration. It follows the same sequence as the
            // video encoder edit, but the options response is a single object and is stored
            // without indexing.
            DeviceInfo deviceinfo = null;
            bool outmsg = false;
            ProfileItem selectprofileitem = null;
            AudioSourceConfigurationItem edititem = null;
            try
            {
                // The profile item gives the device and the profile token; both are needed before
                // the configuration selection is even read.
                selectprofileitem = GetSelectedProfileItemT();
                if(selectprofileitem == null)
                {
                    goto exit;
                }
                deviceinfo = selectprofileitem.DeviceInfo;
                if(deviceinfo == null)
                {
                    goto exit;
                }

                // A missing audio source selection ends the edit with the message box, like every
                // other early exit here.
                edititem = GetSelectedAudioSourceConfigurationItemT();
                if(edititem == null)
                {
                    goto exit;
                }
                // The null test on AudioSourceConfiguration also guards the Name read in the log
                // line that follows.
                if(string.IsNullOrEmpty(deviceinfo.MediaServiceURI) ||
                    string.IsNullOrEmpty(selectprofileitem.MediaProfile.token) ||
                    string.IsNullOrEmpty(edititem.token) ||
                    edititem.AudioSourceConfiguration == null)
                {
                    goto exit;
                }

                OnLogEvent("Edit AudioSourceConfiguration:" + edititem.AudioSourceConfiguration.Name);
                ONVIFBinding mediabinding = GetONVIFBinding(deviceinfo);
                // Built from the device's binding and Media2 address. The dialog receives this
                // client object along with DeviceInfo.
                Media2Client mediaclient = new Media2Client(mediabinding, new System.ServiceModel.EndpointAddress(deviceinfo.Media2ServiceURI));

                try
                {
                    // Options are requested for this configuration token together with the
                    // selected profile token. The whole response replaces
                    // AudioSourceConfigurationOptions on DeviceInfo.
                    deviceinfo.AudioSourceConfigurationOptions = mediaclient.GetAudioSourceConfigurationOptions(edititem.token, selectprofileitem.token);
                }
                catch(Exception exception)
                {
                    ExceptionMgr.WriteLogWSException(exception);
                    goto exit;
                }

                try
                {
                    // The dialog reads the options through the DeviceInfo it is given. If the
                    // constructor or ShowDialog throws, the catch below hides it and the exit
                    // check shows the message box.
                    using(Edit_AudioSourceFormT form = new Edit_AudioSourceFormT(deviceinfo, selectprofileitem, edititem, mediaclient))
                    {
                        DialogResult result = form.ShowDialog();
                        if(result == DialogResult.OK)
                        {
                            if(form.IsUpdated)
                            {
                                // Only a non-null NewConf is copied into the profile items; the
                                // refresh call further down does not depend on it.
                                AudioSourceConfiguration newconf = form.NewConf;
                                if(newconf != null)
                                {
                                    // Runs on the UI thread for the same reason as in the video
                                    // encoder edit: it rewrites slots of objects held by the combo
                                    // box.
                                    MethodInvoker invoker = delegate
                                    {
                                        lock(comboBoxExt_SelectProfileT)
                                        {
                                            if(comboBoxExt_SelectProfileT.Items.Count > 0)
                                            {
                                                foreach(ProfileItem item in comboBoxExt_SelectProfileT.Items)
                                                {
                                                    if(item.MediaProfile != null)
                                                    {
                                                        // Only the AudioSource slot is compared. Profiles
                                                        // that share the token receive the same new object,
                                                        // so later reads through any of them see the edited
                                                        // values.
                                                        if(item.MediaProfile.Configurations.AudioSource != null && string.Compare(item.MediaProfile.Configurations.AudioSource.token, newconf.token) == 0)
                                                        {
                                                            item.MediaProfile.Configurations.AudioSource = newconf;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    };
                                    if(InvokeRequired)
                                    {
                                        Invoke(invoker);
                                    }
                                    else
                                    {
                                        invoker();
                                    }
                                }
                                // Refreshes the audio source view for the edited token after the
                                // profile items have been updated.
                                UpdateProfilesTabArea_AudioSourceConfigurationT(deviceinfo, edititem.token);
                            }
                        }
                        // From here on the edit counts as finished, whether the user confirmed or
                        // cancelled.
                        form.Close();
                        outmsg = true;
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }

        exit:
            if(!outmsg)
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }
        #endregion AudioSourceConfiguration


        //----------------------------------------------------------------------------
        // AudioEncoderConfiguration
        //----------------------------------------------------------------------------
        #region AudioEncoderConfiguration

        private void Edit_AudioEncoderConfigurationT()
        {
            // Edits the selected audio encoder configuration through the Media2 client. The
            // options response is stored directly in AudioEncoder2ConfigurationOptions, with no
            // array indexing.
            DeviceInfo deviceinfo = null;
            bool outmsg = false;
            ProfileItem selectprofileitem = null;
            AudioEncoder2ConfigurationItem edititem = null;
            try
            {
                selectprofileitem = GetSelectedProfileItemT();
                if(selectprofileitem == null)
                {
                    goto exit;
                }
                deviceinfo = selectprofileitem.DeviceInfo;
                if(deviceinfo == null)
                {
                    goto exit;
                }

                // The item type wraps an AudioEncoder2Configuration, the Media2 form of the
                // encoder configuration, and that object is what the dialog edits.
                edititem = GetSelectedAudioEncoderConfigurationItemT();
                if(edititem == null)
                {
                    goto exit;
                }
                // All four conditions must pass before any network call. One failing sends control
                // to exit with outmsg false.
                if(string.IsNullOrEmpty(deviceinfo.MediaServiceURI) ||
                    string.IsNullOrEmpty(selectprofileitem.MediaProfile.token) ||
                    string.IsNullOrEmpty(edititem.token) ||
                    edititem.AudioEncoder2Configuration == null)
                {
                    goto exit;
                }


                // Concatenating a null Name yields just the prefix; the null check above covers
                // only the configuration object.
                OnLogEvent("Edit AudioEncoderConfiguration:" + edititem.AudioEncoder2Configuration.Name);
                ONVIFBinding mediabinding = GetONVIFBinding(deviceinfo);
                Media2Client mediaclient = new Media2Client(mediabinding, new System.ServiceModel.EndpointAddress(deviceinfo.Media2ServiceURI));

                try
                {
                    // The request carries both the configuration token and the selected profile
                    // token. A service fault is logged and ends the edit before the dialog is
                    // built.
                    deviceinfo.AudioEncoder2ConfigurationOptions = mediaclient.GetAudioEncoderConfigurationOptions(edititem.token, selectprofileitem.token);
                }
                catch(Exception exception)
                {
                    ExceptionMgr.WriteLogWSException(exception);
                    goto exit;
                }

                try
                {
                    // The dialog gets DeviceInfo, now carrying the options, plus the selected
                    // items and the Media2 client.
                    using(Edit_AudioEncoderFormT form = new Edit_AudioEncoderFormT(deviceinfo, selectprofileitem, edititem, mediaclient))
                    {
                        DialogResult result = form.ShowDialog();
                        if(result == DialogResult.OK)
                        {
                            // IsUpdated decides whether anything is written back; a confirmed
                            // dialog without changes leaves every profile item untouched.
                            if(form.IsUpdated)
                            {
                                AudioEncoder2Configuration newconf = form.NewConf;
                                if(newconf != null)
                                {
                                    // The delegate captures newconf, so Invoke on the UI thread
                                    // sees the same object the dialog returned.
                                    MethodInvoker invoker = delegate
                                    {
                                        lock(comboBoxExt_SelectProfileT)
                                        {
                                            if(comboBoxExt_SelectProfileT.Items.Count > 0)
                                            {
                                                foreach(ProfileItem item in comboBoxExt_SelectProfileT.Items)
                                                {
                                                    if(item.MediaProfile != null)
                                                    {
                                                        // An item whose Configurations object is null would
                                                        // throw here. The exception would be caught by the
                                                        // inner catch, leaving outmsg false.
                                                        if(item.MediaProfile.Configurations.AudioEncoder != null && string.Compare(item.MediaProfile.Configurations.AudioEncoder.token, newconf.token) == 0)
                                                        {
                                                            item.MediaProfile.Configurations.AudioEncoder = newconf;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    };
                                    if(InvokeRequired)
                                    {
                                        Invoke(invoker);
                                    }
                                    else
                                    {
                                        invoker();
                                    }
                                }
                                // Runs after the copy so that the redraw sees the replaced encoder
                                // objects.
                                UpdateProfilesTabArea_AudioEncoderConfigurationT(deviceinfo, edititem.token);
                            }
                        }
                        form.Close();
                        outmsg = true;
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }

        // Every path joins here; the message box appears only when the dialog did not complete.
        exit:
            if(!outmsg)
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }
        #endregion AudioEncoderConfiguration


        //----------------------------------------------------------------------------
        // AudioOutputConfiguration
        //----------------------------------------------------------------------------
        #region AudioOutputConfiguration

        private void Edit_AudioOutputConfigurationT()
        {
            // Edits the selected audio output configuration. It has the same structure as the
            // other Edit_ methods, with the options stored whole in
            // AudioOutputConfigurationOptions.
            DeviceInfo deviceinfo = null;
            bool outmsg = false;
            ProfileItem selectprofileitem = null;
            AudioOutputConfigurationItem edititem = null;
            try
            {
                selectprofileitem = GetSelectedProfileItemT();
                if(selectprofileitem == null)
                {
                    goto exit;
                }
                deviceinfo = selectprofileitem.DeviceInfo;
                if(deviceinfo == null)
                {
                    goto exit;
                }

                // Read from the configuration selection, not from the profile's AudioOutput slot.
                edititem = GetSelectedAudioOutputConfigurationItemT();
                if(edititem == null)
                {
                    goto exit;
                }
                // The check covers the Media2 call and the dialog that follows; any empty token
                // ends the edit.
                if(string.IsNullOrEmpty(deviceinfo.MediaServiceURI) ||
                    string.IsNullOrEmpty(selectprofileitem.MediaProfile.token) ||
                    string.IsNullOrEmpty(edititem.token) ||
                    edititem.AudioOutputConfiguration == null)
                {
                    goto exit;
                }

                OnLogEvent("Edit AudioOutputConfiguration:" + edititem.AudioOutputConfiguration.Name);
                ONVIFBinding mediabinding = GetONVIFBinding(deviceinfo);
                Media2Client mediaclient = new Media2Client(mediabinding, new System.ServiceModel.EndpointAddress(deviceinfo.Media2ServiceURI));

                try
                {
                    // Keyed by the configuration token and the profile token. The result
                    // overwrites any earlier options cached on DeviceInfo for this device.
                    deviceinfo.AudioOutputConfigurationOptions = mediaclient.GetAudioOutputConfigurationOptions(edititem.token, selectprofileitem.token);
                }
                catch(Exception exception)
                {
                    ExceptionMgr.WriteLogWSException(exception);
                    goto exit;
                }

                try
                {
                    // DeviceInfo is shared with the dialog rather than copied here, so the dialog
                    // sees the options just stored.
                    using(Edit_AudioOutputFormT form = new Edit_AudioOutputFormT(deviceinfo, selectprofileitem, edititem, mediaclient))
                    {
                        DialogResult result = form.ShowDialog();
                        if(result == DialogResult.OK)
                        {
                            if(form.IsUpdated)
                            {
                                AudioOutputConfiguration newconf = form.NewConf;
                                if(newconf != null)
                                {
                                    MethodInvoker invoker = delegate
                                    {
                                        lock(comboBoxExt_SelectProfileT)
                                        {
                                            if(comboBoxExt_SelectProfileT.Items.Count > 0)
                                            {
                                                foreach(ProfileItem item in comboBoxExt_SelectProfileT.Items)
                                                {
                                                    if(item.MediaProfile != null)
                                                    {
                                                        // Matching on the AudioOutput token, so every
                                                        // profile sharing this output configuration is given
                                                        // the new object.
                                                        if(item.MediaProfile.Configurations.AudioOutput != null && string.Compare(item.MediaProfile.Configurations.AudioOutput.token, newconf.token) == 0)
                                                        {
                                                            item.MediaProfile.Configurations.AudioOutput = newconf;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    };
                                    // If this method already runs on the UI thread, the delegate
                                    // is called directly instead of through Invoke.
                                    if(InvokeRequired)
                                    {
                                        Invoke(invoker);
                                    }
                                    else
                                    {
                                        invoker();
                                    }
                                }
                                // Redraws the audio output view for the edited configuration
                                // token.
                                UpdateProfilesTabArea_AudioOutputConfigurationT(deviceinfo, edititem.token);
                            }
                        }
                        form.Close();
                        outmsg = true;
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }

        exit:
            if(!outmsg)
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }
        #endregion AudioOutputConfiguration


        //----------------------------------------------------------------------------
        // AudioDecoderConfiguration
        //----------------------------------------------------------------------------
        #region Edit_AudioDecoderConfigurationT

        private void Edit_AudioDecoderConfigurationT()
        {
            // Edits the selected audio decoder configuration. Like the video encoder edit, it
            // keeps only element 0 of the returned options array, here in
            // AudioDecoderConfigurationOptions2; an empty array throws and is handled as a failed
            // request.
            DeviceInfo deviceinfo = null;
            bool outmsg = false;
            ProfileItem selectprofileitem = null;
            AudioDecoderConfigurationItem edititem = null;
            try
            {
                selectprofileitem = GetSelectedProfileItemT();
                if(selectprofileitem == null)
                {
                    goto exit;
                }
                deviceinfo = selectprofileitem.DeviceInfo;
                if(deviceinfo == null)
                {
                    goto exit;
                }

                // A missing decoder selection aborts before any client is created.
                edititem = GetSelectedAudioDecoderConfigurationItemT();
                if(edititem == null)
                {
                    goto exit;
                }
                if(string.IsNullOrEmpty(deviceinfo.MediaServiceURI) ||
                    string.IsNullOrEmpty(selectprofileitem.MediaProfile.token) ||
                    string.IsNullOrEmpty(edititem.token) ||
                    edititem.AudioDecoderConfiguration == null)
                {
                    goto exit;
                }

                OnLogEvent("Edit AudioDecoderConfiguration:" + edititem.AudioDecoderConfiguration.Name);
                ONVIFBinding mediabinding = GetONVIFBinding(deviceinfo);
                Media2Client mediaclient = new Media2Client(mediabinding, new System.ServiceModel.EndpointAddress(deviceinfo.Media2ServiceURI));

                try
                {
                    // Indexing [0] means only the first options entry reaches the dialog, however
                    // many the device returns.
                    deviceinfo.AudioDecoderConfigurationOptions2 = mediaclient.GetAudioDecoderConfigurationOptions(edititem.token, selectprofileitem.token)[0];
                }
                catch(Exception exception)
                {
                    ExceptionMgr.WriteLogWSException(exception);
                    goto exit;
                }

                try
                {
                    // On return, the dialog's NewConf and IsUpdated drive the same write-back as
                    // the other edits.
                    using(Edit_AudioDecoderFormT form = new Edit_AudioDecoderFormT(deviceinfo, selectprofileitem, edititem, mediaclient))
                    {
                        DialogResult result = form.ShowDialog();
                        if(result == DialogResult.OK)
                        {
                            if(form.IsUpdated)
                            {
                                AudioDecoderConfiguration newconf = form.NewConf;
                                if(newconf != null)
                                {
                                    MethodInvoker invoker = delegate
                                    {
                                        lock(comboBoxExt_SelectProfileT)
                                        {
                                            if(comboBoxExt_SelectProfileT.Items.Count > 0)
                                            {
                                                foreach(ProfileItem item in comboBoxExt_SelectProfileT.Items)
                                                {
                                                    if(item.MediaProfile != null)
                                                    {
                                                        // Unlike the other Edit_ loops in this file, this
                                                        // condition also checks Configurations for null.
                                                        // Profile items without a Configurations object are
                                                        // skipped instead of throwing.
                                                        if(item.MediaProfile.Configurations != null && item.MediaProfile.Configurations.AudioDecoder != null && string.Compare(item.MediaProfile.Configurations.AudioDecoder.token, newconf.token) == 0)
                                                        {
                                                            item.MediaProfile.Configurations.AudioDecoder = newconf;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    };
                                    if(InvokeRequired)
                                    {
                                        Invoke(invoker);
                                    }
                                    else
                                    {
                                        invoker();
                                    }
                                }
                                // The refresh is keyed by the configuration token, not the profile
                                // token.
                                UpdateProfilesTabArea_AudioDecoderConfigurationT(deviceinfo, edititem.token);
                            }
                        }
                        form.Close();
                        outmsg = true;
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }

        exit:
            if(!outmsg)
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }
        #endregion AudioDecoderConfiguration


        //----------------------------------------------------------------------------
        // MetadataConfiguration
        //----------------------------------------------------------------------------
        #region MetadataConfiguration

        private void Edit_MetadataConfigurationT()
        {
            // Edits the selected metadata configuration. Two device requests must succeed before
            // the dialog opens: metadata options from Media2, then event properties from the event
            // service. Either failure is logged and ends at exit with the message box.
            DeviceInfo deviceinfo = null;
            bool outmsg = false;
            ProfileItem selectprofileitem = null;
            MetadataConfigurationItem edititem = null;
            try
            {
                selectprofileitem = GetSelectedProfileItemT();
                if(selectprofileitem == null)
                {
                    goto exit;
                }
                deviceinfo = selectprofileitem.DeviceInfo;
                if(deviceinfo == null)
                {
                    goto exit;
                }

                // A missing metadata selection ends the edit before any request is sent.
                edititem = GetSelectedMetadataConfigurationItemT();
                if(edititem == null)
                {
                    goto exit;
                }
                if(string.IsNullOrEmpty(deviceinfo.MediaServiceURI) ||
                    string.IsNullOrEmpty(selectprofileitem.MediaProfile.token) ||
                    string.IsNullOrEmpty(edititem.token) ||
                    edititem.MetadataConfiguration == null)
                {
                    goto exit;
                }

                OnLogEvent("Edit MetadataConfiguration:" + edititem.MetadataConfiguration.Name);

                ONVIFBinding mediabinding = GetONVIFBinding(deviceinfo);
                Media2Client mediaclient = new Media2Client(mediabinding, new System.ServiceModel.EndpointAddress(deviceinfo.Media2ServiceURI));

                try
                {
                    // The metadata options come back as one object and are stored whole on
                    // DeviceInfo.
                    deviceinfo.MetadataConfigurationOptions = mediaclient.GetMetadataConfigurationOptions(edititem.token, selectprofileitem.token);
                }
                catch(Exception exception)
                {
                    ExceptionMgr.WriteLogWSException(exception);
                    goto exit;
                }
                // The event client gets its own binding from GetONVIFBinding, and its message
                // version is set to SOAP 1.2 with WS-Addressing 1.0 before the client is
                // constructed on it.
                ONVIFBinding eventbinding = GetONVIFBinding(deviceinfo);
                eventbinding.MessageVersion = MessageVersion.Soap12WSAddressing10;
                // Addressed at the event service URI, not the Media2 address used above.
                EventPortTypeClient eventclient = new EventPortTypeClient(eventbinding, new System.ServiceModel.EndpointAddress(deviceinfo.EventServiceURI));

                try
                {
                    // Sent with an empty request object. The response is stored on DeviceInfo,
                    // which the metadata dialog receives, so the options and the event properties
                    // both arrive through DeviceInfo.
                    deviceinfo.EventProperties = eventclient.GetEventProperties(new GetEventProperties() { });
                    
                }
                catch(Exception exception)
                {
                    ExceptionMgr.WriteLogWSException(exception);
                    goto exit;
                }

                try
                {
                    // The dialog receives the media client; the event client is used only for the
                    // request above.
                    using(Edit_MetadataFormT form = new Edit_MetadataFormT(deviceinfo, selectprofileitem, edititem, mediaclient))
                    {
                        DialogResult result = form.ShowDialog();
                        if(result == DialogResult.OK)
                        {
                            if(form.IsUpdated)
                            {
                                MetadataConfiguration newconf = form.NewConf;
                                if(newconf != null)
                                {
                                    MethodInvoker invoker = delegate
                                    {
                                        lock(comboBoxExt_SelectProfileT)
                                        {
                                            if(comboBoxExt_SelectProfileT.Items.Count > 0)
                                            {
                                                foreach(ProfileItem item in comboBoxExt_SelectProfileT.Items)
                                                {
                                                    if(item.MediaProfile != null)
                                                    {
                                                        // Replaces the Metadata slot in every profile item
                                                        // that carries the same token.
                                                        if(item.MediaProfile.Configurations.Metadata != null && string.Compare(item.MediaProfile.Configurations.Metadata.token, newconf.token) == 0)
                                                        {
                                                            item.MediaProfile.Configurations.Metadata = newconf;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    };
                                    if(InvokeRequired)
                                    {
                                        Invoke(invoker);
                                    }
                                    else
                                    {
                                        invoker();
                                    }
                                }
                                // Redraws the metadata view after the profile items have been
                                // updated.
                                UpdateProfilesTabArea_MetadataConfigurationT(deviceinfo, edititem.token);
                            }
                        }
                        form.Close();
                        outmsg = true;
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }

        exit:
            if(!outmsg)
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }
        #endregion MetadataConfiguration

        //----------------------------------------------------------------------------
        // PTZConfiguration
        //----------------------------------------------------------------------------
        #region PTZConfiguration

        private void Edit_PTZConfigurationT()
        {
            // Edits the selected PTZ configuration. It has the same shape as the other edits, but
            // the options come from the PTZ service and the dialog works with the PTZ client.
            DeviceInfo deviceinfo = null;
            bool outmsg = false;
            ProfileItem selectprofileitem = null;
            PTZConfigurationItem edititem = null;
            try
            {
                selectprofileitem = GetSelectedProfileItemT();
                if(selectprofileitem == null)
                {
                    goto exit;
                }
                deviceinfo = selectprofileitem.DeviceInfo;
                if(deviceinfo == null)
                {
                    goto exit;
                }

                // A missing PTZ selection ends the edit with the message box.
                edititem = GetSelectedPTZConfigurationItemT();
                if(edititem == null)
                {
                    goto exit;
                }
                // The check still requires a media service URI and a profile token, although the
                // PTZ options request below sends only the configuration token.
                if(string.IsNullOrEmpty(deviceinfo.MediaServiceURI) ||
                    string.IsNullOrEmpty(selectprofileitem.MediaProfile.token) ||
                    string.IsNullOrEmpty(edititem.token) ||
                    edititem.PTZConfiguration == null)
                {
                    goto exit;
                }

                OnLogEvent("Edit PTZConfiguration:" + edititem.PTZConfiguration.Name);
                ONVIFBinding mediabinding = GetONVIFBinding(deviceinfo);
                // Both clients are built on the same binding, each on its own service address. The
                // PTZ options request and the dialog use the PTZ client, not the media client.
                PTZClient ptzclient=new PTZClient(mediabinding, new System.ServiceModel.EndpointAddress(deviceinfo.PTZServiceURI));
                Media2Client mediaclient = new Media2Client(mediabinding, new System.ServiceModel.EndpointAddress(deviceinfo.Media2ServiceURI));

                try
                {
                    // GetConfigurationOptions takes only the configuration token; no profile token
                    // is sent here.
                    deviceinfo.PTZConfigurationOptions = ptzclient.GetConfigurationOptions(edititem.token);
                }
                catch(Exception exception)
                {
                    ExceptionMgr.WriteLogWSException(exception);
                    goto exit;
                }

                try
                {
                    // The dialog receives the PTZ client, so any requests it makes go to the PTZ
                    // service address.
                    using(Edit_PTZFormT form = new Edit_PTZFormT(deviceinfo, selectprofileitem, edititem, ptzclient))
                    {
                        DialogResult result = form.ShowDialog();
                        if(result == DialogResult.OK)
                        {
                            if(form.IsUpdated)
                            {
                                PTZConfiguration newconf = form.NewConf;
                                if(newconf != null)
                                {
                                    MethodInvoker invoker = delegate
                                    {
                                        lock(comboBoxExt_SelectProfileT)
                                        {
                                            if(comboBoxExt_SelectProfileT.Items.Count > 0)
                                            {
                                                foreach(ProfileItem item in comboBoxExt_SelectProfileT.Items)
                                                {
                                                    if(item.MediaProfile != null)
                                                    {
                                                        // Matching on the PTZ slot token, so every profile
                                                        // sharing the configuration receives the edited
                                                        // object.
                                                        if(item.MediaProfile.Configurations.PTZ != null && string.Compare(item.MediaProfile.Configurations.PTZ.token, newconf.token) == 0)
                                                        {
                                                            item.MediaProfile.Configurations.PTZ = newconf;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    };
                                    if(InvokeRequired)
                                    {
                                        Invoke(invoker);
                                    }
                                    else
                                    {
                                        invoker();
                                    }
                                }
                                // Redraws the PTZ view for the edited configuration token.
                                UpdateProfilesTabArea_PTZConfigurationT(deviceinfo, edititem.token);
                            }
                        }
                        form.Close();
                        outmsg = true;
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }

        exit:
            if(!outmsg)
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }
        #endregion PTZConfiguration


        #region プロファイル更新

        #region VideoSourceConfiguration

        /// <summary>
        /// Synchronises the video source slot of the edited profile with the device. If the edit
        /// slot is set and its token differs from the original, or the original slot is empty,
        /// AddConfiguration is sent on the edited profile. If the edit slot is empty and the
        /// original is set, RemoveConfiguration is sent on the original profile; otherwise no
        /// change is sent. Every failure is logged and rethrown to the caller.
        /// </summary>
        private void UpdateVideoSourceConfigurationT(Media2Client media2client, DeviceInfo deviceinfo)
        {
            // _editmediaprofile and _originalmediaprofile are form fields that must both be set
            // before calling. Any of the four values missing throws ArgumentNullException without
            // a parameter name.
            if(media2client == null || _editmediaprofile == null || _originalmediaprofile == null || deviceinfo == null)
            {
                throw new ArgumentNullException();
            }
            // Both flags start true. The set-slot branch can clear only update and the empty-slot
            // branch can clear only remove, which decides the reload condition at the end.
            bool update = true;
            bool remove = true;

            // A one-element reference array whose Type is fixed to the video source slot;
            // whichever branch sends a request fills in its Token first.
            ConfigurationRef[] conf = {
                                        new ConfigurationRef() {Token=null, Type=ConfEnum_VideoSource }
                                        };
            if(_editmediaprofile.Configurations.VideoSource != null)
            {
                // Tokens compared with string.Compare: edit VS1 against original VS1 gives 0, so
                // update is cleared and nothing is added. Edit VS2 against VS1, or any edit token
                // when the original slot is empty, keeps update true.
                if(_originalmediaprofile.Configurations.VideoSource != null && string.Compare(_editmediaprofile.Configurations.VideoSource.token, _originalmediaprofile.Configurations.VideoSource.token) == 0)
                {
                    update = false;
                }
                if(update)
                {
                    try
                    {
                        conf[0].Token = _editmediaprofile.Configurations.VideoSource.token;
                        OnLogEvent("Update Profile(Add VideoSourceConfiguration):" + _editmediaprofile.Configurations.VideoSource.Name);
                        // The configuration is added to the edited profile by its token; no Remove
                        // is sent before this Add when the token changed.
                        media2client.AddConfiguration(_editmediaprofile.token, null, conf);
                    }
                    catch(Exception exception)
                    {
                        // HelpLink is overwritten with a marker naming the failed call before the
                        // exception is logged and rethrown. Among the Update methods shown, only
                        // this one sets it.
                        exception.HelpLink = "AddConfig";
                        ExceptionMgr.WriteLogWSException(exception);
                        throw;
                    }
                }
            }
            else
            {
                // Both slots empty means no request; only then is remove cleared.
                if(_originalmediaprofile.Configurations.VideoSource == null)
                {
                    remove = false;
                }
                if(remove)
                {
                    try
                    {
                        // Removal uses the original profile's token and the original slot's
                        // configuration token, since the edited slot is empty.
                        conf[0].Token = _originalmediaprofile.Configurations.VideoSource.token;
                        OnLogEvent("Update Profile(Remove VideoSourceConfiguration):" + _originalmediaprofile.Configurations.VideoSource.Name);
                        media2client.RemoveConfiguration(_originalmediaprofile.token, conf);
                    }
                    catch(Exception exception)
                    {
                        exception.HelpLink = "RmvConfig";
                        ExceptionMgr.WriteLogWSException(exception);
                        throw;
                    }
                }
            }
            // With each branch clearing just one flag, this holds in every case. Same token:
            // update false, remove true. Both slots empty: update true, remove false. So the list
            // is always reloaded.
            if(update || remove)
            {
                try
                {
                    // Both filter arguments are null, so the request is not narrowed to one
                    // configuration or profile. The result replaces the cached list on DeviceInfo.
                    deviceinfo.VideoSourceConfigurationListT = media2client.GetVideoSourceConfigurations(null, null);
                }
                catch(Exception exception)
                {
                    ExceptionMgr.WriteLogWSException(exception);
                    throw;
                }
            }
        }
        #endregion VideoSourceConfiguration

        #region VideoEncoderConfiguration

        /// <summary>
        /// Applies the same add, remove and reload logic as the video source update to the video
        /// encoder slot. Failures are logged and rethrown, but HelpLink is not set.
        /// </summary>
        private void UpdateVideoEncoderConfigurationT(Media2Client media2client, DeviceInfo deviceinfo)
        {
            if(media2client == null || _editmediaprofile == null || _originalmediaprofile == null || deviceinfo == null)
            {
                throw new ArgumentNullException();
            }
            bool update = true;
            bool remove = true;

            // The reference Type is the video encoder constant; only its Token changes between
            // branches.
            ConfigurationRef[] conf = {
                                        new ConfigurationRef() {Token=null, Type=ConfEnum_VideoEncoder }
                                        };
            if(_editmediaprofile.Configurations.VideoEncoder != null)
            {
                // Equal tokens clear update, so an unchanged encoder slot produces no
                // AddConfiguration request.
                if(_originalmediaprofile.Configurations.VideoEncoder != null && string.Compare(_editmediaprofile.Configurations.VideoEncoder.token, _originalmediaprofile.Configurations.VideoEncoder.token) == 0)
                {
                    update = false;
                }
                if(update)
                {
                    try
                    {
                        conf[0].Token = _editmediaprofile.Configurations.VideoEncoder.token;
                        OnLogEvent("Update Profile(Add VideoEncoderConfiguration):" + _editmediaprofile.Configurations.VideoEncoder.Name);
                        // Attaches the edited encoder configuration to the edited profile by
                        // token.
                        media2client.AddConfiguration(_editmediaprofile.token, null, conf);
                    }
                    catch(Exception exception)
                    {
                        ExceptionMgr.WriteLogWSException(exception);
                        throw;
                    }
                }
            }
            else
            {
                if(_originalmediaprofile.Configurations.VideoEncoder == null)
                {
                    remove = false;
                }
                if(remove)
                {
                    try
                    {
                        // The token removed is the one the original profile held, because the
                        // edited slot no longer has one.
                        conf[0].Token = _originalmediaprofile.Configurations.VideoEncoder.token;
                        OnLogEvent("Update Profile(Remove VideoEncoderConfiguration):" + _originalmediaprofile.Configurations.VideoEncoder.Name);
                        media2client.RemoveConfiguration(_originalmediaprofile.token, conf);
                    }
                    catch(Exception exception)
                    {
                        ExceptionMgr.WriteLogWSException(exception);
                        throw;
                    }
                }
            }
            // As in the video source update, one flag always stays true, so this block always
            // runs.
            if(update || remove)
            {
                try
                {
                    // Refreshes the device's video encoder configuration list on DeviceInfo after
                    // any add or remove. A failure here is logged and rethrown like the calls
                    // above.
                    deviceinfo.VideoEncoderConfigurationListT = media2client.GetVideoEncoderConfigurations(null, null);
                }
                catch(Exception exception)
                {
                    ExceptionMgr.WriteLogWSException(exception);
                    throw;
                }
            }
        }
        #endregion VideoEncoderConfiguration

        #region AudioSourceConfiguration

        /// <summary>
        /// Applies the same add, remove and reload logic to the audio source slot of the edited
        /// profile, comparing it with the original profile.
        /// </summary>
        private void UpdateAudioSourceConfigurationT(Media2Client media2client, DeviceInfo deviceinfo)
        {
            if(media2client == null || _editmediaprofile == null || _originalmediaprofile == null || deviceinfo == null)
            {
                throw new ArgumentNullException();
            }
            bool update = true;
            bool remove = true;

            // The reference carries the audio source type constant; its Token is set only in the
            // branch that sends a request.
            ConfigurationRef[] conf = {
                                        new ConfigurationRef() {Token=null, Type=ConfEnum_AudioSource }
                                        };
            if(_editmediaprofile.Configurations.AudioSource != null)
            {
                // For example, edit AS1 against original AS1 compares to 0 and clears update,
                // while edit AS1 against an empty original slot keeps it and adds AS1.
                if(_originalmediaprofile.Configurations.AudioSource != null && string.Compare(_editmediaprofile.Configurations.AudioSource.token, _originalmediaprofile.Configurations.AudioSource.token) == 0)
                {
                    update = false;
                }
                if(update)
                {
                    try
                    {
                        conf[0].Token = _editmediaprofile.Configurations.AudioSource.token;
                        OnLogEvent("Update Profile(Add AudioSourceConfiguration):" + _editmediaprofile.Configurations.AudioSource.Name);
                        // Adds by the edited profile's token; the exception, if any, is logged and
                        // passed up unchanged.
                        media2client.AddConfiguration(_editmediaprofile.token, null, conf);
                    }
                    catch(Exception exception)
                    {
                        ExceptionMgr.WriteLogWSException(exception);
                        throw;
                    }
                }
            }
            else
            {
                // When neither profile has an audio source, remove is cleared and no request is
                // sent.
                if(_originalmediaprofile.Configurations.AudioSource == null)
                {
                    remove = false;
                }
                if(remove)
                {
                    try
                    {
                        conf[0].Token = _originalmediaprofile.Configurations.AudioSource.token;
                        OnLogEvent("Update Profile(Remove AudioSourceConfiguration):" + _originalmediaprofile.Configurations.AudioSource.Name);
                        // Removes the original slot's configuration from the original profile,
                        // whose token is used here.
                        media2client.RemoveConfiguration(_originalmediaprofile.token, conf);
                    }
                    catch(Exception exception)
                    {
                        ExceptionMgr.WriteLogWSException(exception);
                        throw;
                    }
                }
            }
            // Always true for the same reason as in the other Update methods, so the audio source
            // list is reloaded every time.
            if(update || remove)
            {
                try
                {
                    // Both filters are null, so the list is not narrowed to one configuration or
                    // profile. It replaces AudioSourceConfigurationListT on DeviceInfo, and a
                    // failed request is logged and rethrown.
                    deviceinfo.AudioSourceConfigurationListT = media2client.GetAudioSourceConfigurations(null, null);
                }
                catch(Exception exception)
                {
                    ExceptionMgr.WriteLogWSException(exception);
                    throw;
                }
            }
        }
        #endregion AudioSourceConfiguration

        #endregion プロファイル更新
    }
}
