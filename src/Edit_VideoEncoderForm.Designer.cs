namespace ONVIFConfigurationTool
{
    partial class Edit_VideoEncoderForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.editControl_ConfigurationEntity1 = new ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity();
            this.labelExt_Encoding = new ONVIFConfigurationTool.Common.LabelExt();
            this.comboBoxExt_Encoding = new ONVIFConfigurationTool.Common.ComboBoxExt();
            this.groupBox_EncodingInformation = new System.Windows.Forms.GroupBox();
            this.labelExt_Resolution = new ONVIFConfigurationTool.Common.LabelExt();
            this.comboBoxExt_Resolution = new ONVIFConfigurationTool.Common.ComboBoxExt();
            this.groupBox_RateControl = new System.Windows.Forms.GroupBox();
            this.labelExt_FrameRateLimit = new ONVIFConfigurationTool.Common.LabelExt();
            this.numericUpDown_FrameRateLimit = new System.Windows.Forms.NumericUpDown();
            this.labelExt_EncodingInterval = new ONVIFConfigurationTool.Common.LabelExt();
            this.numericUpDown_EncodingInterval = new System.Windows.Forms.NumericUpDown();
            this.labelExt_BitrateLimit = new ONVIFConfigurationTool.Common.LabelExt();
            this.numericUpDown_BitrateLimit = new System.Windows.Forms.NumericUpDown();
            this.groupBox_Quality = new System.Windows.Forms.GroupBox();
            this.labelExt_QualityMIN = new ONVIFConfigurationTool.Common.LabelExt();
            this.labelExt_QualityMAX = new ONVIFConfigurationTool.Common.LabelExt();
            this.trackBar_Quality = new System.Windows.Forms.TrackBar();
            this.labelExt_Quality_MinValue = new ONVIFConfigurationTool.Common.LabelExt();
            this.labelExt_Quality_MaxValue = new ONVIFConfigurationTool.Common.LabelExt();
            this.labelExt_GovLength = new ONVIFConfigurationTool.Common.LabelExt();
            this.numericUpDown_GovLength = new System.Windows.Forms.NumericUpDown();
            this.labelExt_Profile = new ONVIFConfigurationTool.Common.LabelExt();
            this.comboBoxExt_Profile = new ONVIFConfigurationTool.Common.ComboBoxExt();
            this.editControl_MulticastSettings1 = new ONVIFConfigurationTool.Common.EditControl_MulticastSettings();
            this.labelExt_SessionTimeout = new ONVIFConfigurationTool.Common.LabelExt();
            this.textBoxExt_SessionTimeout = new ONVIFConfigurationTool.Common.TextBoxExt();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FrameRateLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EncodingInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BitrateLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GovLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Quality)).BeginInit();
            this.groupBox_EncodingInformation.SuspendLayout();
            this.groupBox_RateControl.SuspendLayout();
            this.groupBox_Quality.SuspendLayout();
            this.SuspendLayout();
            // 
            // editControl_ConfigurationEntity1
            // 
            this.editControl_ConfigurationEntity1.Location = new System.Drawing.Point(12, 12);
            this.editControl_ConfigurationEntity1.Name = "editControl_ConfigurationEntity1";
            this.editControl_ConfigurationEntity1.Size = new System.Drawing.Size(511, 95);
            this.editControl_ConfigurationEntity1.Text_Name = "";
            this.editControl_ConfigurationEntity1.Text_token = "";
            this.editControl_ConfigurationEntity1.Text_UseCount = "";
            this.editControl_ConfigurationEntity1.TabIndex = 0;
            // 
            // labelExt_Encoding
            // 
            this.labelExt_Encoding.AutoSize = true;
            this.labelExt_Encoding.Location = new System.Drawing.Point(18, 116);
            this.labelExt_Encoding.Name = "labelExt_Encoding";
            this.labelExt_Encoding.Size = new System.Drawing.Size(57, 12);
            this.labelExt_Encoding.TabIndex = 1;
            this.labelExt_Encoding.Text = "Encoding :";
            // 
            // comboBoxExt_Encoding
            // 
            this.comboBoxExt_Encoding.Location = new System.Drawing.Point(82, 113);
            this.comboBoxExt_Encoding.Name = "comboBoxExt_Encoding";
            this.comboBoxExt_Encoding.Size = new System.Drawing.Size(121, 20);
            this.comboBoxExt_Encoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_Encoding.FormattingEnabled = true;
            this.comboBoxExt_Encoding.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_Encoding_SelectedIndexChanged);
            this.comboBoxExt_Encoding.TabIndex = 2;
            // 
            // groupBox_EncodingInformation
            // 
            this.groupBox_EncodingInformation.Location = new System.Drawing.Point(12, 139);
            this.groupBox_EncodingInformation.Name = "groupBox_EncodingInformation";
            this.groupBox_EncodingInformation.Size = new System.Drawing.Size(511, 184);
            this.groupBox_EncodingInformation.Controls.Add(this.labelExt_Resolution);
            this.groupBox_EncodingInformation.Controls.Add(this.comboBoxExt_Resolution);
            this.groupBox_EncodingInformation.Controls.Add(this.groupBox_RateControl);
            this.groupBox_EncodingInformation.Controls.Add(this.groupBox_Quality);
            this.groupBox_EncodingInformation.Controls.Add(this.labelExt_GovLength);
            this.groupBox_EncodingInformation.Controls.Add(this.numericUpDown_GovLength);
            this.groupBox_EncodingInformation.Controls.Add(this.labelExt_Profile);
            this.groupBox_EncodingInformation.Controls.Add(this.comboBoxExt_Profile);
            this.groupBox_EncodingInformation.TabStop = false;
            this.groupBox_EncodingInformation.TabIndex = 3;
            this.groupBox_EncodingInformation.Text = "Encoding Settings";
            // 
            // labelExt_Resolution
            // 
            this.labelExt_Resolution.AutoSize = true;
            this.labelExt_Resolution.Location = new System.Drawing.Point(12, 21);
            this.labelExt_Resolution.Name = "labelExt_Resolution";
            this.labelExt_Resolution.Size = new System.Drawing.Size(65, 12);
            this.labelExt_Resolution.TabIndex = 4;
            this.labelExt_Resolution.Text = "Resolution :";
            // 
            // comboBoxExt_Resolution
            // 
            this.comboBoxExt_Resolution.Location = new System.Drawing.Point(87, 18);
            this.comboBoxExt_Resolution.Name = "comboBoxExt_Resolution";
            this.comboBoxExt_Resolution.Size = new System.Drawing.Size(146, 20);
            this.comboBoxExt_Resolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_Resolution.FormattingEnabled = true;
            this.comboBoxExt_Resolution.TabIndex = 5;
            // 
            // groupBox_RateControl
            // 
            this.groupBox_RateControl.Location = new System.Drawing.Point(14, 44);
            this.groupBox_RateControl.Name = "groupBox_RateControl";
            this.groupBox_RateControl.Size = new System.Drawing.Size(240, 100);
            this.groupBox_RateControl.Controls.Add(this.labelExt_FrameRateLimit);
            this.groupBox_RateControl.Controls.Add(this.numericUpDown_FrameRateLimit);
            this.groupBox_RateControl.Controls.Add(this.labelExt_EncodingInterval);
            this.groupBox_RateControl.Controls.Add(this.numericUpDown_EncodingInterval);
            this.groupBox_RateControl.Controls.Add(this.labelExt_BitrateLimit);
            this.groupBox_RateControl.Controls.Add(this.numericUpDown_BitrateLimit);
            this.groupBox_RateControl.TabStop = false;
            this.groupBox_RateControl.TabIndex = 6;
            this.groupBox_RateControl.Text = "RateControl";
            // 
            // labelExt_FrameRateLimit
            // 
            this.labelExt_FrameRateLimit.AutoSize = true;
            this.labelExt_FrameRateLimit.Location = new System.Drawing.Point(16, 22);
            this.labelExt_FrameRateLimit.Name = "labelExt_FrameRateLimit";
            this.labelExt_FrameRateLimit.Size = new System.Drawing.Size(92, 12);
            this.labelExt_FrameRateLimit.TabIndex = 7;
            this.labelExt_FrameRateLimit.Text = "FrameRateLimit :";
            // 
            // numericUpDown_FrameRateLimit
            // 
            this.numericUpDown_FrameRateLimit.Location = new System.Drawing.Point(130, 20);
            this.numericUpDown_FrameRateLimit.Name = "numericUpDown_FrameRateLimit";
            this.numericUpDown_FrameRateLimit.Size = new System.Drawing.Size(89, 19);
            this.numericUpDown_FrameRateLimit.TabIndex = 8;
            // 
            // labelExt_EncodingInterval
            // 
            this.labelExt_EncodingInterval.AutoSize = true;
            this.labelExt_EncodingInterval.Location = new System.Drawing.Point(16, 47);
            this.labelExt_EncodingInterval.Name = "labelExt_EncodingInterval";
            this.labelExt_EncodingInterval.Size = new System.Drawing.Size(98, 12);
            this.labelExt_EncodingInterval.TabIndex = 9;
            this.labelExt_EncodingInterval.Text = "EncodingInterval :";
            // 
            // numericUpDown_EncodingInterval
            // 
            this.numericUpDown_EncodingInterval.Location = new System.Drawing.Point(130, 45);
            this.numericUpDown_EncodingInterval.Name = "numericUpDown_EncodingInterval";
            this.numericUpDown_EncodingInterval.Size = new System.Drawing.Size(89, 19);
            this.numericUpDown_EncodingInterval.TabIndex = 10;
            // 
            // labelExt_BitrateLimit
            // 
            this.labelExt_BitrateLimit.AutoSize = true;
            this.labelExt_BitrateLimit.Location = new System.Drawing.Point(16, 72);
            this.labelExt_BitrateLimit.Name = "labelExt_BitrateLimit";
            this.labelExt_BitrateLimit.Size = new System.Drawing.Size(71, 12);
            this.labelExt_BitrateLimit.TabIndex = 11;
            this.labelExt_BitrateLimit.Text = "BitrateLimit :";
            // 
            // numericUpDown_BitrateLimit
            // 
            this.numericUpDown_BitrateLimit.Location = new System.Drawing.Point(130, 70);
            this.numericUpDown_BitrateLimit.Name = "numericUpDown_BitrateLimit";
            this.numericUpDown_BitrateLimit.Size = new System.Drawing.Size(89, 19);
            this.numericUpDown_BitrateLimit.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericUpDown_BitrateLimit.TabIndex = 12;
            // 
            // groupBox_Quality
            // 
            this.groupBox_Quality.Location = new System.Drawing.Point(265, 44);
            this.groupBox_Quality.Name = "groupBox_Quality";
            this.groupBox_Quality.Size = new System.Drawing.Size(240, 100);
            this.groupBox_Quality.Controls.Add(this.labelExt_QualityMIN);
            this.groupBox_Quality.Controls.Add(this.labelExt_QualityMAX);
            this.groupBox_Quality.Controls.Add(this.trackBar_Quality);
            this.groupBox_Quality.Controls.Add(this.labelExt_Quality_MinValue);
            this.groupBox_Quality.Controls.Add(this.labelExt_Quality_MaxValue);
            this.groupBox_Quality.TabStop = false;
            this.groupBox_Quality.TabIndex = 13;
            this.groupBox_Quality.Text = "Quality : XXX";
            // 
            // labelExt_QualityMIN
            // 
            this.labelExt_QualityMIN.AutoSize = true;
            this.labelExt_QualityMIN.Location = new System.Drawing.Point(6, 24);
            this.labelExt_QualityMIN.Name = "labelExt_QualityMIN";
            this.labelExt_QualityMIN.Size = new System.Drawing.Size(25, 12);
            this.labelExt_QualityMIN.TabIndex = 14;
            this.labelExt_QualityMIN.Text = "MIN";
            // 
            // labelExt_QualityMAX
            // 
            this.labelExt_QualityMAX.AutoSize = true;
            this.labelExt_QualityMAX.Location = new System.Drawing.Point(205, 24);
            this.labelExt_QualityMAX.Name = "labelExt_QualityMAX";
            this.labelExt_QualityMAX.Size = new System.Drawing.Size(29, 12);
            this.labelExt_QualityMAX.TabIndex = 15;
            this.labelExt_QualityMAX.Text = "MAX";
            // 
            // trackBar_Quality
            // 
            this.trackBar_Quality.Location = new System.Drawing.Point(6, 36);
            this.trackBar_Quality.Name = "trackBar_Quality";
            this.trackBar_Quality.Size = new System.Drawing.Size(228, 45);
            this.trackBar_Quality.LargeChange = 1;
            this.trackBar_Quality.ValueChanged += new System.EventHandler(this.trackBar_Quality_ValueChanged);
            this.trackBar_Quality.TabIndex = 16;
            // 
            // labelExt_Quality_MinValue
            // 
            this.labelExt_Quality_MinValue.AutoSize = true;
            this.labelExt_Quality_MinValue.Location = new System.Drawing.Point(6, 71);
            this.labelExt_Quality_MinValue.Name = "labelExt_Quality_MinValue";
            this.labelExt_Quality_MinValue.Size = new System.Drawing.Size(26, 12);
            this.labelExt_Quality_MinValue.TabIndex = 17;
            this.labelExt_Quality_MinValue.Text = "XXX";
            // 
            // labelExt_Quality_MaxValue
            // 
            this.labelExt_Quality_MaxValue.AutoSize = true;
            this.labelExt_Quality_MaxValue.Location = new System.Drawing.Point(208, 71);
            this.labelExt_Quality_MaxValue.Name = "labelExt_Quality_MaxValue";
            this.labelExt_Quality_MaxValue.Size = new System.Drawing.Size(26, 12);
            this.labelExt_Quality_MaxValue.TabIndex = 18;
            this.labelExt_Quality_MaxValue.Text = "YYY";
            // 
            // labelExt_GovLength
            // 
            this.labelExt_GovLength.AutoSize = true;
            this.labelExt_GovLength.Location = new System.Drawing.Point(16, 157);
            this.labelExt_GovLength.Name = "labelExt_GovLength";
            this.labelExt_GovLength.Size = new System.Drawing.Size(65, 12);
            this.labelExt_GovLength.TabIndex = 19;
            this.labelExt_GovLength.Text = "GovLength :";
            // 
            // numericUpDown_GovLength
            // 
            this.numericUpDown_GovLength.Location = new System.Drawing.Point(130, 155);
            this.numericUpDown_GovLength.Name = "numericUpDown_GovLength";
            this.numericUpDown_GovLength.Size = new System.Drawing.Size(89, 19);
            this.numericUpDown_GovLength.TabIndex = 20;
            // 
            // labelExt_Profile
            // 
            this.labelExt_Profile.AutoSize = true;
            this.labelExt_Profile.Location = new System.Drawing.Point(267, 157);
            this.labelExt_Profile.Name = "labelExt_Profile";
            this.labelExt_Profile.Size = new System.Drawing.Size(44, 12);
            this.labelExt_Profile.TabIndex = 21;
            this.labelExt_Profile.Text = "Profile :";
            // 
            // comboBoxExt_Profile
            // 
            this.comboBoxExt_Profile.Location = new System.Drawing.Point(340, 154);
            this.comboBoxExt_Profile.Name = "comboBoxExt_Profile";
            this.comboBoxExt_Profile.Size = new System.Drawing.Size(121, 20);
            this.comboBoxExt_Profile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_Profile.FormattingEnabled = true;
            this.comboBoxExt_Profile.TabIndex = 22;
            // 
            // editControl_MulticastSettings1
            // 
            this.editControl_MulticastSettings1.Location = new System.Drawing.Point(12, 329);
            this.editControl_MulticastSettings1.Name = "editControl_MulticastSettings1";
            this.editControl_MulticastSettings1.Size = new System.Drawing.Size(406, 174);
            this.editControl_MulticastSettings1.TabIndex = 23;
            // 
            // labelExt_SessionTimeout
            // 
            this.labelExt_SessionTimeout.AutoSize = true;
            this.labelExt_SessionTimeout.Location = new System.Drawing.Point(18, 512);
            this.labelExt_SessionTimeout.Name = "labelExt_SessionTimeout";
            this.labelExt_SessionTimeout.Size = new System.Drawing.Size(92, 12);
            this.labelExt_SessionTimeout.TabIndex = 24;
            this.labelExt_SessionTimeout.Text = "SessionTimeout :";
            // 
            // textBoxExt_SessionTimeout
            // 
            this.textBoxExt_SessionTimeout.Location = new System.Drawing.Point(116, 509);
            this.textBoxExt_SessionTimeout.Name = "textBoxExt_SessionTimeout";
            this.textBoxExt_SessionTimeout.Size = new System.Drawing.Size(100, 19);
            this.textBoxExt_SessionTimeout.ReadOnly = true;
            this.textBoxExt_SessionTimeout.TabStop = false;
            this.textBoxExt_SessionTimeout.TabIndex = 25;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(367, 534);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            this.button_OK.TabIndex = 26;
            this.button_OK.Text = "Update";
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(448, 534);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.TabIndex = 27;
            this.button_Cancel.Text = "Cancel";
            // 
            // Edit_VideoEncoderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 565);
            this.Controls.Add(this.editControl_ConfigurationEntity1);
            this.Controls.Add(this.labelExt_Encoding);
            this.Controls.Add(this.comboBoxExt_Encoding);
            this.Controls.Add(this.groupBox_EncodingInformation);
            this.Controls.Add(this.editControl_MulticastSettings1);
            this.Controls.Add(this.labelExt_SessionTimeout);
            this.Controls.Add(this.textBoxExt_SessionTimeout);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Edit_VideoEncoderForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Edit VideoEncoderConfiguration";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FrameRateLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EncodingInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BitrateLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GovLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Quality)).EndInit();
            this.groupBox_EncodingInformation.ResumeLayout(false);
            this.groupBox_EncodingInformation.PerformLayout();
            this.groupBox_RateControl.ResumeLayout(false);
            this.groupBox_RateControl.PerformLayout();
            this.groupBox_Quality.ResumeLayout(false);
            this.groupBox_Quality.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity editControl_ConfigurationEntity1;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_Encoding;
        private ONVIFConfigurationTool.Common.ComboBoxExt comboBoxExt_Encoding;
        private System.Windows.Forms.GroupBox groupBox_EncodingInformation;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_Resolution;
        private ONVIFConfigurationTool.Common.ComboBoxExt comboBoxExt_Resolution;
        private System.Windows.Forms.GroupBox groupBox_RateControl;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_FrameRateLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_FrameRateLimit;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_EncodingInterval;
        private System.Windows.Forms.NumericUpDown numericUpDown_EncodingInterval;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_BitrateLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_BitrateLimit;
        private System.Windows.Forms.GroupBox groupBox_Quality;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_QualityMIN;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_QualityMAX;
        private System.Windows.Forms.TrackBar trackBar_Quality;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_Quality_MinValue;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_Quality_MaxValue;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_GovLength;
        private System.Windows.Forms.NumericUpDown numericUpDown_GovLength;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_Profile;
        private ONVIFConfigurationTool.Common.ComboBoxExt comboBoxExt_Profile;
        private ONVIFConfigurationTool.Common.EditControl_MulticastSettings editControl_MulticastSettings1;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_SessionTimeout;
        private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_SessionTimeout;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
