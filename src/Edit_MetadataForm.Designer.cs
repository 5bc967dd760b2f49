namespace ONVIFConfigurationTool
{
    partial class Edit_MetadataForm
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
            this.labelExt_SessionTimeout = new ONVIFConfigurationTool.Common.LabelExt();
            this.textBoxExt_SessionTimeout = new ONVIFConfigurationTool.Common.TextBoxExt();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.editControl_ConfigurationEntity1 = new ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity();
            this.editControl_MulticastSettings1 = new ONVIFConfigurationTool.Common.EditControl_MulticastSettings();
            this.groupBox_Events.SuspendLayout();
            this.groupBox_TopicExpression.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Events
            // 
            this.groupBox_Events.Controls.Add(this.groupBox_TopicExpression);
            this.groupBox_Events.Location = new System.Drawing.Point(12, 113);
            this.groupBox_Events.Name = "groupBox_Events";
            this.groupBox_Events.Size = new System.Drawing.Size(511, 77);
            this.groupBox_Events.TabIndex = 1;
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
            // labelExt_SessionTimeout
            // 
            this.labelExt_SessionTimeout.AutoSize = true;
            this.labelExt_SessionTimeout.Location = new System.Drawing.Point(16, 379);
            this.labelExt_SessionTimeout.Name = "labelExt_SessionTimeout";
            this.labelExt_SessionTimeout.Size = new System.Drawing.Size(92, 12);
            this.labelExt_SessionTimeout.TabIndex = 3;
            this.labelExt_SessionTimeout.Text = "SessionTimeout :";
            // 
            // textBoxExt_SessionTimeout
            // 
            this.textBoxExt_SessionTimeout.Location = new System.Drawing.Point(114, 376);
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
            // Edit_MetadataForm
            // 
            this.ClientSize = new System.Drawing.Size(534, 433);
            this.Controls.Add(this.editControl_MulticastSettings1);
            this.Controls.Add(this.editControl_ConfigurationEntity1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBoxExt_SessionTimeout);
            this.Controls.Add(this.labelExt_SessionTimeout);
            this.Controls.Add(this.groupBox_Events);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Edit_MetadataForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Edit MetadataConfiguration";
            this.groupBox_Events.ResumeLayout(false);
            this.groupBox_TopicExpression.ResumeLayout(false);
            this.groupBox_TopicExpression.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox_Events;
        private System.Windows.Forms.GroupBox groupBox_TopicExpression;
        private ONVIFConfigurationTool.Common.ComboBoxExt comboBoxExt_TopicExpression;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_EventTopic;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_SessionTimeout;
        private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_SessionTimeout;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity editControl_ConfigurationEntity1;
        private ONVIFConfigurationTool.Common.EditControl_MulticastSettings editControl_MulticastSettings1;
    }
}
