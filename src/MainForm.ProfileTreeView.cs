/*
 * Keeps the main form's profile editor and device list in step with data from ONVIF devices. When
 * a profile is chosen, UpdateProfileInformation matches each configuration combo box to the
 * profile by token. It then keeps a copy and the original in _editprofile and _originalprofile,
 * and rebuilds the settings tree. saveTempConfigurationTreeNode records each configuration child
 * of the new tree, so that the Update...ConfigurationTreeView methods can later swap one child in
 * place through ChangeTreeViewItem. On the device side, SearchDevice sends a probe, and
 * AddProbeMatch merges replies by endpoint in _PMdic before adding or refreshing list rows.
 * RemoveDeviceList deletes the selected row and renumbers the rest, and SelectChangedDeviceList
 * starts a background thread to fetch device information. Every method that touches controls wraps
 * that work in a MethodInvoker and runs it through Invoke when called from another thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ONVIF.ONVIF_Schema;
using ONVIF.Discovery;
using System.Threading;
using ONVIFConfigurationTool.DataClass;
using ONVIFConfigurationTool.Common;

namespace ONVIFConfigurationTool
{
    public partial class MainForm : CommonForm
    {
        #region UIへの出力処理
        ///**************************
        /// UIへの出力処理
        /// *************************/
        /// <summary>
        /// プロファイル情報の更新
        /// </summary>
        /// <param name="profileitem"></param>
        private void UpdateProfileInformation(ProfileItem profileitem)
        {
            // All of the work sits in this delegate so that it runs on the UI thread, whichever
            // thread called the method.
            MethodInvoker method = delegate
            {
                // If the item or its Profile is null, nothing changes: the combo boxes, the flags
                // and the tree all keep what they showed before.
                if (profileitem != null)
                {
                    if (profileitem.Profile != null)
                    {
                        ONVIF.ONVIF_Schema.Profile prof = profileitem.Profile;
                        // Both profile fields are cleared and _isUpdateProfile is raised while the
                        // combo box selections below are changed by code. The flag is lowered, and
                        // the fields are set again, only after every selection has been made.
                        _editprofile = null;
                        _originalprofile = null;
                        _isUpdateProfile = true;

                        // Layout is suspended here and resumed after the last combo box is set, so
                        // the panel lays itself out once rather than after each selection.
                        this.tableLayoutPanel_SelectConfiguration.SuspendLayout();


                        //ビデオソース、ビデオエンコーダのコンフィグがそろっていれば
                        //スナップショットとStreamURIを取得する
                        if ((profileitem.Profile.VideoSourceConfiguration != null)
                            && (profileitem.Profile.VideoEncoderConfiguration != null))
                        {
                            // A snapshot and stream URI are requested only when the profile has
                            // both a video source and a video encoder configuration; either one
                            // alone is not enough.
                            OnUpdateSnapshotAndStreamURIEvent();
                        }
                        else
                        {
                            // Without both video configurations, the URI and image left from the
                            // previously shown profile are cleared so they do not appear to belong
                            // to this one.
                            this.textBoxExt_StreamURI.Text = string.Empty;
                            this.pictureBoxExt_Snapshot.Image = null;
                        }

                        // Only enabled combo boxes are synchronised; a disabled one keeps whatever
                        // it showed for the previous profile.
                        if (this.comboBoxExt_VideoSourceConfiguration.Enabled)
                        {
                            if (prof.VideoSourceConfiguration == null)
                            {
                                // With no video source configuration in the profile, the first
                                // entry is selected. Setting index 0 needs the list to hold at
                                // least one item.
                                this.comboBoxExt_VideoSourceConfiguration.SelectedIndex = 0;
                            }
                            else
                            {
                                // Items are matched by token with string.Compare, which returns 0
                                // for equal strings. The loop stops at the first match. If no item
                                // has the token, the previous selection stays. Every item in the
                                // list must be a VideoSourceConfigurationItem, or the foreach cast
                                // throws.
                                foreach (VideoSourceConfigurationItem vscitem in this.comboBoxExt_VideoSourceConfiguration.Items)
                                {
                                    if (string.Compare(vscitem.token, prof.VideoSourceConfiguration.token) == 0)
                                    {
                                        this.comboBoxExt_VideoSourceConfiguration.SelectedItem = vscitem;
                                        break;
                                    }
                                }
                            }
                        }

                        // The video encoder combo box follows the same rule: first entry when the
                        // profile has none, otherwise the first item whose token matches.
                        if (this.comboBoxExt_VideoEncoderConfiguration.Enabled)
                        {
                            if (prof.VideoEncoderConfiguration == null)
                            {
                                this.comboBoxExt_VideoEncoderConfiguration.SelectedIndex = 0;
                            }
                            else
                            {
                                foreach (VideoEncoderConfigurationItem vecitem in this.comboBoxExt_VideoEncoderConfiguration.Items)
                                {
                                    if (string.Compare(vecitem.token, prof.VideoEncoderConfiguration.token) == 0)
                                    {
                                        this.comboBoxExt_VideoEncoderConfiguration.SelectedItem = vecitem;
                                        break;
                                    }
                                }
                            }
                        }

                        // The audio source combo box uses the same token match, falling back to
                        // index 0 when the profile has no audio source configuration.
                        if (this.comboBoxExt_AudioSourceConfiguration.Enabled)
                        {
                            if (prof.AudioSourceConfiguration == null)
                            {
                                this.comboBoxExt_AudioSourceConfiguration.SelectedIndex = 0;
                            }
                            else
                            {
                                foreach (AudioSourceConfigurationItem ascitem in this.comboBoxExt_AudioSourceConfiguration.Items)
                                {
                                    if (string.Compare(ascitem.token, prof.AudioSourceConfiguration.token) == 0)
                                    {
                                        this.comboBoxExt_AudioSourceConfiguration.SelectedItem = ascitem;
                                        break;
                                    }
                                }
                            }
                        }

                        // The audio encoder combo box uses the same token match, with index 0 when
                        // the profile has no audio encoder configuration.
                        if (this.comboBoxExt_AudioEncoderConfiguration.Enabled)
                        {
                            if (prof.AudioEncoderConfiguration == null)
                            {
                                this.comboBoxExt_AudioEncoderConfiguration.SelectedIndex = 0;
                            }
                            else
                            {
                                foreach (AudioEncoderConfigurationItem aecitem in this.comboBoxExt_AudioEncoderConfiguration.Items)
                                {
                                    if (string.Compare(aecitem.token, prof.AudioEncoderConfiguration.token) == 0)
                                    {
                                        this.comboBoxExt_AudioEncoderConfiguration.SelectedItem = aecitem;
                                        break;
                                    }
                                }
                            }
                        }

                        if (this.comboBoxExt_AudioOutputConfiguration.Enabled)
                        {
                            // Audio output is held under Profile.Extension, so a missing Extension
                            // and a missing output configuration both lead to the first entry.
                            if (prof.Extension == null)
                            {
                                this.comboBoxExt_AudioOutputConfiguration.SelectedIndex = 0;
                            }
                            else if (prof.Extension.AudioOutputConfiguration == null)
                            {
                                this.comboBoxExt_AudioOutputConfiguration.SelectedIndex = 0;
                            }
                            else
                            {
                                foreach (AudioOutputConfigurationItem aocitem in this.comboBoxExt_AudioOutputConfiguration.Items)
                                {
                                    if (string.Compare(aocitem.token, prof.Extension.AudioOutputConfiguration.token) == 0)
                                    {
                                        this.comboBoxExt_AudioOutputConfiguration.SelectedItem = aocitem;
                                        break;
                                    }
                                }
                            }
                        }
                        // Audio decoder is also under Extension. The same two null checks come
                        // before the token search, so neither level is dereferenced when it is
                        // null.
                        if (this.comboBoxExt_AudioDecoderConfiguration.Enabled)
                        {
                            if (prof.Extension == null)
                            {
                                this.comboBoxExt_AudioDecoderConfiguration.SelectedIndex = 0;
                            }
                            else if (prof.Extension.AudioDecoderConfiguration == null)
                            {
                                this.comboBoxExt_AudioDecoderConfiguration.SelectedIndex = 0;
                            }
                            else
                            {
                                foreach (AudioDecoderConfigurationItem adcitem in this.comboBoxExt_AudioDecoderConfiguration.Items)
                                {
                                    if (string.Compare(adcitem.token, prof.Extension.AudioDecoderConfiguration.token) == 0)
                                    {
                                        this.comboBoxExt_AudioDecoderConfiguration.SelectedItem = adcitem;
                                        break;
                                    }
                                }
                            }
                        }

                        // The metadata combo box is matched the same way as the video and audio
                        // ones.
                        if (this.comboBoxExt_MetadataConfiguration.Enabled)
                        {
                            if (prof.MetadataConfiguration == null)
                            {
                                this.comboBoxExt_MetadataConfiguration.SelectedIndex = 0;
                            }
                            else
                            {
                                foreach (MetadataConfigurationItem mdcitem in this.comboBoxExt_MetadataConfiguration.Items)
                                {
                                    if (string.Compare(mdcitem.token, prof.MetadataConfiguration.token) == 0)
                                    {
                                        this.comboBoxExt_MetadataConfiguration.SelectedItem = mdcitem;
                                        break;
                                    }
                                }
                            }
                        }

                        // The PTZ combo box is matched the same way. Its loop variable reuses the
                        // name mdcitem but is typed PTZConfigurationItem.
                        if (this.comboBoxExt_PTZConfiguration.Enabled)
                        {
                            if (prof.PTZConfiguration == null)
                            {
                                this.comboBoxExt_PTZConfiguration.SelectedIndex = 0;
                            }
                            else
                            {
                                foreach (PTZConfigurationItem mdcitem in this.comboBoxExt_PTZConfiguration.Items)
                                {
                                    if (string.Compare(mdcitem.token, prof.PTZConfiguration.token) == 0)
                                    {
                                        this.comboBoxExt_PTZConfiguration.SelectedItem = mdcitem;
                                        break;
                                    }
                                }
                            }
                        }

                        // The edit copy is a new Profile and a new Extension. The configuration
                        // objects inside it are the same references as in prof, so replacing a
                        // slot in _editprofile leaves _originalprofile's slot unchanged.
                        _editprofile = CopyProfile(prof);
                        _originalprofile = prof;
                        _isUpdateProfile = false;


                        // Layout resumes and the panel is refreshed before the tree is rebuilt.
                        // CreateProfileTreeView makes its own Invoke check, which is false here
                        // because this delegate already runs on the UI thread.
                        this.tableLayoutPanel_SelectConfiguration.ResumeLayout();
                        this.tableLayoutPanel_SelectConfiguration.Refresh();
                        CreateProfileTreeView(prof);
                    }
                }
            };

            // Invoke blocks until the delegate has finished on the UI thread, so callers see the
            // updated fields when this method returns.
            if (this.InvokeRequired)
            {
                this.Invoke(method);
            }
            else
            {
                method();
            }
        }

        /// <summary>
        /// プロファイル情報ツリービューの作成
        /// </summary>
        /// <param name="profile"></param>
        private void CreateProfileTreeView(Profile profile)
        {
            // The device comes from the list's currently selected profile item, not from the
            // profile argument, so the two are assumed to belong together.
            ProfileItem profileItem = GetSelectedProfileItem();

            // prof is read only for the null check below; the tree is built from the profile
            // argument.
            ONVIF.ONVIF_Schema.Profile prof = profileItem.Profile;
            TreeNode profileNode = null;
            DeviceInfo device = profileItem.DeviceInfo;

            // Any missing piece throws on the calling thread before the tree view is touched.
            if ((prof == null) || (profile == null) || (device == null))
            {
                throw new System.ArgumentNullException();
            }
            // The node is built and expanded before it is placed in the view, and its
            // configuration children are captured right after.
            profileNode = TreeNodeMgr.GetProfileNode(profile, device);
            profileNode.Expand();

            //オリジナルのConfigurationTreeNodeを保存する
            saveTempConfigurationTreeNode(profileNode);

            // The swap of the root node is marshalled to the UI thread like the other control
            // updates.
            MethodInvoker method = delegate
            {
                // The view holds at most one root. When one exists, its expand state is carried to
                // the new node first and the old root is then cleared, so open branches stay open
                // across refreshes.
                if (this.treeView_ProfileSettings.Nodes.Count > 0)
                {
                    //古い表示状態を新しいオブジェクトに適応する
                    TreeNodeMgr.CopyExpandTreeNode(this.treeView_ProfileSettings.Nodes[0], profileNode);
                    this.treeView_ProfileSettings.Nodes.Clear();
                }
                // The new profile node becomes the only root, which is what GetTreeVierProfileNode
                // reads as Nodes[0].
                this.treeView_ProfileSettings.Nodes.Add(profileNode);
            };

            if (this.InvokeRequired)
            {
                this.Invoke(method);
            }
            else
            {
                method();
            }
        }

        /// <summary>
        /// オリジナルのコンフィグレーションのツリービューノードを保存する
        /// </summary>
        /// <param name="profileNode"></param>
        private void saveTempConfigurationTreeNode(TreeNode profileNode)
        {
            // A null node cannot yield children, so the method throws instead of storing nulls for
            // every configuration type.
            if (profileNode == null)
            {
                throw new System.ArgumentNullException();
            }

            // Each configuration child is looked up by its enum position and kept as the template
            // for later single-node updates. If the profile node has fewer children than a
            // position, null is stored, and ChangeTreeViewItem for that type will then throw.
            _orgVideoSourceConfNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgr.Profile_SelectConfiguration.VideoSourceConfiguration);
            _orgVideoEncoderConfNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgr.Profile_SelectConfiguration.VideoEncoderConfiguration);
            _orgAudioSourceConfNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgr.Profile_SelectConfiguration.AudioSourceConfiguration);
            _orgAudioEncoderConfNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgr.Profile_SelectConfiguration.AudioEncoderConfiguration);
            _orgAudioOutputConfNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgr.Profile_SelectConfiguration.AudioOutputConfiguration);
            _orgAudioDecoderConfNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgr.Profile_SelectConfiguration.AudioDecoderConfiguration);
            _orgMetadataConfNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgr.Profile_SelectConfiguration.MetadataConfiguration);
            _orgPtzConfNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgr.Profile_SelectConfiguration.PTZConfiguration);
        }


        
        /// <summary>
        /// ツリービューからProfileのノードを取得。
        /// なお、Profileのノードは一つしか表示しない。
        /// </summary>
        /// <returns></returns>
        private TreeNode GetTreeVierProfileNode()
        {
            // The tree is treated as having one root. The method returns null when the view is
            // empty, and callers pass that null straight on.
            TreeNode profileNode = null;
            if (this.treeView_ProfileSettings.Nodes.Count > 0)
            {
                profileNode = this.treeView_ProfileSettings.Nodes[0];
            }
            return profileNode;
        }

        /// <summary>
        /// Profileの子ツリーノードを取得
        /// </summary>
        /// <param name="profileNode"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private TreeNode GetTreeViewProfileChildNode(TreeNode profileNode, TreeNodeMgr.Profile_SelectConfiguration type)
        {
            // The enum value is used directly as the child index, so this relies on the children
            // being built in the same order as the enum values.
            TreeNode node = null;
            int typeIndex = (int)type;
            // Bounds are checked on both sides. For example, a type that casts to 3 on a node with
            // 3 children fails Count > 3 and yields null rather than throwing.
            if ((profileNode != null) && (profileNode.Nodes.Count > typeIndex) && (0 <= typeIndex))
            {
                node = profileNode.Nodes[typeIndex];
            }
            return node;
        }

        /// <summary>
        /// VideoSourceConfigurationのツリービュー更新
        /// </summary>
        /// <param name="profileitem"></param>
        /// <param name="conf"></param>
        private void UpdateVideoSourceConfigurationTreeView(ProfileItem profileitem, ONVIF.ONVIF_Schema.VideoSourceConfiguration conf)
        {
            // The device is checked only in the variants whose node builder takes a DeviceInfo;
            // the encoder, decoder and metadata variants skip it.
            DeviceInfo device = profileitem.DeviceInfo;
            if (device == null)
            {
                throw new System.ArgumentNullException();
            }

            // The current child and the saved template are fetched for the same slot.
            // ChangeTreeViewItem throws ArgumentNullException if the tree is empty or the slot is
            // missing.
            TreeNode profileNode = GetTreeVierProfileNode();
            TreeNode oldNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgr.Profile_SelectConfiguration.VideoSourceConfiguration);
            TreeNode newNode = TreeNodeMgr.GetVideoSourceConfigurationNode(conf, device);
            TreeNode orgNode = _orgVideoSourceConfNode;
            ChangeTreeViewItem(profileNode, orgNode, oldNode, newNode);
        }

        /// <summary>
        /// VideoEncoderConfigurationのツリービュー更新
        /// </summary>
        /// <param name="profileitem"></param>
        /// <param name="conf"></param>
        private void UpdateVideoEncoderConfigurationTreeView(ProfileItem profileitem, ONVIF.ONVIF_Schema.VideoEncoderConfiguration conf)
        {
            // This variant builds its node from conf alone, so no device check is needed; the swap
            // is otherwise the same as for the video source.
            TreeNode profileNode = GetTreeVierProfileNode();
            TreeNode oldNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgr.Profile_SelectConfiguration.VideoEncoderConfiguration);
            TreeNode newNode = TreeNodeMgr.GetVideoEncoderConfigurationNode(conf);
            TreeNode orgNode = _orgVideoEncoderConfNode;
            ChangeTreeViewItem(profileNode, orgNode, oldNode, newNode);
        }

        /// <summary>
        /// AudioSourceConfigurationのツリービュー更新
        /// </summary>
        /// <param name="profileitem"></param>
        /// <param name="conf"></param>
        private void UpdateAudioSourceConfigurationTreeView(ProfileItem profileitem, ONVIF.ONVIF_Schema.AudioSourceConfiguration conf)
        {
            // Audio source nodes need the device, so a null DeviceInfo throws before any tree
            // lookup.
            DeviceInfo device = profileitem.DeviceInfo;
            if (device == null)
            {
                throw new System.ArgumentNullException();
            }
            TreeNode profileNode = GetTreeVierProfileNode();
            TreeNode oldNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgr.Profile_SelectConfiguration.AudioSourceConfiguration);
            TreeNode newNode = TreeNodeMgr.GetAudioSourceConfigurationNode(conf, device);
            TreeNode orgNode = _orgAudioSourceConfNode;
            ChangeTreeViewItem(profileNode, orgNode, oldNode, newNode);
        }

        /// <summary>
        /// AudioEncoderConfigurationのツリービュー更新
        /// </summary>
        /// <param name="profileitem"></param>
        /// <param name="conf"></param>
        private void UpdateAudioEncoderConfigurationTreeView(ProfileItem profileitem, ONVIF.ONVIF_Schema.AudioEncoderConfiguration conf)
        {
            // The audio encoder node is built from conf alone, like the video encoder node.
            TreeNode profileNode = GetTreeVierProfileNode();
            TreeNode oldNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgr.Profile_SelectConfiguration.AudioEncoderConfiguration);
            TreeNode newNode = TreeNodeMgr.GetAudioEncoderConfigurationNode(conf);
            TreeNode orgNode = _orgAudioEncoderConfNode;
            ChangeTreeViewItem(profileNode, orgNode, oldNode, newNode);
        }

        /// <summary>
        ///  AudioOutputConfigurationのツリービュー更新
        /// </summary>
        /// <param name="profileitem"></param>
        /// <param name="conf"></param>
        private void UpdateAudioOutputConfigurationTreeView(ProfileItem profileitem, ONVIF.ONVIF_Schema.AudioOutputConfiguration conf)
        {
            // Audio output nodes need the device, so it is checked first.
            DeviceInfo device = profileitem.DeviceInfo;
            if (device == null)
            {
                throw new System.ArgumentNullException();
            }
            TreeNode profileNode = GetTreeVierProfileNode();
            TreeNode oldNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgr.Profile_SelectConfiguration.AudioOutputConfiguration);
            TreeNode newNode = TreeNodeMgr.GetAudioOutputConfigurationNode(conf, device);
            TreeNode orgNode = _orgAudioOutputConfNode;
            ChangeTreeViewItem(profileNode, orgNode, oldNode, newNode);
        }

        /// <summary>
        /// AudioDecoderConfigurationのツリービュー更新
        /// </summary>
        /// <param name="profileitem"></param>
        /// <param name="conf"></param>
        private void UpdateAudioDecoderConfigurationTreeView(ProfileItem profileitem, ONVIF.ONVIF_Schema.AudioDecoderConfiguration conf)
        {
            // The audio decoder node is built from conf alone.
            TreeNode profileNode = GetTreeVierProfileNode();
            TreeNode oldNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgr.Profile_SelectConfiguration.AudioDecoderConfiguration);
            TreeNode newNode = TreeNodeMgr.GetAudioDecoderConfigurationNode(conf);
            TreeNode orgNode = _orgAudioDecoderConfNode;
            ChangeTreeViewItem(profileNode, orgNode, oldNode, newNode);
        }

        /// <summary>
        /// Metadataconfigurationのツリービュー更新
        /// </summary>
        /// <param name="profileitem"></param>
        /// <param name="conf"></param>
        private void UpdateMetadataConfigurationTreeView(ProfileItem profileitem, ONVIF.ONVIF_Schema.MetadataConfiguration conf)
        {
            // The metadata node is built from conf alone.
            TreeNode profileNode = GetTreeVierProfileNode();
            TreeNode oldNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgr.Profile_SelectConfiguration.MetadataConfiguration);
            TreeNode newNode = TreeNodeMgr.GetMetadataConfigurationNode(conf);
            TreeNode orgNode = _orgMetadataConfNode;
            ChangeTreeViewItem(profileNode, orgNode, oldNode, newNode);
        }

        /// <summary>
        /// PTZconfigurationのツリービュー更新
        /// </summary>
        /// <param name="profileitem"></param>
        /// <param name="conf"></param>
        private void UpdatePTZConfigurationTreeView(ProfileItem profileitem, ONVIF.ONVIF_Schema.PTZConfiguration conf)
        {
            // PTZ nodes need the device, so a null DeviceInfo throws before any lookup.
            DeviceInfo device = profileitem.DeviceInfo;
            if (device == null)
            {
                throw new System.ArgumentNullException();
            }
            TreeNode profileNode = GetTreeVierProfileNode();
            TreeNode oldNode = GetTreeViewProfileChildNode(profileNode, TreeNodeMgr.Profile_SelectConfiguration.PTZConfiguration);
            TreeNode newNode = TreeNodeMgr.GetPTZConfigurationNode(conf, device);
            TreeNode orgNode = _orgPtzConfNode;
            ChangeTreeViewItem(profileNode, orgNode, oldNode, newNode);
        }

        /// <summary>
        /// オリジナルのノードから[+],[-]表示状態をコピーし、
        /// 更新されたノードに登録し、profileNodeの子ノードとして表示する。
        /// </summary>
        /// <param name="orgNode"></param>
        /// <param name="oldNode"></param>
        /// <param name="newNode"></param>
        private void ChangeTreeViewItem(TreeNode profileNode, TreeNode orgNode, TreeNode oldNode, TreeNode newNode)
        {
            // All four nodes are required. A missing root or a saved template that is null,
            // because the slot was absent when the tree was built, ends the update with an
            // exception.
            if ((profileNode == null) || (orgNode == null) || (oldNode == null) || (newNode == null))
            {
                throw new System.ArgumentNullException();
            }

            // The current node's expand state is first copied onto the saved template, and the
            // template then updates the new node. Doing it in this order carries what the user has
            // open now rather than the state from when the tree was built.
            TreeNodeMgr.CopyExpandTreeNode(oldNode, orgNode);
            TreeNodeMgr.UpdateTreeNode(orgNode, newNode);
            MethodInvoker method = delegate
            {
                // Any exception during the swap is caught and ignored, and the caller is not told.
                try
                {
                    this.treeView_ProfileSettings.SuspendLayout();
                    // The index is taken before removal so the new node goes back into the same
                    // position. If oldNode is not a child, IndexOf gives -1 and Insert throws into
                    // the empty catch.
                    int index = profileNode.Nodes.IndexOf(oldNode);
                    profileNode.Nodes.Remove(oldNode);
                    profileNode.Nodes.Insert(index, newNode);
                    this.treeView_ProfileSettings.ResumeLayout();
                }
                catch
                {
                }
            };

            if (this.InvokeRequired)
            {
                this.Invoke(method);
            }
            else
            {
                method();
            }
        }

        #endregion

        #region その他の処理
        /// <summary>
        /// プロファイルのディープコピー
        /// </summary>
        /// <param name="profile"></param>
        /// <returns></returns>
        private Profile CopyProfile(Profile profile)
        {
            // Builds a new Profile whose fields point to the same configuration objects as the
            // source; none of the configurations is cloned.
            Profile newprofile = new Profile();
            newprofile.AudioEncoderConfiguration = profile.AudioEncoderConfiguration;
            newprofile.AudioSourceConfiguration = profile.AudioSourceConfiguration;
            // The copy always gets a fresh Extension, even when the source has none, so
            // _editprofile.Extension is never null while _originalprofile.Extension may be.
            newprofile.Extension = new ProfileExtension();
            if (profile.Extension != null)
            {
                newprofile.Extension.AudioDecoderConfiguration = profile.Extension.AudioDecoderConfiguration;
                newprofile.Extension.AudioOutputConfiguration = profile.Extension.AudioOutputConfiguration;
            }
            // The @ prefix is needed because fixed is a C# keyword.
            newprofile.@fixed = profile.@fixed;
            newprofile.fixedSpecified = profile.fixedSpecified;
            newprofile.MetadataConfiguration = profile.MetadataConfiguration;
            newprofile.Name = profile.Name;
            newprofile.PTZConfiguration = profile.PTZConfiguration;
            newprofile.token = profile.token;
            newprofile.VideoAnalyticsConfiguration = profile.VideoAnalyticsConfiguration;
            newprofile.VideoEncoderConfiguration = profile.VideoEncoderConfiguration;
            newprofile.VideoSourceConfiguration = profile.VideoSourceConfiguration;
            return newprofile;
        }
        #endregion

        #region デバイス検索処理
        /// <summary>
        /// デバイス検索処理(ProbeSend)
        /// </summary>
        private void SearchDevice()
        {
            // The as cast yields null when nothing is selected, and then no search starts and
            // nothing is logged.
            NICData nicdata = this.comboBoxExt_NIC.SelectedItem as NICData;
            if (nicdata != null)
            {
                int probetime = GlobalSettings.AppConfig.ProbeTimeSec;

                // For example, ProbeMaxResults 10 gives a limit of 40 results passed to the probe.
                int probemaxresult = GlobalSettings.AppConfig.ProbeMaxResults * 4;   //動きを止めないために1.5〜2倍位に設定したが、余裕を持って4倍に設定

                // The list is reset only when it already holds rows, so repeated searches start
                // from an empty list.
                if (this.listView_DeviceList.Items.Count > 0)
                {
                    InitDeviceList();
                }

                // The probe goes out on the selected adapter's address, with the seconds setting
                // turned into a TimeSpan; 5 becomes five seconds.
                _discoveryMgr.ProbeSend(nicdata.IPAddrInfo, TimeSpan.FromSeconds(probetime), probemaxresult);

                OnLogEvent("Search Device Start...");
            }
        }
        
        /// <summary>
        /// デバイスリスト1件追加
        /// </summary>
        /// <param name="pminfo"></param>
        private void AddProbeMatch(ProbeMatchInfo pminfo)
        {
            // A null match is ignored.
            if (pminfo != null)
            {
                ProbeMatchInfo oldPm = null;

                // The lock covers only the dictionary check and insert. Updating the list happens
                // outside it, so the UI thread is never waited on while _PMdic is held.
                lock (_PMdic)
                {
                    // Matches are keyed by endpoint. The first reply for an endpoint is stored,
                    // and later replies are compared against that stored object.
                    if (_PMdic.ContainsKey(pminfo.Endpoint))
                    {
                        oldPm = _PMdic[pminfo.Endpoint];
                    }
                    else
                    {
                        _PMdic.Add(pminfo.Endpoint, pminfo);
                    }
                }

                //置き換え
                if (oldPm != null)
                {
                    // A repeat reply changes anything only if IsChangedInfo reports a difference.
                    // The stored object is updated in place, and the list row is refreshed from
                    // the new reply.
                    if (oldPm.IsChangedInfo(pminfo))
                    {
                        oldPm.Update(pminfo);
                        UpdateDeviceList_ProbeMatchInfo(pminfo);
                    }
                }
                else
                {
                    // A first-seen endpoint gets a new row and a log line.
                    DeviceListItem item = new DeviceListItem(pminfo);
                    OnLogEvent("Add Device(ProbeMatch):" + item.ONVIFAccessURI);
                    AddDeviceList(item);
                }
            }
        }

        /// <summary>
        /// デバイスリストに追加
        /// </summary>
        /// <param name="item"></param>
        private void AddDeviceList(DeviceListItem item)
        {
            MethodInvoker method = delegate
            {
                lock (this.listView_DeviceList)
                {               
                    // count is the 1-based position the new row will take.
                    int count = this.listView_DeviceList.Items.Count + 1;

                    // _deviceno only grows here, so No stays a serial that is never reused, while
                    // ViewNo is the display position. For example, after adding three rows and
                    // removing one, the next row gets No 4 and ViewNo 3.
                    this._deviceno++;
                    item.No = this._deviceno.ToString();
                    item.ViewNo = count.ToString();

                    this.listView_DeviceList.Items.Add(item);

                    // The first row added to an empty list is selected automatically.
                    if (count == 1)
                    {
                        this.listView_DeviceList.Items[0].Selected = true;
                    }
                }
            };

            if (this.InvokeRequired)
            {
                this.Invoke(method);
            }
            else
            {
                method();
            }
        }

        /// <summary>
        /// デバイスリストから削除する
        /// </summary>
        private void RemoveDeviceList()
        {
            MethodInvoker method = delegate
            {
                // removed and item are read after the list lock is released, so the dictionary
                // cleanup runs outside that lock.
                bool removed = false;
                DeviceListItem item = null;
                int listview_Selected_index = -1;
                int listview_result_index = -1;
                bool result_index_exec = false;


                lock (this.listView_DeviceList)
                {
                    // Nothing happens unless a row is selected.
                    if ((this.listView_DeviceList.Items.Count > 0) && (this.listView_DeviceList.SelectedItems.Count > 0))
                    {
                        this.listView_DeviceList.SuspendLayout();
                        // Only the first selected row is removed, even when several are selected.
                        listview_Selected_index = this.listView_DeviceList.SelectedIndices[0];
                        item = this.listView_DeviceList.Items[listview_Selected_index] as DeviceListItem;
                        if (item != null)
                        {
                            //以下のどちらかに移動
                            //削除した次の項目
                            //なければ、削除前の項目
                            if (listview_Selected_index == this.listView_DeviceList.Items.Count - 1)
                            {//最後の項目
                                // Removing the last row moves the selection to the row before it.
                                // For example, with 5 rows and index 4 selected, the result is 3;
                                // a single row gives -1.
                                if (this.listView_DeviceList.Items.Count > 1)
                                {
                                    listview_result_index = listview_Selected_index - 1;
                                }
                                else
                                {
                                    listview_result_index = (-1);//指すべき項目がない
                                }
                            }
                            else
                            {
                                // For any other row the same index is kept, and after removal it
                                // points to the next row; with index 2 of 5 selected, the new row
                                // 2 was row 3.
                                listview_result_index = listview_Selected_index;
                            }

                            string item_host = string.Empty;

                            // The host is read from the second column; a row with no host text is
                            // neither confirmed nor removed.
                            if (item.SubItems.Count > 1)
                            {
                                item_host = item.SubItems[1].Text;
                            }

                            if (!string.IsNullOrEmpty(item_host))    //存在確認
                            {
                                // The row is removed only when the user answers Yes in the
                                // confirmation dialog.
                                DialogResult dialogResult = MSGBoxCtrl.ShowMessageBox03(item_host);

                                if (DialogResult.Yes == dialogResult)   //本当に削除する
                                {
                                    OnLogEvent("Remove Device:" + item.ONVIFAccessURI);
                                    this.listView_DeviceList.Items.Remove(item);

                                    removed = true;
                                    // Manually added devices also lower the manual count under its
                                    // own lock, and the count is clamped so it never goes below 0.
                                    if (item.IsManual)
                                    {
                                        lock (_lockManualDeviceNum)
                                        {
                                            _manualDeviceNum--;
                                            if (_manualDeviceNum < 0)
                                            {
                                                _manualDeviceNum = 0;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // After a removal the cached selection is dropped and ViewNo is rewritten
                        // as 1..n, while No keeps each row's original serial.
                        if (removed) //削除されたら番号を修正
                        {
                            //キャッシュのクリア
                            this._cachedDeviceListItem = null;

                            if (this.listView_DeviceList.Items.Count > 0)
                            {
                                int num = 1;
                                foreach (DeviceListItem litem in this.listView_DeviceList.Items)
                                {
                                    litem.ViewNo = num.ToString();
                                    num++;
                                }

                                // The bounds check skips reselection when the computed index is -1
                                // or past the end.
                                if (0 <= listview_result_index && listview_result_index < this.listView_DeviceList.Items.Count)
                                {
                                    this.listView_DeviceList.Items[listview_result_index].Selected = true;
                                }
                            }
                            else
                            {
                                // When the list becomes empty, the GUI is cleared after the lock
                                // is released.
                                result_index_exec = true;
                            }
                        }

                        this.listView_DeviceList.ResumeLayout();
                    }
                }
             
                if (removed && (item != null))
                {
                    // The discovery and device entries are removed by the same endpoint key
                    // AddProbeMatch uses, so a later reply from that device is treated as a new
                    // one.
                    lock (_PMdic)
                    {
                        if (_PMdic.ContainsKey(item.EndpointReference))
                        {
                            _PMdic.Remove(item.EndpointReference);
                        }
                    }

                    lock (_Devicedic)
                    {
                        if (_Devicedic.ContainsKey(item.EndpointReference))
                        {
                            _Devicedic.Remove(item.EndpointReference);
                        }
                    }

                    // The snapshot is cleared because it may belong to the removed device.
                    pictureBoxExt_Snapshot.Image = null;//スナップショットを消してます

                }

                if (result_index_exec)
                {
                    UpdateMainformGUI(null);//情報を消して下さい（UI更新）
                }
            };

            if (this.InvokeRequired)
            {
                this.Invoke(method);
            }
            else
            {
                method();
            }
        }

        /// <summary>
        /// デバイスリスト情報更新
        /// </summary>
        /// <param name="pminfo"></param>
        private void UpdateDeviceList_ProbeMatchInfo(ProbeMatchInfo pminfo)
        {
            MethodInvoker method = delegate
            {
                lock (this.listView_DeviceList)
                {
                    // Rows are searched in order by endpoint, and only the first match is updated
                    // and logged.
                    foreach (DeviceListItem item in this.listView_DeviceList.Items)
                    {
                        if (string.Compare(item.EndpointReference, pminfo.Endpoint) == 0)
                        {
                            this.OnLogEvent("Update ProbeMatchInfo:" + item.ONVIFAccessURI);

                            item.UpdateProbeMatch(pminfo);
                            break;
                        }
                    }
                }
            };

            if (this.InvokeRequired)
            {
                this.Invoke(method);
            }
            else
            {
                method();
            }
        }

        /// <summary>
        /// デバイスリスト選択更新
        /// </summary>
        private void SelectChangedDeviceList()
        {
            MethodInvoker method = delegate
            {
                bool isNoDevice = false;
                DeviceListItem item = null;
                lock (this.listView_DeviceList)
                {
                    // An empty list clears the GUI. Rows with no selection do nothing, and no
                    // thread is started.
                    if (this.listView_DeviceList.Items.Count == 0)
                    {
                        isNoDevice = true;
                    }
                    else if (this.listView_DeviceList.SelectedIndices.Count > 0)
                    {
                        item = this.listView_DeviceList.Items[this.listView_DeviceList.SelectedIndices[0]] as DeviceListItem;
                    }
                }
                if (isNoDevice)
                {
                    UpdateMainformGUI(null);//情報を消して下さい（UI更新）
                }
                else if (item != null)
                {
                    // The item is cached before the fetch starts, and RemoveDeviceList clears this
                    // cache after a removal.
                    _cachedDeviceListItem = item;
                    lock (_getdeviceinformationlockobj)
                    {
                        // A fetch thread left from an earlier selection is aborted before a new
                        // one is made. Any exception from Abort is ignored, and the field is
                        // replaced just below either way.
                        if (_getdeviceinformationThread != null)
                        {  //スレッドが残ってたら強制終了させます。
                            try
                            {
                                _getdeviceinformationThread.Abort();
                                _getdeviceinformationThread = null;
                            }
                            catch
                            {
                            }
                        }
                        // The thread is created under the lock but started outside it.
                        _getdeviceinformationThread = new Thread(new ParameterizedThreadStart(GetDeviceInformation));
                    }
                    
                    // Device information is fetched only when both the user and password boxes
                    // hold text; otherwise the new thread is dropped without running.
                    if (textBoxExt_AuthUser.Text != "" && textBoxExt_AuthPassword.Text != "")
                    {
                        _getdeviceinformationThread.IsBackground = true;
                        // As a background thread it does not keep the process alive. The selected
                        // item is passed as the ParameterizedThreadStart argument to
                        // GetDeviceInformation.
                        _getdeviceinformationThread.Start(item);
                    }
                    else
                    {
                        _getdeviceinformationThread = null;
                    }
                }
            };

            if (this.InvokeRequired)
            {
                this.Invoke(method);
            }
            else
            {
                method();
            }
        }

        #endregion
    }


}
