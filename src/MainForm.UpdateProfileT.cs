/*
 * Keeps a device's Media2 profiles in step with the edits made in the form. The configuration
 * combo-box handlers write each chosen configuration into _editmediaprofile. UpdateProfileT then
 * runs the per-type updaters in a fixed order. Each updater compares one slot of that edited copy
 * with _originalmediaprofile, adds or removes one configuration through the Media2 client, and
 * reloads that type's list into DeviceInfo. Create and delete update comboBoxExt_SelectProfileT,
 * using Invoke when called off the UI thread. The updaters log each service error and rethrow it,
 * so UpdateProfileT can choose which message box to show.
 */
namespace ONVIFConfigurationTool
{
    using ONVIF.ONVIF_Schema;
    using System;
    using System.Net.NetworkInformation;
    using System.Reflection;
    using System.Windows.Forms;

    using ONVIF.DeviceService;
    using ONVIF.EventService;
    using ONVIF.MediaService;
    using ONVIF.Media2Service;
    using ONVIF.PTZ;

    using ONVIFConfigurationTool.Common;

    public partial class MainForm : CommonForm
    {
        #region Media2

        /// <summary>
        /// Syncs the audio encoder slot of the edited profile with the device. If the edited
        /// profile holds an encoder whose token differs from the original's, or the original had
        /// none, the edited token is added to the profile. If the edited slot is empty but the
        /// original had an encoder, the original's token is removed. The device's audio encoder
        /// list is then reloaded into deviceinfo.
        /// </summary>
        private void UpdateAudioEncoderConfigurationT(Media2Client media2client, DeviceInfo deviceinfo)
        {
            // Both profile fields are form state rather than arguments, so they must be set before
            // this runs; a missing one stops the step before any request is sent.
            if (media2client == null || _editmediaprofile == null || _originalmediaprofile == null || deviceinfo == null)
                throw new ArgumentNullException();

            // Both flags start true and each branch below can clear only one of them, so the
            // refresh at the end runs on every path that reaches it.
            bool isupdate = true;
            bool isremove = true;
            // A single reference of the audio encoder type is built up front; whichever branch
            // sends a request fills in its token.
            ConfigurationRef[] cr = new ConfigurationRef[]
            {
                new ConfigurationRef ()
                {
                    Token = null,
                    Type = MainForm.ConfEnum_AudioEncoder
                }
            };
            //device has AudioEncoder configurations.
            if (_editmediaprofile.Configurations.AudioEncoder != null)
            {
                //updatable check
                if (_originalmediaprofile.Configurations.AudioEncoder != null &&
                    string.Compare(_editmediaprofile.Configurations.AudioEncoder.token, _originalmediaprofile.Configurations.AudioEncoder.token) == 0)
                {
                    // Equal tokens mean the slot was not changed, so no add is sent;
                    // string.Compare also returns 0 when both tokens are null.
                    isupdate = false;
                }

                if (isupdate)
                {
                    try
                    {
                        // Example: original token "A" and edited token "B" send only "B"; this
                        // method sends no separate remove for "A".
                        cr[0].Token = _editmediaprofile.Configurations.AudioEncoder.token;
                        OnLogEvent("Update Profile(Add AudioEncoderConfiguration):" + _editmediaprofile.Configurations.AudioEncoder.Name);
                        // The add is addressed by the edited profile's token and carries the
                        // single reference; the name argument is left null.
                        media2client.AddConfiguration(_editmediaprofile.token, null, cr);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }
            //device has not AudioEncoder configurations.
            else
            {
                //removable check
                if (_originalmediaprofile.Configurations.AudioEncoder == null)
                {
                    // Neither profile has an encoder, so there is nothing to remove.
                    isremove = false;
                }

                if (isremove)
                {
                    try
                    {
                        // The edited copy no longer holds a configuration, so the token to remove
                        // is taken from the profile as it was before editing.
                        cr[0].Token = _originalmediaprofile.Configurations.AudioEncoder.token;
                        OnLogEvent("Update Profile(Remove AudioEncoderConfiguration):" + _originalmediaprofile.Configurations.AudioEncoder.Name);
                        // The remove is addressed by the original profile's token, whereas the add
                        // above uses the edited profile's token.
                        media2client.RemoveConfiguration(_originalmediaprofile.token, cr);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }

            // Given the flags above, this is true whenever control gets here, so deviceinfo's
            // cached list is refreshed after every call.
            if (isupdate || isremove)
            {
                //refresh Device Information
                try
                {
                    // Both filter arguments are null, so no single configuration or profile is
                    // named and the whole list is requested.
                    deviceinfo.AudioEncoderConfigurationListT = media2client.GetAudioEncoderConfigurations(null, null);
                }
                catch (Exception ex)
                {
                    ExceptionMgr.WriteLogWSException(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Does the same add-or-remove sync as the audio encoder step, for the audio output slot.
        /// UpdateProfileT calls it only when IsSupportAudio and IsSupportABC are both true. A
        /// thrown error here stops the remaining steps in UpdateProfileT.
        /// </summary>
        private void UpdateAudioOutputConfigurationT(Media2Client media2client, DeviceInfo deviceinfo)
        {
            if (media2client == null || _editmediaprofile == null || _originalmediaprofile == null || deviceinfo == null)
                throw new ArgumentNullException();

            bool isupdate = true;
            bool isremove = true;

            ConfigurationRef[] cr = new ConfigurationRef[]
            {
                new ConfigurationRef ()
                {
                    Token = null,
                    Type = MainForm.ConfEnum_AudioOutput
                }
            };

            //device has AudioOutput configurations.
            if (_editmediaprofile.Configurations.AudioOutput != null &&
                _editmediaprofile.Configurations.AudioOutput != null)
            {
                //updatable check
                if (_originalmediaprofile.Configurations != null && _originalmediaprofile.Configurations.AudioOutput != null &&
                    string.Compare(_editmediaprofile.Configurations.AudioOutput.token, _originalmediaprofile.Configurations.AudioOutput.token) == 0)
                {
                    // Same output token in both profiles; no add is needed.
                    isupdate = false;
                }

                if (isupdate)
                {
                    try
                    {
                        cr[0].Token = _editmediaprofile.Configurations.AudioOutput.token;
                        OnLogEvent("Update Profile(Add AudioOutputConfiguration):" + _editmediaprofile.Configurations.AudioOutput.Name);
                        // If the add fails, the error is logged and rethrown, so the metadata and
                        // PTZ steps that follow in UpdateProfileT are skipped.
                        media2client.AddConfiguration(_editmediaprofile.token, null, cr);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }
            //device has not AudioOutput configurations.
            else
            {
                //removable check
                if (_originalmediaprofile.Configurations.AudioOutput == null)
                {
                    // Nothing existed before either, so no request is sent, though the list is
                    // still reloaded below.
                    isremove = false;
                }

                if (isremove)
                {
                    try
                    {
                        cr[0].Token = _originalmediaprofile.Configurations.AudioOutput.token;
                        OnLogEvent("Update Profile(Remove AudioOutputConfiguration):" + _originalmediaprofile.Configurations.AudioOutput.Name);
                        // Removes the output the profile held before editing, named by the
                        // original profile's token.
                        media2client.RemoveConfiguration(_originalmediaprofile.token, cr);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }

            if (isupdate || isremove)
            {
                //refresh Device Information
                try
                {
                    // The cached output list is replaced as a whole by the device's current list.
                    deviceinfo.AudioOutputConfigurationListT = media2client.GetAudioOutputConfigurations(null, null);
                }
                catch (Exception ex)
                {
                    ExceptionMgr.WriteLogWSException(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Does the add-or-remove sync for the audio decoder slot, in the same order as the other
        /// steps. Unlike the encoder and output steps, its remove check also treats a missing
        /// configuration set on the original profile as nothing to remove.
        /// </summary>
        private void UpdateAudioDecoderConfigurationT(Media2Client media2client, DeviceInfo deviceinfo)
        {
            if (media2client == null || _editmediaprofile == null || _originalmediaprofile == null || deviceinfo == null)
                throw new ArgumentNullException();

            bool isupdate = true;
            bool isremove = true;

            ConfigurationRef[] cr = new ConfigurationRef[]
            {
                new ConfigurationRef ()
                {
                    Token = null,
                    Type = MainForm.ConfEnum_AudioDecoder
                }
            };

            //device has AudioDecoder configurations.
            if (_editmediaprofile.Configurations.AudioDecoder != null)
            {
                //updatable check
                if (_originalmediaprofile.Configurations != null && _originalmediaprofile.Configurations.AudioDecoder != null &&
                    string.Compare(_editmediaprofile.Configurations.AudioDecoder.token, _originalmediaprofile.Configurations.AudioDecoder.token) == 0)
                {
                    // Tokens match, so the decoder slot is unchanged.
                    isupdate = false;
                }

                if (isupdate)
                {
                    try
                    {
                        cr[0].Token = _editmediaprofile.Configurations.AudioDecoder.token;
                        OnLogEvent("Update Profile(Add AudioDecoderConfiguration):" + _editmediaprofile.Configurations.AudioDecoder.Name);
                        media2client.AddConfiguration(_editmediaprofile.token, null, cr);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }
            //device has not AudioDecoder configurations.
            else
            {
                //removable check
                if (_originalmediaprofile.Configurations == null || _originalmediaprofile.Configurations.AudioDecoder == null)
                {
                    // An original profile with no configuration set, or one without a decoder,
                    // gives nothing to remove.
                    isremove = false;
                }

                if (isremove)
                {
                    try
                    {
                        cr[0].Token = _originalmediaprofile.Configurations.AudioDecoder.token;
                        OnLogEvent("Update Profile(Remove AudioDecoderConfiguration):" + _originalmediaprofile.Configurations.AudioDecoder.Name);
                        // The decoder the profile held before editing is removed under the
                        // original profile's token.
                        media2client.RemoveConfiguration(_originalmediaprofile.token, cr);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }

            if (isupdate || isremove)
            {
                //refresh Device Information
                try
                {
                    // Reloads every decoder configuration on the device, not only the one that
                    // changed.
                    deviceinfo.AudioDecoderConfigurationListT = media2client.GetAudioDecoderConfigurations(null, null);
                }
                catch (Exception ex)
                {
                    ExceptionMgr.WriteLogWSException(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Does the add-or-remove sync for the metadata slot. UpdateProfileT calls it for every
        /// device, whatever its audio or PTZ support, after the audio steps.
        /// </summary>
        private void UpdateMetadataConfigurationT(Media2Client media2client, DeviceInfo deviceinfo)
        {
            if (media2client == null || _editmediaprofile == null || _originalmediaprofile == null || deviceinfo == null)
                throw new ArgumentNullException();

            bool isupdate = true;
            bool isremove = true;

            ConfigurationRef[] cr = new ConfigurationRef[]
            {
                new ConfigurationRef ()
                {
                    Token = null,
                    Type = MainForm.ConfEnum_Metadata
                }
            };

            //device has Metadata configurations.
            if (_editmediaprofile.Configurations.Metadata != null)
            {
                //updatable check
                if (_originalmediaprofile.Configurations.Metadata != null &&
                    string.Compare(_editmediaprofile.Configurations.Metadata.token, _originalmediaprofile.Configurations.Metadata.token) == 0)
                {
                    // Unchanged metadata token, so no add is sent.
                    isupdate = false;
                }

                if (isupdate)
                {
                    try
                    {
                        cr[0].Token = _editmediaprofile.Configurations.Metadata.token;
                        OnLogEvent("Update Profile(Add MetadataConfiguration):" + _editmediaprofile.Configurations.Metadata.Name);
                        // The edited metadata token is added to the profile under the edited
                        // profile's token.
                        media2client.AddConfiguration(_editmediaprofile.token, null, cr);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }
            //device has not Metadata configurations.
            else
            {
                //removable check
                if (_originalmediaprofile.Configurations.Metadata == null)
                {
                    // Neither profile has metadata, so nothing is removed.
                    isremove = false;
                }

                if (isremove)
                {
                    try
                    {
                        cr[0].Token = _originalmediaprofile.Configurations.Metadata.token;
                        OnLogEvent("Update Profile(Remove MetadataConfiguration):" + _originalmediaprofile.Configurations.Metadata.Name);
                        // The previous metadata configuration is removed from the profile,
                        // addressed by the original profile's token.
                        media2client.RemoveConfiguration(_originalmediaprofile.token, cr);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }

            if (isupdate || isremove)
            {
                //refresh Device Information
                try
                {
                    // Reloads the device's whole metadata list into deviceinfo.
                    deviceinfo.MetadataConfigurationListT = media2client.GetMetadataConfigurations(null, null);
                }
                catch (Exception ex)
                {
                    ExceptionMgr.WriteLogWSException(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Does the add-or-remove sync for the PTZ slot. The add and remove still go through the
        /// Media2 client, but the refreshed list comes from the separate PTZ service.
        /// UpdateProfileT calls it last among the slots, only when IsSupportPTZ is true, and does
        /// not count it in updateitemcounter.
        /// </summary>
        private void UpdatePTZConfigurationT(Media2Client media2client, DeviceInfo deviceinfo)
        {
            if (media2client == null || _editmediaprofile == null || _originalmediaprofile == null || deviceinfo == null)
                throw new ArgumentNullException();

            bool isupdate = true;
            bool isremove = true;

            ConfigurationRef[] cr = new ConfigurationRef[]
            {
                new ConfigurationRef ()
                {
                    Token = null,
                    Type = MainForm.ConfEnum_PTZ
                }
            };

            //device has PTZ configurations.
            if (_editmediaprofile.Configurations.PTZ != null)
            {
                //updatable check
                if (_originalmediaprofile.Configurations.PTZ != null &&
                    string.Compare(_editmediaprofile.Configurations.PTZ.token, _originalmediaprofile.Configurations.PTZ.token) == 0)
                {
                    // Same PTZ token in both profiles, so no add is sent.
                    isupdate = false;
                }

                if (isupdate)
                {
                    try
                    {
                        cr[0].Token = _editmediaprofile.Configurations.PTZ.token;
                        OnLogEvent("Update Profile(Add PTZConfiguration):" + _editmediaprofile.Configurations.PTZ.Name);
                        // Adds the edited PTZ configuration through the Media2 profile, not
                        // through the PTZ service.
                        media2client.AddConfiguration(_editmediaprofile.token, null, cr);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }
            //device has not PTZ configurations.
            else
            {
                //removable check
                if (_originalmediaprofile.Configurations.PTZ == null)
                {
                    isremove = false;
                }

                if (isremove)
                {
                    try
                    {
                        cr[0].Token = _originalmediaprofile.Configurations.PTZ.token;
                        OnLogEvent("Update Profile(Remove PTZConfiguration):" + _originalmediaprofile.Configurations.PTZ.Name);
                        // Removes the previous PTZ configuration, addressed by the original
                        // profile's token.
                        media2client.RemoveConfiguration(_originalmediaprofile.token, cr);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }

            if (isupdate || isremove)
            {
                //refresh Device Information
                try
                {
                    // Without a PTZ service address the list is not reloaded, and deviceinfo keeps
                    // its previous PTZ list.
                    if (!string.IsNullOrEmpty(deviceinfo.PTZServiceURI))
                    {
                        // A new PTZ client is built for each refresh from the same binding source
                        // as the Media2 client and the device's PTZ address.
                        PTZClient _ptzclient = new PTZClient(GetONVIFBinding(deviceinfo), new System.ServiceModel.EndpointAddress(deviceinfo.PTZServiceURI));
                        // GetConfigurations takes no filter, so the whole PTZ configuration list
                        // replaces the cached one.
                        deviceinfo.PTZConfigurationListT = _ptzclient.GetConfigurations();
                    }
                }
                catch (Exception ex)
                {
                    ExceptionMgr.WriteLogWSException(ex);
                    throw;
                }
            }
        }

        #endregion

        #region Media2 Public

        /// <summary>
        /// Opens CreateProfileForm for the device behind the selected profile. When the dialog
        /// returns OK with a token, it appends a new profile item to the profile combo and selects
        /// it. The new item's profile carries only the dialog's name and token plus an empty
        /// configuration set; no profile is fetched from the device here.
        /// </summary>
        private void CreateProfileT()
        {
            ProfileItem selectedprofile = null;
            DeviceInfo deviceinfo = null;
            Media2Client media2client = null;

            // Any failure while reading the selection or building the client is discarded;
            // media2client then stays null and the else branch shows message box 07 instead.
            try
            {
                selectedprofile = GetSelectedProfileItemT();
                if (selectedprofile != null)
                {
                    deviceinfo = selectedprofile.DeviceInfo;
                    if (deviceinfo != null)
                    {
                        media2client = new Media2Client(GetONVIFBinding(deviceinfo), new System.ServiceModel.EndpointAddress(deviceinfo.Media2ServiceURI));
                    }
                }
            }
            catch { }
            if (media2client != null)
            {
                // The dialog receives the client and, on OK, reports back the created profile's
                // token and name.
                using (CreateProfileForm createProfileForm = new CreateProfileForm(media2client))
                {
                    if (DialogResult.OK == createProfileForm.ShowDialog())
                    {
                        string token = createProfileForm.CreatedMediaProfile;
                        MediaProfile newmedoaprofile = new MediaProfile();
                        newmedoaprofile.Name = createProfileForm.CreatedMediaProfileName;
                        newmedoaprofile.token = token;
                        // An empty set rather than null, so code that later reads or assigns this
                        // profile's configuration slots has a set to work on.
                        newmedoaprofile.Configurations = new ConfigurationSet();

                        // A null token means the dialog produced no profile, so the list is left
                        // as it is.
                        if (token != null)
                        {
                            // Combo and text box changes have to run on the UI thread; Invoke
                            // marshals them there when this runs on another thread.
                            MethodInvoker createProfileAction = delegate
                            {
                                ProfileItem pi = new ProfileItem(newmedoaprofile);
                                pi.DeviceInfo = deviceinfo;
                                comboBoxExt_SelectProfileT.Items.Add(pi);
                                // Selecting the new item makes it the profile that
                                // GetSelectedProfileItemT returns to later actions.
                                comboBoxExt_SelectProfileT.SelectedItem = pi;

                                // Clears the stream URI shown for the previously selected profile.
                                textBoxExt_StreamURIT.Text = string.Empty;
                            };
                            if (InvokeRequired)
                            {
                                this.Invoke(createProfileAction);
                            }
                            else
                            {
                                createProfileAction();
                            }
                        }
                    }
                    // Closes the dialog before the using block disposes it.
                    createProfileForm.Close();
                }
            }
            else
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }

        /// <summary>
        /// After a confirmation, deletes the selected profile from the device, then removes it from
        /// the combo and selects a neighbouring entry. Profiles marked fixed are refused with
        /// message box 11. A failed delete shows message box 07 and leaves the list unchanged.
        /// </summary>
        private void DeleteProfileT()
        {
            DeviceInfo deviceinfo = null;
            ProfileItem selectedProfile = null;
            Media2Client media2client = null;

            try
            {
                selectedProfile = GetSelectedProfileItemT();
                if (selectedProfile != null)
                {
                    deviceinfo = selectedProfile.DeviceInfo;
                    if (deviceinfo != null)
                    {
                        media2client = new Media2Client(GetONVIFBinding(deviceinfo), new System.ServiceModel.EndpointAddress(deviceinfo.Media2ServiceURI));
                    }
                }
            }
            catch { }

            // The client, the selection and its profile are all required; otherwise message box 07
            // is shown, the same message as when building the client fails.
            if (media2client != null && selectedProfile != null &&
                 selectedProfile.MediaProfile != null)
            {
                MediaProfile sprofile = (MediaProfile)(selectedProfile.MediaProfile);
                // The fixed flag counts only when it is also marked as specified; an unspecified
                // flag is treated as not fixed, whatever its value.
                if (sprofile.fixedSpecified && sprofile.@fixed == true)
                {
                    MSGBoxCtrl.ShowMessageBox11();
                }
                else
                {
                    // Only a Yes answer continues; any other result leaves the device and the list
                    // untouched.
                    DialogResult dr = MSGBoxCtrl.ShowMessageBox05(sprofile.Name);
                    if (DialogResult.Yes == dr)
                    {
                        // success is set only after DeleteProfile returns, so the combo changes
                        // only when the device accepted the delete.
                        bool success = false;
                        try
                        {
                            OnLogEvent("Delete Profile:" + sprofile.Name);
                            media2client.DeleteProfile(sprofile.token);
                            success = true;
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.WriteLogWSException(ex);
                            MSGBoxCtrl.ShowMessageBox07();
                        }
                        if (success)
                        {
                            MethodInvoker deleteProfileAction = delegate
                            {
                                // Chooses the index to select after removal. Example with three
                                // items: deleting index 2, the last, selects index 1; deleting
                                // index 0 selects index 0, which then holds the former second
                                // item; deleting the only item gives -1.
                                int selecteddeleteindex = comboBoxExt_SelectProfileT.Items.IndexOf(selectedProfile);
                                int selecteddefaultindex = -1;
                                if (selecteddeleteindex == comboBoxExt_SelectProfileT.Items.Count - 1)
                                {
                                    if (comboBoxExt_SelectProfileT.Items.Count > 1)
                                    {
                                        selecteddefaultindex = selecteddeleteindex - 1;
                                    }
                                    else
                                    {
                                        selecteddefaultindex = -1;
                                    }
                                }
                                else
                                {
                                    selecteddefaultindex = selecteddeleteindex;
                                }

                                // The index is worked out before Remove, because Remove shifts the
                                // later items down by one.
                                comboBoxExt_SelectProfileT.Items.Remove(selectedProfile);

                                // With -1 no selection is set, leaving the combo without a
                                // selected profile.
                                if (selecteddefaultindex != -1)
                                    comboBoxExt_SelectProfileT.SelectedIndex = selecteddefaultindex;
                            };
                            if (InvokeRequired)
                            {
                                this.Invoke(deleteProfileAction);
                            }
                            else
                            {
                                deleteProfileAction();
                            }
                        }
                    }
                }
            }
            else
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }

        /// <summary>
        /// Applies the edited profile to the device. It runs the updaters in order: video source,
        /// video encoder, audio source and encoder when audio is supported, audio output and
        /// decoder when IsSupportABC is also true, metadata, then PTZ when supported. It then
        /// reloads every profile. The first failure stops the sequence, and steps already sent are
        /// not undone.
        /// </summary>
        private void UpdateProfileT()
        {
            DeviceInfo deviceinfo = null;
            ProfileItem selectedprofile = null;
            Media2Client media2client = null;
            // The token is read before any request, so the profile tab can be rebuilt around the
            // same profile after the list is reloaded; this also needs _editmediaprofile to be set
            // on entry.
            string selectedmediaprofiletoken = _editmediaprofile.token;
            bool transrationerror = false;
            // Counts the updaters that finished, not counting PTZ; the catch below uses it to tell
            // which step raised a configuration conflict.
            int updateitemcounter = 0;

            try
            {
                selectedprofile = GetSelectedProfileItemT();
                if (selectedprofile != null)
                {
                    deviceinfo = selectedprofile.DeviceInfo;
                    if (deviceinfo != null)
                    {
                        OnLogEvent("Update Profile:" + _editmediaprofile.Name);
                        media2client = new Media2Client(GetONVIFBinding(deviceinfo), new System.ServiceModel.EndpointAddress(deviceinfo.Media2ServiceURI));
                    }
                }
            }
            catch { }
            // A null client means the lookup above failed or nothing was selected, so message box
            // 07 is shown and no request is sent.
            if (media2client != null)
            {
                try
                {
                    // Each increment runs only after its updater returns, because a throw skips
                    // the rest of the try block.
                    UpdateVideoSourceConfigurationT(media2client, deviceinfo); updateitemcounter++;
                    UpdateVideoEncoderConfigurationT(media2client, deviceinfo); updateitemcounter++;

                    if (deviceinfo.IsSupportAudio == true)
                    {
                        UpdateAudioSourceConfigurationT(media2client, deviceinfo); updateitemcounter++;
                        UpdateAudioEncoderConfigurationT(media2client, deviceinfo); updateitemcounter++;

                        if (deviceinfo.IsSupportABC == true)
                        {
                            UpdateAudioOutputConfigurationT(media2client, deviceinfo);  updateitemcounter++;
                            UpdateAudioDecoderConfigurationT(media2client, deviceinfo); updateitemcounter++;
                        }
                    }

                    UpdateMetadataConfigurationT(media2client, deviceinfo); updateitemcounter++;

                    if (deviceinfo.IsSupportPTZ == true)
                    {
                        // The PTZ step leaves the counter unchanged, so a conflict here maps as if
                        // it came from the step before.
                        UpdatePTZConfigurationT(media2client, deviceinfo);
                    }

                    try
                    {
                        // With no profile token, every profile is requested, and the "All" type
                        // asks for each profile with all of its configurations.
                        string[] types = new string[] { "All" };
                        deviceinfo.MediaProfileList = media2client.GetProfiles(null, types);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    // Marks the failure so the tab area below is not rebuilt from a half-applied
                    // update.
                    transrationerror = true;
                    // Only a message containing the conflict subcode at a position above 0 takes
                    // this path; every other failure gets the generic message box 04.
                    if (ExceptionMgr.GetWSException(ex).IndexOf("SubCode2=ConfigurationConflict") > 0)
                    {
                        // Maps the counter to the failing step. At 0 the video source step failed,
                        // and the message depends on the exception's HelpLink; any other HelpLink
                        // shows nothing. With audio, an audio source failure leaves 2 (box 17) and
                        // an audio output failure leaves 4 (box 18). Without audio, a metadata
                        // failure also leaves 2, and with audio but without IsSupportABC it leaves
                        // 4.
                        if (updateitemcounter == 0)
                        {
                            if (ex.HelpLink == "AddConfig")
                            {
                                MSGBoxCtrl.ShowMessageBox19();
                            }
                            else if (ex.HelpLink == "RmvConfig")
                            {
                                MSGBoxCtrl.ShowMessageBox16();
                            }
                        }
                        else if (updateitemcounter == 2)
                        {
                            MSGBoxCtrl.ShowMessageBox17();
                        }
                        else if (updateitemcounter == 4)
                        {
                            MSGBoxCtrl.ShowMessageBox18();
                        }
                        else
                        {
                            MSGBoxCtrl.ShowMessageBox19();
                        }
                    }
                    else
                    {
                        MSGBoxCtrl.ShowMessageBox04();
                    }
                }

                // The tab area is rebuilt only when every step and the profile reload succeeded
                // and returned a list.
                if (transrationerror == false && deviceinfo.MediaProfileList != null)
                {
                    UpdateProfilesTabAreaT(deviceinfo, selectedmediaprofiletoken);
                }
            }
            else
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }

        #endregion

        /// <summary>
        /// Reads the profile combo's selection on the UI thread, through Invoke when called from
        /// another thread. It returns null when the list is empty or the selected item is not a
        /// ProfileItem. Invoke waits for the delegate to finish, so the captured local already
        /// holds the result when it is returned.
        /// </summary>
        private ProfileItem GetSelectedProfileItemT()
        {
            ProfileItem selecteditem = null;

            MethodInvoker getProfileAction = delegate
            {
                // Locks the combo itself while its item count and selection are read.
                lock (comboBoxExt_SelectProfileT)
                {
                    if (comboBoxExt_SelectProfileT.Items.Count > 0)
                        selecteditem = comboBoxExt_SelectProfileT.SelectedItem as ProfileItem;
                }
            };
            if (InvokeRequired)
            {
                this.Invoke(getProfileAction);
            }
            else
            {
                getProfileAction();
            }

            return selecteditem;
        }

        /// <summary>
        /// _startflag counts text changes, and a search runs only once it exceeds 1. Example: the
        /// first two changes, with the flag at 0 and then 1, only increment it; from the third
        /// change on, each change calls SearchDevice.
        /// </summary>
        private void comboBoxExt_NIC_TextChanged(object sender, EventArgs e)
        {
            if (_startflag > 1)
                SearchDevice();

            _startflag++;
        }

        private void comboBoxExt_NIC_Click(object sender, EventArgs e)
        {
            // Redraw of the interface list is suspended while ResetNIC repopulates it, and resumed
            // afterwards.
            this.comboBoxExt_NIC.BeginUpdate();

            //re-open NetworkInterface
            ResetNIC();

            this.comboBoxExt_NIC.EndUpdate();
        }

        private void TabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Switching to the tab at index 1 is cancelled while _activeProfileT is 0; other tabs
            // are not affected.
            if (e.TabPageIndex == 1 && _activeProfileT == 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Each edit button follows the same pattern: the selected item must exist and carry a
        /// non-empty token, otherwise message box 10 is shown and no editor is opened.
        /// </summary>
        private void button_EditVideoEncoderConfigurationT_Click(object sender, EventArgs e)
        {
            VideoEncoder2ConfigurationItem sel = comboBoxExt_VideoEncoderConfigurationT.SelectedItem as VideoEncoder2ConfigurationItem;
            // An item with an empty token gives nothing to edit, so it is refused the same way as
            // no selection.
            if (sel == null || string.IsNullOrEmpty(sel.token))
            {
                MSGBoxCtrl.ShowMessageBox10();
                return;
            }
            Edit_VideoEncoderConfigurationT();
        }

        private void button_EditVideoSourceConfigurationT_Click(object sender, EventArgs e)
        {
            VideoSourceConfigurationItem sel = comboBoxExt_VideoSourceConfigurationT.SelectedItem as VideoSourceConfigurationItem;
            if (sel == null || string.IsNullOrEmpty(sel.token))
            {
                MSGBoxCtrl.ShowMessageBox10();
                return;
            }
            Edit_VideoSourceConfigurationT();
        }

        private void button_EditAudioEncoderConfigurationT_Click(object sender, EventArgs e)
        {
            AudioEncoder2ConfigurationItem sel = comboBoxExt_AudioEncoderConfigurationT.SelectedItem as AudioEncoder2ConfigurationItem;
            if (sel == null || string.IsNullOrEmpty(sel.token))
            {
                MSGBoxCtrl.ShowMessageBox10();
                return;
            }
            Edit_AudioEncoderConfigurationT();
        }

        private void button_EditPTZConfigurationT_Click(object sender, EventArgs e)
        {
            PTZConfigurationItem sel = comboBoxExt_PTZConfigurationT.SelectedItem as PTZConfigurationItem;
            if (sel == null || string.IsNullOrEmpty(sel.token))
            {
                MSGBoxCtrl.ShowMessageBox10();
                return;
            }
            Edit_PTZConfigurationT();
        }

        private void button_EditAudioOutputConfigurationT_Click(object sender, EventArgs e)
        {
            AudioOutputConfigurationItem sel = comboBoxExt_AudioOutputConfigurationT.SelectedItem as AudioOutputConfigurationItem;
            if (sel == null || string.IsNullOrEmpty(sel.token))
            {
                MSGBoxCtrl.ShowMessageBox10();
                return;
            }
            Edit_AudioOutputConfigurationT();
        }

        private void button_EditAudioDecoderConfigurationT_Click(object sender, EventArgs e)
        {
            AudioDecoderConfigurationItem sel = comboBoxExt_AudioDecoderConfigurationT.SelectedItem as AudioDecoderConfigurationItem;
            if (sel == null || string.IsNullOrEmpty(sel.token))
            {
                MSGBoxCtrl.ShowMessageBox10();
                return;
            }
            Edit_AudioDecoderConfigurationT();
        }

        private void button_EditMetadataConfigurationT_Click(object sender, EventArgs e)
        {
            MetadataConfigurationItem sel = comboBoxExt_MetadataConfigurationT.SelectedItem as MetadataConfigurationItem;
            if (sel == null || string.IsNullOrEmpty(sel.token))
            {
                MSGBoxCtrl.ShowMessageBox10();
                return;
            }
            Edit_MetadataConfigurationT();
        }

        private void button_EditAudioSourceConfigurationT_Click(object sender, EventArgs e)
        {
            AudioSourceConfigurationItem sel = comboBoxExt_AudioSourceConfigurationT.SelectedItem as AudioSourceConfigurationItem;
            if (sel == null || string.IsNullOrEmpty(sel.token))
            {
                MSGBoxCtrl.ShowMessageBox10();
                return;
            }
            Edit_AudioSourceConfigurationT();
        }

        /// <summary>
        /// A selection that is a ProfileItem loads its details through UpdateProfileInformationT; a
        /// null selection, such as when the combo is empty, changes nothing.
        /// </summary>
        private void comboBoxExt_SelectProfileT_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProfileItem selectedprofile = comboBoxExt_SelectProfileT.SelectedItem as ProfileItem;
            if (selectedprofile != null)
            {
                UpdateProfileInformationT(selectedprofile);
            }
        }

        private void button_CreateProfileT_Click(object sender, EventArgs e)
        {
            // Creates a profile through the Media2 dialog.
            CreateProfileT();
        }

        private void button_DeleteProfileT_Click(object sender, EventArgs e)
        {
            DeleteProfileT();
        }

        private void button_UpdateProfileT_Click(object sender, EventArgs e)
        {
            // Sends the edited profile to the device.
            UpdateProfileT();
        }

        private void button_ResetProfileT_Click(object sender, EventArgs e)
        {
            ResetProfileT();
        }

        /// <summary>
        /// Writes the chosen video source configuration into the edited copy's slot, where it is
        /// later compared with the original profile. A selected item without a configuration clears
        /// the slot. After that, the panel and tree view are redrawn unless _isUpdateMediaProfile
        /// is set.
        /// </summary>
        private void comboBoxExt_VideoSourceConfigurationT_SelectedIndexChanged(object sender, EventArgs e)
        {
            VideoSourceConfigurationItem selectedvscitem = this.GetSelectedVideoSourceConfigurationItemT();

            ProfileItem selectedProfile = GetSelectedProfileItemT();

            MediaProfile medialprofile = _editmediaprofile;
            // With no profile selected, the original profile is null and the slot is left as it is.
            MediaProfile medialprofile_org = (selectedProfile != null) ? selectedProfile.MediaProfile : null;

            if (selectedvscitem != null && medialprofile != null && medialprofile_org != null)
            {
                // An item with no configuration empties the slot instead of keeping the previous
                // one.
                if (selectedvscitem.VideoSourceConfiguration != null)
                {
                    medialprofile.Configurations.VideoSource = selectedvscitem.VideoSourceConfiguration;
                }
                else
                {
                    medialprofile.Configurations.VideoSource = null;
                }
            }
            // While _isUpdateMediaProfile is true the slot is still written, but the panel and
            // tree view are not redrawn.
            if (_isUpdateMediaProfile == false)
            {
                this.tableLayoutPanel_SelectConfigurationT.Refresh();
                // The tree shows the slot's current value, or nothing when there is no edited
                // profile.
                UpdateVideoSourceConfigurationTreeViewT(selectedProfile, (medialprofile != null) ? medialprofile.Configurations.VideoSource : null);
            }
        }

        /// <summary>
        /// Does the same for the video encoder slot, storing the item's VideoEncoder2 configuration
        /// in the edited copy and redrawing the tree from that slot.
        /// </summary>
        private void comboBoxExt_VideoEncoderConfigurationT_SelectedIndexChanged(object sender, EventArgs e)
        {
            VideoEncoder2ConfigurationItem selectedvecitem = this.GetSelectedVideoEncoderConfigurationItemT();

            ProfileItem selectedProfile = GetSelectedProfileItemT();

            MediaProfile medialprofile = _editmediaprofile;
            MediaProfile medialprofile_org = (selectedProfile != null) ? selectedProfile.MediaProfile : null;

            if (selectedvecitem != null && medialprofile != null && medialprofile_org != null)
            {
                if (selectedvecitem.VideoEncoder2Configuration != null)
                {
                    medialprofile.Configurations.VideoEncoder = selectedvecitem.VideoEncoder2Configuration;
                }
                else
                {
                    medialprofile.Configurations.VideoEncoder = null;
                }
            }
            if (_isUpdateMediaProfile == false)
            {
                this.tableLayoutPanel_SelectConfigurationT.Refresh();
                UpdateVideoEncoderConfigurationTreeViewT(selectedProfile, (medialprofile != null) ? medialprofile.Configurations.VideoEncoder : null);
            }
        }

        /// <summary>
        /// Does the same for the audio encoder slot. Whatever is stored here decides
        /// UpdateAudioEncoderConfigurationT's branch: a filled slot with a new token is added, and
        /// a cleared slot removes the original's encoder.
        /// </summary>
        private void comboBoxExt_AudioEncoderConfigurationT_SelectedIndexChanged(object sender, EventArgs e)
        {
            AudioEncoder2ConfigurationItem selectedaecitem = this.GetSelectedAudioEncoderConfigurationItemT();

            ProfileItem selectedProfile = GetSelectedProfileItemT();

            MediaProfile medialprofile = _editmediaprofile;
            MediaProfile medialprofile_org = (selectedProfile != null) ? selectedProfile.MediaProfile : null;

            if (selectedaecitem != null && medialprofile != null && medialprofile_org != null)
            {
                if (selectedaecitem.AudioEncoder2Configuration != null)
                {
                    medialprofile.Configurations.AudioEncoder = selectedaecitem.AudioEncoder2Configuration;
                }
                else
                {
                    medialprofile.Configurations.AudioEncoder = null;
                }
            }
            if (_isUpdateMediaProfile == false)
            {
                this.tableLayoutPanel_SelectConfigurationT.Refresh();
                UpdateAudioEncoderConfigurationTreeViewT(selectedProfile, (medialprofile != null) ? medialprofile.Configurations.AudioEncoder : null);
            }
        }

        /// <summary>
        /// Does the same for the audio source slot of the edited profile, then redraws its tree
        /// from that slot.
        /// </summary>
        private void comboBoxExt_AudioSourceConfigurationT_SelectedIndexChanged(object sender, EventArgs e)
        {
            AudioSourceConfigurationItem selectedasc = this.GetSelectedAudioSourceConfigurationItemT();

            ProfileItem selectedProfile = GetSelectedProfileItemT();

            MediaProfile medialprofile = _editmediaprofile;
            MediaProfile medialprofile_org = (selectedProfile != null) ? selectedProfile.MediaProfile : null;

            if (selectedasc != null && medialprofile != null && medialprofile_org != null)
            {
                if (selectedasc.AudioSourceConfiguration != null)
                {
                    medialprofile.Configurations.AudioSource = selectedasc.AudioSourceConfiguration;
                }
                else
                {
                    medialprofile.Configurations.AudioSource = null;
                }
            }
            if (_isUpdateMediaProfile == false)
            {
                this.tableLayoutPanel_SelectConfigurationT.Refresh();
                UpdateAudioSourceConfigurationTreeViewT(selectedProfile, (medialprofile != null) ? medialprofile.Configurations.AudioSource : null);
            }
        }

        /// <summary>
        /// Does the same for the audio output slot, but also checks that the edited profile has a
        /// configuration set before writing. The tree receives aoc rather than reading the slot
        /// again.
        /// </summary>
        private void comboBoxExt_AudioOutputConfigurationT_SelectedIndexChanged(object sender, EventArgs e)
        {
            AudioOutputConfigurationItem selectedaoc = this.GetSelectedAudioOutputConfigurationItemT();

            ProfileItem selectedProfile = GetSelectedProfileItemT();

            MediaProfile medialprofile = _editmediaprofile;
            MediaProfile medialprofile_org = (selectedProfile != null) ? selectedProfile.MediaProfile : null;

            // Stays null when nothing usable is selected, the slot is cleared or the set is
            // missing, so the tree is then shown without a configuration.
            AudioOutputConfiguration aoc = null;

            if (selectedaoc != null && medialprofile != null && medialprofile_org != null)
            {
                if (selectedaoc.AudioOutputConfiguration != null)
                {
                    if (medialprofile.Configurations != null)
                    {
                        // The value just stored in the slot is also what the tree view is given
                        // below.
                        medialprofile.Configurations.AudioOutput = selectedaoc.AudioOutputConfiguration;
                        aoc = medialprofile.Configurations.AudioOutput;
                    }
                }
                else
                {
                    if (medialprofile.Configurations != null)
                    {
                        medialprofile.Configurations.AudioOutput = null;
                    }
                }
            }
            if (_isUpdateMediaProfile == false)
            {
                this.tableLayoutPanel_SelectConfigurationT.Refresh();
                UpdateAudioOutputConfigurationTreeViewT(selectedProfile, aoc);
            }
        }
    }
}
