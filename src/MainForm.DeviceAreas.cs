/*
 * Pushes the state of one discovered ONVIF device into the main form: the device-information
 * fields, the Profiles tab with one combo box per configuration kind, the Identification tab and
 * the Report button. Every method wraps its control updates in a MethodInvoker and runs it through
 * Invoke when called off the UI thread, otherwise directly, so callers may use any thread. Invoke
 * is synchronous, so each method returns only after the controls have changed.
 * UpdateProfilesTabArea rebuilds the profile list and then calls the eight per-kind methods on the
 * UI thread, where they run inline. A null DeviceInfo resets the areas to placeholder text or
 * disabled controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ONVIF;
using ONVIF.ONVIF_Schema;
using ONVIF.Discovery;
using ONVIFConfigurationTool.Common;

namespace ONVIFConfigurationTool
{
    public partial class MainForm : CommonForm
    {
        /// <summary>
        /// Shows the device model and firmware version and enables the web-page link when a device
        /// is given. With null it disables the link and drops the snapshot image. An empty or
        /// missing field shows the placeholder word instead of a blank.
        /// </summary>
        private void UpdateDeviceInformationArea(DeviceInfo deviceinfo)
        {
            // The body is built as a delegate first so that the same code can either be marshalled
            // with Invoke or called in place, as decided at the end of the method.
            MethodInvoker updateFormUI = new MethodInvoker(delegate()
            {
                // Both fields start as the localized WordId.None text and are overwritten only by
                // non-empty device values. With Model "" and FirmwareVersion "1.2", for example,
                // the model box shows the placeholder and the firmware box shows "1.2".
                string model = GlobalSettings.WordCtrl.GetWord(WordId.None);
                string firmware = GlobalSettings.WordCtrl.GetWord(WordId.None);

                if (deviceinfo != null)
                {
                    if (!string.IsNullOrEmpty(deviceinfo.Model))
                    {
                        model = deviceinfo.Model;
                    }
                    if (!string.IsNullOrEmpty(deviceinfo.FirmwareVersion))
                    {
                        firmware = deviceinfo.FirmwareVersion;
                    }
                    this.linkLabelExt_WebPage.Enabled = true;
                }
                else
                {
                    // The snapshot is cleared only when there is no device. With a device present,
                    // the current image is left as it is.
                    this.linkLabelExt_WebPage.Enabled = false;
                    this.pictureBoxExt_Snapshot.Image = null;
                }

                this.textBoxExt_Model.Text = model;
                this.textBoxExt_FirmwareVersion.Text = firmware;

                return;
            });

            // Invoke blocks until the UI thread has run the delegate. A caller on a worker thread
            // therefore sees the controls already updated when this returns.
            if (this.InvokeRequired)
            {
                this.Invoke(updateFormUI);
            }
            else
            {
                updateFormUI();
            }
        }

        /// <summary>
        /// Rebuilds the profile selector from deviceinfo.ProfileList and then either disables every
        /// profile-editing control or refills the eight configuration combo boxes. Finally it
        /// selects the profile whose token equals profiletoken. It falls back to the first profile
        /// when the token is empty or not found.
        /// </summary>
        private void UpdateProfilesTabArea(DeviceInfo deviceinfo, string profiletoken)
        {
            MethodInvoker updateFormUI = new MethodInvoker(delegate()
            {
                // Repaints the configuration panel before its combo boxes are rebuilt below.
                this.tableLayoutPanel_SelectConfiguration.Refresh();

                // A null device, a null ProfileList and an empty ProfileList all lead to the same
                // cleared, disabled selector.
                if ((deviceinfo != null) && (deviceinfo.ProfileList != null) && (deviceinfo.ProfileList.Length > 0))
                {
                    // The items are cleared before refilling so that repeated calls replace the
                    // list instead of appending to it.
                    this.comboBoxExt_SelectProfile.Items.Clear();
                    foreach (Profile profile in deviceinfo.ProfileList)
                    {
                        ProfileItem item = new ProfileItem(profile);
                        // Each item carries the DeviceInfo it came from, so code that handles the
                        // selected profile can reach the device without a separate lookup.
                        item.DeviceInfo = deviceinfo;
                        this.comboBoxExt_SelectProfile.Items.Add(item);
                    }
                    if (this.comboBoxExt_SelectProfile.Items.Count > 0)
                    {
                        this.comboBoxExt_SelectProfile.Enabled = true;
                    }
                    else
                    {
                        this.comboBoxExt_SelectProfile.Enabled = false;
                    }
                }
                else
                {
                    this.comboBoxExt_SelectProfile.Items.Clear();
                    this.comboBoxExt_SelectProfile.Enabled = false;
                }

                // The selector's Enabled flag decides the rest of the update. When it is disabled,
                // there is no profile to edit, so every dependent control is emptied and disabled.
                if (!this.comboBoxExt_SelectProfile.Enabled)
                {
                    this.button_CreateProfile.Enabled = false;
                    this.button_DeleteProfile.Enabled = false;
                    // The stream URI is blanked in both branches. It is not filled anywhere in
                    // this method.
                    this.textBoxExt_StreamURI.Text = string.Empty;

                    // VideoSourceConfiguration
                    this.comboBoxExt_VideoSourceConfiguration.Items.Clear();
                    this.comboBoxExt_VideoSourceConfiguration.Enabled = false;
                    this.button_EditVideoSourceConfiguration.Enabled = false;

                    // VideoEncoderConfiguration
                    this.comboBoxExt_VideoEncoderConfiguration.Items.Clear();
                    this.comboBoxExt_VideoEncoderConfiguration.Enabled = false;
                    this.button_EditVideoEncoderConfiguration.Enabled = false;

                    // AudioSourceConfiguration
                    this.comboBoxExt_AudioSourceConfiguration.Items.Clear();
                    this.comboBoxExt_AudioSourceConfiguration.Enabled = false;
                    this.button_EditAudioSourceConfiguration.Enabled = false;

                    // AudioEncoderConfiguration
                    this.comboBoxExt_AudioEncoderConfiguration.Items.Clear();
                    this.comboBoxExt_AudioEncoderConfiguration.Enabled = false;
                    this.button_EditAudioEncoderConfiguration.Enabled = false;

                    // AudioOutputConfiguration
                    this.comboBoxExt_AudioOutputConfiguration.Items.Clear();
                    this.comboBoxExt_AudioOutputConfiguration.Enabled = false;
                    this.button_EditAudioOutputConfiguration.Enabled = false;

                    // AudioDecoderConfiguration
                    this.comboBoxExt_AudioDecoderConfiguration.Items.Clear();
                    this.comboBoxExt_AudioDecoderConfiguration.Enabled = false;
                    this.button_EditAudioDecoderConfiguration.Enabled = false;

                    // MetadataConfiguration
                    this.comboBoxExt_MetadataConfiguration.Items.Clear();
                    this.comboBoxExt_MetadataConfiguration.Enabled = false;
                    this.button_EditMetadataConfiguration.Enabled = false;

                    // PTZConfiguration
                    this.comboBoxExt_PTZConfiguration.Items.Clear();
                    this.comboBoxExt_PTZConfiguration.Enabled = false;
                    this.button_EditPTZConfiguration.Enabled = false;

                    this.button_UpdateProfile.Enabled = false;
                    this.button_ResetProfile.Enabled = false;

                    // Clearing the settings tree here means no nodes from a previously shown
                    // device remain visible.
                    this.treeView_ProfileSettings.Nodes.Clear();
                    this.treeView_ProfileSettings.Enabled = false;

                    // This returns before the token-matching code, so no profile is selected when
                    // the selector is empty.
                    return;
                }

                this.button_CreateProfile.Enabled = true;
                this.button_DeleteProfile.Enabled = true;
                // The eight per-kind calls below run while this delegate is already on the UI
                // thread, so each executes its own body directly. Passing an empty token means
                // none of them selects an entry or records an original tree node.
                this.textBoxExt_StreamURI.Text = string.Empty;

                // VideoSourceConfiguration
                UpdateProfilesTabArea_VideoSourceConfiguration(deviceinfo, string.Empty);
                // VideoEncoderConfiguration
                UpdateProfilesTabArea_VideoEncoderConfiguration(deviceinfo, string.Empty);
                // AudioSourceConfiguration
                UpdateProfilesTabArea_AudioSourceConfiguration(deviceinfo, string.Empty);
                // AudioEncoderConfiguration
                UpdateProfilesTabArea_AudioEncoderConfiguration(deviceinfo, string.Empty);
                // AudioOutputConfiguration
                UpdateProfilesTabArea_AudioOutputConfiguration(deviceinfo, string.Empty);
                // AudioDecoderConfiguration
                UpdateProfilesTabArea_AudioDecoderConfiguration(deviceinfo, string.Empty);
                // MetadataConfiguration
                UpdateProfilesTabArea_MetadataConfiguration(deviceinfo, string.Empty);
                // PTZConfiguration
                UpdateProfilesTabArea_PTZConfiguration(deviceinfo, string.Empty);

                this.button_UpdateProfile.Enabled = true;
                this.button_ResetProfile.Enabled = true;

                // The tree is emptied but enabled. Nodes are added elsewhere, once a profile or
                // configuration is chosen.
                this.treeView_ProfileSettings.Nodes.Clear();
                this.treeView_ProfileSettings.Enabled = true;

                // for ProfilesTabArea
                if (string.IsNullOrEmpty(profiletoken))
                {
                    this.comboBoxExt_SelectProfile.SelectedIndex = 0;
                    return;
                }

                bool Matched = false;
                foreach (ProfileItem item in this.comboBoxExt_SelectProfile.Items)
                {
                    // string.Compare with two arguments is case-sensitive and culture-aware.
                    // Because profiletoken is non-empty here, an item whose token is null never
                    // matches.
                    if (string.Compare(item.token, profiletoken) == 0)
                    {
                        this.comboBoxExt_SelectProfile.SelectedItem = item;
                        Matched = true;
                        break;
                    }
                }
                // A token that names no current profile, for example one from a profile deleted on
                // the device, falls back to the first entry instead of leaving nothing selected.
                if (!Matched)
                {
                    this.comboBoxExt_SelectProfile.SelectedIndex = 0;
                }

                return;
            });

            if (this.InvokeRequired)
            {
                this.Invoke(updateFormUI);
            }
            else
            {
                updateFormUI();
            }
        }
        /// <summary>
        /// Refills the video source combo box from deviceinfo.VideoSourceConfigurationList and,
        /// when conftoken names one of its entries, records that entry's tree node and selects it.
        /// The seven sibling methods below follow the same pattern for their own kind, list and
        /// controls.
        /// </summary>
        private void UpdateProfilesTabArea_VideoSourceConfiguration(DeviceInfo deviceinfo, string conftoken)
        {
            MethodInvoker updateFormUI = new MethodInvoker(delegate ()
            {
                // For VideoSourceConfiguration
                this.comboBoxExt_VideoSourceConfiguration.Items.Clear();
                // deviceinfo is dereferenced without a null check, so callers must pass a device.
                // UpdateProfilesTabArea calls this only after its null checks have passed.
                if (deviceinfo.VideoSourceConfigurationList != null)
                {
                    foreach (var item in deviceinfo.VideoSourceConfigurationList)
                    {
                        VideoSourceConfigurationItem newItem = new VideoSourceConfigurationItem(item);
                        this.comboBoxExt_VideoSourceConfiguration.Items.Add(newItem);
                    }
                    // The count reflects only the configurations just added, because the box was
                    // cleared first. It is zero only for an empty list.
                    if (this.comboBoxExt_VideoSourceConfiguration.Items.Count > 0)
                    {
                        // An item wrapping null is inserted at index 0 as an extra first entry.
                        // With two configurations the box ends up with three entries: the null
                        // item at index 0 and the configurations at 1 and 2. The item is added
                        // only when a real configuration exists, so an empty list leaves the box
                        // empty.
                        VideoSourceConfigurationItem newItem = new VideoSourceConfigurationItem(null);
                        this.comboBoxExt_VideoSourceConfiguration.Items.Insert(0, newItem);

                        this.comboBoxExt_VideoSourceConfiguration.Enabled = true;
                    }
                    else
                    {
                        // A list that exists but is empty leaves the box disabled, just as a null
                        // list does.
                        this.comboBoxExt_VideoSourceConfiguration.Enabled = false;
                    }
                }
                else
                {
                    this.comboBoxExt_VideoSourceConfiguration.Enabled = false;
                }

                // The edit button always mirrors the combo box's Enabled state, so it can only be
                // pressed when configurations are listed.
                if (this.comboBoxExt_VideoSourceConfiguration.Enabled)
                {
                    this.button_EditVideoSourceConfiguration.Enabled = true;
                }
                else
                {
                    this.button_EditVideoSourceConfiguration.Enabled = false;
                }

                // With an empty token no entry is selected and _orgVideoSourceConfNode is left
                // unchanged. The same applies when no entry matches.
                if (!string.IsNullOrEmpty(conftoken) && this.comboBoxExt_VideoSourceConfiguration.Items != null)
                {
                    foreach (VideoSourceConfigurationItem conf in this.comboBoxExt_VideoSourceConfiguration.Items)
                    {
                        // Every entry is compared, including the null item at index 0. Its token
                        // is whatever the item class reports for a null configuration.
                        if (string.Compare(conf.token, conftoken) == 0)
                        {
                            // The node for the matching configuration is built from the
                            // configuration and the device, and kept in the field before the
                            // selection is changed.
                            _orgVideoSourceConfNode = TreeNodeMgr.GetVideoSourceConfigurationNode(conf.VideoSourceConfiguration, deviceinfo);
                            this.comboBoxExt_VideoSourceConfiguration.SelectedItem = conf;
                            // Only the first entry with a matching token is used.
                            break;
                        }
                    }
                }

                return;
            });

            if (this.InvokeRequired)
            {
                this.Invoke(updateFormUI);
            }
            else
            {
                updateFormUI();
            }
        }

        /// <summary>
        /// Same refill-and-select pattern as the video source method, applied to video encoder
        /// configurations and their combo box and edit button.
        /// </summary>
        private void UpdateProfilesTabArea_VideoEncoderConfiguration(DeviceInfo deviceinfo, string conftoken)
        {
            MethodInvoker updateFormUI = new MethodInvoker(delegate ()
            {
                // For VideoEncoderConfiguration
                this.comboBoxExt_VideoEncoderConfiguration.Items.Clear();
                // As in the other per-kind methods, deviceinfo must be non-null here.
                if (deviceinfo.VideoEncoderConfigurationList != null)
                {
                    foreach (var item in deviceinfo.VideoEncoderConfigurationList)
                    {
                        VideoEncoderConfigurationItem newItem = new VideoEncoderConfigurationItem(item);
                        this.comboBoxExt_VideoEncoderConfiguration.Items.Add(newItem);
                    }
                    if (this.comboBoxExt_VideoEncoderConfiguration.Items.Count > 0)
                    {
                        // The null-wrapping item goes to index 0 only when at least one encoder
                        // configuration was added.
                        VideoEncoderConfigurationItem newItem = new VideoEncoderConfigurationItem(null);
                        this.comboBoxExt_VideoEncoderConfiguration.Items.Insert(0, newItem);

                        this.comboBoxExt_VideoEncoderConfiguration.Enabled = true;
                    }
                    else
                    {
                        this.comboBoxExt_VideoEncoderConfiguration.Enabled = false;
                    }
                }
                else
                {
                    this.comboBoxExt_VideoEncoderConfiguration.Enabled = false;
                }

                if (this.comboBoxExt_VideoEncoderConfiguration.Enabled)
                {
                    this.button_EditVideoEncoderConfiguration.Enabled = true;
                }
                else
                {
                    this.button_EditVideoEncoderConfiguration.Enabled = false;
                }

                // A non-empty token that matches an entry stores its node in
                // _orgVideoEncoderConfNode and selects it. Otherwise both stay as they were.
                if (!string.IsNullOrEmpty(conftoken) && this.comboBoxExt_VideoEncoderConfiguration.Items != null)
                {
                    foreach (VideoEncoderConfigurationItem conf in this.comboBoxExt_VideoEncoderConfiguration.Items)
                    {
                        if (string.Compare(conf.token, conftoken) == 0)
                        {
                            // This node is built from the configuration alone, unlike the video
                            // source node, which also receives the device.
                            _orgVideoEncoderConfNode = TreeNodeMgr.GetVideoEncoderConfigurationNode(conf.VideoEncoderConfiguration);
                            this.comboBoxExt_VideoEncoderConfiguration.SelectedItem = conf;
                            break;
                        }
                    }
                }

                return;
            });

            if (this.InvokeRequired)
            {
                this.Invoke(updateFormUI);
            }
            else
            {
                updateFormUI();
            }
        }

        /// <summary>
        /// Same refill-and-select pattern, applied to audio source configurations.
        /// </summary>
        private void UpdateProfilesTabArea_AudioSourceConfiguration(DeviceInfo deviceinfo, string conftoken)
        {
            MethodInvoker updateFormUI = new MethodInvoker(delegate ()
            {
                // For AudioSourceConfiguration
                this.comboBoxExt_AudioSourceConfiguration.Items.Clear();
                if (deviceinfo.AudioSourceConfigurationList != null)
                {
                    foreach (var item in deviceinfo.AudioSourceConfigurationList)
                    {
                        AudioSourceConfigurationItem newItem = new AudioSourceConfigurationItem(item);
                        this.comboBoxExt_AudioSourceConfiguration.Items.Add(newItem);
                    }
                    if (this.comboBoxExt_AudioSourceConfiguration.Items.Count > 0)
                    {
                        // Adds the null-wrapping first entry only when at least one audio source
                        // configuration is listed.
                        AudioSourceConfigurationItem newItem = new AudioSourceConfigurationItem(null);
                        this.comboBoxExt_AudioSourceConfiguration.Items.Insert(0, newItem);

                        this.comboBoxExt_AudioSourceConfiguration.Enabled = true;
                    }
                    else
                    {
                        this.comboBoxExt_AudioSourceConfiguration.Enabled = false;
                    }
                }
                else
                {
                    this.comboBoxExt_AudioSourceConfiguration.Enabled = false;
                }

                if (this.comboBoxExt_AudioSourceConfiguration.Enabled)
                {
                    this.button_EditAudioSourceConfiguration.Enabled = true;
                }
                else
                {
                    this.button_EditAudioSourceConfiguration.Enabled = false;
                }

                // With an empty or unmatched token, neither the selection nor
                // _orgAudioSourceConfNode changes.
                if (!string.IsNullOrEmpty(conftoken) && this.comboBoxExt_AudioSourceConfiguration.Items != null)
                {
                    foreach (AudioSourceConfigurationItem conf in this.comboBoxExt_AudioSourceConfiguration.Items)
                    {
                        if (string.Compare(conf.token, conftoken) == 0)
                        {
                            // The node builder for audio sources receives the device as well as
                            // the configuration.
                            _orgAudioSourceConfNode = TreeNodeMgr.GetAudioSourceConfigurationNode(conf.AudioSourceConfiguration, deviceinfo);
                            this.comboBoxExt_AudioSourceConfiguration.SelectedItem = conf;
                            break;
                        }
                    }
                }

                return;
            });

            if (this.InvokeRequired)
            {
                this.Invoke(updateFormUI);
            }
            else
            {
                updateFormUI();
            }
        }

        /// <summary>
        /// Same refill-and-select pattern, applied to audio encoder configurations.
        /// </summary>
        private void UpdateProfilesTabArea_AudioEncoderConfiguration(DeviceInfo deviceinfo, string conftoken)
        {
            MethodInvoker updateFormUI = new MethodInvoker(delegate ()
            {
                // For AudioEncoderConfiguration
                this.comboBoxExt_AudioEncoderConfiguration.Items.Clear();
                if (deviceinfo.AudioEncoderConfigurationList != null)
                {
                    foreach (var item in deviceinfo.AudioEncoderConfigurationList)
                    {
                        AudioEncoderConfigurationItem newItem = new AudioEncoderConfigurationItem(item);
                        this.comboBoxExt_AudioEncoderConfiguration.Items.Add(newItem);
                    }
                    if (this.comboBoxExt_AudioEncoderConfiguration.Items.Count > 0)
                    {
                        // Adds the null-wrapping entry at index 0 only when the list produced
                        // items, so two encoder configurations give three combo entries.
                        AudioEncoderConfigurationItem newItem = new AudioEncoderConfigurationItem(null);
                        this.comboBoxExt_AudioEncoderConfiguration.Items.Insert(0, newItem);

                        this.comboBoxExt_AudioEncoderConfiguration.Enabled = true;
                    }
                    else
                    {
                        this.comboBoxExt_AudioEncoderConfiguration.Enabled = false;
                    }
                }
                else
                {
                    this.comboBoxExt_AudioEncoderConfiguration.Enabled = false;
                }

                if (this.comboBoxExt_AudioEncoderConfiguration.Enabled)
                {
                    this.button_EditAudioEncoderConfiguration.Enabled = true;
                }
                else
                {
                    this.button_EditAudioEncoderConfiguration.Enabled = false;
                }

                // With an empty or unmatched token, neither the selection nor
                // _orgAudioEncoderConfNode changes.
                if (!string.IsNullOrEmpty(conftoken) && this.comboBoxExt_AudioEncoderConfiguration.Items != null)
                {
                    foreach (AudioEncoderConfigurationItem conf in this.comboBoxExt_AudioEncoderConfiguration.Items)
                    {
                        if (string.Compare(conf.token, conftoken) == 0)
                        {
                            // The node is built from the audio encoder configuration alone.
                            _orgAudioEncoderConfNode = TreeNodeMgr.GetAudioEncoderConfigurationNode(conf.AudioEncoderConfiguration);
                            this.comboBoxExt_AudioEncoderConfiguration.SelectedItem = conf;
                            break;
                        }
                    }
                }

                return;
            });

            if (this.InvokeRequired)
            {
                this.Invoke(updateFormUI);
            }
            else
            {
                updateFormUI();
            }
        }

        /// <summary>
        /// Same refill-and-select pattern, applied to audio output configurations.
        /// </summary>
        private void UpdateProfilesTabArea_AudioOutputConfiguration(DeviceInfo deviceinfo, string conftoken)
        {
            MethodInvoker updateFormUI = new MethodInvoker(delegate ()
            {
                // For AudioOutputConfiguration
                this.comboBoxExt_AudioOutputConfiguration.Items.Clear();
                if (deviceinfo.AudioOutputConfigurationList != null)
                {
                    foreach (var item in deviceinfo.AudioOutputConfigurationList)
                    {
                        AudioOutputConfigurationItem newItem = new AudioOutputConfigurationItem(item);
                        this.comboBoxExt_AudioOutputConfiguration.Items.Add(newItem);
                    }
                    if (this.comboBoxExt_AudioOutputConfiguration.Items.Count > 0)
                    {
                        // Adds the null-wrapping first entry only when at least one audio output
                        // configuration exists.
                        AudioOutputConfigurationItem newItem = new AudioOutputConfigurationItem(null);
                        this.comboBoxExt_AudioOutputConfiguration.Items.Insert(0, newItem);

                        this.comboBoxExt_AudioOutputConfiguration.Enabled = true;
                    }
                    else
                    {
                        this.comboBoxExt_AudioOutputConfiguration.Enabled = false;
                    }
                }
                else
                {
                    this.comboBoxExt_AudioOutputConfiguration.Enabled = false;
                }

                if (this.comboBoxExt_AudioOutputConfiguration.Enabled)
                {
                    this.button_EditAudioOutputConfiguration.Enabled = true;
                }
                else
                {
                    this.button_EditAudioOutputConfiguration.Enabled = false;
                }

                // With an empty or unmatched token, neither the selection nor
                // _orgAudioOutputConfNode changes.
                if (!string.IsNullOrEmpty(conftoken) && this.comboBoxExt_AudioOutputConfiguration.Items != null)
                {
                    foreach (AudioOutputConfigurationItem conf in this.comboBoxExt_AudioOutputConfiguration.Items)
                    {
                        if (string.Compare(conf.token, conftoken) == 0)
                        {
                            // The audio output node builder also receives the device, as the video
                            // source, audio source and PTZ ones do.
                            _orgAudioOutputConfNode = TreeNodeMgr.GetAudioOutputConfigurationNode(conf.AudioOutputConfiguration, deviceinfo);
                            this.comboBoxExt_AudioOutputConfiguration.SelectedItem = conf;
                            break;
                        }
                    }
                }

                return;
            });

            if (this.InvokeRequired)
            {
                this.Invoke(updateFormUI);
            }
            else
            {
                updateFormUI();
            }
        }

        /// <summary>
        /// Same refill-and-select pattern, applied to audio decoder configurations.
        /// </summary>
        private void UpdateProfilesTabArea_AudioDecoderConfiguration(DeviceInfo deviceinfo, string conftoken)
        {
            MethodInvoker updateFormUI = new MethodInvoker(delegate ()
            {
                // For AudioDecoderConfiguration
                this.comboBoxExt_AudioDecoderConfiguration.Items.Clear();
                if (deviceinfo.AudioDecoderConfigurationList != null)
                {
                    foreach (var item in deviceinfo.AudioDecoderConfigurationList)
                    {
                        AudioDecoderConfigurationItem newItem = new AudioDecoderConfigurationItem(item);
                        this.comboBoxExt_AudioDecoderConfiguration.Items.Add(newItem);
                    }
                    if (this.comboBoxExt_AudioDecoderConfiguration.Items.Count > 0)
                    {
                        // Adds the null-wrapping entry at index 0 only when decoder configurations
                        // were added.
                        AudioDecoderConfigurationItem newItem = new AudioDecoderConfigurationItem(null);
                        this.comboBoxExt_AudioDecoderConfiguration.Items.Insert(0, newItem);

                        this.comboBoxExt_AudioDecoderConfiguration.Enabled = true;
                    }
                    else
                    {
                        this.comboBoxExt_AudioDecoderConfiguration.Enabled = false;
                    }
                }
                else
                {
                    this.comboBoxExt_AudioDecoderConfiguration.Enabled = false;
                }

                if (this.comboBoxExt_AudioDecoderConfiguration.Enabled)
                {
                    this.button_EditAudioDecoderConfiguration.Enabled = true;
                }
                else
                {
                    this.button_EditAudioDecoderConfiguration.Enabled = false;
                }

                // With an empty or unmatched token, neither the selection nor
                // _orgAudioDecoderConfNode changes.
                if (!string.IsNullOrEmpty(conftoken) && this.comboBoxExt_AudioDecoderConfiguration.Items != null)
                {
                    foreach (AudioDecoderConfigurationItem conf in this.comboBoxExt_AudioDecoderConfiguration.Items)
                    {
                        if (string.Compare(conf.token, conftoken) == 0)
                        {
                            // The node is built from the decoder configuration alone.
                            _orgAudioDecoderConfNode = TreeNodeMgr.GetAudioDecoderConfigurationNode(conf.AudioDecoderConfiguration);
                            this.comboBoxExt_AudioDecoderConfiguration.SelectedItem = conf;
                            break;
                        }
                    }
                }

                return;
            });

            if (this.InvokeRequired)
            {
                this.Invoke(updateFormUI);
            }
            else
            {
                updateFormUI();
            }
        }

        /// <summary>
        /// Same refill-and-select pattern, applied to metadata configurations.
        /// </summary>
        private void UpdateProfilesTabArea_MetadataConfiguration(DeviceInfo deviceinfo, string conftoken)
        {
            MethodInvoker updateFormUI = new MethodInvoker(delegate ()
            {
                // For MetadataConfiguration
                this.comboBoxExt_MetadataConfiguration.Items.Clear();
                if (deviceinfo.MetadataConfigurationList != null)
                {
                    foreach (var item in deviceinfo.MetadataConfigurationList)
                    {
                        MetadataConfigurationItem newItem = new MetadataConfigurationItem(item);
                        this.comboBoxExt_MetadataConfiguration.Items.Add(newItem);
                    }
                    if (this.comboBoxExt_MetadataConfiguration.Items.Count > 0)
                    {
                        // Adds the null-wrapping entry at index 0 only when metadata
                        // configurations were added.
                        MetadataConfigurationItem newItem = new MetadataConfigurationItem(null);
                        this.comboBoxExt_MetadataConfiguration.Items.Insert(0, newItem);

                        this.comboBoxExt_MetadataConfiguration.Enabled = true;
                    }
                    else
                    {
                        this.comboBoxExt_MetadataConfiguration.Enabled = false;
                    }
                }
                else
                {
                    this.comboBoxExt_MetadataConfiguration.Enabled = false;
                }

                if (this.comboBoxExt_MetadataConfiguration.Enabled)
                {
                    this.button_EditMetadataConfiguration.Enabled = true;
                }
                else
                {
                    this.button_EditMetadataConfiguration.Enabled = false;
                }

                // With an empty or unmatched token, neither the selection nor _orgMetadataConfNode
                // changes.
                if (!string.IsNullOrEmpty(conftoken) && this.comboBoxExt_MetadataConfiguration.Items != null)
                {
                    foreach (MetadataConfigurationItem conf in this.comboBoxExt_MetadataConfiguration.Items)
                    {
                        if (string.Compare(conf.token, conftoken) == 0)
                        {
                            // The node is built from the metadata configuration alone.
                            _orgMetadataConfNode = TreeNodeMgr.GetMetadataConfigurationNode(conf.MetadataConfiguration);
                            this.comboBoxExt_MetadataConfiguration.SelectedItem = conf;
                            break;
                        }
                    }
                }

                return;
            });

            if (this.InvokeRequired)
            {
                this.Invoke(updateFormUI);
            }
            else
            {
                updateFormUI();
            }
        }
        /// <summary>
        /// Same refill-and-select pattern, applied to PTZ configurations.
        /// </summary>
        private void UpdateProfilesTabArea_PTZConfiguration(DeviceInfo deviceinfo, string conftoken)
        {
            MethodInvoker updateFormUI = new MethodInvoker(delegate ()
            {
                // For PTZConfiguration
                this.comboBoxExt_PTZConfiguration.Items.Clear();
                if (deviceinfo.PTZConfigurationList != null)
                {
                    foreach (var item in deviceinfo.PTZConfigurationList)
                    {
                        PTZConfigurationItem newItem = new PTZConfigurationItem(item);
                        this.comboBoxExt_PTZConfiguration.Items.Add(newItem);
                    }
                    if (this.comboBoxExt_PTZConfiguration.Items.Count > 0)
                    {
                        // Adds the null-wrapping entry at index 0 only when PTZ configurations
                        // were added.
                        PTZConfigurationItem newItem = new PTZConfigurationItem(null);
                        this.comboBoxExt_PTZConfiguration.Items.Insert(0, newItem);

                        this.comboBoxExt_PTZConfiguration.Enabled = true;
                    }
                    else
                    {
                        this.comboBoxExt_PTZConfiguration.Enabled = false;
                    }
                }
                else
                {
                    this.comboBoxExt_PTZConfiguration.Enabled = false;
                }

                if (this.comboBoxExt_PTZConfiguration.Enabled)
                {
                    this.button_EditPTZConfiguration.Enabled = true;
                }
                else
                {
                    this.button_EditPTZConfiguration.Enabled = false;
                }

                // With an empty or unmatched token, neither the selection nor _orgPtzConfNode
                // changes.
                if (!string.IsNullOrEmpty(conftoken) && this.comboBoxExt_PTZConfiguration.Items != null)
                {
                    foreach (PTZConfigurationItem conf in this.comboBoxExt_PTZConfiguration.Items)
                    {
                        if (string.Compare(conf.token, conftoken) == 0)
                        {
                            // The PTZ node builder also receives the device along with the
                            // configuration.
                            _orgPtzConfNode = TreeNodeMgr.GetPTZConfigurationNode(conf.PTZConfiguration, deviceinfo);
                            this.comboBoxExt_PTZConfiguration.SelectedItem = conf;
                            break;
                        }
                    }
                }

                return;
            });

            if (this.InvokeRequired)
            {
                this.Invoke(updateFormUI);
            }
            else
            {
                updateFormUI();
            }
        }

        /// <summary>
        /// Fills the Identification tab from two sources. Name, location and IP address come from
        /// the discovery probe match stored in _PMdic. Manufacturer, model, hardware, firmware,
        /// serial number, MAC address and ONVIF version come from the DeviceInfo. Any value that is
        /// missing shows the placeholder word.
        /// </summary>
        private void UpdateIdentificationTabArea(DeviceInfo deviceinfo)
        {
            // The probe-match lookup runs on the calling thread before the delegate is built. The
            // lock on _PMdic is therefore released before Invoke waits for the UI thread.
            ProbeMatchInfo pminfo = null;
            if (deviceinfo != null && deviceinfo.SelectedItem != null)
            {
                lock (_PMdic)
                {
                    // The dictionary is keyed by the endpoint reference of the device's selected
                    // item. A device that is absent from the dictionary leaves pminfo null, so the
                    // first three fields show placeholders.
                    if (_PMdic.ContainsKey(deviceinfo.SelectedItem.EndpointReference))
                    {
                        pminfo = _PMdic[deviceinfo.SelectedItem.EndpointReference];
                    }
                }
            }

            MethodInvoker updateFormUI = new MethodInvoker(delegate ()
            {
                if (pminfo == null)
                {
                    this.textBoxExt_IdentificationName.Text = GlobalSettings.WordCtrl.GetWord(WordId.None);
                    this.textBoxExt_IdentificationLocation.Text = GlobalSettings.WordCtrl.GetWord(WordId.None);
                    this.textBoxExt_IdentificationIPAddress.Text = GlobalSettings.WordCtrl.GetWord(WordId.None);
                }
                else
                {
                    // These three values are parsed by ProbeMatchInfo from the discovery scopes
                    // and XAddrs. They can be shown even when parts of DeviceInfo are empty.
                    this.textBoxExt_IdentificationName.Text = pminfo.GetNameFromScopes();
                    this.textBoxExt_IdentificationLocation.Text = pminfo.GetLocationFromScopes();
                    this.textBoxExt_IdentificationIPAddress.Text = pminfo.GetIPAddressFromXAddrs();
                }

                // A null device blanks all seven device-side fields. A null pminfo only affects
                // the three fields above.
                if (deviceinfo == null)
                {
                    this.textBoxExt_IdentificationManufacture.Text = GlobalSettings.WordCtrl.GetWord(WordId.None);
                    this.textBoxExt_IdentificationModel.Text = GlobalSettings.WordCtrl.GetWord(WordId.None);
                    this.textBoxExt_IdentificationHardware.Text = GlobalSettings.WordCtrl.GetWord(WordId.None);
                    this.textBoxExt_IdentificationFirmware.Text = GlobalSettings.WordCtrl.GetWord(WordId.None);
                    this.textBoxExt_IdentificationDeviceID.Text = GlobalSettings.WordCtrl.GetWord(WordId.None);
                    this.textBoxExt_IdentificationMACAddress.Text = GlobalSettings.WordCtrl.GetWord(WordId.None);
                    this.textBoxExt_IdentificationONVIFVersion.Text = GlobalSettings.WordCtrl.GetWord(WordId.None); ;
                }
                else
                {
                    // Each field below treats null and an empty string alike and shows the
                    // placeholder for both.
                    if (string.IsNullOrEmpty(deviceinfo.Manufacturer))
                    {
                        this.textBoxExt_IdentificationManufacture.Text = GlobalSettings.WordCtrl.GetWord(WordId.None);
                    }
                    else
                    {
                        this.textBoxExt_IdentificationManufacture.Text = deviceinfo.Manufacturer;
                    }

                    if (string.IsNullOrEmpty(deviceinfo.Model))
                    {
                        this.textBoxExt_IdentificationModel.Text = GlobalSettings.WordCtrl.GetWord(WordId.None);
                    }
                    else
                    {
                        this.textBoxExt_IdentificationModel.Text = deviceinfo.Model;
                    }

                    if (string.IsNullOrEmpty(deviceinfo.HardwareId))
                    {
                        this.textBoxExt_IdentificationHardware.Text = GlobalSettings.WordCtrl.GetWord(WordId.None);
                    }
                    else
                    {
                        this.textBoxExt_IdentificationHardware.Text = deviceinfo.HardwareId;
                    }

                    if (string.IsNullOrEmpty(deviceinfo.FirmwareVersion))
                    {
                        this.textBoxExt_IdentificationFirmware.Text = GlobalSettings.WordCtrl.GetWord(WordId.None);
                    }
                    else
                    {
                        this.textBoxExt_IdentificationFirmware.Text = deviceinfo.FirmwareVersion;
                    }

                    if (string.IsNullOrEmpty(deviceinfo.SerialNumber))
                    {
                        this.textBoxExt_IdentificationDeviceID.Text = GlobalSettings.WordCtrl.GetWord(WordId.None);
                    }
                    else
                    {
                        this.textBoxExt_IdentificationDeviceID.Text = deviceinfo.SerialNumber;
                    }

                    // The MAC box is set to the placeholder first, so it keeps that value whenever
                    // no enabled interface with a hardware address is found.
                    this.textBoxExt_IdentificationMACAddress.Text = GlobalSettings.WordCtrl.GetWord(WordId.None);
                    NetworkInterface hwdevice = null;
                    if (deviceinfo.NetworkInterfaceList != null && deviceinfo.NetworkInterfaceList.Length > 0)
                    {
                        // Only the first interface whose Enabled flag is set is used. Its MAC is
                        // shown even if a later enabled interface also has one, and disabled
                        // interfaces are never shown.
                        foreach (NetworkInterface element in deviceinfo.NetworkInterfaceList)
                        {
                            if (element.Enabled)
                            {
                                hwdevice = element;
                                break;
                            }
                        }
                        if (hwdevice != null)
                        {
                            // An enabled interface with null Info or an empty HwAddress leaves the
                            // placeholder. The search does not continue to further interfaces in
                            // that case.
                            if (hwdevice.Info != null && !string.IsNullOrEmpty(hwdevice.Info.HwAddress))
                            {
                                this.textBoxExt_IdentificationMACAddress.Text = hwdevice.Info.HwAddress;
                            }
                        }
                    }

                    bool hasONVIFVersion = false;
                    string ONVIFVersion = string.Empty;

                    // The version box starts as the placeholder and is replaced only when one of
                    // the two sources below yields a version.
                    this.textBoxExt_IdentificationONVIFVersion.Text = GlobalSettings.WordCtrl.GetWord(WordId.None); ;

                    if (deviceinfo.ServiceList != null)
                    {
                        foreach (var element in deviceinfo.ServiceList)
                        {
                            // The entry whose namespace equals the ONVIF device-service WSDL
                            // namespace is searched for with a case-sensitive comparison.
                            if (string.Compare("http://www.onvif.org/ver10/device/wsdl", element.Namespace) == 0)
                            {
                                if (element.Capabilities == null)
                                {
                                    // A device-service entry without capabilities ends the search
                                    // at once, leaving the capabilities fallback below to supply
                                    // the version.
                                    break;
                                }

                                // The service version is used only when the capabilities object is
                                // of the device-service capabilities type.
                                if (element.Capabilities.Capabilities is ONVIF.DeviceService.DeviceServiceCapabilities)
                                {
                                    hasONVIFVersion = true;
                                    // Major and Minor are joined with a dot without padding, so
                                    // Major 2 and Minor 5 give "2.5".
                                    ONVIFVersion = element.Version.Major.ToString() + "." + element.Version.Minor.ToString();
                                }
                                // The loop stops at the first device-service entry, whether or not
                                // it produced a version.
                                break;
                            }
                        }
                    }

                    // Fallback when the service list gave no version. The first entry of
                    // SupportedVersions is used, formatted the same way. Every object on the path
                    // is null-checked first, and an empty array leaves the placeholder.
                    if (!hasONVIFVersion && deviceinfo.Capabilities != null && deviceinfo.Capabilities.Device != null && deviceinfo.Capabilities.Device.System != null)
                    {
                        if (deviceinfo.Capabilities.Device.System.SupportedVersions != null && deviceinfo.Capabilities.Device.System.SupportedVersions.Length != 0)
                        {
                            hasONVIFVersion = true;
                            ONVIFVersion = deviceinfo.Capabilities.Device.System.SupportedVersions[0].Major.ToString() + "." + deviceinfo.Capabilities.Device.System.SupportedVersions[0].Minor.ToString();
                        }
                    }

                    if (hasONVIFVersion)
                    {
                        this.textBoxExt_IdentificationONVIFVersion.Text = ONVIFVersion;
                    }
                }

                return;
            });

            if (this.InvokeRequired)
            {
                this.Invoke(updateFormUI);
            }
            else
            {
                updateFormUI();
            }
        }

        /// <summary>
        /// Enables the report button only when a device is given and it has a non-empty
        /// MediaServiceURI. A null device or an empty media service address disables it.
        /// </summary>
        private void UpdateReportTabArea(DeviceInfo deviceinfo)
        {
            MethodInvoker updateFormUI = new MethodInvoker(delegate ()
            {
                if (deviceinfo == null)
                {
                    this.button_GetReport.Enabled = false;
                    return;
                }

                if (string.IsNullOrEmpty(deviceinfo.MediaServiceURI))
                {
                    this.button_GetReport.Enabled = false;
                    return;
                }

                this.button_GetReport.Enabled = true;

                return;
            });

            // The same synchronous marshalling as in the other update methods, so the button state
            // is final when this returns.
            if (this.InvokeRequired)
            {
                this.Invoke(updateFormUI);
            }
            else
            {
                updateFormUI();
            }
        }
    }
}
