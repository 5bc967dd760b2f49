/*
 * Keeps the "T" profile tab of MainForm in step with a chosen media profile. The
 * UpdateProfilesTabArea_* methods fill the configuration combo boxes from DeviceInfo lists.
 * UpdateProfileInformationT then selects the entries whose tokens match the profile and rebuilds
 * the settings tree through CreateProfileTreeViewT. When one configuration changes, the
 * Update*ConfigurationTreeViewT methods swap a single child node of that tree, using the
 * _org*ConfNodeT fields captured when the tree was built. Every control access is wrapped in a
 * MethodInvoker and run through Invoke when the caller is off the UI thread. The remaining methods
 * call the Media2 service for stream and snapshot URIs and for video source options before opening
 * the edit dialog.
 */
using ONVIFConfigurationTool.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

using ONVIF.ONVIF_Schema;
using ONVIF.Media2Service;

namespace ONVIFConfigurationTool
{
  // Profiles Part
  public partial class MainForm : CommonForm
  {
    #region Update Profile Information

    /// <summary>
    /// Fills the audio decoder combo from deviceinfo.AudioDecoderConfigurationListT. When the list
    /// has at least one entry, an item built from null is inserted at index 0, so two device
    /// configurations give three combo items. UpdateProfileInformationT relies on that slot: it
    /// selects index 0 when a profile has no audio decoder. A null or empty list leaves the combo
    /// and its edit button disabled.
    /// </summary>
    private void UpdateProfilesTabArea_AudioDecoderConfigurationT(DeviceInfo deviceinfo, string conftoken)
    {
      // The whole body runs as one delegate, so it executes on the UI thread. Invoke below is
      // synchronous, so the combo is filled before this method returns.
      MethodInvoker updateFormUI = new MethodInvoker(delegate
      {
        comboBoxExt_AudioDecoderConfigurationT.Items.Clear();

        if (deviceinfo.AudioDecoderConfigurationListT != null)
        {
          foreach (AudioDecoderConfiguration val in deviceinfo.AudioDecoderConfigurationListT)
          {
            AudioDecoderConfigurationItem newItem = new AudioDecoderConfigurationItem(val);
            comboBoxExt_AudioDecoderConfigurationT.Items.Add(newItem);
          }

          if (comboBoxExt_AudioDecoderConfigurationT.Items.Count > 0) {
            AudioDecoderConfigurationItem newItem = new AudioDecoderConfigurationItem(null);
            comboBoxExt_AudioDecoderConfigurationT.Items.Insert(0, newItem);
            comboBoxExt_AudioDecoderConfigurationT.Enabled = true;
          } else {
            comboBoxExt_AudioDecoderConfigurationT.Enabled = false;
          }
        }
        else
            comboBoxExt_AudioDecoderConfigurationT.Enabled = false;

        if (comboBoxExt_AudioDecoderConfigurationT.Enabled)
            button_EditAudioDecoderConfigurationT.Enabled = true;
        else
            button_EditAudioDecoderConfigurationT.Enabled = false;

        // The loop stops at the first token match. If nothing matches, no item is selected here
        // and _orgAudioDecoderConfNodeT keeps its earlier value.
        if ((!string.IsNullOrEmpty(conftoken))
            && (comboBoxExt_AudioDecoderConfigurationT.Items != null))
        {
          foreach (AudioDecoderConfigurationItem conf in comboBoxExt_AudioDecoderConfigurationT.Items)
          {
                if (String.Compare(conf.token, conftoken) == 0)
                {
                    // Stores the node built for the matched configuration as the original node.
                    // UpdateAudioDecoderConfigurationTreeViewT later passes this field as orgNode
                    // to ChangeTreeViewItemT.
                    _orgAudioDecoderConfNodeT = TreeNodeMgr.GetAudioDecoderConfigurationNode(conf.AudioDecoderConfiguration);
                    comboBoxExt_AudioDecoderConfigurationT.SelectedItem = conf;
                    break;
                }
            }
        }
      });
      if (InvokeRequired)
        Invoke(updateFormUI);
      else
        updateFormUI();
    }

    /// <summary>
    /// Same scheme as the audio decoder fill, applied to metadata. Entry 0 is the item built from
    /// null whenever the device list is non-empty. The node for the matching token is stored in
    /// _orgMetadataConfNodeT.
    /// </summary>
    private void UpdateProfilesTabArea_MetadataConfigurationT(DeviceInfo deviceinfo, string conftoken)
    {
      MethodInvoker updateFormUI = new MethodInvoker(delegate
      {
        comboBoxExt_MetadataConfigurationT.Items.Clear();

        if (deviceinfo.MetadataConfigurationListT != null)
        {
          foreach (MetadataConfiguration val in deviceinfo.MetadataConfigurationListT)
          {
            MetadataConfigurationItem newItem = new MetadataConfigurationItem(val);
            comboBoxExt_MetadataConfigurationT.Items.Add(newItem);
          }

         
          // Only a non-empty device list gets the leading null item. An empty list leaves the
          // combo with zero items and disables it.
          if (comboBoxExt_MetadataConfigurationT.Items.Count > 0)
          {
            MetadataConfigurationItem newItem = new MetadataConfigurationItem(null);
            comboBoxExt_MetadataConfigurationT.Items.Insert(0, newItem);
            comboBoxExt_MetadataConfigurationT.Enabled = true;
          }
          else
            comboBoxExt_MetadataConfigurationT.Enabled = false;
        }
        else
        {
          comboBoxExt_MetadataConfigurationT.Enabled = false;
        }

        if (comboBoxExt_MetadataConfigurationT.Enabled)
          button_EditMetadataConfigurationT.Enabled = true;
        else
          button_EditMetadataConfigurationT.Enabled = false;

        if ((!string.IsNullOrEmpty(conftoken))
            && (comboBoxExt_MetadataConfigurationT.Items != null))
        {
          foreach (MetadataConfigurationItem conf in comboBoxExt_MetadataConfigurationT.Items)
          {
                if (String.Compare(conf.token, conftoken) == 0)
                {
                    _orgMetadataConfNodeT = TreeNodeMgrT.GetMetadataConfigurationNode(conf.MetadataConfiguration);
                    comboBoxExt_MetadataConfigurationT.SelectedItem = conf;
                    break;
                }
            }
        }
      });      
      if (InvokeRequired)
        Invoke(updateFormUI);
      else
        updateFormUI();
    }

    /// <summary>
    /// Same scheme for PTZ configurations. The difference is that the PTZ tree node is built with
    /// the DeviceInfo as well as the configuration.
    /// </summary>
    private void UpdateProfilesTabArea_PTZConfigurationT(DeviceInfo deviceinfo, string conftoken)
    {
      MethodInvoker updateFormUI = new MethodInvoker(delegate
      {
        comboBoxExt_PTZConfigurationT.Items.Clear();

        if (deviceinfo.PTZConfigurationListT != null)
        {
          foreach (PTZConfiguration val in deviceinfo.PTZConfigurationListT)
          {
            PTZConfigurationItem newItem = new PTZConfigurationItem(val);
            comboBoxExt_PTZConfigurationT.Items.Add(newItem);
          }

          if (comboBoxExt_PTZConfigurationT.Items.Count > 0)
          {            
			PTZConfigurationItem newItem = new PTZConfigurationItem(null);
            comboBoxExt_PTZConfigurationT.Items.Insert(0, newItem);
            comboBoxExt_PTZConfigurationT.Enabled = true;
          }
          else
            comboBoxExt_PTZConfigurationT.Enabled = false;
        }
        else
            comboBoxExt_PTZConfigurationT.Enabled = false;

        if (comboBoxExt_PTZConfigurationT.Enabled)
            button_EditPTZConfigurationT.Enabled = true;
        else
            button_EditPTZConfigurationT.Enabled = false;

        if ((!string.IsNullOrEmpty(conftoken))
            && (comboBoxExt_PTZConfigurationT.Items != null))
        {
          foreach (PTZConfigurationItem conf in comboBoxExt_PTZConfigurationT.Items)
          {
                if (String.Compare(conf.token, conftoken) == 0)
                {
                    // The PTZ node builder also takes deviceinfo, so this node is built from the
                    // same device as the list above.
                    _orgPtzConfNodeT = TreeNodeMgr.GetPTZConfigurationNode(conf.PTZConfiguration, deviceinfo);
                    comboBoxExt_PTZConfigurationT.SelectedItem = conf;
                    break;
                }
            }
        }
      });
      if (InvokeRequired)
        Invoke(updateFormUI);
      else
        updateFormUI();
    }

    /// <summary>
    /// Shows one profile in the tab by selecting a combo entry per configuration kind and then
    /// rebuilding the tree. It only selects among items already present, so the
    /// UpdateProfilesTabArea_* fills must run first. Disabled combos are skipped entirely. Any
    /// exception inside the delegate is caught and dropped.
    /// </summary>
    private void UpdateProfileInformationT(ProfileItem profileitemT)
    {
      MethodInvoker updateFormUI = new MethodInvoker(delegate
      {
        try
        {
          if (profileitemT != null && profileitemT.MediaProfile != null)
          {
            MediaProfile val = profileitemT.MediaProfile;
            // Both profile references are cleared, and _isUpdateMediaProfile is true while the
            // combo selections below are being set. All three are set again at the end, once every
            // selection has been made.
            _editmediaprofile = null;
            _originalmediaprofile = null;
            _isUpdateMediaProfile = true;

            // Layout is suspended so the eight selection changes below do not each trigger a
            // layout pass. It is resumed and refreshed after the last one.
            tableLayoutPanel_SelectConfigurationT.SuspendLayout();            

            // The stream URI and snapshot are only refreshed when the profile has both a video
            // source and a video encoder. Otherwise the URI text and the snapshot image are
            // cleared.
            if (profileitemT.MediaProfile.Configurations.VideoSource != null &&
                profileitemT.MediaProfile.Configurations.VideoEncoder != null)
            {
              OnUpdateSnapshotAndStreamURIEventT();
            }
            else
            {
              textBoxExt_StreamURIT.Text = string.Empty;
              pictureBoxExt_Snapshot.Image = null;
            }

            if (comboBoxExt_VideoSourceConfigurationT.Enabled)
            {
              if (val.Configurations.VideoSource == null)
              {
                // A profile without a video source shows the combo's first entry.
                comboBoxExt_VideoSourceConfigurationT.SelectedIndex = 0;
              }
              else
              {
                // Matching is by exact, case-sensitive token. If no item carries the profile's
                // token, the combo keeps whatever selection it already had.
                foreach (VideoSourceConfigurationItem source in comboBoxExt_VideoSourceConfigurationT.Items)
                {
                  if (String.Compare(source.token, val.Configurations.VideoSource.token) == 0)
                  {
                    comboBoxExt_VideoSourceConfigurationT.SelectedItem = source;
                 
                    break;
                  }
                      
                }
              }
            }
            
            if (comboBoxExt_VideoEncoderConfigurationT.Enabled)
            {
              if (val.Configurations.VideoEncoder == null)
              {
                comboBoxExt_VideoEncoderConfigurationT.SelectedIndex = 0;
              }
              else
              {
                foreach (VideoEncoder2ConfigurationItem encoder in comboBoxExt_VideoEncoderConfigurationT.Items)
                {
                  if (String.Compare(encoder.token, val.Configurations.VideoEncoder.token) == 0)
                  {
                    comboBoxExt_VideoEncoderConfigurationT.SelectedItem = encoder;

                    break;
                  }          
                }
              }
            }

            if (comboBoxExt_AudioSourceConfigurationT.Enabled)
            {
              if (val.Configurations.AudioSource == null)
              {
                comboBoxExt_AudioSourceConfigurationT.SelectedIndex = 0;
              }
              else
              {
                foreach (AudioSourceConfigurationItem audioSource in comboBoxExt_AudioSourceConfigurationT.Items)
                {
                  if (String.Compare(audioSource.token, val.Configurations.AudioSource.token) == 0)
                  {
                    comboBoxExt_AudioSourceConfigurationT.SelectedItem = audioSource;
                    break;
                  }
                      
                }
              }
            }

            if (comboBoxExt_AudioEncoderConfigurationT.Enabled)
            {
              if (val.Configurations.AudioEncoder == null)
              {
                comboBoxExt_AudioEncoderConfigurationT.SelectedIndex = 0;
              }
              else
              {
                foreach (AudioEncoder2ConfigurationItem audioEncoder in comboBoxExt_AudioEncoderConfigurationT.Items)
                {
                  if (String.Compare(audioEncoder.token, val.Configurations.AudioEncoder.token) == 0)
                  {
                    comboBoxExt_AudioEncoderConfigurationT.SelectedItem = audioEncoder;

                    break;
                  }              
                }
              }
            }

            if (comboBoxExt_AudioOutputConfigurationT.Enabled)
            {
              if (val.Configurations.AudioOutput == null)
              {
                comboBoxExt_AudioOutputConfigurationT.SelectedIndex = 0;
              }
              else
              {
                foreach (AudioOutputConfigurationItem output in comboBoxExt_AudioOutputConfigurationT.Items)
                {
                  if (String.Compare(output.token, val.Configurations.AudioOutput.token) == 0)
                  {
                    comboBoxExt_AudioOutputConfigurationT.SelectedItem = output;
                    break;
                  }               
                }
              }
            }

            if (comboBoxExt_AudioDecoderConfigurationT.Enabled)
            {
              if (val.Configurations.AudioDecoder == null)
              {
                // Index 0 is the item built from null by the audio decoder fill, so this shows
                // that the profile has no audio decoder.
                comboBoxExt_AudioDecoderConfigurationT.SelectedIndex = 0;
              }
              else
              {
                foreach (AudioDecoderConfigurationItem decoder in comboBoxExt_AudioDecoderConfigurationT.Items)
                {
                  if (String.Compare(decoder.token, val.Configurations.AudioDecoder.token) == 0)
                  {
                    comboBoxExt_AudioDecoderConfigurationT.SelectedItem = decoder;
                    break;
                  }                     
                }
              }
            }
			
			if (comboBoxExt_MetadataConfigurationT.Enabled)
            {
              if (val.Configurations.Metadata == null)
              {
                // Index 0 is the null-based metadata item inserted by the metadata fill.
                comboBoxExt_MetadataConfigurationT.SelectedIndex = 0;
              }
              else
              {
                foreach (MetadataConfigurationItem metadata in comboBoxExt_MetadataConfigurationT.Items)
                {
                  if (String.Compare(metadata.token, val.Configurations.Metadata.token) == 0)
                  {
                    comboBoxExt_MetadataConfigurationT.SelectedItem = metadata;
                    break;
                  }                     
                }
              }
            }

            if (comboBoxExt_PTZConfigurationT.Enabled)
            {
              if (val.Configurations.PTZ == null)
              {
                // Index 0 is the null-based PTZ item inserted by the PTZ fill.
                comboBoxExt_PTZConfigurationT.SelectedIndex = 0;
              }
              else
              {
                foreach (PTZConfigurationItem ptz in comboBoxExt_PTZConfigurationT.Items)
                {
                  if (String.Compare(ptz.token, val.Configurations.PTZ.token) == 0)
                  {
                    comboBoxExt_PTZConfigurationT.SelectedItem = ptz;
                    break;
                  }
                }
              }
            }

            // _editmediaprofile receives what CopyProfile returns for val, while
            // _originalmediaprofile holds the val reference itself. Both are set only after all
            // selections are made.
            _editmediaprofile = CopyProfile(val);
            _originalmediaprofile = val;
            _isUpdateMediaProfile = false;

            tableLayoutPanel_SelectConfigurationT.ResumeLayout();

            tableLayoutPanel_SelectConfigurationT.Refresh();

            // CreateProfileTreeViewT takes the DeviceInfo from the currently selected profile
            // item, not from profileitemT.
            CreateProfileTreeViewT(val);
          }
        }
        catch (Exception ex)
        {
        }
      });

      if (InvokeRequired)
        Invoke(updateFormUI);
      else
        updateFormUI();
    }

    /// <summary>
    /// Builds the settings tree for a profile using the DeviceInfo of the selected profile item.
    /// There must be a selected item, since its DeviceInfo is read before any check. A null profile
    /// or DeviceInfo throws ArgumentNullException. The node is built and expanded on the calling
    /// thread; only the tree view change goes through Invoke.
    /// </summary>
    private void CreateProfileTreeViewT(MediaProfile profile)
    {
      ProfileItem profileitemT = GetSelectedProfileItemT();
      TreeNode tnParent = null;
      DeviceInfo deviceinfo = profileitemT.DeviceInfo;

      if (profile == null || deviceinfo == null)
        throw new ArgumentNullException();

      tnParent = TreeNodeMgrT.GetProfileNode(profile, deviceinfo);
      tnParent.Expand();

      // The _org*ConfNodeT fields are taken from the new node before it enters the view. Until a
      // later swap, they are the same objects as the visible child nodes.
      saveTempConfigurationTreeNodeT(tnParent);
      MethodInvoker updateFormUI = new MethodInvoker(delegate
      {
        // If a tree is already shown, its root and the new root are handed to CopyExpandTreeNode
        // before the old root is removed. At most one root is ever kept.
        if (treeView_ProfileTSettings.Nodes.Count > 0)
        {
          TreeNodeMgrT.CopyExpandTreeNode(treeView_ProfileTSettings.Nodes[0], tnParent);
          treeView_ProfileTSettings.Nodes.Clear();
        }
        treeView_ProfileTSettings.Nodes.Add(tnParent);
      });

      if (InvokeRequired)
        Invoke(updateFormUI);
      else
        updateFormUI();
    }
    #endregion

    #region Update TreeView ProfileT
    /// <summary>
    /// Records one child node per configuration kind, each looked up by its
    /// Profile_SelectConfiguration position. A kind whose position lies beyond the node's child
    /// count is stored as null.
    /// </summary>
    private void saveTempConfigurationTreeNodeT(TreeNode profileNode)
    {
      if (profileNode == null)
        throw new ArgumentNullException();
      
      _orgVideoSourceConfNodeT = GetTreeViewProfileChildNode(profileNode, TreeNodeMgrT.Profile_SelectConfiguration.VideoSourceConfiguration);
      _orgVideoEncoderConfNodeT = GetTreeViewProfileChildNode(profileNode, TreeNodeMgrT.Profile_SelectConfiguration.VideoEncoderConfiguration);
      _orgAudioSourceConfNodeT = GetTreeViewProfileChildNode(profileNode, TreeNodeMgrT.Profile_SelectConfiguration.AudioSourceConfiguration);
      _orgAudioEncoderConfNodeT = GetTreeViewProfileChildNode(profileNode, TreeNodeMgrT.Profile_SelectConfiguration.AudioEncoderConfiguration);
      _orgAudioOutputConfNodeT = GetTreeViewProfileChildNode(profileNode, TreeNodeMgrT.Profile_SelectConfiguration.AudioOutputConfiguration);
      _orgAudioDecoderConfNodeT = GetTreeViewProfileChildNode(profileNode, TreeNodeMgrT.Profile_SelectConfiguration.AudioDecoderConfiguration);
      _orgMetadataConfNodeT = GetTreeViewProfileChildNode(profileNode, TreeNodeMgrT.Profile_SelectConfiguration.MetadataConfiguration);
      _orgPtzConfNodeT = GetTreeViewProfileChildNode(profileNode, TreeNodeMgrT.Profile_SelectConfiguration.PTZConfiguration);
    }

    /// <summary>
    /// Returns the single root node of treeView_ProfileTSettings, or null when no tree has been
    /// built yet.
    /// </summary>
    private TreeNode GetTreeVierProfileNodeT()
    {
      TreeNode profileNode = null;
      if (treeView_ProfileTSettings.Nodes.Count > 0)
      {
        profileNode = treeView_ProfileTSettings.Nodes[0]; // profile Node
      }
      return profileNode;
    }

    /// <summary>
    /// The enum value is used directly as a child index. For example, a value of 3 on a node with
    /// only two children gives null, as does a negative value or a null profileNode. Child order in
    /// the built tree must therefore follow the enum order.
    /// </summary>
    private TreeNode GetTreeViewProfileChildNode(TreeNode profileNode, TreeNodeMgrT.Profile_SelectConfiguration type)
    {
      TreeNode orgNode = null;
      int i = (int)type;
      if (profileNode != null
        && profileNode.Nodes.Count > i
        && 0 <= i)
      {
        orgNode = profileNode.Nodes[i];
      }
      return orgNode;
    }

    /// <summary>
    /// Replaces oldNode with newNode under the profile node. Any null argument throws
    /// ArgumentNullException, which covers an empty tree or a missing child. TreeNodeMgrT is called
    /// with orgNode first, on the calling thread; only the node swap itself is marshalled to the UI
    /// thread.
    /// </summary>
    private void ChangeTreeViewItemT(TreeNode profileNode, TreeNode orgNode, TreeNode oldNode, TreeNode newNode)
    {
      if (profileNode == null || orgNode == null || oldNode == null || newNode == null)
        throw new ArgumentNullException();

      // Expand
      TreeNodeMgrT.CopyExpandTreeNode(oldNode, orgNode);
      TreeNodeMgrT.UpdateTreeNode(orgNode, newNode);

      MethodInvoker updateFormUI = new MethodInvoker(delegate
      {
        try
        {
          treeView_ProfileTSettings.SuspendLayout();
          // The index is read before Remove, and newNode is inserted at that same index. For
          // example, removing child 2 and inserting at 2 keeps every child at its enum position,
          // so GetTreeViewProfileChildNode still finds the right nodes afterwards.
          int index = profileNode.Nodes.IndexOf(oldNode);
          profileNode.Nodes.Remove(oldNode);
          profileNode.Nodes.Insert(index, newNode);
          treeView_ProfileTSettings.ResumeLayout();
        }
        catch
        {
        }
      });

      if (InvokeRequired)
        Invoke(updateFormUI);
      else
        updateFormUI();
    }

    /// <summary>
    /// The video source node builder needs the DeviceInfo, so a profile item without one throws
    /// before the tree is touched.
    /// </summary>
    private void UpdateVideoSourceConfigurationTreeViewT(ProfileItem profileitem, VideoSourceConfiguration conf)
    { 
      DeviceInfo deviceinfo = profileitem.DeviceInfo;
      if (deviceinfo == null)
        throw new ArgumentNullException();

      TreeNode profileNode = GetTreeVierProfileNodeT();
      TreeNode oldNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgrT.Profile_SelectConfiguration.VideoSourceConfiguration);
      TreeNode newNode = TreeNodeMgrT.GetVideoSourceConfigurationNode(conf, deviceinfo);
      TreeNode orgNode = _orgVideoSourceConfNodeT;
      ChangeTreeViewItemT(profileNode, orgNode, oldNode, newNode);     
    }

    /// <summary>
    /// The encoder node is built from the configuration alone, so no DeviceInfo check is needed
    /// here.
    /// </summary>
    private void UpdateVideoEncoderConfigurationTreeViewT(ProfileItem profileitem, VideoEncoder2Configuration conf)
    {     
      TreeNode profileNode = GetTreeVierProfileNodeT();
      TreeNode oldNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgrT.Profile_SelectConfiguration.VideoEncoderConfiguration);
      TreeNode newNode = TreeNodeMgrT.GetVideoEncoderConfigurationNode(conf);
      TreeNode orgNode = _orgVideoEncoderConfNodeT;
      ChangeTreeViewItemT(profileNode, orgNode, oldNode, newNode);  
    }

    /// <summary>
    /// The audio source node builder also takes DeviceInfo, hence the null check before it.
    /// </summary>
    private void UpdateAudioSourceConfigurationTreeViewT(ProfileItem profileitem, AudioSourceConfiguration conf)
    {
      DeviceInfo deviceinfo = profileitem.DeviceInfo;
      if (deviceinfo == null)
        throw new ArgumentNullException();

      TreeNode profileNode = GetTreeVierProfileNodeT();
      TreeNode oldNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgrT.Profile_SelectConfiguration.AudioSourceConfiguration);
      TreeNode newNode = TreeNodeMgrT.GetAudioSourceConfigurationNode(conf, deviceinfo);
      TreeNode orgNode = _orgAudioSourceConfNodeT;
      ChangeTreeViewItemT(profileNode, orgNode, oldNode, newNode);
    }

    private void UpdateAudioEncoderConfigurationTreeViewT(ProfileItem profileitem, AudioEncoder2Configuration conf)
    {
      TreeNode profileNode = GetTreeVierProfileNodeT();
      TreeNode oldNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgrT.Profile_SelectConfiguration.AudioEncoderConfiguration);
      TreeNode newNode = TreeNodeMgrT.GetAudioEncoderConfigurationNode(conf);
      TreeNode orgNode = _orgAudioEncoderConfNodeT;
      ChangeTreeViewItemT(profileNode, orgNode, oldNode, newNode);
    }

    /// <summary>
    /// The audio output node builder also takes DeviceInfo, hence the null check before it.
    /// </summary>
    private void UpdateAudioOutputConfigurationTreeViewT(ProfileItem profileitem, AudioOutputConfiguration conf)
    {
      DeviceInfo deviceinfo = profileitem.DeviceInfo;
      if (deviceinfo == null)
        throw new ArgumentNullException();

      TreeNode profileNode = GetTreeVierProfileNodeT();
      TreeNode oldNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgrT.Profile_SelectConfiguration.AudioOutputConfiguration);
      TreeNode newNode = TreeNodeMgrT.GetAudioOutputConfigurationNode(conf, deviceinfo);
      TreeNode orgNode = _orgAudioOutputConfNodeT;
      ChangeTreeViewItemT(profileNode, orgNode, oldNode, newNode);
    }

    private void UpdateAudioDecoderConfigurationTreeViewT(ProfileItem profileitem, AudioDecoderConfiguration conf)
    {
      TreeNode profileNode = GetTreeVierProfileNodeT();
      TreeNode oldNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgrT.Profile_SelectConfiguration.AudioDecoderConfiguration);
      TreeNode newNode = TreeNodeMgrT.GetAudioDecoderConfigurationNode(conf);
      TreeNode orgNode = _orgAudioDecoderConfNodeT;
      ChangeTreeViewItemT(profileNode, orgNode, oldNode, newNode);
    }
	
	private void UpdateMetadataConfigurationTreeViewT(ProfileItem profileitem, MetadataConfiguration conf)
    {      
      TreeNode profileNode = GetTreeVierProfileNodeT();
      TreeNode oldNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgrT.Profile_SelectConfiguration.MetadataConfiguration);
      TreeNode newNode = TreeNodeMgrT.GetMetadataConfigurationNode(conf);
      TreeNode orgNode = _orgMetadataConfNodeT;
      ChangeTreeViewItemT(profileNode, orgNode, oldNode, newNode);
    }

    /// <summary>
    /// The PTZ node builder also takes DeviceInfo, hence the null check before it.
    /// </summary>
    private void UpdatePTZConfigurationTreeViewT(ProfileItem profileitem, PTZConfiguration conf)
    {
      DeviceInfo deviceinfo = profileitem.DeviceInfo;
      if (deviceinfo == null)
        throw new ArgumentNullException();

      TreeNode profileNode = GetTreeVierProfileNodeT();
      TreeNode oldNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgrT.Profile_SelectConfiguration.PTZConfiguration);
      TreeNode newNode = TreeNodeMgrT.GetPTZConfigurationNode(conf, deviceinfo);
      TreeNode orgNode = _orgPtzConfNodeT;
      ChangeTreeViewItemT(profileNode, orgNode, oldNode, newNode);
    }

    #endregion

    #region Private Methods
    /// <summary>
    /// After a Yes answer to ShowMessageBox06, the combos and tree are reselected and rebuilt from
    /// the selected item's MediaProfile. Without a selected profile, nothing happens.
    /// </summary>
    private void ResetProfileT()
    {
      ProfileItem profile = GetSelectedProfileItemT();
      if (profile != null)
      {
        if (MSGBoxCtrl.ShowMessageBox06() == DialogResult.Yes)
        {
          UpdateProfileInformationT(profile);
        }
      }
    }

    /// <summary>
    /// Asks the Media2 service for the "RtspUnicast" stream URI of the selected profile's token and
    /// stores the answer in deviceinfo.StreamUriM2. The text box gets that URI, or an empty string
    /// when the call throws or returns empty. When the guard fails, the text box is left as it was.
    /// </summary>
    private void UpdateStreamUriT()
    {
      DeviceInfo deviceinfo = null;
      ProfileItem profile = GetSelectedProfileItemT();
      if (profile != null)
      {
        deviceinfo = profile.DeviceInfo;
      }
      string streamURI = string.Empty;
      if (deviceinfo != null && !string.IsNullOrEmpty(deviceinfo.MediaServiceURI) &&
          profile != null && !string.IsNullOrEmpty(profile.MediaProfile.token))
      {
        try
        {
          // The guard checks MediaServiceURI, but the client connects to Media2ServiceURI. Service
          // faults are logged by ExceptionMgr, while failures building the client fall to the bare
          // catch below.
          Media2Client media2 = new Media2Client(GetONVIFBinding(deviceinfo), new System.ServiceModel.EndpointAddress(deviceinfo.Media2ServiceURI));
          {
            try
            {
                deviceinfo.StreamUriM2 = media2.GetStreamUri("RtspUnicast", profile.MediaProfile.token);
                if (deviceinfo.StreamUriM2 != null && !string.IsNullOrEmpty(deviceinfo.StreamUriM2))
                {
                  streamURI = deviceinfo.StreamUriM2;
                }
            }
            catch (Exception ex)
            {
              ExceptionMgr.WriteLogWSException(ex);
            }
          }
        }
        catch
        {
        }

        MethodInvoker updateFormUI = new MethodInvoker(delegate
        {
          try
          {
            textBoxExt_StreamURIT.Text = streamURI;
          }
          catch
          {
          }
        });

        if (InvokeRequired)
          Invoke(updateFormUI);
        else
          updateFormUI();
      }
    }

    /// <summary>
    /// Passes the profile's snapshot URI to OnSnapShotImageUpdated. It passes an empty string when
    /// the profile lacks a video encoder or video source, or when GetSnapshotUri throws. An empty
    /// URI from the service leads to no call at all.
    /// </summary>
    private void UpdateSnapshotT()
    {
      DeviceInfo deviceinfo = null;
      ProfileItem profile = GetSelectedProfileItemT();
      if (profile != null)
      {
        deviceinfo = profile.DeviceInfo;
      }

      if (deviceinfo != null && !string.IsNullOrEmpty(deviceinfo.MediaServiceURI) &&
          profile != null && profile.MediaProfile != null && !string.IsNullOrEmpty(profile.MediaProfile.token))
      {
        try
        {
          if (profile.MediaProfile.Configurations.VideoEncoder != null && profile.MediaProfile.Configurations.VideoSource != null)
          {
            Media2Client media2 = new Media2Client(GetONVIFBinding(deviceinfo), new System.ServiceModel.EndpointAddress(deviceinfo.Media2ServiceURI));
            try
            {
              // The result is also kept on the DeviceInfo in SnapshotUriT.
              deviceinfo.SnapshotUriT = media2.GetSnapshotUri(profile.MediaProfile.token);
              if (deviceinfo.SnapshotUriT != null && !string.IsNullOrEmpty(deviceinfo.SnapshotUriT))
              {
                OnSnapShotImageUpdated(deviceinfo.SnapshotUriT);
              }              
            }
            catch (Exception ex)
            {
              OnSnapShotImageUpdated(string.Empty);
            }
          }
          else
          {
            OnSnapShotImageUpdated(string.Empty);
          }
        }
        catch
        {
        }
      }
    }
	#endregion

      #region Private Methods

       /// <summary>
       /// Opens the video source edit dialog for the selected profile and configuration.
       /// flagforerrormessagebox only becomes true after the dialog has been shown and closed. So
       /// every early return and every caught exception ends in ShowMessageBox07 from the finally
       /// block. For example, a failing GetVideoSourceConfigurationOptions call is logged, returns,
       /// and still shows that message.
       /// </summary>
       private void Edit_VideoSourceConfigurationT()
    {
      DeviceInfo deviceinfo = null;
      bool flagforerrormessagebox = false;
      ProfileItem profile = null;
      VideoSourceConfigurationItem vsconfiguration = null;
      try
      {
        profile = GetSelectedProfileItemT();
        if (profile == null) return;

        deviceinfo = profile.DeviceInfo;
        if (deviceinfo == null) return;

        vsconfiguration = GetSelectedVideoSourceConfigurationItemT();
        if (vsconfiguration == null) return;

        if (string.IsNullOrEmpty(deviceinfo.MediaServiceURI) ||
            string.IsNullOrEmpty(profile.MediaProfile.token) ||
            string.IsNullOrEmpty(vsconfiguration.token) ||
            vsconfiguration.VideoSourceConfiguration == null)
        {
          return;
        }

        OnLogEvent("Edit VideoSourceConfiguration:" + vsconfiguration.VideoSourceConfiguration.Name);

        Media2Client media2 = new Media2Client(GetONVIFBinding(deviceinfo), new System.ServiceModel.EndpointAddress(deviceinfo.Media2ServiceURI));
        try
        {
          // The options are stored on deviceinfo before the dialog opens, and the dialog receives
          // that same deviceinfo.
          deviceinfo.VideoSourceConfigurationOptions = media2.GetVideoSourceConfigurationOptions(vsconfiguration.token, profile.MediaProfile.token);          
        }
        catch (Exception ex)
        {
          ExceptionMgr.WriteLogWSException(ex);
          return;
        }


        using (Edit_VideoSourceFormT form = new Edit_VideoSourceFormT(deviceinfo, profile, vsconfiguration, media2))
        {
          if (form.ShowDialog() == DialogResult.OK &&
              form.IsUpdated)
          {
            VideoSourceConfiguration conf = form.NewConf;
            if (conf != null)
            {
              // Writes the new configuration into every profile in the profile combo whose video
              // source has the edited token. Profiles that share one configuration therefore all
              // hold the updated object.
              MethodInvoker updateFormUI = new MethodInvoker(delegate
              {
                // The lock only serializes with other code that locks this same combo object.
                lock (comboBoxExt_SelectProfileT)
                {
                  if (comboBoxExt_SelectProfileT.Items.Count > 0)
                  {
                    foreach (ProfileItem pi in comboBoxExt_SelectProfileT.Items)
                    {
                        if ((pi.MediaProfile != null) && (pi.MediaProfile.Configurations.VideoSource != null)
                            && (String.Compare(pi.MediaProfile.Configurations.VideoSource.token, conf.token) == 0))
                        {
                            pi.MediaProfile.Configurations.VideoSource = conf;
                        }
                    }
                  }
                }
              });
              if (InvokeRequired)
                Invoke(updateFormUI);
              else
                updateFormUI();
            }
            // The video source combo is refilled after every accepted, updated edit, even when
            // NewConf is null, and the edited token is passed so it can be selected again.
            UpdateProfilesTabArea_VideoSourceConfigurationT(deviceinfo, vsconfiguration.token);             
          }
          // After Close, the using block disposes the form, and the flag is set so the finally
          // block shows no error message.
          form.Close();
          flagforerrormessagebox = true;
        }
      }
      catch
      {
      }
      finally
      {
        if (!flagforerrormessagebox)
        {
          MSGBoxCtrl.ShowMessageBox07();
        }
      }
    }

      #endregion
  }
}
