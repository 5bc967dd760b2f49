namespace ONVIFConfigurationTool
{
    partial class Edit_VideoEncoderFormT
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
            this.comboBoxExt_Profile = new ONVIFConfigurationTool.Common.ComboBoxExt();
            this.labelExt_Profile = new ONVIFConfigurationTool.Common.LabelExt();
            this.numericUpDown_GovLength = new System.Windows.Forms.NumericUpDown();
            this.button_OK = new System.Windows.Forms.Button();
            this.labelExt_GovLength = new ONVIFConfigurationTool.Common.LabelExt();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox_EncodingInformation = new System.Windows.Forms.GroupBox();
            this.groupBox_RateControl = new System.Windows.Forms.GroupBox();
            this.comboBoxExt_FrameRateLimit = new System.Windows.Forms.ComboBox();
            this.checkBox_ConstantBitRate = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BitrateLimit = new System.Windows.Forms.NumericUpDown();
            this.labelExt_BitrateLimit = new ONVIFConfigurationTool.Common.LabelExt();
            this.labelExt_FrameRateLimit = new ONVIFConfigurationTool.Common.LabelExt();
            this.groupBox_Quality = new System.Windows.Forms.GroupBox();
            this.labelExt_Quality_MaxValue = new ONVIFConfigurationTool.Common.LabelExt();
            this.labelExt_Quality_MinValue = new ONVIFConfigurationTool.Common.LabelExt();
            this.labelExt_QualityMAX = new ONVIFConfigurationTool.Common.LabelExt();
            this.labelExt_QualityMIN = new ONVIFConfigurationTool.Common.LabelExt();
            this.trackBar_Quality = new System.Windows.Forms.TrackBar();
            this.comboBoxExt_Resolution = new ONVIFConfigurationTool.Common.ComboBoxExt();
            this.labelExt_Resolution = new ONVIFConfigurationTool.Common.LabelExt();
            this.comboBoxExt_Encoding = new ONVIFConfigurationTool.Common.ComboBoxExt();
            this.labelExt_Encoding = new ONVIFConfigurationTool.Common.LabelExt();
            this.editControl_ConfigurationEntity1 = new ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity();
            this.labelExt_IPType = new ONVIFConfigurationTool.Common.LabelExt();
            this.comboBox_IPType = new ONVIFConfigurationTool.Common.ComboBoxExt();
            this.labelExt_IPv4Address = new ONVIFConfigurationTool.Common.LabelExt();
            this.textBoxExt_IPv4_1 = new ONVIFConfigurationTool.Common.TextBoxExt();
            this.textBoxExt_IPv4_2 = new ONVIFConfigurationTool.Common.TextBoxExt();
            this.textBoxExt_IPv4_3 = new ONVIFConfigurationTool.Common.TextBoxExt();
            this.textBoxExt_IPv4_4 = new ONVIFConfigurationTool.Common.TextBoxExt();
            this.labelExt_IPv6Address = new ONVIFConfigurationTool.Common.LabelExt();
            this.textBoxExt_IPv6Address = new ONVIFConfigurationTool.Common.TextBoxExt();
            this.labelExt_Port = new ONVIFConfigurationTool.Common.LabelExt();
            this.numericUpDown_Port = new System.Windows.Forms.NumericUpDown();
            this.labelExt_TTL = new ONVIFConfigurationTool.Common.LabelExt();
            this.numericUpDown_TTL = new System.Windows.Forms.NumericUpDown();
            this.labelExt_AutoStart = new ONVIFConfigurationTool.Common.LabelExt();
            this.textBoxExt_AutoStart = new ONVIFConfigurationTool.Common.TextBoxExt();
            this.checkBox_enable = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GovLength)).BeginInit();
            this.groupBox_EncodingInformation.SuspendLayout();
            this.groupBox_RateControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BitrateLimit)).BeginInit();
            this.groupBox_Quality.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Quality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TTL)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxExt_Profile
            // 
            this.comboBoxExt_Profile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_Profile.FormattingEnabled = true;
            this.comboBoxExt_Profile.Location = new System.Drawing.Point(101, 131);
            this.comboBoxExt_Profile.Name = "comboBoxExt_Profile";
            this.comboBoxExt_Profile.Size = new System.Drawing.Size(89, 20);
            this.comboBoxExt_Profile.TabIndex = 15;
            // 
            // labelExt_Profile
            // 
            this.labelExt_Profile.AutoSize = true;
            this.labelExt_Profile.Location = new System.Drawing.Point(29, 134);
            this.labelExt_Profile.Name = "labelExt_Profile";
            this.labelExt_Profile.Size = new System.Drawing.Size(44, 12);
            this.labelExt_Profile.TabIndex = 2;
            this.labelExt_Profile.Text = "Profile :";
            // 
            // numericUpDown_GovLength
            // 
            this.numericUpDown_GovLength.Location = new System.Drawing.Point(100, 106);
            this.numericUpDown_GovLength.Name = "numericUpDown_GovLength";
            this.numericUpDown_GovLength.Size = new System.Drawing.Size(89, 19);
            this.numericUpDown_GovLength.TabIndex = 14;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(367, 542);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 26;
            this.button_OK.Text = "Update";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // labelExt_GovLength
            // 
            this.labelExt_GovLength.AutoSize = true;
            this.labelExt_GovLength.Location = new System.Drawing.Point(29, 108);
            this.labelExt_GovLength.Name = "labelExt_GovLength";
            this.labelExt_GovLength.Size = new System.Drawing.Size(65, 12);
            this.labelExt_GovLength.TabIndex = 20;
            this.labelExt_GovLength.Text = "GovLength :";
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(448, 542);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 27;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // groupBox_EncodingInformation
            // 
            this.groupBox_EncodingInformation.Controls.Add(this.groupBox_RateControl);
            this.groupBox_EncodingInformation.Controls.Add(this.groupBox_Quality);
            this.groupBox_EncodingInformation.Controls.Add(this.comboBoxExt_Resolution);
            this.groupBox_EncodingInformation.Controls.Add(this.labelExt_Resolution);
            this.groupBox_EncodingInformation.Location = new System.Drawing.Point(12, 192);
            this.groupBox_EncodingInformation.Name = "groupBox_EncodingInformation";
            this.groupBox_EncodingInformation.Size = new System.Drawing.Size(511, 158);
            this.groupBox_EncodingInformation.TabIndex = 23;
            this.groupBox_EncodingInformation.TabStop = false;
            this.groupBox_EncodingInformation.Text = "Encoding Settings";
            // 
            // groupBox_RateControl
            // 
            this.groupBox_RateControl.Controls.Add(this.comboBoxExt_FrameRateLimit);
            this.groupBox_RateControl.Controls.Add(this.checkBox_ConstantBitRate);
            this.groupBox_RateControl.Controls.Add(this.numericUpDown_BitrateLimit);
            this.groupBox_RateControl.Controls.Add(this.labelExt_BitrateLimit);
            this.groupBox_RateControl.Controls.Add(this.labelExt_FrameRateLimit);
            this.groupBox_RateControl.Location = new System.Drawing.Point(14, 44);
            this.groupBox_RateControl.Name = "groupBox_RateControl";
            this.groupBox_RateControl.Size = new System.Drawing.Size(240, 100);
            this.groupBox_RateControl.TabIndex = 4;
            this.groupBox_RateControl.TabStop = false;
            this.groupBox_RateControl.Text = "RateControl";
            // 
            // comboBoxExt_FrameRateLimit
            // 
            this.comboBoxExt_FrameRateLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_FrameRateLimit.FormattingEnabled = true;
            this.comboBoxExt_FrameRateLimit.Location = new System.Drawing.Point(130, 43);
            this.comboBoxExt_FrameRateLimit.Name = "comboBoxExt_FrameRateLimit";
            this.comboBoxExt_FrameRateLimit.Size = new System.Drawing.Size(89, 20);
            this.comboBoxExt_FrameRateLimit.TabIndex = 6;
            // 
            // checkBox_ConstantBitRate
            // 
            this.checkBox_ConstantBitRate.AutoSize = true;
            this.checkBox_ConstantBitRate.Location = new System.Drawing.Point(18, 24);
            this.checkBox_ConstantBitRate.Name = "checkBox_ConstantBitRate";
            this.checkBox_ConstantBitRate.Size = new System.Drawing.Size(109, 16);
            this.checkBox_ConstantBitRate.TabIndex = 5;
            this.checkBox_ConstantBitRate.Text = "ConstantBitRate";
            this.checkBox_ConstantBitRate.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BitrateLimit
            // 
            this.numericUpDown_BitrateLimit.Location = new System.Drawing.Point(130, 69);
            this.numericUpDown_BitrateLimit.Name = "numericUpDown_BitrateLimit";
            this.numericUpDown_BitrateLimit.Size = new System.Drawing.Size(89, 19);
            this.numericUpDown_BitrateLimit.TabIndex = 7;
            // 
            // labelExt_BitrateLimit
            // 
            this.labelExt_BitrateLimit.AutoSize = true;
            this.labelExt_BitrateLimit.Location = new System.Drawing.Point(16, 71);
            this.labelExt_BitrateLimit.Name = "labelExt_BitrateLimit";
            this.labelExt_BitrateLimit.Size = new System.Drawing.Size(71, 12);
            this.labelExt_BitrateLimit.TabIndex = 7;
            this.labelExt_BitrateLimit.Text = "BitrateLimit :";
            // 
            // labelExt_FrameRateLimit
            // 
            this.labelExt_FrameRateLimit.AutoSize = true;
            this.labelExt_FrameRateLimit.Location = new System.Drawing.Point(16, 46);
            this.labelExt_FrameRateLimit.Name = "labelExt_FrameRateLimit";
            this.labelExt_FrameRateLimit.Size = new System.Drawing.Size(92, 12);
            this.labelExt_FrameRateLimit.TabIndex = 0;
            this.labelExt_FrameRateLimit.Text = "FrameRateLimit :";
            // 
            // groupBox_Quality
            // 
            this.groupBox_Quality.Controls.Add(this.labelExt_Quality_MaxValue);
            this.groupBox_Quality.Controls.Add(this.labelExt_Quality_MinValue);
            this.groupBox_Quality.Controls.Add(this.labelExt_QualityMAX);
            this.groupBox_Quality.Controls.Add(this.labelExt_QualityMIN);
            this.groupBox_Quality.Controls.Add(this.trackBar_Quality);
            this.groupBox_Quality.Location = new System.Drawing.Point(265, 44);
            this.groupBox_Quality.Name = "groupBox_Quality";
            this.groupBox_Quality.Size = new System.Drawing.Size(240, 100);
            this.groupBox_Quality.TabIndex = 8;
            this.groupBox_Quality.TabStop = false;
            this.groupBox_Quality.Text = "Quality : XXX";
            // 
            // labelExt_Quality_MaxValue
            // 
            this.labelExt_Quality_MaxValue.AutoSize = true;
            this.labelExt_Quality_MaxValue.Location = new System.Drawing.Point(208, 71);
            this.labelExt_Quality_MaxValue.Name = "labelExt_Quality_MaxValue";
            this.labelExt_Quality_MaxValue.Size = new System.Drawing.Size(26, 12);
            this.labelExt_Quality_MaxValue.TabIndex = 3;
            this.labelExt_Quality_MaxValue.Text = "YYY";
            // 
            // labelExt_Quality_MinValue
            // 
            this.labelExt_Quality_MinValue.AutoSize = true;
            this.labelExt_Quality_MinValue.Location = new System.Drawing.Point(6, 71);
            this.labelExt_Quality_MinValue.Name = "labelExt_Quality_MinValue";
            this.labelExt_Quality_MinValue.Size = new System.Drawing.Size(26, 12);
            this.labelExt_Quality_MinValue.TabIndex = 2;
            this.labelExt_Quality_MinValue.Text = "XXX";
            // 
            // labelExt_QualityMAX
            // 
            this.labelExt_QualityMAX.AutoSize = true;
            this.labelExt_QualityMAX.Location = new System.Drawing.Point(205, 24);
            this.labelExt_QualityMAX.Name = "labelExt_QualityMAX";
            this.labelExt_QualityMAX.Size = new System.Drawing.Size(29, 12);
            this.labelExt_QualityMAX.TabIndex = 1;
            this.labelExt_QualityMAX.Text = "MAX";
            // 
            // labelExt_QualityMIN
            // 
            this.labelExt_QualityMIN.AutoSize = true;
            this.labelExt_QualityMIN.Location = new System.Drawing.Point(6, 24);
            this.labelExt_QualityMIN.Name = "labelExt_QualityMIN";
            this.labelExt_QualityMIN.Size = new System.Drawing.Size(25, 12);
            this.labelExt_QualityMIN.TabIndex = 0;
            this.labelExt_QualityMIN.Text = "MIN";
            // 
            // trackBar_Quality
            // 
            this.trackBar_Quality.LargeChange = 1;
            this.trackBar_Quality.Location = new System.Drawing.Point(6, 36);
            this.trackBar_Quality.Maximum = 9;
            this.trackBar_Quality.Name = "trackBar_Quality";
            this.trackBar_Quality.Size = new System.Drawing.Size(228, 45);
            this.trackBar_Quality.TabIndex = 9;
            this.trackBar_Quality.Value = 4;
            this.trackBar_Quality.ValueChanged += new System.EventHandler(this.trackBar_Quality_ValueChanged);
            // 
            // comboBoxExt_Resolution
            // 
            this.comboBoxExt_Resolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_Resolution.FormattingEnabled = true;
            this.comboBoxExt_Resolution.Location = new System.Drawing.Point(87, 18);
            this.comboBoxExt_Resolution.Name = "comboBoxExt_Resolution";
            this.comboBoxExt_Resolution.Size = new System.Drawing.Size(146, 20);
            this.comboBoxExt_Resolution.TabIndex = 3;
            // 
            // labelExt_Resolution
            // 
            this.labelExt_Resolution.AutoSize = true;
            this.labelExt_Resolution.Location = new System.Drawing.Point(12, 21);
            this.labelExt_Resolution.Name = "labelExt_Resolution";
            this.labelExt_Resolution.Size = new System.Drawing.Size(65, 12);
            this.labelExt_Resolution.TabIndex = 0;
            this.labelExt_Resolution.Text = "Resolution :";
            // 
            // comboBoxExt_Encoding
            // 
            this.comboBoxExt_Encoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_Encoding.FormattingEnabled = true;
            this.comboBoxExt_Encoding.Location = new System.Drawing.Point(81, 166);
            this.comboBoxExt_Encoding.Name = "comboBoxExt_Encoding";
            this.comboBoxExt_Encoding.Size = new System.Drawing.Size(121, 20);
            this.comboBoxExt_Encoding.TabIndex = 21;
            this.comboBoxExt_Encoding.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_Encoding_SelectedIndexChanged);
            // 
            // labelExt_Encoding
            // 
            this.labelExt_Encoding.AutoSize = true;
            this.labelExt_Encoding.Location = new System.Drawing.Point(18, 169);
            this.labelExt_Encoding.Name = "labelExt_Encoding";
            this.labelExt_Encoding.Size = new System.Drawing.Size(57, 12);
            this.labelExt_Encoding.TabIndex = 22;
            this.labelExt_Encoding.Text = "Encoding :";
            // 
            // editControl_ConfigurationEntity1
            // 
            this.editControl_ConfigurationEntity1.Location = new System.Drawing.Point(12, 12);
            this.editControl_ConfigurationEntity1.Name = "editControl_ConfigurationEntity1";
            this.editControl_ConfigurationEntity1.Size = new System.Drawing.Size(511, 148);
            this.editControl_ConfigurationEntity1.TabIndex = 0;
            this.editControl_ConfigurationEntity1.Text_Name = "";
            this.editControl_ConfigurationEntity1.Text_token = "";
            this.editControl_ConfigurationEntity1.Text_UseCount = "";
            // 
            // labelExt_IPType
            // 
            this.labelExt_IPType.AutoSize = true;
            this.labelExt_IPType.Location = new System.Drawing.Point(17, 43);
            this.labelExt_IPType.Name = "labelExt_IPType";
            this.labelExt_IPType.Size = new System.Drawing.Size(36, 12);
            this.labelExt_IPType.TabIndex = 14;
            this.labelExt_IPType.Text = "Type :";
            // 
            // comboBox_IPType
            // 
            this.comboBox_IPType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_IPType.FormattingEnabled = true;
            this.comboBox_IPType.Location = new System.Drawing.Point(119, 40);
            this.comboBox_IPType.Name = "comboBox_IPType";
            this.comboBox_IPType.Size = new System.Drawing.Size(126, 20);
            this.comboBox_IPType.TabIndex = 17;
            // 
            // labelExt_IPv4Address
            // 
            this.labelExt_IPv4Address.AutoSize = true;
            this.labelExt_IPv4Address.Location = new System.Drawing.Point(17, 69);
            this.labelExt_IPv4Address.Name = "labelExt_IPv4Address";
            this.labelExt_IPv4Address.Size = new System.Drawing.Size(79, 12);
            this.labelExt_IPv4Address.TabIndex = 16;
            this.labelExt_IPv4Address.Text = "IPv4 Address :";
            // 
            // textBoxExt_IPv4_1
            // 
            this.textBoxExt_IPv4_1.Location = new System.Drawing.Point(119, 66);
            this.textBoxExt_IPv4_1.MaxLength = 3;
            this.textBoxExt_IPv4_1.Name = "textBoxExt_IPv4_1";
            this.textBoxExt_IPv4_1.Size = new System.Drawing.Size(27, 19);
            this.textBoxExt_IPv4_1.TabIndex = 18;
            // 
            // textBoxExt_IPv4_2
            // 
            this.textBoxExt_IPv4_2.Location = new System.Drawing.Point(152, 66);
            this.textBoxExt_IPv4_2.MaxLength = 3;
            this.textBoxExt_IPv4_2.Name = "textBoxExt_IPv4_2";
            this.textBoxExt_IPv4_2.Size = new System.Drawing.Size(27, 19);
            this.textBoxExt_IPv4_2.TabIndex = 19;
            // 
            // textBoxExt_IPv4_3
            // 
            this.textBoxExt_IPv4_3.Location = new System.Drawing.Point(185, 66);
            this.textBoxExt_IPv4_3.MaxLength = 3;
            this.textBoxExt_IPv4_3.Name = "textBoxExt_IPv4_3";
            this.textBoxExt_IPv4_3.Size = new System.Drawing.Size(27, 19);
            this.textBoxExt_IPv4_3.TabIndex = 20;
            // 
            // textBoxExt_IPv4_4
            // 
            this.textBoxExt_IPv4_4.Location = new System.Drawing.Point(218, 66);
            this.textBoxExt_IPv4_4.MaxLength = 3;
            this.textBoxExt_IPv4_4.Name = "textBoxExt_IPv4_4";
            this.textBoxExt_IPv4_4.Size = new System.Drawing.Size(27, 19);
            this.textBoxExt_IPv4_4.TabIndex = 21;
            // 
            // labelExt_IPv6Address
            // 
            this.labelExt_IPv6Address.AutoSize = true;
            this.labelExt_IPv6Address.Location = new System.Drawing.Point(17, 94);
            this.labelExt_IPv6Address.Name = "labelExt_IPv6Address";
            this.labelExt_IPv6Address.Size = new System.Drawing.Size(79, 12);
            this.labelExt_IPv6Address.TabIndex = 23;
            this.labelExt_IPv6Address.Text = "IPv6 Address :";
            // 
            // textBoxExt_IPv6Address
            // 
            this.textBoxExt_IPv6Address.Location = new System.Drawing.Point(119, 91);
            this.textBoxExt_IPv6Address.MaxLength = 512;
            this.textBoxExt_IPv6Address.Name = "textBoxExt_IPv6Address";
            this.textBoxExt_IPv6Address.Size = new System.Drawing.Size(284, 19);
            this.textBoxExt_IPv6Address.TabIndex = 22;
            // 
            // labelExt_Port
            // 
            this.labelExt_Port.AutoSize = true;
            this.labelExt_Port.Location = new System.Drawing.Point(17, 118);
            this.labelExt_Port.Name = "labelExt_Port";
            this.labelExt_Port.Size = new System.Drawing.Size(32, 12);
            this.labelExt_Port.TabIndex = 26;
            this.labelExt_Port.Text = "Port :";
            // 
            // numericUpDown_Port
            // 
            this.numericUpDown_Port.Location = new System.Drawing.Point(119, 116);
            this.numericUpDown_Port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_Port.Name = "numericUpDown_Port";
            this.numericUpDown_Port.Size = new System.Drawing.Size(126, 19);
            this.numericUpDown_Port.TabIndex = 24;
            // 
            // labelExt_TTL
            // 
            this.labelExt_TTL.AutoSize = true;
            this.labelExt_TTL.Location = new System.Drawing.Point(251, 118);
            this.labelExt_TTL.Name = "labelExt_TTL";
            this.labelExt_TTL.Size = new System.Drawing.Size(31, 12);
            this.labelExt_TTL.TabIndex = 28;
            this.labelExt_TTL.Text = "TTL :";
            // 
            // numericUpDown_TTL
            // 
            this.numericUpDown_TTL.Location = new System.Drawing.Point(288, 116);
            this.numericUpDown_TTL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_TTL.Name = "numericUpDown_TTL";
            this.numericUpDown_TTL.Size = new System.Drawing.Size(115, 19);
            this.numericUpDown_TTL.TabIndex = 25;
            // 
            // labelExt_AutoStart
            // 
            this.labelExt_AutoStart.AutoSize = true;
            this.labelExt_AutoStart.Location = new System.Drawing.Point(17, 144);
            this.labelExt_AutoStart.Name = "labelExt_AutoStart";
            this.labelExt_AutoStart.Size = new System.Drawing.Size(60, 12);
            this.labelExt_AutoStart.TabIndex = 29;
            this.labelExt_AutoStart.Text = "AutoStart :";
            // 
            // textBoxExt_AutoStart
            // 
            this.textBoxExt_AutoStart.Location = new System.Drawing.Point(119, 141);
            this.textBoxExt_AutoStart.Name = "textBoxExt_AutoStart";
            this.textBoxExt_AutoStart.ReadOnly = true;
            this.textBoxExt_AutoStart.Size = new System.Drawing.Size(126, 19);
            this.textBoxExt_AutoStart.TabIndex = 27;
            this.textBoxExt_AutoStart.TabStop = false;
            // 
            // checkBox_enable
            // 
            this.checkBox_enable.AutoSize = true;
            this.checkBox_enable.Location = new System.Drawing.Point(17, 18);
            this.checkBox_enable.Name = "checkBox_enable";
            this.checkBox_enable.Size = new System.Drawing.Size(63, 16);
            this.checkBox_enable.TabIndex = 15;
            this.checkBox_enable.Text = "enabled";
            this.checkBox_enable.UseVisualStyleBackColor = true;
            this.checkBox_enable.CheckedChanged += new System.EventHandler(this.checkBox_enable_CheckedChanged);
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
            this.groupBox1.Location = new System.Drawing.Point(12, 356);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(417, 174);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Multicast Settings";
            // 
            // Edit_VideoEncoderFormT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 569);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.comboBoxExt_Profile);
            this.Controls.Add(this.labelExt_Profile);
            this.Controls.Add(this.numericUpDown_GovLength);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.labelExt_GovLength);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.groupBox_EncodingInformation);
            this.Controls.Add(this.comboBoxExt_Encoding);
            this.Controls.Add(this.labelExt_Encoding);
            this.Controls.Add(this.editControl_ConfigurationEntity1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Edit_VideoEncoderFormT";
            this.Text = "Edit VideoEncoderConfiguration";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GovLength)).EndInit();
            this.groupBox_EncodingInformation.ResumeLayout(false);
            this.groupBox_EncodingInformation.PerformLayout();
            this.groupBox_RateControl.ResumeLayout(false);
            this.groupBox_RateControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BitrateLimit)).EndInit();
            this.groupBox_Quality.ResumeLayout(false);
            this.groupBox_Quality.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Quality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TTL)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity editControl_ConfigurationEntity1;
        private System.Windows.Forms.Button button_OK;
        private ONVIFConfigurationTool.Common.ComboBoxExt comboBoxExt_Resolution;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_Resolution;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_Quality_MaxValue;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_Quality_MinValue;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_QualityMAX;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_QualityMIN;
        private System.Windows.Forms.TrackBar trackBar_Quality;
        private System.Windows.Forms.GroupBox groupBox_Quality;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BitrateLimit;
        private System.Windows.Forms.GroupBox groupBox_EncodingInformation;
        private System.Windows.Forms.GroupBox groupBox_RateControl;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_BitrateLimit;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_FrameRateLimit;
        private ONVIFConfigurationTool.Common.ComboBoxExt comboBoxExt_Profile;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_Profile;
        private System.Windows.Forms.NumericUpDown numericUpDown_GovLength;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_GovLength;
        private ONVIFConfigurationTool.Common.ComboBoxExt comboBoxExt_Encoding;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_Encoding;
        private System.Windows.Forms.CheckBox checkBox_ConstantBitRate;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_IPType;
        private ONVIFConfigurationTool.Common.ComboBoxExt comboBox_IPType;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_IPv4Address;
        private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_IPv4_1;
        private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_IPv4_2;
        private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_IPv4_3;
        private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_IPv4_4;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_IPv6Address;
        private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_IPv6Address;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_Port;
        private System.Windows.Forms.NumericUpDown numericUpDown_Port;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_TTL;
        private System.Windows.Forms.NumericUpDown numericUpDown_TTL;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_AutoStart;
        private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_AutoStart;
        private System.Windows.Forms.CheckBox checkBox_enable;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxExt_FrameRateLimit;
    }
}
