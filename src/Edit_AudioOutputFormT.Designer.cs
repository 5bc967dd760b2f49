namespace ONVIFConfigurationTool
{
    partial class Edit_AudioOutputFormT
    {
        /// <summary>
        /// 必須のデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナー で生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView_AudioOutput = new System.Windows.Forms.TreeView();
            this.groupBox_OutputLevel = new System.Windows.Forms.GroupBox();
            this.labelExt_OutputLevel_MaxValue = new ONVIFConfigurationTool.Common.LabelExt();
            this.labelExt_OutputLevel_MinValue = new ONVIFConfigurationTool.Common.LabelExt();
            this.labelExt_OutputLevelMAX = new ONVIFConfigurationTool.Common.LabelExt();
            this.labelExt_OutputLebel_Min = new ONVIFConfigurationTool.Common.LabelExt();
            this.trackBar_OutputLevel = new System.Windows.Forms.TrackBar();
            this.editControl_ConfigurationEntity1 = new ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.textBoxExt_SendPrimacy = new ONVIFConfigurationTool.Common.TextBoxExt();
            this.button_OK = new System.Windows.Forms.Button();
            this.labelExt_SendPrimacy = new ONVIFConfigurationTool.Common.LabelExt();
            this.groupBox_OutputToken = new System.Windows.Forms.GroupBox();
            this.groupBox_OutputLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_OutputLevel)).BeginInit();
            this.groupBox_OutputToken.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView_AudioOutput
            // 
            this.treeView_AudioOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_AudioOutput.Location = new System.Drawing.Point(3, 15);
            this.treeView_AudioOutput.Name = "treeView_AudioOutput";
            this.treeView_AudioOutput.Size = new System.Drawing.Size(505, 51);
            this.treeView_AudioOutput.TabIndex = 2;
            // 
            // groupBox_OutputLevel
            // 
            this.groupBox_OutputLevel.Controls.Add(this.labelExt_OutputLevel_MaxValue);
            this.groupBox_OutputLevel.Controls.Add(this.labelExt_OutputLevel_MinValue);
            this.groupBox_OutputLevel.Controls.Add(this.labelExt_OutputLevelMAX);
            this.groupBox_OutputLevel.Controls.Add(this.labelExt_OutputLebel_Min);
            this.groupBox_OutputLevel.Controls.Add(this.trackBar_OutputLevel);
            this.groupBox_OutputLevel.Location = new System.Drawing.Point(12, 213);
            this.groupBox_OutputLevel.Name = "groupBox_OutputLevel";
            this.groupBox_OutputLevel.Size = new System.Drawing.Size(189, 90);
            this.groupBox_OutputLevel.TabIndex = 12;
            this.groupBox_OutputLevel.TabStop = false;
            this.groupBox_OutputLevel.Text = "OutputLevel : XXX";
            // 
            // labelExt_OutputLevel_MaxValue
            // 
            this.labelExt_OutputLevel_MaxValue.AutoSize = true;
            this.labelExt_OutputLevel_MaxValue.Location = new System.Drawing.Point(154, 69);
            this.labelExt_OutputLevel_MaxValue.Name = "labelExt_OutputLevel_MaxValue";
            this.labelExt_OutputLevel_MaxValue.Size = new System.Drawing.Size(26, 12);
            this.labelExt_OutputLevel_MaxValue.TabIndex = 4;
            this.labelExt_OutputLevel_MaxValue.Text = "YYY";
            // 
            // labelExt_OutputLevel_MinValue
            // 
            this.labelExt_OutputLevel_MinValue.AutoSize = true;
            this.labelExt_OutputLevel_MinValue.Location = new System.Drawing.Point(7, 69);
            this.labelExt_OutputLevel_MinValue.Name = "labelExt_OutputLevel_MinValue";
            this.labelExt_OutputLevel_MinValue.Size = new System.Drawing.Size(26, 12);
            this.labelExt_OutputLevel_MinValue.TabIndex = 3;
            this.labelExt_OutputLevel_MinValue.Text = "XXX";
            // 
            // labelExt_OutputLevelMAX
            // 
            this.labelExt_OutputLevelMAX.AutoSize = true;
            this.labelExt_OutputLevelMAX.Location = new System.Drawing.Point(154, 24);
            this.labelExt_OutputLevelMAX.Name = "labelExt_OutputLevelMAX";
            this.labelExt_OutputLevelMAX.Size = new System.Drawing.Size(29, 12);
            this.labelExt_OutputLevelMAX.TabIndex = 2;
            this.labelExt_OutputLevelMAX.Text = "MAX";
            // 
            // labelExt_OutputLebel_Min
            // 
            this.labelExt_OutputLebel_Min.AutoSize = true;
            this.labelExt_OutputLebel_Min.Location = new System.Drawing.Point(6, 24);
            this.labelExt_OutputLebel_Min.Name = "labelExt_OutputLebel_Min";
            this.labelExt_OutputLebel_Min.Size = new System.Drawing.Size(25, 12);
            this.labelExt_OutputLebel_Min.TabIndex = 1;
            this.labelExt_OutputLebel_Min.Text = "MIN";
            // 
            // trackBar_OutputLevel
            // 
            this.trackBar_OutputLevel.LargeChange = 1;
            this.trackBar_OutputLevel.Location = new System.Drawing.Point(6, 36);
            this.trackBar_OutputLevel.Maximum = 3;
            this.trackBar_OutputLevel.Minimum = 1;
            this.trackBar_OutputLevel.Name = "trackBar_OutputLevel";
            this.trackBar_OutputLevel.Size = new System.Drawing.Size(177, 45);
            this.trackBar_OutputLevel.TabIndex = 5;
            this.trackBar_OutputLevel.Value = 2;
            this.trackBar_OutputLevel.ValueChanged += new System.EventHandler(this.trackBar_OutputLevel_ValueChanged);
            // 
            // editControl_ConfigurationEntity1
            // 
            this.editControl_ConfigurationEntity1.Location = new System.Drawing.Point(12, 12);
            this.editControl_ConfigurationEntity1.Name = "editControl_ConfigurationEntity1";
            this.editControl_ConfigurationEntity1.Size = new System.Drawing.Size(511, 95);
            this.editControl_ConfigurationEntity1.TabIndex = 8;
            this.editControl_ConfigurationEntity1.Text_Name = "";
            this.editControl_ConfigurationEntity1.Text_token = "";
            this.editControl_ConfigurationEntity1.Text_UseCount = "";
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(448, 309);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 14;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // textBoxExt_SendPrimacy
            // 
            this.textBoxExt_SendPrimacy.Location = new System.Drawing.Point(102, 188);
            this.textBoxExt_SendPrimacy.Name = "textBoxExt_SendPrimacy";
            this.textBoxExt_SendPrimacy.ReadOnly = true;
            this.textBoxExt_SendPrimacy.Size = new System.Drawing.Size(418, 19);
            this.textBoxExt_SendPrimacy.TabIndex = 11;
            this.textBoxExt_SendPrimacy.TabStop = false;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(367, 309);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 13;
            this.button_OK.Text = "Update";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // labelExt_SendPrimacy
            // 
            this.labelExt_SendPrimacy.AutoSize = true;
            this.labelExt_SendPrimacy.Location = new System.Drawing.Point(19, 191);
            this.labelExt_SendPrimacy.Name = "labelExt_SendPrimacy";
            this.labelExt_SendPrimacy.Size = new System.Drawing.Size(77, 12);
            this.labelExt_SendPrimacy.TabIndex = 9;
            this.labelExt_SendPrimacy.Text = "SendPrimacy :";
            // 
            // groupBox_OutputToken
            // 
            this.groupBox_OutputToken.Controls.Add(this.treeView_AudioOutput);
            this.groupBox_OutputToken.Location = new System.Drawing.Point(12, 113);
            this.groupBox_OutputToken.Name = "groupBox_OutputToken";
            this.groupBox_OutputToken.Size = new System.Drawing.Size(511, 69);
            this.groupBox_OutputToken.TabIndex = 10;
            this.groupBox_OutputToken.TabStop = false;
            this.groupBox_OutputToken.Text = "OutputToken : XXX";
            // 
            // Edit_AudioOutputFormT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 337);
            this.Controls.Add(this.groupBox_OutputLevel);
            this.Controls.Add(this.editControl_ConfigurationEntity1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.textBoxExt_SendPrimacy);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.labelExt_SendPrimacy);
            this.Controls.Add(this.groupBox_OutputToken);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Edit_AudioOutputFormT";
            this.Text = "Edit AudioOutputConfiguration";
            this.groupBox_OutputLevel.ResumeLayout(false);
            this.groupBox_OutputLevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_OutputLevel)).EndInit();
            this.groupBox_OutputToken.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView treeView_AudioOutput;
        private System.Windows.Forms.GroupBox groupBox_OutputLevel;
        private Common.LabelExt labelExt_OutputLevel_MaxValue;
        private Common.LabelExt labelExt_OutputLevel_MinValue;
        private Common.LabelExt labelExt_OutputLevelMAX;
        private Common.LabelExt labelExt_OutputLebel_Min;
        private System.Windows.Forms.TrackBar trackBar_OutputLevel;
        private Common.EditControl_ConfigurationEntity editControl_ConfigurationEntity1;
        private System.Windows.Forms.Button button_Cancel;
        private Common.TextBoxExt textBoxExt_SendPrimacy;
        private System.Windows.Forms.Button button_OK;
        private Common.LabelExt labelExt_SendPrimacy;
        private System.Windows.Forms.GroupBox groupBox_OutputToken;
    }
}
