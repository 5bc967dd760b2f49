namespace ONVIFConfigurationTool
{
    partial class CreateProfileForm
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelExt_ProfileName = new ONVIFConfigurationTool.Common.LabelExt();
            this.textBoxExt_ProfileName = new ONVIFConfigurationTool.Common.TextBoxExt();
            this.labelExt_Profiletoken = new ONVIFConfigurationTool.Common.LabelExt();
            this.textBoxExt_Profiletoken = new ONVIFConfigurationTool.Common.TextBoxExt();
            this.button_CreateProfile = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.0991F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75.9009F));
            this.tableLayoutPanel1.Controls.Add(this.labelExt_ProfileName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxExt_ProfileName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelExt_Profiletoken, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxExt_Profiletoken, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(444, 72);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelExt_ProfileName
            // 
            this.labelExt_ProfileName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_ProfileName.AutoSize = true;
            this.labelExt_ProfileName.Location = new System.Drawing.Point(3, 12);
            this.labelExt_ProfileName.Name = "labelExt_ProfileName";
            this.labelExt_ProfileName.Size = new System.Drawing.Size(77, 12);
            this.labelExt_ProfileName.TabIndex = 0;
            this.labelExt_ProfileName.Text = "Profile Name :";
            // 
            // textBoxExt_ProfileName
            // 
            this.textBoxExt_ProfileName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxExt_ProfileName.BackColor = System.Drawing.Color.LightYellow;
            this.textBoxExt_ProfileName.Location = new System.Drawing.Point(109, 8);
            this.textBoxExt_ProfileName.MaxLength = 64;
            this.textBoxExt_ProfileName.Name = "textBoxExt_ProfileName";
            this.textBoxExt_ProfileName.Size = new System.Drawing.Size(332, 19);
            this.textBoxExt_ProfileName.TabIndex = 1;
            // 
            // labelExt_Profiletoken
            // 
            this.labelExt_Profiletoken.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_Profiletoken.AutoSize = true;
            this.labelExt_Profiletoken.Location = new System.Drawing.Point(3, 48);
            this.labelExt_Profiletoken.Name = "labelExt_Profiletoken";
            this.labelExt_Profiletoken.Size = new System.Drawing.Size(76, 12);
            this.labelExt_Profiletoken.TabIndex = 2;
            this.labelExt_Profiletoken.Text = "Profile token :";
            // 
            // textBoxExt_Profiletoken
            // 
            this.textBoxExt_Profiletoken.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxExt_Profiletoken.Location = new System.Drawing.Point(109, 44);
            this.textBoxExt_Profiletoken.MaxLength = 64;
            this.textBoxExt_Profiletoken.Name = "textBoxExt_Profiletoken";
            this.textBoxExt_Profiletoken.Size = new System.Drawing.Size(332, 19);
            this.textBoxExt_Profiletoken.TabIndex = 2;
            // 
            // button_CreateProfile
            // 
            this.button_CreateProfile.Location = new System.Drawing.Point(300, 90);
            this.button_CreateProfile.Name = "button_CreateProfile";
            this.button_CreateProfile.Size = new System.Drawing.Size(75, 23);
            this.button_CreateProfile.TabIndex = 3;
            this.button_CreateProfile.Text = "Create";
            this.button_CreateProfile.UseVisualStyleBackColor = true;
            this.button_CreateProfile.Click += new System.EventHandler(this.button_CreateProfile_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(381, 90);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // CreateProfileForm
            // 
            this.ClientSize = new System.Drawing.Size(468, 123);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_CreateProfile);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateProfileForm";
            this.ShowInTaskbar = false;
            this.Text = "Create Profile Form";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_ProfileName;
        private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_ProfileName;
        private System.Windows.Forms.Button button_CreateProfile;
        private System.Windows.Forms.Button button_Cancel;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_Profiletoken;
        private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_Profiletoken;
    }
}
