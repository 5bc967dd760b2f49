/*
 * Lets the user edit, create, delete, update and reset media profiles on an ONVIF device from the
 * main form. Each action starts from the profile selected in comboBoxExt_SelectProfile, takes its
 * DeviceInfo and builds Media, Event or PTZ service clients for that device. The two Edit methods
 * fetch option data into DeviceInfo, show an edit dialog, and copy the returned configuration into
 * every listed profile that carries the same token. UpdateProfile compares _editprofile with
 * _originalprofile one configuration kind at a time, sends Add or Remove calls, re-reads the
 * lists, then reloads the profiles and redraws the tab. Changes to the combo box go through Invoke
 * when called off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ONVIF.ONVIF_Schema;
using ONVIF.MediaService;
using ONVIF.DeviceService;
using ONVIF.EventService;
using ONVIF.PTZ;
using ONVIF;
using ONVIFConfigurationTool.Common;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using ONVIF_WSLIB.ONVIF;

namespace ONVIFConfigurationTool
{
    public partial class MainForm : CommonForm
    {
        //==========================================================================
        // Profiles Functions

        #region Edit_MetadataConfiguration // Edit MetadataConfiguration

        // ユーザからメタデータコンフィグレーションの変更が要求された場合に呼ばれます。
        // メタデータコンフィグレーションの変更ウィンドウを操作可能な状態で表示します。
        // ウィンドウから適切に戻ってきた場合は変更内容を適用します。
        //
        // Called when a user requests to change a metadata configuration.
        // This function displays a metadata configuration change window ready to use.
        // If back from the window properly it applies the changes.
        private void Edit_MetadataConfiguration()
        {
            // deviceinfo is declared before the try so the code after the Exit label can be
            // reached by goto from any point inside it.
            DeviceInfo deviceinfo = null;
            // Becomes true only once the dialog has been shown and closed without throwing, so
            // every early jump and every swallowed exception ends in the ShowMessageBox07 call at
            // Exit.
            bool result = false;

            try
            {
                // 選択中のProfile & MetadataConfigurationとターゲットデバイスの情報を取得
                // Get information of the selected profile, the selected metadata configuration and the target device
                ProfileItem profileitem = GetSelectedProfileItem();
                // Each missing piece jumps straight to Exit with result still false, so a missing
                // selection is reported with the same message as a failed service call.
                if (profileitem == null) { goto Exit; }
                deviceinfo = profileitem.DeviceInfo;
                if (deviceinfo == null) { goto Exit; }

                MetadataConfigurationItem metadataconfigurationitem = GetSelectedMetadataConfigurationItem();
                if (metadataconfigurationitem == null) { goto Exit; }

                // The media address and both tokens are needed for the options call below, and the
                // configuration object supplies the Name written to the log.
                if (string.IsNullOrEmpty(deviceinfo.MediaServiceURI)
                    || string.IsNullOrEmpty(profileitem.token) || string.IsNullOrEmpty(metadataconfigurationitem.token)
                    || metadataconfigurationitem.MetadataConfiguration == null) { goto Exit; }

                // ログの保存
                // Save the log
                OnLogEvent("Edit MetadataConfiguration:" + metadataconfigurationitem.MetadataConfiguration.Name);

                // ターゲットデバイスのMediaサービスのクライアント取得
                // Get a client of the target device's Media service
                MediaClient mediaclient = new MediaClient(GetONVIFBinding(deviceinfo), new EndpointAddress(deviceinfo.MediaServiceURI));

                // Metadataコンフィギュレーションのオプション取得
                // Get options of the metadata configuration
                //GetMetadataConfigurationOptions
                try
                {
                    // The options are stored on deviceinfo rather than kept in a local, and
                    // deviceinfo is later handed to the dialog. Both the configuration token and
                    // the profile token are sent, so the device is asked for options for this
                    // configuration within this profile. A failure is logged and skips the dialog.
                    deviceinfo.MetadataConfigurationOptions = mediaclient.GetMetadataConfigurationOptions(
                        metadataconfigurationitem.token, profileitem.token);
                }
                catch (Exception ex)
                {
                    // ログの保存
                    // Save the log
                    ExceptionMgr.WriteLogWSException(ex);
                    goto Exit;
                }

                // ターゲットデバイスのEventサービスのクライアント取得
                // Get a client of the target device's Event service
                ONVIFBinding bin = GetONVIFBinding(deviceinfo);
                // The message version is set on the binding before the event client is built from
                // it, so the Event service is called with SOAP 1.2 and WS-Addressing 1.0 headers.
                // EventServiceURI is not checked above; a null or invalid value makes the
                // EndpointAddress constructor throw into the outer catch, and ShowMessageBox07 is
                // shown.
                bin.MessageVersion = System.ServiceModel.Channels.MessageVersion.Soap12WSAddressing10;
                EventPortTypeClient eventclient = new EventPortTypeClient(bin, new EndpointAddress(deviceinfo.EventServiceURI));

                // イベントプロパティを取得
                // Get event properties
                //GetEventProperties
                try
                {
                    // The request carries no fields. The returned properties are stored on
                    // deviceinfo.EventProperties, and a failure is logged and ends at Exit before
                    // the dialog opens.
                    deviceinfo.EventProperties = eventclient.GetEventProperties(new GetEventProperties()
                    {
                    });
                }
                catch (Exception ex)
                {
                    // ログの保存
                    // Save the log
                    ExceptionMgr.WriteLogWSException(ex);
                    goto Exit;
                }

                // MetadataコンフィギュレーションのUI表示
                // Display a metadata configuration UI
                try
                {
                    // The dialog receives the device info with the freshly fetched options, both
                    // selected items and the media client. The using block disposes it even if
                    // ShowDialog throws, in which case the empty catch below leaves result false.
                    using (Edit_MetadataForm dlg = new Edit_MetadataForm(deviceinfo, profileitem, metadataconfigurationitem, mediaclient))
                    {
                        // Changes are applied only when the dialog returned OK and reports
                        // IsUpdated; a cancelled or unchanged dialog skips both steps but still
                        // counts as success.
                        if (dlg.ShowDialog() == DialogResult.OK && dlg.IsUpdated)
                        {
                            // 変更のあったConfigurationをProfileの各項目にも反映
                            // Reflect the changed configuration to each item of the profile
                            MetadataConfiguration newconf = dlg.NewConf;
                            // NewConf may be null even after an update; then the profile items are
                            // left alone and only the tab area is redrawn.
                            if (newconf != null)
                            {
                                // One configuration token can be used by several profiles, so
                                // every listed profile whose metadata configuration has the edited
                                // token gets the new object. Example: P1 and P2 hold token "M1"
                                // and P3 holds "M2"; after editing "M1", P1 and P2 point to
                                // newconf and P3 keeps its own object.
                                MethodInvoker action1 = () =>
                                {
                                    // Keeps other code that locks the same combo box from changing
                                    // the items while they are walked.
                                    lock (comboBoxExt_SelectProfile) // Lock to prevent from conflicting with other threads
                                    {
                                        if (comboBoxExt_SelectProfile.Items.Count > 0)
                                        {
                                            foreach (ProfileItem item in comboBoxExt_SelectProfile.Items)
                                            {
                                                // string.Compare returns 0 for equal strings and
                                                // also when both tokens are null, so two null tokens
                                                // count as a match.
                                                if (item.Profile != null && item.Profile.MetadataConfiguration != null
                                                    && string.Compare(item.Profile.MetadataConfiguration.token, newconf.token) == 0)
                                                {
                                                    item.Profile.MetadataConfiguration = newconf;
                                                }
                                            }
                                        }
                                    }
                                };

                                // Runs the replacement on the thread that owns the combo box;
                                // Invoke waits until it has finished, so the redraw below already
                                // sees the new objects.
                                if (InvokeRequired) { Invoke(action1); }
                                else { action1(); }
                            }

                            // Redraws the metadata area of the profiles tab for the edited token;
                            // this happens whether or not newconf was null.
                            UpdateProfilesTabArea_MetadataConfiguration(deviceinfo, metadataconfigurationitem.token);
                        }
                        // Close runs before the using block disposes the dialog.
                        dlg.Close();

                        // Reached after any dialog outcome that did not throw, so OK, Cancel and
                        // an unchanged OK all skip the error message.
                        result = true;
                    }
                }
                catch { }
            } // try { }
            catch { }

        // Shared exit for early jumps and swallowed exceptions; only the path that completed the
        // dialog block skips ShowMessageBox07.
        Exit:
            if (result == false)
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }
        #endregion // Edit_MetadataConfiguration

        #region Edit_PTZConfiguration // Edit PTZConfiguration

        // ユーザからPTZコンフィグレーションの変更が要求された場合に呼ばれます。
        // PTZコンフィグレーションの変更ウィンドウを操作可能な状態で表示します。
        // ウィンドウから適切に戻ってきた場合は変更内容を適用します。
        //
        // Called when a user requests to change a PTZ configuration.
        // This function displays a PTZ configuration change window ready to use.
        // If back from the window properly it applies the changes.
        private void Edit_PTZConfiguration()
        {
            // Same role as in Edit_MetadataConfiguration: declared outside the try so the code
            // after Exit can be reached from inside it.
            DeviceInfo deviceinfo = null;
            // Becomes true only after the dialog block completes, so any earlier exit or swallowed
            // exception shows ShowMessageBox07.
            bool result = false;

            try
            {
                // 選択中のProfile & PTZConfigurationとターゲットデバイスの情報を取得
                // Get information of the selected profile, the selected PTZ configuration and the target device
                ProfileItem profileitem = GetSelectedProfileItem();
                // Same early-exit pattern as the metadata editor: no selected profile, no device
                // info or no selected PTZ item ends at Exit with result false.
                if (profileitem == null) { goto Exit; }
                deviceinfo = profileitem.DeviceInfo;
                if (deviceinfo == null) { goto Exit; }

                PTZConfigurationItem ptzconfigurationitem = GetSelectedPTZConfigurationItem();
                if (ptzconfigurationitem == null) { goto Exit; }

                // Only the media address is required here even though a PTZ client is used,
                // because the PTZ address falls back to the media address below.
                if (string.IsNullOrEmpty(deviceinfo.MediaServiceURI)
                    || string.IsNullOrEmpty(profileitem.token) || string.IsNullOrEmpty(ptzconfigurationitem.token)
                    || ptzconfigurationitem.PTZConfiguration == null) { goto Exit; }

                // ログの保存
                // Save the log
                OnLogEvent("Edit PTZConfiguration:" + ptzconfigurationitem.PTZConfiguration.Name);

                //ターゲットデバイスのPTZサービスのクライアント取得
                // Get a client of the target device's PTZ service
                string ptzserviceuri = string.IsNullOrEmpty(deviceinfo.PTZServiceURI) ? deviceinfo.MediaServiceURI : deviceinfo.PTZServiceURI;
                // When the device info holds no separate PTZ address, the PTZ client is pointed at
                // MediaServiceURI; otherwise PTZServiceURI is used as is.
                PTZClient ptzclient = new PTZClient(GetONVIFBinding(deviceinfo), new EndpointAddress(ptzserviceuri));

                // PTZコンフィギュレーションのオプション取得
                // Get options of the PTZ configuration
                //GetConfigurationOptions
                try
                {
                    // Only the configuration token is sent, unlike the metadata call, which also
                    // sends the profile token. The options are stored on deviceinfo, which goes to
                    // the dialog, and a failure is logged and ends at Exit before the dialog
                    // opens.
                    deviceinfo.PTZConfigurationOptions = ptzclient.GetConfigurationOptions(
                        ptzconfigurationitem.token);
                }
                catch (Exception ex)
                {
                    // ログの保存
                    // Save the log
                    ExceptionMgr.WriteLogWSException(ex);
                    goto Exit;
                }

                // PTZコンフィギュレーションのUI表示
                // Display a PTZ configuration UI
                try
                {
                    // This dialog gets the PTZ client rather than a media client, together with
                    // the device info holding the options fetched above.
                    using (Edit_PTZForm dlg = new Edit_PTZForm(deviceinfo, profileitem, ptzconfigurationitem, ptzclient))
                    {
                        // Changes are applied only for OK together with IsUpdated; any other
                        // outcome that does not throw still counts as success below.
                        if (dlg.ShowDialog() == DialogResult.OK && dlg.IsUpdated)
                        {
                            // 変更のあったConfigurationをProfileの各項目にも反映
                            // Reflect the changed configuration to each item of the profile
                            PTZConfiguration newconf = dlg.NewConf;
                            if (newconf != null)
                            {
                                // Replaces the PTZ configuration object in every listed profile
                                // that carries the edited token, so profiles sharing one
                                // configuration show the same values; the lock and the null checks
                                // follow the metadata version.
                                MethodInvoker action1 = () =>
                                {
                                    lock (comboBoxExt_SelectProfile) // Lock to prevent from conflicting with other threads
                                    {
                                        if (comboBoxExt_SelectProfile.Items.Count > 0)
                                        {
                                            foreach (ProfileItem item in comboBoxExt_SelectProfile.Items)
                                            {
                                                if (item.Profile != null && item.Profile.PTZConfiguration != null
                                                    && string.Compare(item.Profile.PTZConfiguration.token, newconf.token) == 0)
                                                {
                                                    item.Profile.PTZConfiguration = newconf;
                                                }
                                            }
                                        }
                                    }
                                };

                                // Invoke runs the replacement on the UI thread and waits for it,
                                // so the redraw below sees the updated items.
                                if (InvokeRequired) { Invoke(action1); }
                                else { action1(); }
                            }

                            // Redraws the PTZ area of the profiles tab for the edited token, even
                            // when NewConf was null.
                            UpdateProfilesTabArea_PTZConfiguration(deviceinfo, ptzconfigurationitem.token);
                        }
                        dlg.Close();

                        // Set only when the dialog block ran to its end without throwing.
                        result = true;
                    }
                }
                catch { }
            }
            catch { }

        // Every early jump and every swallowed exception above arrives here with result false and
        // shows ShowMessageBox07.
        Exit:
            if (result == false)
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }
        #endregion // Edit_PTZConfiguration

        /// <summary>
        /// Creates a profile on the device of the currently selected profile, so a profile must
        /// already be selected to supply the device. The created profile is appended to the combo
        /// box and selected.
        /// </summary>
        private void CreateProfile() // Create a profile
        {
            ProfileItem profileitem = null;
            DeviceInfo deviceinfo = null;
            MediaClient mediaclient = null;

            try
            {
                profileitem = GetSelectedProfileItem();
                // With no selected profile or no device info, mediaclient stays null and the code
                // after Exit shows ShowMessageBox07.
                if (profileitem == null) { goto Exit; }
                deviceinfo = profileitem.DeviceInfo;
                if (deviceinfo == null) { goto Exit; }

                // MediaServiceURI is not checked first; a null or invalid address makes the
                // EndpointAddress constructor throw, the empty catch swallows it, mediaclient
                // stays null and ShowMessageBox07 is shown.
                mediaclient = new MediaClient(GetONVIFBinding(deviceinfo), new System.ServiceModel.EndpointAddress(deviceinfo.MediaServiceURI));
            }
            catch { }

        // mediaclient is the only success signal here: it is non-null only if every step above
        // completed.
        Exit:
            if (mediaclient != null)
            {
                // The dialog receives only the media client; exceptions thrown while it is shown
                // are not caught in this method.
                using (CreateProfileForm dlg = new CreateProfileForm(mediaclient))
                {
                    // Anything other than OK leaves the combo box unchanged.
                    if (DialogResult.OK == dlg.ShowDialog())
                    {
                        // The dialog may return OK without a created profile; then nothing is
                        // added.
                        Profile created = dlg.CreatedProfile;
                        if (created != null)
                        {
                            // The new item is given the device info of the profile that was
                            // selected, appended at the end of the list and made the current
                            // selection.
                            MethodInvoker action1 = () =>
                            {
                                ProfileItem item = new ProfileItem(created);
                                item.DeviceInfo = deviceinfo;

                                comboBoxExt_SelectProfile.Items.Add(item);
                                comboBoxExt_SelectProfile.SelectedItem = item;
                            };

                            // Runs the list change on the thread that owns the combo box; Invoke
                            // waits until it has finished.
                            if (InvokeRequired) { Invoke(action1); }
                            else { action1(); }
                        }
                    }
                    dlg.Close();
                }
            }
            else
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }

        /// <summary>
        /// Deletes the selected profile on the device after the user confirms, then removes it from
        /// the combo box and moves the selection to a neighbouring item.
        /// </summary>
        private void DeleteProfile() // Delete a profile
        {
            DeviceInfo deviceinfo = null;
            ProfileItem selectedProfile = null;
            MediaClient mediaclient = null;

            try
            {
                // Each missing piece jumps to Exit, where the combined check below routes it to
                // ShowMessageBox07.
                selectedProfile = GetSelectedProfileItem();
                if (selectedProfile == null) { goto Exit; }
                deviceinfo = selectedProfile.DeviceInfo;
                if (deviceinfo == null) { goto Exit; }

                // If the address is null or invalid the constructor throws, the empty catch
                // swallows it and mediaclient stays null.
                mediaclient = new MediaClient(GetONVIFBinding(deviceinfo), new System.ServiceModel.EndpointAddress(deviceinfo.MediaServiceURI));
            }
            catch { }

        // All three must be present; a profile item without a Profile object is reported the same
        // way as a missing client.
        Exit:
            if (mediaclient != null && selectedProfile != null && selectedProfile.Profile != null)
            {
                Profile profile = selectedProfile.Profile;
                // A profile counts as fixed only when the fixed flag is both present
                // (fixedSpecified) and true; such a profile is not sent to the device and
                // ShowMessageBox11 is shown instead of the confirmation.
                if (profile.fixedSpecified == true && profile.@fixed)
                {
                    MSGBoxCtrl.ShowMessageBox11();
                }
                else
                {
                    // The confirmation shows the profile name; any answer other than Yes leaves
                    // device and list untouched.
                    if (DialogResult.Yes == MSGBoxCtrl.ShowMessageBox05(profile.Name))
                    {
                        bool updateflag = false;
                        try
                        {
                            // ログの保存
                            // Save the log
                            OnLogEvent("Delete Profile:" + profile.Name);

                            // updateflag turns true only after DeleteProfile returns, so a failed
                            // call is logged, shows ShowMessageBox07 and leaves the combo box as
                            // it was.
                            mediaclient.DeleteProfile(profile.token);
                            updateflag = true;
                        }
                        catch (Exception ex)
                        {
                            // ログの保存
                            // Save the log
                            ExceptionMgr.WriteLogWSException(ex);

                            MSGBoxCtrl.ShowMessageBox07();
                        }

                        if (updateflag)
                        {
                            MethodInvoker action = () =>
                            {
                                // Works out the index to select after removal. With three items:
                                // deleting index 2, the last, selects index 1; deleting index 0
                                // keeps index 0, which after removal is the item that followed;
                                // deleting the only item leaves -1 and sets no selection. If the
                                // item is not in the list, IndexOf gives -1 and nothing is
                                // selected.
                                int selectedindex = comboBoxExt_SelectProfile.Items.IndexOf(selectedProfile);
                                int newindex = -1;

                                if (selectedindex == comboBoxExt_SelectProfile.Items.Count - 1)
                                {
                                    if (comboBoxExt_SelectProfile.Items.Count > 1)
                                    {
                                        newindex = selectedindex - 1;
                                    }
                                    else
                                    {
                                        newindex = -1;
                                    }
                                }
                                else
                                {
                                    newindex = selectedindex;
                                }

                                // The index is computed before Remove because Remove shifts later
                                // items down and lowers Count, which would change the last-item
                                // test.
                                comboBoxExt_SelectProfile.Items.Remove(selectedProfile);

                                // With -1 no index is assigned, so the combo box is left with
                                // whatever selection Remove leaves behind.
                                if (newindex != -1)
                                {
                                    comboBoxExt_SelectProfile.SelectedIndex = newindex;
                                }
                            };
                            // Runs the removal and reselection on the thread that owns the combo
                            // box; Invoke waits until it has finished.
                            if (InvokeRequired) { Invoke(action); }	// 非同期実行 / Execute UI operation asynchronously
                            else { action(); }		// 同期実行 / Execute UI operation synchronously
                        }
                    }
                }
            }
            else
            {
                MSGBoxCtrl.ShowMessageBox07();
            }
        }

        // プロファイルを更新して再表示(各パラメータを使用する設定したタイミングで呼ばれます)
        // 設定項目は、データサイズも多いため、あえて、リアルタイムに変更を適用はせず、
        // このメソッドで、更新を行う仕様とした。
        //
        // Update and redisplay a profile
        // (Called everytime of setting to use a parameter)
        // Because of a lot of data size, this method intended to update a profile,
        // not changing directly when a user changes a profile.
        private void UpdateProfile()
        {
            // These three are declared before the try so the code after Exit can use whatever was
            // reached before a jump.
            DeviceInfo deviceinfo = null;
            ProfileItem profileitem = null;
            MediaClient mediaclient = null;
            // The token is read first so the same profile can be shown again after the list is
            // reloaded; it reads _editprofile directly, so _editprofile must be set before this
            // method is called, and this line is outside the try.
            String selectedprofiletoken = _editprofile.token;
            // Here result marks failure, the reverse of the Edit methods: it becomes true only in
            // the catch below.
            bool result = false;

            try
            {
                // 選択中のProfile & MetadataConfigurationとターゲットデバイスの情報を取得
                // Get information of the selected profile, the selected metadata configuration and the target device
                profileitem = GetSelectedProfileItem();
                // With no selection or no device info, mediaclient stays null and ShowMessageBox07
                // is shown after Exit.
                if (profileitem == null) { goto Exit; }
                deviceinfo = profileitem.DeviceInfo;
                if (deviceinfo == null) { goto Exit; }

                // ログの保存
                // Save the log
                OnLogEvent("Update Profile:" + _editprofile.Name);

                // ターゲットデバイスのMediaサービスのクライアント取得
                // Get a client of the target device's Media service
                mediaclient = new MediaClient(GetONVIFBinding(deviceinfo), new System.ServiceModel.EndpointAddress(deviceinfo.MediaServiceURI));
            }
            catch { }

        // mediaclient is non-null only when the profile item and its device info were found and
        // the client was built.
        Exit:
            if (mediaclient != null)
            {
                // Each Update method below rethrows a failed call, so the first failure skips
                // every later kind; changes already sent to the device stay applied there.
                try
                {
                    // VSCの反映
                    // Reflect the VSC
                    UpdateVideoSourceConfiguration(mediaclient, deviceinfo);

                    // VECの反映
                    // Reflect the VEC
                    UpdateVideoEncoderConfiguration(mediaclient, deviceinfo);

                    // Audio source and encoder are handled only for devices flagged as supporting
                    // audio.
                    if (deviceinfo.IsSupportAudio)
                    {
                        // ASCの反映
                        // Reflect the ASC
                        UpdateAudioSourceConfiguration(mediaclient, deviceinfo);

                        // AECの反映
                        // Reflect the AEC
                        UpdateAudioEncoderConfiguration(mediaclient, deviceinfo);

                        // ONVIF-conformant devices should implement following Audio Back Channel profile configurations.
                        // http://www.onvif.org/specs/stream/ONVIF-Streaming-Spec.pdf P.110  Profiling Requirements

                        if (deviceinfo.IsSupportABC)
                        {
                            // AOCの反映
                            // Reflect the AOC
                            UpdateAudioOutputConfiguration(mediaclient, deviceinfo);

                            // ADCの反映
                            // Reflect the ADC
                            UpdateAudioDecoderConfiguration(mediaclient, deviceinfo);
                        }
                    }

                    // MetadataConfigurationの反映
                    // Reflect the metadata configuration
                    UpdateMetadataConfiguration(mediaclient, deviceinfo);

                    // The PTZ binding is handled only when the device is flagged as supporting
                    // PTZ.
                    if (deviceinfo.IsSupportPTZ)
                    {
                        // PTZの反映
                        // Reflect the PTZ
                        UpdatePTZConfiguration(mediaclient, deviceinfo);
                    }

                    try
                    {
                        // After all changes the full profile list is read again into deviceinfo; a
                        // failure is logged and rethrown so it reaches the outer catch like the
                        // others.
                        deviceinfo.ProfileList = mediaclient.GetProfiles();
                    }
                    catch (Exception exp)
                    {
                        // ログの保存
                        // Save the log
                        ExceptionMgr.WriteLogWSException(exp);
                        throw;
                    }
                }
                catch
                {
                    // Any exception from the steps above lands here, including the
                    // ArgumentNullException thrown by the Update methods; result true blocks the
                    // redisplay.
                    result = true;

                    MSGBoxCtrl.ShowMessageBox04();
                }

                // The tab is redrawn only on success and only if the reloaded list is non-null,
                // using the token saved at the start to pick the profile to show.
                if (result == false && deviceinfo.ProfileList != null)
                {
                    UpdateProfilesTabArea(
                        deviceinfo,
                        selectedprofiletoken);
                }
            }
            else
            {
                // Reached when no media client could be built, so nothing was sent to the device.
                MSGBoxCtrl.ShowMessageBox07();
            }
        }

        /// <summary>
        /// Makes the device's profile use the video source configuration held by _editprofile,
        /// treating _originalprofile as what the device had before. Same token on both sides: no
        /// call. Different token, or none before: Add with the profile token and the new token.
        /// None now but one before: Remove. None on either side: no call. A failed call is logged
        /// and rethrown.
        /// </summary>
        private void UpdateVideoSourceConfiguration(MediaClient mediaclient, DeviceInfo deviceinfo)
        {
            // Missing arguments or profiles are reported by throwing, which UpdateProfile's catch
            // turns into ShowMessageBox04.
            if (mediaclient == null || _editprofile == null || _originalprofile == null || deviceinfo == null)
            {
                throw new ArgumentNullException();
            }

            // Each branch below can clear only one of the two flags and leaves the other at true,
            // so the list fetch at the end runs on every call.
            bool modifyproc = true;
            bool deleteproc = true;

            if (_editprofile.VideoSourceConfiguration != null)
            {
                // Example: original token "VSC_1" and edited token "VSC_1" clears modifyproc and
                // sends nothing; edited token "VSC_2" sends Add with the profile token and
                // "VSC_2".
                if (_originalprofile.VideoSourceConfiguration != null
                    && string.Compare(_editprofile.VideoSourceConfiguration.token, _originalprofile.VideoSourceConfiguration.token) == 0)
                {
                    modifyproc = false;
                }
                if (modifyproc)
                {
                    try
                    {
                        // ログの保存
                        // Save the log
                        OnLogEvent("Update Profile(Add VideoSourceConfiguration):" + _editprofile.VideoSourceConfiguration.Name);

                        // No Remove is sent before the Add; the Add call is relied on to bind the
                        // new token to the profile in place of the previous one.
                        mediaclient.AddVideoSourceConfiguration(
                            _editprofile.token,
                            _editprofile.VideoSourceConfiguration.token);
                    }
                    catch (Exception ex)
                    {
                        // ログの保存
                        // Save the log
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }
            else
            {
                // Neither profile has a video source configuration, so there is nothing to remove.
                if (_originalprofile.VideoSourceConfiguration == null)
                {
                    deleteproc = false;
                }
                if (deleteproc)
                {
                    try
                    {
                        // ログの保存
                        // Save the log
                        OnLogEvent("Update Profile(Remove VideoSourceConfiguration):" + _originalprofile.VideoSourceConfiguration.Name);

                        // Remove takes only the profile token, since a Profile holds one video
                        // source configuration; the log line uses the original name because the
                        // edited profile has none.
                        mediaclient.RemoveVideoSourceConfiguration(
                            _editprofile.token);
                    }
                    catch (Exception ex)
                    {
                        // ログの保存
                        // Save the log
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }

            if (modifyproc || deleteproc)
            {
                try
                {
                    // Re-reads all video source configurations into deviceinfo so later displays
                    // reflect the device after the change.
                    deviceinfo.VideoSourceConfigurationList = mediaclient.GetVideoSourceConfigurations();
                }
                catch (Exception ex)
                {
                    // ログの保存
                    // Save the log
                    ExceptionMgr.WriteLogWSException(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Applies the same four-case comparison as the video source method to the video encoder
        /// configuration: same token sends nothing, a new token sends Add, a removed one sends
        /// Remove, and none on either side sends nothing.
        /// </summary>
        private void UpdateVideoEncoderConfiguration(MediaClient mediaclient, DeviceInfo deviceinfo)
        {
            // Thrown before any call, so nothing is sent to the device when a profile or argument
            // is missing.
            if (mediaclient == null || _editprofile == null || _originalprofile == null || deviceinfo == null)
            {
                throw new ArgumentNullException();
            }

            bool modifyproc = true;
            bool deleteproc = true;

            if (_editprofile.VideoEncoderConfiguration != null)
            {
                // Equal tokens mean the profile keeps its encoder configuration, so no Add is
                // sent.
                if (_originalprofile.VideoEncoderConfiguration != null
                    && string.Compare(_editprofile.VideoEncoderConfiguration.token, _originalprofile.VideoEncoderConfiguration.token) == 0)
                {
                    modifyproc = false;
                }
                if (modifyproc)
                {
                    try
                    {
                        // ログの保存
                        // Save the log
                        OnLogEvent("Update Profile(Add VideoEncoderConfiguration):" + _editprofile.VideoEncoderConfiguration.Name);

                        // Binds the edited encoder token to the profile identified by the edited
                        // profile's token.
                        mediaclient.AddVideoEncoderConfiguration(
                            _editprofile.token,
                            _editprofile.VideoEncoderConfiguration.token);
                    }
                    catch (Exception ex)
                    {
                        // ログの保存
                        // Save the log
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }
            else
            {
                // Without an encoder configuration before or now, no Remove is sent.
                if (_originalprofile.VideoEncoderConfiguration == null)
                {
                    deleteproc = false;
                }
                if (deleteproc)
                {
                    try
                    {
                        // ログの保存
                        // Save the log
                        OnLogEvent("Update Profile(Remove VideoEncoderConfiguration):" + _originalprofile.VideoEncoderConfiguration.Name);

                        // Removes the encoder configuration from the profile; only the profile
                        // token is needed.
                        mediaclient.RemoveVideoEncoderConfiguration(
                            _editprofile.token);
                    }
                    catch (Exception ex)
                    {
                        // ログの保存
                        // Save the log
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }

            if (modifyproc || deleteproc)
            {
                try
                {
                    // Refreshes the encoder configuration list in deviceinfo after the add or
                    // remove step.
                    deviceinfo.VideoEncoderConfigurationList = mediaclient.GetVideoEncoderConfigurations();
                }
                catch (Exception ex)
                {
                    // ログの保存
                    // Save the log
                    ExceptionMgr.WriteLogWSException(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same comparison for the audio source configuration; UpdateProfile calls it only for
        /// devices flagged as supporting audio.
        /// </summary>
        private void UpdateAudioSourceConfiguration(MediaClient mediaclient, DeviceInfo deviceinfo)
        {
            if (mediaclient == null || _editprofile == null || _originalprofile == null || deviceinfo == null)
            {
                throw new ArgumentNullException();
            }

            bool modifyproc = true;
            bool deleteproc = true;

            if (_editprofile.AudioSourceConfiguration != null)
            {
                // Equal tokens leave the audio source binding as it is and no Add is sent.
                if (_originalprofile.AudioSourceConfiguration != null
                    && string.Compare(_editprofile.AudioSourceConfiguration.token, _originalprofile.AudioSourceConfiguration.token) == 0)
                {
                    modifyproc = false;
                }
                if (modifyproc)
                {
                    try
                    {
                        // ログの保存
                        // Save the log
                        OnLogEvent("Update Profile(Add AudioSourceConfiguration):" + _editprofile.AudioSourceConfiguration.Name);

                        // Binds the edited audio source token to the profile.
                        mediaclient.AddAudioSourceConfiguration(
                            _editprofile.token,
                            _editprofile.AudioSourceConfiguration.token);
                    }
                    catch (Exception ex)
                    {
                        // ログの保存
                        // Save the log
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }
            else
            {
                if (_originalprofile.AudioSourceConfiguration == null)
                {
                    deleteproc = false;
                }
                if (deleteproc)
                {
                    try
                    {
                        // ログの保存
                        // Save the log
                        OnLogEvent("Update Profile(Remove AudioSourceConfiguration):" + _originalprofile.AudioSourceConfiguration.Name);

                        // Removes the audio source configuration from the profile by profile
                        // token.
                        mediaclient.RemoveAudioSourceConfiguration(
                            _editprofile.token);
                    }
                    catch (Exception ex)
                    {
                        // ログの保存
                        // Save the log
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }

            if (modifyproc || deleteproc)
            {
                try
                {
                    // Refreshes the audio source configuration list in deviceinfo.
                    deviceinfo.AudioSourceConfigurationList = mediaclient.GetAudioSourceConfigurations();
                }
                catch (Exception ex)
                {
                    // ログの保存
                    // Save the log
                    ExceptionMgr.WriteLogWSException(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same comparison for the audio encoder configuration; called only for devices flagged as
        /// supporting audio, after the audio source step.
        /// </summary>
        private void UpdateAudioEncoderConfiguration(MediaClient mediaclient, DeviceInfo deviceinfo)
        {
            if (mediaclient == null || _editprofile == null || _originalprofile == null || deviceinfo == null)
            {
                throw new ArgumentNullException();
            }

            bool modifyproc = true;
            bool deleteproc = true;

            if (_editprofile.AudioEncoderConfiguration != null)
            {
                // Equal tokens skip the Add call.
                if (_originalprofile.AudioEncoderConfiguration != null
                    && string.Compare(_editprofile.AudioEncoderConfiguration.token, _originalprofile.AudioEncoderConfiguration.token) == 0)
                {
                    modifyproc = false;
                }
                if (modifyproc)
                {
                    try
                    {
                        // ログの保存
                        // Save the log
                        OnLogEvent("Update Profile(Add AudioEncoderConfiguration):" + _editprofile.AudioEncoderConfiguration.Name);

                        // Binds the edited audio encoder token to the profile.
                        mediaclient.AddAudioEncoderConfiguration(
                            _editprofile.token,
                            _editprofile.AudioEncoderConfiguration.token);
                    }
                    catch (Exception ex)
                    {
                        // ログの保存
                        // Save the log
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }
            else
            {
                if (_originalprofile.AudioEncoderConfiguration == null)
                {
                    deleteproc = false;
                }
                if (deleteproc)
                {
                    try
                    {
                        // ログの保存
                        // Save the log
                        OnLogEvent("Update Profile(Remove AudioEncoderConfiguration):" + _originalprofile.AudioEncoderConfiguration.Name);

                        // Removes the audio encoder configuration from the profile by profile
                        // token.
                        mediaclient.RemoveAudioEncoderConfiguration(
                            _editprofile.token);
                    }
                    catch (Exception ex)
                    {
                        // ログの保存
                        // Save the log
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }

            if (modifyproc || deleteproc)
            {
                try
                {
                    // Refreshes the audio encoder configuration list in deviceinfo.
                    deviceinfo.AudioEncoderConfigurationList = mediaclient.GetAudioEncoderConfigurations();
                }
                catch (Exception ex)
                {
                    // ログの保存
                    // Save the log
                    ExceptionMgr.WriteLogWSException(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same comparison for the audio output configuration, which sits under Profile.Extension;
        /// called only when both the audio and back channel flags are set.
        /// </summary>
        private void UpdateAudioOutputConfiguration(MediaClient mediaclient, DeviceInfo deviceinfo)
        {
            if (mediaclient == null || _editprofile == null || _originalprofile == null || deviceinfo == null)
            {
                throw new ArgumentNullException();
            }

            bool modifyproc = true;
            bool deleteproc = true;

            // A null Extension on the edited profile counts as having no audio output
            // configuration and leads to the remove branch.
            if (_editprofile.Extension != null && _editprofile.Extension.AudioOutputConfiguration != null)
            {
                // A null Extension on the original profile counts as no earlier configuration, so
                // any edited token is sent with Add.
                if (_originalprofile.Extension != null
                    && _originalprofile.Extension.AudioOutputConfiguration != null
                    && string.Compare(_editprofile.Extension.AudioOutputConfiguration.token,
                    _originalprofile.Extension.AudioOutputConfiguration.token) == 0)
                {
                    modifyproc = false;
                }
                if (modifyproc)
                {
                    try
                    {
                        // ログの保存
                        // Save the log
                        OnLogEvent("Update Profile(Add AudioOutputConfiguration):" + _editprofile.Extension.AudioOutputConfiguration.Name);

                        // Binds the edited audio output token to the profile.
                        mediaclient.AddAudioOutputConfiguration(
                            _editprofile.token,
                            _editprofile.Extension.AudioOutputConfiguration.token);
                    }
                    catch (Exception ex)
                    {
                        // ログの保存
                        // Save the log
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }
            else
            {
                // With no earlier audio output configuration, whether through a null Extension or
                // a null entry, nothing is removed.
                if (_originalprofile.Extension == null
                    || _originalprofile.Extension.AudioOutputConfiguration == null)
                {
                    deleteproc = false;
                }
                if (deleteproc)
                {
                    try
                    {
                        // ログの保存
                        // Save the log
                        OnLogEvent("Update Profile(Remove AudioOutputConfiguration):" + _originalprofile.Extension.AudioOutputConfiguration.Name);

                        // The earlier configuration is removed using only the profile token.
                        mediaclient.RemoveAudioOutputConfiguration(
                            _editprofile.token);
                    }
                    catch (Exception ex)
                    {
                        // ログの保存
                        // Save the log
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }

            if (modifyproc || deleteproc)
            {
                try
                {
                    // Refreshes the audio output configuration list in deviceinfo.
                    deviceinfo.AudioOutputConfigurationList = mediaclient.GetAudioOutputConfigurations();
                }
                catch (Exception ex)
                {
                    // ログの保存
                    // Save the log
                    ExceptionMgr.WriteLogWSException(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same comparison for the audio decoder configuration, also under Profile.Extension;
        /// called after the audio output step and only when both the audio and back channel flags
        /// are set.
        /// </summary>
        private void UpdateAudioDecoderConfiguration(MediaClient mediaclient, DeviceInfo deviceinfo)
        {
            if (mediaclient == null || _editprofile == null || _originalprofile == null || deviceinfo == null)
            {
                throw new ArgumentNullException();
            }

            bool modifyproc = true;
            bool deleteproc = true;

            // A null Extension on the edited profile counts as no audio decoder configuration.
            if (_editprofile.Extension != null && _editprofile.Extension.AudioDecoderConfiguration != null)
            {
                // The Add is skipped only when the original also has an Extension with a decoder
                // configuration carrying the same token.
                if (_originalprofile.Extension != null
                    && _originalprofile.Extension.AudioDecoderConfiguration != null
                    && string.Compare(_editprofile.Extension.AudioDecoderConfiguration.token,
                    _originalprofile.Extension.AudioDecoderConfiguration.token) == 0)
                {
                    modifyproc = false;
                }
                if (modifyproc)
                {
                    try
                    {
                        // ログの保存
                        // Save the log
                        OnLogEvent("Update Profile(Add AudioDecoderConfiguration):" + _editprofile.Extension.AudioDecoderConfiguration.Name);

                        // Binds the edited audio decoder token to the profile.
                        mediaclient.AddAudioDecoderConfiguration(
                            _editprofile.token,
                            _editprofile.Extension.AudioDecoderConfiguration.token);
                    }
                    catch (Exception ex)
                    {
                        // ログの保存
                        // Save the log
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }
            else
            {
                // With no earlier decoder configuration, through a null Extension or a null entry,
                // nothing is removed.
                if (_originalprofile.Extension == null
                    || _originalprofile.Extension.AudioDecoderConfiguration == null)
                {
                    deleteproc = false;
                }
                if (deleteproc)
                {
                    try
                    {
                        // ログの保存
                        // Save the log
                        OnLogEvent("Update Profile(Remove AudioDecoderConfiguration):" + _originalprofile.Extension.AudioDecoderConfiguration.Name);

                        // Removes the audio decoder configuration from the profile by profile
                        // token.
                        mediaclient.RemoveAudioDecoderConfiguration(
                            _editprofile.token);
                    }
                    catch (Exception ex)
                    {
                        // ログの保存
                        // Save the log
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }

            if (modifyproc || deleteproc)
            {
                try
                {
                    // Refreshes the audio decoder configuration list in deviceinfo.
                    deviceinfo.AudioDecoderConfigurationList = mediaclient.GetAudioDecoderConfigurations();
                }
                catch (Exception ex)
                {
                    // ログの保存
                    // Save the log
                    ExceptionMgr.WriteLogWSException(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same comparison for the metadata configuration; it changes which configuration the
        /// profile uses, while Edit_MetadataConfiguration changes the contents of one through its
        /// dialog. UpdateProfile calls it for every device.
        /// </summary>
        private void UpdateMetadataConfiguration(MediaClient mediaclient, DeviceInfo deviceinfo)
        {
            if (mediaclient == null || _editprofile == null || _originalprofile == null || deviceinfo == null)
            {
                throw new ArgumentNullException();
            }

            bool modifyproc = true;
            bool deleteproc = true;

            if (_editprofile.MetadataConfiguration != null)
            {
                // Equal tokens leave the metadata binding as it is.
                if (_originalprofile.MetadataConfiguration != null
                    && string.Compare(_editprofile.MetadataConfiguration.token, _originalprofile.MetadataConfiguration.token) == 0)
                {
                    modifyproc = false;
                }
                if (modifyproc)
                {
                    try
                    {
                        // ログの保存
                        // Save the log
                        OnLogEvent("Update Profile(Add MetadataConfiguration):" + _editprofile.MetadataConfiguration.Name);

                        // Binds the edited metadata token to the profile.
                        mediaclient.AddMetadataConfiguration(
                            _editprofile.token,
                            _editprofile.MetadataConfiguration.token);
                    }
                    catch (Exception ex)
                    {
                        // ログの保存
                        // Save the log
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }
            else
            {
                if (_originalprofile.MetadataConfiguration == null)
                {
                    deleteproc = false;
                }
                if (deleteproc)
                {
                    try
                    {
                        // ログの保存
                        // Save the log
                        OnLogEvent("Update Profile(Remove MetadataConfiguration):" + _originalprofile.MetadataConfiguration.Name);

                        // Removes the metadata configuration from the profile by profile token.
                        mediaclient.RemoveMetadataConfiguration(
                            _editprofile.token);
                    }
                    catch (Exception ex)
                    {
                        // ログの保存
                        // Save the log
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }

            if (modifyproc || deleteproc)
            {
                try
                {
                    // Refreshes the metadata configuration list in deviceinfo.
                    deviceinfo.MetadataConfigurationList = mediaclient.GetMetadataConfigurations();
                }
                catch (Exception ex)
                {
                    // ログの保存
                    // Save the log
                    ExceptionMgr.WriteLogWSException(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same comparison for the PTZ configuration, with the Add and Remove calls sent through
        /// the Media client and the list refresh sent through the PTZ service. Called only for
        /// devices flagged as supporting PTZ.
        /// </summary>
        private void UpdatePTZConfiguration(MediaClient mediaclient, DeviceInfo deviceinfo)
        {
            if (mediaclient == null || _editprofile == null || _originalprofile == null || deviceinfo == null)
            {
                throw new ArgumentNullException();
            }

            bool modifyproc = true;
            bool deleteproc = true;

            if (_editprofile.PTZConfiguration != null)
            {
                // Equal tokens skip the Add call.
                if (_originalprofile.PTZConfiguration != null
                    && string.Compare(_editprofile.PTZConfiguration.token, _originalprofile.PTZConfiguration.token) == 0)
                {
                    modifyproc = false;
                }
                if (modifyproc)
                {
                    try
                    {
                        // ログの保存
                        // Save the log
                        OnLogEvent("Update Profile(Add PTZConfiguration):" + _editprofile.PTZConfiguration.Name);

                        // The PTZ configuration is bound to the profile through the Media service,
                        // not the PTZ service.
                        mediaclient.AddPTZConfiguration(
                            _editprofile.token,
                            _editprofile.PTZConfiguration.token);
                    }
                    catch (Exception ex)
                    {
                        // ログの保存
                        // Save the log
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }
            else
            {
                if (_originalprofile.PTZConfiguration == null)
                {
                    deleteproc = false;
                }
                if (deleteproc)
                {
                    try
                    {
                        // ログの保存
                        // Save the log
                        OnLogEvent("Update Profile(Remove PTZConfiguration):" + _originalprofile.PTZConfiguration.Name);

                        // Removes the PTZ configuration from the profile by profile token, again
                        // through the Media service.
                        mediaclient.RemovePTZConfiguration(
                            _editprofile.token);
                    }
                    catch (Exception ex)
                    {
                        // ログの保存
                        // Save the log
                        ExceptionMgr.WriteLogWSException(ex);
                        throw;
                    }
                }
            }

            if (modifyproc || deleteproc)
            {
                try
                {
                    // Unlike Edit_PTZConfiguration there is no fallback to the media address;
                    // without a PTZ address the PTZ list in deviceinfo is left as it was and no
                    // error is raised.
                    if (string.IsNullOrEmpty(deviceinfo.PTZServiceURI) == false)
                    {
                        // A separate PTZ client is built for the refresh because the list is read
                        // from the PTZ service.
                        PTZClient ptzclient = new PTZClient(GetONVIFBinding(deviceinfo), new EndpointAddress(deviceinfo.PTZServiceURI));
                        deviceinfo.PTZConfigurationList = ptzclient.GetConfigurations();
                    }
                }
                catch (Exception ex)
                {
                    // ログの保存
                    // Save the log
                    ExceptionMgr.WriteLogWSException(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Asks for confirmation with ShowMessageBox06 and, on Yes, hands the selected item to
        /// UpdateProfileInformation; nothing is sent to the device from this method.
        /// </summary>
        private void ResetProfile()
        {
            ProfileItem profileitem = GetSelectedProfileItem();
            // With no selected profile nothing happens and no message is shown.
            if (profileitem != null)
            {
                if (DialogResult.Yes == MSGBoxCtrl.ShowMessageBox06())
                {
                    UpdateProfileInformation(profileitem);
                }
            }
        }
    }
}
