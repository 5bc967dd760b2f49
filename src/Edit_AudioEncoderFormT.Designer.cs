namespace ONVIFConfigurationTool
{
    partial class Edit_AudioEncoderFormT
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
            this.groupBox_EncodingInformation = new System.Windows.Forms.GroupBox();
            this.comboBoxExt_SampleRate = new ONVIFConfigurationTool.Common.ComboBoxExt();
            this.labelExt_SampleRate = new ONVIFConfigurationTool.Common.LabelExt();
            this.comboBoxExt_Bitrate = new ONVIFConfigurationTool.Common.ComboBoxExt();
            this.labelExt_Bitrate = new ONVIFConfigurationTool.Common.LabelExt();
            this.comboBoxExt_Encoding = new ONVIFConfigurationTool.Common.ComboBoxExt();
            this.labelExt_Encoding = new ONVIFConfigurationTool.Common.LabelExt();
            this.editControl_ConfigurationEntity1 = new ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_enable = new System.Windows.Forms.CheckBox();
            this.textBoxExt_AutoStart = new ONVIFConfigurationTool.Common.TextBoxExt();
            this.labelExt_AutoStart = new ONVIFConfigurationTool.Common.LabelExt();
            this.numericUpDown_TTL = new System.Windows.Forms.NumericUpDown();
            this.labelExt_TTL = new ONVIFConfigurationTool.Common.LabelExt();
            this.numericUpDown_Port = new System.Windows.Forms.NumericUpDown();
            this.labelExt_Port = new ONVIFConfigurationTool.Common.LabelExt();
            this.textBoxExt_IPv6Address = new ONVIFConfigurationTool.Common.TextBoxExt();
            this.labelExt_IPv6Address = new ONVIFConfigurationTool.Common.LabelExt();
            this.textBoxExt_IPv4_4 = new ONVIFConfigurationTool.Common.TextBoxExt();
            this.textBoxExt_IPv4_3 = new ONVIFConfigurationTool.Common.TextBoxExt();
            this.textBoxExt_IPv4_2 = new ONVIFConfigurationTool.Common.TextBoxExt();
            this.textBoxExt_IPv4_1 = new ONVIFConfigurationTool.Common.TextBoxExt();
            this.labelExt_IPv4Address = new ONVIFConfigurationTool.Common.LabelExt();
            this.comboBox_IPType = new ONVIFConfigurationTool.Common.ComboBoxExt();
            this.labelExt_IPType = new ONVIFConfigurationTool.Common.LabelExt();
            this.groupBox_EncodingInformation.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TTL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_EncodingInformation
            // 
            this.groupBox_EncodingInformation.Controls.Add(this.comboBoxExt_SampleRate);
            this.groupBox_EncodingInformation.Controls.Add(this.labelExt_SampleRate);
            this.groupBox_EncodingInformation.Controls.Add(this.comboBoxExt_Bitrate);
            this.groupBox_EncodingInformation.Controls.Add(this.labelExt_Bitrate);
            this.groupBox_EncodingInformation.Location = new System.Drawing.Point(12, 139);
            this.groupBox_EncodingInformation.Name = "groupBox_EncodingInformation";
            this.groupBox_EncodingInformation.Size = new System.Drawing.Size(442, 51);
            this.groupBox_EncodingInformation.TabIndex = 11;
            this.groupBox_EncodingInformation.TabStop = false;
            this.groupBox_EncodingInformation.Text = "Encoding Settings";
            // 
            // comboBoxExt_SampleRate
            // 
            this.comboBoxExt_SampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_SampleRate.FormattingEnabled = true;
            this.comboBoxExt_SampleRate.Location = new System.Drawing.Point(300, 18);
            this.comboBoxExt_SampleRate.Name = "comboBoxExt_SampleRate";
            this.comboBoxExt_SampleRate.Size = new System.Drawing.Size(121, 20);
            this.comboBoxExt_SampleRate.TabIndex = 3;
            // 
            // labelExt_SampleRate
            // 
            this.labelExt_SampleRate.AutoSize = true;
            this.labelExt_SampleRate.Location = new System.Drawing.Point(218, 21);
            this.labelExt_SampleRate.Name = "labelExt_SampleRate";
            this.labelExt_SampleRate.Size = new System.Drawing.Size(72, 12);
            this.labelExt_SampleRate.TabIndex = 3;
            this.labelExt_SampleRate.Text = "SampleRate :";
            // 
            // comboBoxExt_Bitrate
            // 
            this.comboBoxExt_Bitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_Bitrate.FormattingEnabled = true;
            this.comboBoxExt_Bitrate.Location = new System.Drawing.Point(70, 18);
            this.comboBoxExt_Bitrate.Name = "comboBoxExt_Bitrate";
            this.comboBoxExt_Bitrate.Size = new System.Drawing.Size(121, 20);
            this.comboBoxExt_Bitrate.TabIndex = 2;
            // 
            // labelExt_Bitrate
            // 
            this.labelExt_Bitrate.AutoSize = true;
            this.labelExt_Bitrate.Location = new System.Drawing.Point(12, 21);
            this.labelExt_Bitrate.Name = "labelExt_Bitrate";
            this.labelExt_Bitrate.Size = new System.Drawing.Size(46, 12);
            this.labelExt_Bitrate.TabIndex = 0;
            this.labelExt_Bitrate.Text = "Bitrate :";
            // 
            // comboBoxExt_Encoding
            // 
            this.comboBoxExt_Encoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_Encoding.FormattingEnabled = true;
            this.comboBoxExt_Encoding.Location = new System.Drawing.Point(82, 113);
            this.comboBoxExt_Encoding.Name = "comboBoxExt_Encoding";
            this.comboBoxExt_Encoding.Size = new System.Drawing.Size(121, 20);
            this.comboBoxExt_Encoding.TabIndex = 9;
            this.comboBoxExt_Encoding.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_Encoding_SelectedIndexChanged);
            // 
            // labelExt_Encoding
            // 
            this.labelExt_Encoding.AutoSize = true;
            this.labelExt_Encoding.Location = new System.Drawing.Point(18, 116);
            this.labelExt_Encoding.Name = "labelExt_Encoding";
            this.labelExt_Encoding.Size = new System.Drawing.Size(57, 12);
            this.labelExt_Encoding.TabIndex = 10;
            this.labelExt_Encoding.Text = "Encoding :";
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
            this.button_Cancel.Location = new System.Drawing.Point(448, 375);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 15;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(367, 375);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 14;
            this.button_OK.Text = "Update";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_enable);
            this.groupBox1.Controls.Add(this.textBoxExt_AutoStart);
            this.groupBox1.Controls.Add(this.labelExt_AutoStart);
            this.groupBox1.Controls.Add(this.numericUpDown_TTL);
            this.groupBox1.Controls.Add(this.labelExt_TTL);
            this.groupBox1.Controls.Add(this.numericUpDown_Port);
            this.groupBox1.Controls.Add(this.labelExt_Port);
            this.groupBox1.Controls.Add(this.textBoxExt_IPv6Address);
            this.groupBox1.Controls.Add(this.labelExt_IPv6Address);
            this.groupBox1.Controls.Add(this.textBoxExt_IPv4_4);
            this.groupBox1.Controls.Add(this.textBoxExt_IPv4_3);
            this.groupBox1.Controls.Add(this.textBoxExt_IPv4_2);
            this.groupBox1.Controls.Add(this.textBoxExt_IPv4_1);
            this.groupBox1.Controls.Add(this.labelExt_IPv4Address);
            this.groupBox1.Controls.Add(this.comboBox_IPType);
            this.groupBox1.Controls.Add(this.labelExt_IPType);
            this.groupBox1.Location = new System.Drawing.Point(12, 196);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(421, 170);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Multicast Setting";
            // 
            // checkBox_enable
            // 
            this.checkBox_enable.AutoSize = true;
            this.checkBox_enable.Location = new System.Drawing.Point(13, 21);
            this.checkBox_enable.Name = "checkBox_enable";
            this.checkBox_enable.Size = new System.Drawing.Size(63, 16);
            this.checkBox_enable.TabIndex = 15;
            this.checkBox_enable.Text = "enabled";
            this.checkBox_enable.UseVisualStyleBackColor = true;
            this.checkBox_enable.CheckedChanged += new System.EventHandler(this.checkBox_enable_CheckedChanged);
            // 
            // textBoxExt_AutoStart
            // 
            this.textBoxExt_AutoStart.Location = new System.Drawing.Point(115, 144);
            this.textBoxExt_AutoStart.Name = "textBoxExt_AutoStart";
            this.textBoxExt_AutoStart.ReadOnly = true;
            this.textBoxExt_AutoStart.Size = new System.Drawing.Size(126, 19);
            this.textBoxExt_AutoStart.TabIndex = 27;
            this.textBoxExt_AutoStart.TabStop = false;
            // 
            // labelExt_AutoStart
            // 
            this.labelExt_AutoStart.AutoSize = true;
            this.labelExt_AutoStart.Location = new System.Drawing.Point(13, 147);
            this.labelExt_AutoStart.Name = "labelExt_AutoStart";
            this.labelExt_AutoStart.Size = new System.Drawing.Size(60, 12);
            this.labelExt_AutoStart.TabIndex = 29;
            this.labelExt_AutoStart.Text = "AutoStart :";
            // 
            // numericUpDown_TTL
            // 
            this.numericUpDown_TTL.Location = new System.Drawing.Point(284, 119);
            this.numericUpDown_TTL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_TTL.Name = "numericUpDown_TTL";
            this.numericUpDown_TTL.Size = new System.Drawing.Size(115, 19);
            this.numericUpDown_TTL.TabIndex = 25;
            // 
            // labelExt_TTL
            // 
            this.labelExt_TTL.AutoSize = true;
            this.labelExt_TTL.Location = new System.Drawing.Point(247, 121);
            this.labelExt_TTL.Name = "labelExt_TTL";
            this.labelExt_TTL.Size = new System.Drawing.Size(31, 12);
            this.labelExt_TTL.TabIndex = 28;
            this.labelExt_TTL.Text = "TTL :";
            // 
            // numericUpDown_Port
            // 
            this.numericUpDown_Port.Location = new System.Drawing.Point(115, 119);
            this.numericUpDown_Port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_Port.Name = "numericUpDown_Port";
            this.numericUpDown_Port.Size = new System.Drawing.Size(126, 19);
            this.numericUpDown_Port.TabIndex = 24;
            // 
            // labelExt_Port
            // 
            this.labelExt_Port.AutoSize = true;
            this.labelExt_Port.Location = new System.Drawing.Point(13, 121);
            this.labelExt_Port.Name = "labelExt_Port";
            this.labelExt_Port.Size = new System.Drawing.Size(32, 12);
            this.labelExt_Port.TabIndex = 26;
            this.labelExt_Port.Text = "Port :";
            // 
            // textBoxExt_IPv6Address
            // 
            this.textBoxExt_IPv6Address.Location = new System.Drawing.Point(115, 94);
            this.textBoxExt_IPv6Address.MaxLength = 512;
            this.textBoxExt_IPv6Address.Name = "textBoxExt_IPv6Address";
            this.textBoxExt_IPv6Address.Size = new System.Drawing.Size(284, 19);
            this.textBoxExt_IPv6Address.TabIndex = 22;
            // 
            // labelExt_IPv6Address
            // 
            this.labelExt_IPv6Address.AutoSize = true;
            this.labelExt_IPv6Address.Location = new System.Drawing.Point(13, 97);
            this.labelExt_IPv6Address.Name = "labelExt_IPv6Address";
            this.labelExt_IPv6Address.Size = new System.Drawing.Size(79, 12);
            this.labelExt_IPv6Address.TabIndex = 23;
            this.labelExt_IPv6Address.Text = "IPv6 Address :";
            // 
            // textBoxExt_IPv4_4
            // 
            this.textBoxExt_IPv4_4.Location = new System.Drawing.Point(214, 69);
            this.textBoxExt_IPv4_4.MaxLength = 3;
            this.textBoxExt_IPv4_4.Name = "textBoxExt_IPv4_4";
            this.textBoxExt_IPv4_4.Size = new System.Drawing.Size(27, 19);
            this.textBoxExt_IPv4_4.TabIndex = 21;
            // 
            // textBoxExt_IPv4_3
            // 
            this.textBoxExt_IPv4_3.Location = new System.Drawing.Point(181, 69);
            this.textBoxExt_IPv4_3.MaxLength = 3;
            this.textBoxExt_IPv4_3.Name = "textBoxExt_IPv4_3";
            this.textBoxExt_IPv4_3.Size = new System.Drawing.Size(27, 19);
            this.textBoxExt_IPv4_3.TabIndex = 20;
            // 
            // textBoxExt_IPv4_2
            // 
            this.textBoxExt_IPv4_2.Location = new System.Drawing.Point(148, 69);
            this.textBoxExt_IPv4_2.MaxLength = 3;
            this.textBoxExt_IPv4_2.Name = "textBoxExt_IPv4_2";
            this.textBoxExt_IPv4_2.Size = new System.Drawing.Size(27, 19);
            this.textBoxExt_IPv4_2.TabIndex = 19;
            // 
            // textBoxExt_IPv4_1
            // 
            this.textBoxExt_IPv4_1.Location = new System.Drawing.Point(115, 69);
            this.textBoxExt_IPv4_1.MaxLength = 3;
            this.textBoxExt_IPv4_1.Name = "textBoxExt_IPv4_1";
            this.textBoxExt_IPv4_1.Size = new System.Drawing.Size(27, 19);
            this.textBoxExt_IPv4_1.TabIndex = 18;
            // 
            // labelExt_IPv4Address
            // 
            this.labelExt_IPv4Address.AutoSize = true;
            this.labelExt_IPv4Address.Location = new System.Drawing.Point(13, 72);
            this.labelExt_IPv4Address.Name = "labelExt_IPv4Address";
            this.labelExt_IPv4Address.Size = new System.Drawing.Size(79, 12);
            this.labelExt_IPv4Address.TabIndex = 16;
            this.labelExt_IPv4Address.Text = "IPv4 Address :";
            // 
            // comboBox_IPType
            // 
            this.comboBox_IPType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_IPType.FormattingEnabled = true;
            this.comboBox_IPType.Location = new System.Drawing.Point(115, 43);
            this.comboBox_IPType.Name = "comboBox_IPType";
            this.comboBox_IPType.Size = new System.Drawing.Size(126, 20);
            this.comboBox_IPType.TabIndex = 17;
            // 
            // labelExt_IPType
            // 
            this.labelExt_IPType.AutoSize = true;
            this.labelExt_IPType.Location = new System.Drawing.Point(13, 46);
            this.labelExt_IPType.Name = "labelExt_IPType";
            this.labelExt_IPType.Size = new System.Drawing.Size(36, 12);
            this.labelExt_IPType.TabIndex = 14;
            this.labelExt_IPType.Text = "Type :";
            // 
            // Edit_AudioEncoderFormT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 407);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox_EncodingInformation);
            this.Controls.Add(this.comboBoxExt_Encoding);
            this.Controls.Add(this.labelExt_Encoding);
            this.Controls.Add(this.editControl_ConfigurationEntity1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Edit_AudioEncoderFormT";
            this.Text = "Edit AudioEncoderConfiguration";
            this.groupBox_EncodingInformation.ResumeLayout(false);
            this.groupBox_EncodingInformation.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TTL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_EncodingInformation;
        private Common.ComboBoxExt comboBoxExt_SampleRate;
        private Common.LabelExt labelExt_SampleRate;
        private Common.ComboBoxExt comboBoxExt_Bitrate;
        private Common.LabelExt labelExt_Bitrate;
        private Common.ComboBoxExt comboBoxExt_Encoding;
        private Common.LabelExt labelExt_Encoding;
        private Common.EditControl_ConfigurationEntity editControl_ConfigurationEntity1;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_enable;
        private Common.TextBoxExt textBoxExt_AutoStart;
        private Common.LabelExt labelExt_AutoStart;
        private System.Windows.Forms.NumericUpDown numericUpDown_TTL;
        private Common.LabelExt labelExt_TTL;
        private System.Windows.Forms.NumericUpDown numericUpDown_Port;
        private Common.LabelExt labelExt_Port;
        private Common.TextBoxExt textBoxExt_IPv6Address;
        private Common.LabelExt labelExt_IPv6Address;
        private Common.TextBoxExt textBoxExt_IPv4_4;
        private Common.TextBoxExt textBoxExt_IPv4_3;
        private Common.TextBoxExt textBoxExt_IPv4_2;
        private Common.TextBoxExt textBoxExt_IPv4_1;
        private Common.LabelExt labelExt_IPv4Address;
        private Common.ComboBoxExt comboBox_IPType;
        private Common.LabelExt labelExt_IPType;
    }
}
