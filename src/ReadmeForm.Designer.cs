namespace ONVIFConfigurationTool
{
    partial class ReadmeForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.RichTextBox richTextBox_Readme;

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
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.richTextBox_Readme = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox_Readme
            // 
            this.richTextBox_Readme.Location = new System.Drawing.Point(13, 13);
            this.richTextBox_Readme.Name = "richTextBox_Readme";
            this.richTextBox_Readme.ReadOnly = true;
            this.richTextBox_Readme.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBox_Readme.Size = new System.Drawing.Size(665, 425);
            this.richTextBox_Readme.TabIndex = 0;
            this.richTextBox_Readme.Text = "";
            // 
            // ReadmeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 450);
            this.Controls.Add(this.richTextBox_Readme);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ReadmeForm";
            this.Text = "Readme";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
