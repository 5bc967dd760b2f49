/*
 * Shows the Name, token and UseCount of a configuration entity in three labelled text boxes inside
 * one group box, of which only Name can be edited (up to 64 characters). An editor calls
 * UpdateConfigurationEntity to fill the boxes from the device's configuration and later calls
 * SetConfigurationEntity to copy them into the request it builds, so the read-only token and
 * UseCount go back as they were shown.
 */
namespace ONVIFConfigurationTool.Common
{
#region 参照

using System;
using System.Windows.Forms;

#endregion

/// <summary>
/// The Name / token / UseCount block shared by the configuration editors. Name is editable;
/// token and UseCount are read-only.
/// </summary>
public class EditControl_ConfigurationEntity : UserControl
{
    #region メンバ変数

    private System.ComponentModel.IContainer components = null;

    private GroupBox groupBox_ConfigurationEntity;
    private LabelExt labelExt_Name;
    private TextBoxExt textBoxExt_Name;
    private LabelExt labelExt_token;
    private TextBoxExt textBoxExt_token;
    private LabelExt labelExt_UseCount;
    private TextBoxExt textBoxExt_UseCount;

    #endregion

    #region コンストラクタ

    public EditControl_ConfigurationEntity()
    {
        // InitWord must follow InitializeComponent, because the label fields it writes are created
        // there; it replaces the designer's fixed label texts with the ones from TextFormatMgr.
        this.InitializeComponent();
        this.InitWord();
    }

    #endregion

    #region プロパティ

    /// <summary>
    /// The text of the Name box.
    /// </summary>
    public string Text_Name
    {
        get { return this.textBoxExt_Name.Text; }
        set { this.textBoxExt_Name.Text = value; }
    }

    /// <summary>
    /// The text of the token box.
    /// </summary>
    public string Text_token
    {
        get { return this.textBoxExt_token.Text; }
        set { this.textBoxExt_token.Text = value; }
    }

    /// <summary>
    /// The text of the UseCount box.
    /// </summary>
    public string Text_UseCount
    {
        get { return this.textBoxExt_UseCount.Text; }
        set { this.textBoxExt_UseCount.Text = value; }
    }

    #endregion

    #region パブリック メソッド

    /// <summary>
    /// Shows the Name, token and UseCount of conf.
    /// </summary>
    public void UpdateConfigurationEntity(ONVIF.ONVIF_Schema.ConfigurationEntity conf)
    {
        this.Text_Name = conf.Name;
        this.Text_token = conf.token;
        this.Text_UseCount = conf.UseCount.ToString();
    }

    /// <summary>
    /// Writes the Name, token and UseCount shown into newconf. An empty Name throws
    /// ArgumentNullException; a UseCount that does not parse gives 0.
    /// </summary>
    public void SetConfigurationEntity(ONVIF.ONVIF_Schema.ConfigurationEntity newconf)
    {
        newconf.Name = this.Text_Name;
        // Name is assigned before the check, so when this throws, newconf already holds the empty
        // value. A Name made only of spaces is not empty and passes.
        if (String.IsNullOrEmpty(newconf.Name)) throw new ArgumentNullException();
        newconf.token = this.Text_token;
        int usecount = 0;
        // Example: "12" gives 12, while "" or "abc" gives 0. TryParse also leaves usecount at 0 on
        // failure, and the else branch sets the same 0 explicitly.
        if (Int32.TryParse(this.Text_UseCount, out usecount)) newconf.UseCount = usecount;
        else newconf.UseCount = 0;
    }

    #endregion

    #region プライベート メソッド

    private void InitWord()
    {
        this.labelExt_Name.Text = TextFormatMgr.GetLabelWord(WordId.Name);
        this.labelExt_token.Text = TextFormatMgr.GetLabelWord(WordId.Token);
        this.labelExt_UseCount.Text = TextFormatMgr.GetLabelWord(WordId.UseCount);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary> 
    /// デザイナのサポートに必要なメソッドです。
    /// </summary>
    private void InitializeComponent()
    {
        this.groupBox_ConfigurationEntity = new System.Windows.Forms.GroupBox();
        this.labelExt_Name = new ONVIFConfigurationTool.Common.LabelExt();
        this.textBoxExt_Name = new ONVIFConfigurationTool.Common.TextBoxExt();
        this.labelExt_token = new ONVIFConfigurationTool.Common.LabelExt();
        this.textBoxExt_token = new ONVIFConfigurationTool.Common.TextBoxExt();
        this.labelExt_UseCount = new ONVIFConfigurationTool.Common.LabelExt();
        this.textBoxExt_UseCount = new ONVIFConfigurationTool.Common.TextBoxExt();
        this.groupBox_ConfigurationEntity.SuspendLayout();
        this.SuspendLayout();
        // 
        // labelExt_Name
        // 
        this.labelExt_Name.AutoSize = true;
        this.labelExt_Name.Location = new System.Drawing.Point(9, 21);
        this.labelExt_Name.Name = "labelExt_Name";
        this.labelExt_Name.TabIndex = 0;
        this.labelExt_Name.Text = "Name :";
        // 
        // textBoxExt_Name
        // 
        this.textBoxExt_Name.BackColor = System.Drawing.Color.LightYellow;
        this.textBoxExt_Name.Location = new System.Drawing.Point(80, 18);
        this.textBoxExt_Name.MaxLength = 64;
        this.textBoxExt_Name.Name = "textBoxExt_Name";
        this.textBoxExt_Name.Size = new System.Drawing.Size(418, 19);
        this.textBoxExt_Name.TabIndex = 1;
        // 
        // labelExt_token
        // 
        this.labelExt_token.AutoSize = true;
        this.labelExt_token.Location = new System.Drawing.Point(9, 46);
        this.labelExt_token.Name = "labelExt_token";
        this.labelExt_token.TabIndex = 2;
        this.labelExt_token.Text = "token :";
        // 
        // textBoxExt_token
        // 
        this.textBoxExt_token.Location = new System.Drawing.Point(80, 43);
        this.textBoxExt_token.Name = "textBoxExt_token";
        this.textBoxExt_token.ReadOnly = true;
        this.textBoxExt_token.Size = new System.Drawing.Size(418, 19);
        this.textBoxExt_token.TabIndex = 3;
        this.textBoxExt_token.TabStop = false;
        // 
        // labelExt_UseCount
        // 
        this.labelExt_UseCount.AutoSize = true;
        this.labelExt_UseCount.Location = new System.Drawing.Point(9, 71);
        this.labelExt_UseCount.Name = "labelExt_UseCount";
        this.labelExt_UseCount.TabIndex = 4;
        this.labelExt_UseCount.Text = "UseCount :";
        // 
        // textBoxExt_UseCount
        // 
        this.textBoxExt_UseCount.Location = new System.Drawing.Point(80, 68);
        this.textBoxExt_UseCount.Name = "textBoxExt_UseCount";
        this.textBoxExt_UseCount.ReadOnly = true;
        this.textBoxExt_UseCount.Size = new System.Drawing.Size(49, 19);
        this.textBoxExt_UseCount.TabIndex = 5;
        this.textBoxExt_UseCount.TabStop = false;
        // 
        // groupBox_ConfigurationEntity
        // 
        this.groupBox_ConfigurationEntity.Controls.Add(this.labelExt_Name);
        this.groupBox_ConfigurationEntity.Controls.Add(this.textBoxExt_Name);
        this.groupBox_ConfigurationEntity.Controls.Add(this.labelExt_token);
        this.groupBox_ConfigurationEntity.Controls.Add(this.textBoxExt_token);
        this.groupBox_ConfigurationEntity.Controls.Add(this.labelExt_UseCount);
        this.groupBox_ConfigurationEntity.Controls.Add(this.textBoxExt_UseCount);
        this.groupBox_ConfigurationEntity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.groupBox_ConfigurationEntity.Location = new System.Drawing.Point(0, 0);
        this.groupBox_ConfigurationEntity.Name = "groupBox_ConfigurationEntity";
        this.groupBox_ConfigurationEntity.Size = new System.Drawing.Size(511, 95);
        this.groupBox_ConfigurationEntity.TabIndex = 0;
        this.groupBox_ConfigurationEntity.TabStop = false;
        // 
        // EditControl_ConfigurationEntity
        // 
        // Inherit: the editor form that holds the control scales it with its other controls.
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.Controls.Add(this.groupBox_ConfigurationEntity);
        this.Name = "EditControl_ConfigurationEntity";
        this.Size = new System.Drawing.Size(511, 95);
        this.groupBox_ConfigurationEntity.ResumeLayout(false);
        this.groupBox_ConfigurationEntity.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion
}
}
