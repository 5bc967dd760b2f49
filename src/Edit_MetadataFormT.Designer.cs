namespace ONVIFConfigurationTool
{
	partial class Edit_MetadataFormT
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBox_Events = new System.Windows.Forms.GroupBox();
			this.groupBox_TopicExpression = new System.Windows.Forms.GroupBox();
			this.comboBoxExt_TopicExpression = new ONVIFConfigurationTool.Common.ComboBoxExt();
			this.labelExt_EventTopic = new ONVIFConfigurationTool.Common.LabelExt();
			this.editControl_ConfigurationEntity1 = new ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_OK = new System.Windows.Forms.Button();
			this.textBoxExt_SessionTimeout = new ONVIFConfigurationTool.Common.TextBoxExt();
			this.labelExt_SessionTimeout = new ONVIFConfigurationTool.Common.LabelExt();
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
			this.groupBox_Events.SuspendLayout();
			this.groupBox_TopicExpression.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TTL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox_Events
			// 
			this.groupBox_Events.Controls.Add(this.groupBox_TopicExpression);
			this.groupBox_Events.Location = new System.Drawing.Point(12, 113);
			this.groupBox_Events.Name = "groupBox_Events";
			this.groupBox_Events.Size = new System.Drawing.Size(511, 77);
			this.groupBox_Events.TabIndex = 9;
			this.groupBox_Events.TabStop = false;
			this.groupBox_Events.Text = "Events";
			// 
			// groupBox_TopicExpression
			// 
			this.groupBox_TopicExpression.Controls.Add(this.comboBoxExt_TopicExpression);
			this.groupBox_TopicExpression.Controls.Add(this.labelExt_EventTopic);
			this.groupBox_TopicExpression.Location = new System.Drawing.Point(6, 18);
			this.groupBox_TopicExpression.Name = "groupBox_TopicExpression";
			this.groupBox_TopicExpression.Size = new System.Drawing.Size(499, 51);
			this.groupBox_TopicExpression.TabIndex = 2;
			this.groupBox_TopicExpression.TabStop = false;
			this.groupBox_TopicExpression.Text = "TopicExpression";
			// 
			// comboBoxExt_TopicExpression
			// 
			this.comboBoxExt_TopicExpression.FormattingEnabled = true;
			this.comboBoxExt_TopicExpression.Location = new System.Drawing.Point(128, 18);
			this.comboBoxExt_TopicExpression.MaxLength = 512;
			this.comboBoxExt_TopicExpression.Name = "comboBoxExt_TopicExpression";
			this.comboBoxExt_TopicExpression.Size = new System.Drawing.Size(365, 20);
			this.comboBoxExt_TopicExpression.TabIndex = 3;
			// 
			// labelExt_EventTopic
			// 
			this.labelExt_EventTopic.AutoSize = true;
			this.labelExt_EventTopic.Location = new System.Drawing.Point(16, 21);
			this.labelExt_EventTopic.Name = "labelExt_EventTopic";
			this.labelExt_EventTopic.Size = new System.Drawing.Size(72, 12);
			this.labelExt_EventTopic.TabIndex = 0;
			this.labelExt_EventTopic.Text = "Event Topic :";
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
			this.button_Cancel.Location = new System.Drawing.Point(448, 401);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(75, 23);
			this.button_Cancel.TabIndex = 13;
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(367, 401);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75, 23);
			this.button_OK.TabIndex = 12;
			this.button_OK.Text = "Update";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// textBoxExt_SessionTimeout
			// 
			this.textBoxExt_SessionTimeout.Location = new System.Drawing.Point(114, 376);
			this.textBoxExt_SessionTimeout.Name = "textBoxExt_SessionTimeout";
			this.textBoxExt_SessionTimeout.ReadOnly = true;
			this.textBoxExt_SessionTimeout.Size = new System.Drawing.Size(100, 19);
			this.textBoxExt_SessionTimeout.TabIndex = 11;
			this.textBoxExt_SessionTimeout.TabStop = false;
			// 
			// labelExt_SessionTimeout
			// 
			this.labelExt_SessionTimeout.AutoSize = true;
			this.labelExt_SessionTimeout.Location = new System.Drawing.Point(16, 379);
			this.labelExt_SessionTimeout.Name = "labelExt_SessionTimeout";
			this.labelExt_SessionTimeout.Size = new System.Drawing.Size(92, 12);
			this.labelExt_SessionTimeout.TabIndex = 10;
			this.labelExt_SessionTimeout.Text = "SessionTimeout :";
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
			this.groupBox1.Location = new System.Drawing.Point(12, 200);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(421, 170);
			this.groupBox1.TabIndex = 11;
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
			this.numericUpDown_TTL.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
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
			this.numericUpDown_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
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
			// Edit_MetadataFormT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(534, 435);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox_Events);
			this.Controls.Add(this.editControl_ConfigurationEntity1);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.textBoxExt_SessionTimeout);
			this.Controls.Add(this.labelExt_SessionTimeout);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Edit_MetadataFormT";
			this.Text = "Edit MetadataConfiguration";
			this.groupBox_Events.ResumeLayout(false);
			this.groupBox_TopicExpression.ResumeLayout(false);
			this.groupBox_TopicExpression.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TTL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.GroupBox groupBox_Events;
		private System.Windows.Forms.GroupBox groupBox_TopicExpression;
		private ONVIFConfigurationTool.Common.ComboBoxExt comboBoxExt_TopicExpression;
		private ONVIFConfigurationTool.Common.LabelExt labelExt_EventTopic;
		private ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity editControl_ConfigurationEntity1;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Button button_OK;
		private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_SessionTimeout;
		private ONVIFConfigurationTool.Common.LabelExt labelExt_SessionTimeout;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkBox_enable;
		private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_AutoStart;
		private ONVIFConfigurationTool.Common.LabelExt labelExt_AutoStart;
		private System.Windows.Forms.NumericUpDown numericUpDown_TTL;
		private ONVIFConfigurationTool.Common.LabelExt labelExt_TTL;
		private System.Windows.Forms.NumericUpDown numericUpDown_Port;
		private ONVIFConfigurationTool.Common.LabelExt labelExt_Port;
		private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_IPv6Address;
		private ONVIFConfigurationTool.Common.LabelExt labelExt_IPv6Address;
		private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_IPv4_4;
		private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_IPv4_3;
		private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_IPv4_2;
		private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_IPv4_1;
		private ONVIFConfigurationTool.Common.LabelExt labelExt_IPv4Address;
		private ONVIFConfigurationTool.Common.ComboBoxExt comboBox_IPType;
		private ONVIFConfigurationTool.Common.LabelExt labelExt_IPType;
	}
}
