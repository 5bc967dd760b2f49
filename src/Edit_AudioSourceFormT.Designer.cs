using System.ComponentModel;
using System.Windows.Forms;
using ONVIFConfigurationTool.Common;
using System.Drawing;

namespace ONVIFConfigurationTool
{
    partial class Edit_AudioSourceFormT
    {
        
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            #region 生成コード
            this.groupBox_SourceToken = new System.Windows.Forms.GroupBox();
            this.treeView_AudioSource = new System.Windows.Forms.TreeView();
            this.editControl_ConfigurationEntity1 = new ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.groupBox_SourceToken.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_SourceToken
            // 
            this.groupBox_SourceToken.Controls.Add(this.treeView_AudioSource);
            this.groupBox_SourceToken.Location = new System.Drawing.Point(12, 113);
            this.groupBox_SourceToken.Name = "groupBox_SourceToken";
            this.groupBox_SourceToken.Size = new System.Drawing.Size(511, 69);
            this.groupBox_SourceToken.TabIndex = 6;
            this.groupBox_SourceToken.TabStop = false;
            this.groupBox_SourceToken.Text = "SourceToken : XXX";
            // 
            // treeView_AudioSource
            // 
            this.treeView_AudioSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_AudioSource.Location = new System.Drawing.Point(3, 15);
            this.treeView_AudioSource.Name = "treeView_AudioSource";
            this.treeView_AudioSource.Size = new System.Drawing.Size(505, 51);
            this.treeView_AudioSource.TabIndex = 2;
            // 
            // editControl_ConfigurationEntity1
            // 
            this.editControl_ConfigurationEntity1.Location = new System.Drawing.Point(12, 12);
            this.editControl_ConfigurationEntity1.Name = "editControl_ConfigurationEntity1";
            this.editControl_ConfigurationEntity1.Size = new System.Drawing.Size(511, 95);
            this.editControl_ConfigurationEntity1.TabIndex = 5;
            this.editControl_ConfigurationEntity1.Text_Name = "";
            this.editControl_ConfigurationEntity1.Text_token = "";
            this.editControl_ConfigurationEntity1.Text_UseCount = "";
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(448, 188);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 8;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(367, 188);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 7;
            this.button_OK.Text = "Update";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // Edit_AudioSourceFormT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 218);
            this.Controls.Add(this.groupBox_SourceToken);
            this.Controls.Add(this.editControl_ConfigurationEntity1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Edit_AudioSourceFormT";
            this.Text = "Edit AudioSourceConfiguration";
            this.groupBox_SourceToken.ResumeLayout(false);
            this.ResumeLayout(false);

            #endregion
        }
        
        

        #endregion

        private System.Windows.Forms.GroupBox groupBox_SourceToken;
        private System.Windows.Forms.TreeView treeView_AudioSource;
        private EditControl_ConfigurationEntity editControl_ConfigurationEntity1;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
    }
}
