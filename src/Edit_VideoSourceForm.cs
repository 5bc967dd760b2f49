/*
 * A modal dialog that shows one VideoSourceConfiguration from a profile and lets the user edit its
 * common fields through an embedded entity editor, while the linked video source and the bounds
 * are shown read-only. The constructor stores the device info, profile, configuration item and
 * media client, then fills labels, the editor, the source tree and the bounds box. On Update, a
 * fresh configuration is built from the editor and sent to the device only when its name differs
 * from the original. The device's configuration list is then re-fetched, and the entry with the
 * same token becomes NewConf. The caller reads IsUpdated and NewConf after the dialog closes with
 * OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ONVIF.ONVIF_Schema;
using ONVIF.MediaService;
using ONVIFConfigurationTool.Common;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// VideoSourceConfiguration編集画面(コンテナ)
    /// </summary>
    public class Edit_VideoSourceForm : CommonForm
    {
        /// <summary>
        /// ONVIF デバイス情報。
        /// </summary>
        private DeviceInfo _deviceinfo;
        /// <summary>
        /// 更新対象プロファイル
        /// </summary>
        private ProfileItem _selectedProfile;
        /// <summary>
        /// 編集対象VideoSourceConfiguration
        /// </summary>
        private VideoSourceConfigurationItem _selectedVideoSourceConfiguration;
        /// <summary>
        /// ONVIF Mediaクライアントへの参照
        /// </summary>
        private MediaClient _mediaclient;

        /// <summary>
        /// VideoSourceConfiguration更新済みフラグ
        /// </summary>
        private bool _isUpdated;
        /// <summary>
        /// 更新されたVideoSourceConfiguration
        /// </summary>
        private VideoSourceConfiguration _newconf;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Its designer caption is a placeholder; InitParam replaces it with the label and the
        /// configuration's source token.
        /// </summary>
        private GroupBox groupBox_SourceToken;
        private TreeView treeView_VideoSource;
        private LabelExt labelExt_Bounds;
        private TextBoxExt textBoxExt_Bounds;
        private Button button_OK;
        private Button button_Cancel;
        private EditControl_ConfigurationEntity editControl_ConfigurationEntity1;

        /// <summary>
        /// VideoSourceConfiguration更新済みフラグ
        /// </summary>
        public bool IsUpdated
        {
            // Set on each Update press; true only when the edited name differed from the original,
            // and it stays true even if the later device call throws.
            get
            {
                return _isUpdated;
            }
        }
        /// <summary>
        /// 更新されたVideoSourceConfiguration
        /// </summary>
        public VideoSourceConfiguration NewConf
        {
            // Null until a sent update's token is found in the re-fetched configuration list; it
            // also stays null when the name was unchanged.
            get
            {
                return _newconf;
            }
        }

        /// <summary>
        /// OKボタンクリック時イベント
        /// </summary>
        /// <param name="sender">イベント送信元の参照</param>
        /// <param name="e">イベント付加情報</param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // The OK button has no DialogResult of its own, so the dialog closes only here, and
            // only when the update path reports success.
            if (UpdateVideoSourceConfiguration())
            {
                // Setting DialogResult on a modal form closes it. An unchanged name still returns
                // true, so the dialog closes with OK and IsUpdated false.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// VideoSourceConfiguration編集画面(コンテナ)の新しいインスタンスを初期化する。
        /// </summary>
        /// <param name="deviceinfo">ONVIF デバイス情報</param>
        /// <param name="selectedProfile">更新対象プロファイル</param>
        /// <param name="selectedVideoSourceConfiguration">編集対象VideoSourceConfiguration</param>
        /// <param name="mediaclient">ONVIF Mediaクライアントへの参照</param>
        public Edit_VideoSourceForm(
            DeviceInfo deviceinfo,
            ProfileItem selectedProfile,
            VideoSourceConfigurationItem selectedVideoSourceConfiguration,
            MediaClient mediaclient)
        {
            // Must run first, because InitMyComponent writes into the controls this call creates.
            InitializeComponent();
            this._deviceinfo = deviceinfo;
            this._selectedProfile = selectedProfile;
            this._selectedVideoSourceConfiguration = selectedVideoSourceConfiguration;
            this._mediaclient = mediaclient;

            this._isUpdated = false;

            // InitParam throws ArgumentNullException for missing inputs, so construction itself
            // fails and no dialog is returned.
            InitMyComponent();
        }

        /// <summary>
        /// コンポーネント内容を初期化する。
        /// </summary>
        private void InitMyComponent()
        {
            // Word初期化
            InitWord();
            // 設定可能値初期化
            InitOptionsLimit();
            // パラメタ初期化
            InitParam();
        }

        /// <summary>
        /// 表示文字初期化
        /// </summary>
        private void InitWord()
        {
            // The designer texts are replaced here with words looked up through TextFormatMgr for
            // the active language.
            this.Text = TextFormatMgr.GetWord(WordId.Form_EditVideoSourceConfiguration);
            // labelExt_Bounds
            this.labelExt_Bounds.Text = TextFormatMgr.GetLabelWord(WordId.Bounds);
            // button_OK
            this.button_OK.Text = TextFormatMgr.GetWord(WordId.Button_Update);
            // button_Cancel
            this.button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);
        }

        /// <summary>
        /// 設定可能値初期化
        /// </summary>
        private void InitOptionsLimit()
        {
        }

        /// <summary>
        /// パラメータ初期化
        /// </summary>
        private void InitParam()
        {
            // The media client is not checked here; it is first used when Update is pressed.
            if (this._deviceinfo == null
                || this._selectedProfile == null
                || this._selectedVideoSourceConfiguration == null)
            {
                throw new ArgumentNullException();
            }

            VideoSourceConfiguration vsc = this._selectedVideoSourceConfiguration.VideoSourceConfiguration;

            if (vsc == null)
            {
                throw new ArgumentNullException();
            }

            // 共通パラメータテキストボックスへの値の反映
            this.editControl_ConfigurationEntity1.UpdateConfigurationEntity(vsc);

            // An empty source token is rejected, but only after the editor has already been filled
            // from vsc.
            if (string.IsNullOrEmpty(vsc.SourceToken))
            {
                throw new ArgumentNullException();
            }

            // Example: for source token "VS1" the caption combines the SourceToken label with
            // "VS1".
            this.groupBox_SourceToken.Text = TextFormatMgr.GetSepWord(WordId.SourceToken, vsc.SourceToken);

            // SourceTokenに一致するVideoSource情報を取得
            VideoSource vs = null;
            // A linear search. String.Compare is case-sensitive, so "vs1" does not match "VS1",
            // and vs stays null when nothing matches.
            if (this._deviceinfo.VideoSourceList != null)
            {
                foreach (VideoSource value in this._deviceinfo.VideoSourceList)
                {
                    if (string.Compare(value.token, vsc.SourceToken) == 0)
                    {
                        vs = value;
                        break;
                    }
                }
            }

            // vs may be null here; the node builder receives it as is.
            TreeNode rootNode = TreeNodeMgr.GetVideoSouceNode(
                vs, WordId.VideoSource);
            if (rootNode != null)
            {
                rootNode.Expand();
                // Only children that have their own subnodes are expanded, so the tree opens two
                // levels deep.
                if (rootNode.Nodes != null)
                {
                    foreach (TreeNode cNode in rootNode.Nodes)
                    {
                        if (cNode.Nodes != null)
                        {
                            cNode.Expand();
                        }
                    }
                }
            }

            // Clearing first leaves the tree with exactly one root.
            this.treeView_VideoSource.Nodes.Clear();
            this.treeView_VideoSource.Nodes.Add(rootNode);

            // Bounds are shown as formatted integers; the box is read-only and
            // GetNewVideoSouceConfiguration copies the original bounds rather than reading this
            // text.
            this.textBoxExt_Bounds.Text = TextFormatMgr.GetIntRectangleWord(vsc.Bounds);
            
        }

        /// <summary>
        /// VideoSourceConfigurationの編集内容での更新。
        /// </summary>
        /// <returns>処理成否</returns>
        private bool UpdateVideoSourceConfiguration()
        {
            // Stays false unless the whole try block completes, so any caught exception keeps the
            // dialog open.
            bool ret = false;
            VideoSourceConfiguration newconf = null;

            // 更新対象情報にユーザ編集値を反映。
            try
            {
                // Returns true only on a name change; this also throws ArgumentNullException when
                // the selected item no longer holds a configuration.
                this._isUpdated = GetNewVideoSouceConfiguration(out newconf);

                if (this._isUpdated)
                {
                    if(newconf != null)
                    {
                        ExceptionMgr.WriteLogMSG(
                            "Update VideoSourceConfiguration:" + newconf.Name);
                    }
                    // The configuration is sent only for a changed name, with the second argument
                    // passed as true.
                    this._mediaclient.SetVideoSourceConfiguration(newconf, true);

                    // 戻りパラメータで装置情報を更新
                    this._deviceinfo.VideoSourceConfigurationList = this._mediaclient.GetVideoSourceConfigurations();

                    // The refreshed list replaces the device info's list, so other screens sharing
                    // this DeviceInfo see the device's current state.
                    if(this._deviceinfo.VideoSourceConfigurationList != null)
                    {
                        foreach(VideoSourceConfiguration items in this._deviceinfo.VideoSourceConfigurationList)
                        {
                            if(items != null
                                && string.Compare(items.token, newconf.token) == 0)
                            {
                                // The device's copy is kept rather than the locally built object,
                                // so NewConf reflects what the device actually stored.
                                this._newconf = items;
                                break;
                            }
                        }
                    }
                }
                // Reached for both the changed and the unchanged case.
                ret = true;
            }
            catch (ArgumentNullException e1)
            {
                // Catch order matters: the two argument exceptions must come before the general
                // Exception, or they would be shown as message 08.
                ExceptionMgr.WriteLogException(e1);
                MSGBoxCtrl.ShowMessageBox01();
            }
            catch (ArgumentOutOfRangeException e2)
            {
                ExceptionMgr.WriteLogException(e2);
                MSGBoxCtrl.ShowMessageBox02();
            }
            catch (Exception e)
            {
                // Any other failure, such as a service fault from the media client, is logged
                // through the web-service logger and leaves IsUpdated as already assigned.
                ExceptionMgr.WriteLogWSException(e);
                MSGBoxCtrl.ShowMessageBox08();
            }
            return ret;
        }

        /// <summary>
        /// VideoSourceConfigurationの編集内容での更新用情報を取得
        /// </summary>
        /// <param name="newconf">VideoSourceConfigurationの更新用情報</param>
        /// <returns>変更有無(名称が変更された場合はtrue)</returns>
        /// <exception cref="ArgumentNullException">引数未設定</exception>
        /// <exception cref="ArgumentOutOfRangeException">設定値不正</exception>
        private bool GetNewVideoSouceConfiguration(out VideoSourceConfiguration newconf)
        {
            bool ret = false;
            // Read again rather than cached, so a null here raises the exception handled in
            // UpdateVideoSourceConfiguration.
            VideoSourceConfiguration sourceconf = this._selectedVideoSourceConfiguration.VideoSourceConfiguration;

            if (sourceconf == null)
            {
                throw new ArgumentNullException();
            }

            // クローンで生成するとprofileと参照が同じになってしまうようなので手動で設定。
            newconf = new VideoSourceConfiguration();

            // 編集用画面での操作結果を反映。
            this.editControl_ConfigurationEntity1.SetConfigurationEntity(newconf);

            // Only the name decides whether an update is sent. Example: "Cam1" edited to "Cam1 "
            // gives a nonzero compare and true, while an unchanged "Cam1" gives false.
            if (string.Compare(newconf.Name, sourceconf.Name) != 0)
            {
                ret = true;
            }

            // Source token and bounds are not editable here, so both are carried over from the
            // original configuration.
            newconf.SourceToken = sourceconf.SourceToken;
            newconf.Bounds = sourceconf.Bounds;

            return ret;
        }

        /// <summary>
        /// 使用されているリソースをすべて破棄します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed when disposing is true, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxExt_Bounds = new TextBoxExt();
            this.labelExt_Bounds = new LabelExt();
            this.groupBox_SourceToken = new GroupBox();
            this.treeView_VideoSource = new TreeView();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.editControl_ConfigurationEntity1 = new EditControl_ConfigurationEntity();
            this.groupBox_SourceToken.SuspendLayout();
            this.SuspendLayout();

            // 
            // textBoxExt_Bounds
            // 
            this.textBoxExt_Bounds.Location = new System.Drawing.Point(74, 348);
            this.textBoxExt_Bounds.Name = "textBoxExt_Bounds";
            this.textBoxExt_Bounds.ReadOnly = true;
            this.textBoxExt_Bounds.Size = new System.Drawing.Size(153, 19);
            this.textBoxExt_Bounds.TabIndex = 3;
            this.textBoxExt_Bounds.TabStop = false;
            // 
            // labelExt_Bounds
            // 
            this.labelExt_Bounds.AutoSize = true;
            this.labelExt_Bounds.Location = new System.Drawing.Point(19, 351);
            this.labelExt_Bounds.Name = "labelExt_Bounds";
            this.labelExt_Bounds.Size = new System.Drawing.Size(49, 12);
            this.labelExt_Bounds.TabIndex = 1;
            this.labelExt_Bounds.Text = "Bounds :";

            //
            // groupBox_SourceToken
            //
            this.groupBox_SourceToken.Controls.Add(this.treeView_VideoSource);
            this.groupBox_SourceToken.Location = new System.Drawing.Point(12, 113);
            this.groupBox_SourceToken.Name = "groupBox_SourceToken";
            this.groupBox_SourceToken.Size = new System.Drawing.Size(511, 229);
            this.groupBox_SourceToken.TabIndex = 1;
            this.groupBox_SourceToken.TabStop = false;
            this.groupBox_SourceToken.Text = "SourceToken : XXX";
            // 
            // treeView_VideoSource
            //
            this.treeView_VideoSource.Dock = DockStyle.Fill;
            this.treeView_VideoSource.Location = new System.Drawing.Point(3, 15);
            this.treeView_VideoSource.Name = "treeView_VideoSource";
            this.treeView_VideoSource.Size = new System.Drawing.Size(505, 211);
            this.treeView_VideoSource.TabIndex = 2;
            // 
            // button_OK
            //
            this.button_OK.Location = new System.Drawing.Point(367, 373);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "Update";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(448, 373);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;

            //
            // editControl_ConfigurationEntity1
            //
            this.editControl_ConfigurationEntity1.Location = new System.Drawing.Point(12, 12);
            this.editControl_ConfigurationEntity1.Name = "editControl_ConfigurationEntity1";
            this.editControl_ConfigurationEntity1.Size = new System.Drawing.Size(511, 95);
            this.editControl_ConfigurationEntity1.TabIndex = 0;
            this.editControl_ConfigurationEntity1.Text_Name = "";
            this.editControl_ConfigurationEntity1.Text_token = "";
            this.editControl_ConfigurationEntity1.Text_UseCount = "";

            //
            // Edit_VideoSourceForm
            // 
            this.ClientSize = new System.Drawing.Size(534, 401);
            this.Controls.Add(this.editControl_ConfigurationEntity1);
            this.Controls.Add(this.textBoxExt_Bounds);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.labelExt_Bounds);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox_SourceToken);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Edit_VideoSourceForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Edit VideoSourceConfiguration";
            this.groupBox_SourceToken.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows フォーム デザイナで生成されたコード
    }
}
