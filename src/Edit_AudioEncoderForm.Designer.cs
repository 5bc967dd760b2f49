using System.Drawing;
using System.Windows.Forms;
using ONVIFConfigurationTool.Common;

namespace ONVIFConfigurationTool
{
    partial class Edit_AudioEncoderForm : ONVIFConfigurationTool.Common.CommonForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
		/// Control that displays the Encoding
		/// </summary>
		private ONVIFConfigurationTool.Common.LabelExt labelExt_Encoding;
        /// <summary>
        /// Control Select the Encoding
        /// </summary>
        private ONVIFConfigurationTool.Common.ComboBoxExt comboBoxExt_Encoding;

        /// <summary>
        /// Group the setting items of Encoding
        /// </summary>
        private GroupBox groupBox_EncodingInformation;
        /// <summary>
        /// Control that displays the Bitrate
        /// </summary>
        private ONVIFConfigurationTool.Common.LabelExt labelExt_Bitrate;
        /// <summary>
        /// Control that displays the SampleRate
        /// </summary>
        private ONVIFConfigurationTool.Common.LabelExt labelExt_SampleRate;
        /// <summary>
        /// Control the Bitrate settings
        /// </summary>
        private ONVIFConfigurationTool.Common.ComboBoxExt comboBoxExt_Bitrate;

        /// <summary>
        /// Label controls that show SessionTimeout
        /// </summary>
        private ONVIFConfigurationTool.Common.LabelExt labelExt_SessionTimeout;
        /// <summary>
        /// Control SessionTimeout settings
        /// </summary>
        private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_SessionTimeout;

        /// <summary>
        /// Updates button.
        /// </summary>
        private Button button_OK;
        /// <summary>
        /// Cancel button
        /// </summary>
        private Button button_Cancel;

        private ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity editControl_ConfigurationEntity1;
        private ONVIFConfigurationTool.Common.ComboBoxExt comboBoxExt_SampleRate;
        private EditControl_MulticastSettings editControl_MulticastSettings1;


        /// <summary>
        /// Initialize the form control.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelExt_Encoding = new ONVIFConfigurationTool.Common.LabelExt();
            this.comboBoxExt_Encoding = new ONVIFConfigurationTool.Common.ComboBoxExt();
            this.groupBox_EncodingInformation = new System.Windows.Forms.GroupBox();
            this.comboBoxExt_SampleRate = new ONVIFConfigurationTool.Common.ComboBoxExt();
            this.labelExt_SampleRate = new ONVIFConfigurationTool.Common.LabelExt();
            this.comboBoxExt_Bitrate = new ONVIFConfigurationTool.Common.ComboBoxExt();
            this.labelExt_Bitrate = new ONVIFConfigurationTool.Common.LabelExt();
            this.labelExt_SessionTimeout = new ONVIFConfigurationTool.Common.LabelExt();
            this.textBoxExt_SessionTimeout = new ONVIFConfigurationTool.Common.TextBoxExt();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.editControl_ConfigurationEntity1 = new ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity();
            this.editControl_MulticastSettings1 = new ONVIFConfigurationTool.Common.EditControl_MulticastSettings();
            this.groupBox_EncodingInformation.SuspendLayout();
            this.SuspendLayout();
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
            this.comboBoxExt_Encoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_Encoding.FormattingEnabled = true;
            this.comboBoxExt_Encoding.Location = new System.Drawing.Point(82, 113);
            this.comboBoxExt_Encoding.Name = "comboBoxExt_Encoding";
            this.comboBoxExt_Encoding.Size = new System.Drawing.Size(121, 20);
            this.comboBoxExt_Encoding.TabIndex = 1;
            this.comboBoxExt_Encoding.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_Encoding_SelectedIndexChanged);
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
            this.groupBox_EncodingInformation.TabIndex = 2;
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
            // labelExt_SessionTimeout
            // 
            this.labelExt_SessionTimeout.AutoSize = true;
            this.labelExt_SessionTimeout.Location = new System.Drawing.Point(18, 379);
            this.labelExt_SessionTimeout.Name = "labelExt_SessionTimeout";
            this.labelExt_SessionTimeout.Size = new System.Drawing.Size(92, 12);
            this.labelExt_SessionTimeout.TabIndex = 5;
            this.labelExt_SessionTimeout.Text = "SessionTimeout :";
            // 
            // textBoxExt_SessionTimeout
            // 
            this.textBoxExt_SessionTimeout.Location = new System.Drawing.Point(116, 376);
            this.textBoxExt_SessionTimeout.Name = "textBoxExt_SessionTimeout";
            this.textBoxExt_SessionTimeout.ReadOnly = true;
            this.textBoxExt_SessionTimeout.Size = new System.Drawing.Size(100, 19);
            this.textBoxExt_SessionTimeout.TabIndex = 5;
            this.textBoxExt_SessionTimeout.TabStop = false;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(367, 401);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "Update";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(448, 401);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 7;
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
            // editControl_MulticastSettings1
            // 
            this.editControl_MulticastSettings1.Location = new System.Drawing.Point(12, 196);
            this.editControl_MulticastSettings1.Name = "editControl_MulticastSettings1";
            this.editControl_MulticastSettings1.Size = new System.Drawing.Size(406, 174);
            this.editControl_MulticastSettings1.TabIndex = 4;
            // 
            // Edit_AudioEncoderForm
            // 
            this.ClientSize = new System.Drawing.Size(534, 431);
            this.Controls.Add(this.editControl_MulticastSettings1);
            this.Controls.Add(this.editControl_ConfigurationEntity1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBoxExt_SessionTimeout);
            this.Controls.Add(this.labelExt_SessionTimeout);
            this.Controls.Add(this.groupBox_EncodingInformation);
            this.Controls.Add(this.comboBoxExt_Encoding);
            this.Controls.Add(this.labelExt_Encoding);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Edit_AudioEncoderForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Edit AudioEncoderConfiguration";
            this.groupBox_EncodingInformation.ResumeLayout(false);
            this.groupBox_EncodingInformation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
