using System;
using System.Drawing;
using System.Windows.Forms;

namespace ONVIFConfigurationTool
{
    partial class Edit_AudioDecoderForm : ONVIFConfigurationTool.Common.CommonForm
    {
        /// <summary>
        /// Required designer component.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Updates button.
        /// </summary>
        private System.Windows.Forms.Button button_OK;

        /// <summary>
		/// Cancel button
		/// </summary>
		private System.Windows.Forms.Button button_Cancel;
        private ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity editControl_ConfigurationEntity1;




        /// <summary>
        /// Initialize the form control.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.editControl_ConfigurationEntity1 = new ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(367, 116);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "Update";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(448, 116);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 2;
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
            // Edit_AudioDecoderForm
            // 
            this.ClientSize = new System.Drawing.Size(534, 145);
            this.Controls.Add(this.editControl_ConfigurationEntity1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Edit_AudioDecoderForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Edit AudioDecoderConfiguration";
            this.ResumeLayout(false);

        }
    }
}
