namespace ONVIFConfigurationTool
{
    partial class VersionForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ONVIFConfigurationTool.Common.LabelExt labelExt_ToolName;
        private ONVIFConfigurationTool.Common.LabelExt labelExt_Version;
        private System.Windows.Forms.Button button_OK;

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
            this.labelExt_ToolName = new ONVIFConfigurationTool.Common.LabelExt();
            this.labelExt_Version = new ONVIFConfigurationTool.Common.LabelExt();
            this.button_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelExt_ToolName
            // 
            this.labelExt_ToolName.AutoSize = true;
            this.labelExt_ToolName.Location = new System.Drawing.Point(20, 20);
            this.labelExt_ToolName.Name = "labelExt_ToolName";
            this.labelExt_ToolName.TabIndex = 0;
            this.labelExt_ToolName.Text = "Lorvolin ONVIF Configuration Tool";
            // 
            // labelExt_Version
            // 
            this.labelExt_Version.AutoSize = true;
            this.labelExt_Version.Location = new System.Drawing.Point(20, 45);
            this.labelExt_Version.Name = "labelExt_Version";
            this.labelExt_Version.TabIndex = 1;
            this.labelExt_Version.Text = "Version : X.X.X.X";
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(217, 75);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            // 
            // VersionForm
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_OK;
            this.ClientSize = new System.Drawing.Size(304, 110);
            this.Controls.Add(this.labelExt_ToolName);
            this.Controls.Add(this.labelExt_Version);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Version";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
