/*
 * A Windows Forms user control that shows one ONVIF multicast configuration for editing and turns
 * the edited fields back into a new configuration object. The constructor builds the controls,
 * fills the captions and the IPv4/IPv6 list, and disables the inputs. Callers pass a device
 * configuration to UpdateMulticastConfiguration, which copies it into the fields and sets the
 * enable check box. Later they call SetMulticastConfiguration to build the result and learn
 * whether it differs from the old value. The enable check box is the shared switch: it decides
 * which inputs are editable and whether the result carries the entered address or the disabled
 * marker address.
 */
namespace ONVIFConfigurationTool.Common
{
#region 参照

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;

#endregion

public class EditControl_MulticastSettings : UserControl
{
    #region メンバ変数

    /// <summary>
    /// Address that marks multicast as switched off. SetMulticastConfiguration writes it as an IPv4
    /// address when the box is unchecked. InitMulticast treats an IPv4 configuration whose address
    /// text is exactly this as disabled.
    /// </summary>
    public const string DISAVLE_MULTICASTIPADDRESS = "0.0.0.0";

    /// <summary>
    /// Designer container, disposed in Dispose only when it is non-null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private LabelExt labelExt_IPType;
    /// <summary>
    /// Drop-down list holding IPTypeItem entries, IPv4 first and IPv6 second, added by InitWord.
    /// SetMulticastConfiguration reads the chosen type from it, and InitMulticast selects the entry
    /// matching the loaded type.
    /// </summary>
    private ComboBoxExt comboBox_IPType;
    private LabelExt labelExt_IPv4Address;
    /// <summary>
    /// First of four octet boxes, each limited to three characters. SetMulticastConfiguration joins
    /// them with dots, and InitMulticast fills them by splitting the stored address.
    /// </summary>
    private TextBoxExt textBoxExt_IPv4_1;
    private TextBoxExt textBoxExt_IPv4_2;
    private TextBoxExt textBoxExt_IPv4_3;
    private TextBoxExt textBoxExt_IPv4_4;
    private LabelExt labelExt_IPv6Address;
    private TextBoxExt textBoxExt_IPv6Address;
    private LabelExt labelExt_Port;
    /// <summary>
    /// Port spinner with the default minimum of 0 and a maximum of 65535 set by the designer code.
    /// </summary>
    private NumericUpDown numericUpDown_Port;
    private LabelExt labelExt_TTL;
    /// <summary>
    /// TTL spinner ranging from 0 to 255.
    /// </summary>
    private NumericUpDown numericUpDown_TTL;
    private LabelExt labelExt_AutoStart;
    /// <summary>
    /// Read-only and out of the tab order. It shows the AutoStart flag as text from bool.ToString,
    /// and SetMulticastConfiguration parses it back.
    /// </summary>
    private TextBoxExt textBoxExt_AutoStart;
    /// <summary>
    /// Master switch: its CheckedChanged handler re-runs ChkValidUIs, and SetMulticastConfiguration
    /// branches on its state.
    /// </summary>
    private CheckBox checkBox_enable;
    private GroupBox groupBox_Multicast;

    #endregion

    #region コンストラクタ

    public EditControl_MulticastSettings()
    {
        // InitializeComponent must run first, because InitMyComponent writes to the controls it
        // creates.
        this.InitializeComponent();
        this.InitMyComponent();
    }

    #endregion

    #region パブリック メソッド

    /// <summary>
    /// Throws ArgumentNullException when multicast or its Address is null. ChkValidUIs runs again
    /// afterwards because setting Checked to the value it already has raises no CheckedChanged, so
    /// the enabled state would otherwise not be refreshed.
    /// </summary>
    public void UpdateMulticastConfiguration(ONVIF.ONVIF_Schema.MulticastConfiguration multicast)
    {
        InitMulticast(multicast);
        this.ChkValidUIs();
    }

    public bool SetMulticastConfiguration(out ONVIF.ONVIF_Schema.MulticastConfiguration newmulticast, ONVIF.ONVIF_Schema.MulticastConfiguration oldmulticast)
    {
        bool retVal = false;

        newmulticast = new ONVIF.ONVIF_Schema.MulticastConfiguration();
        if (this.checkBox_enable.Checked == true) {
            // IPAddress   
            newmulticast.Address = new ONVIF.ONVIF_Schema.IPAddress();
            // Throws ArgumentNullException when nothing is selected or the selection is not an
            // IPTypeItem.
            IPTypeItem item = this.comboBox_IPType.SelectedItem as IPTypeItem;
            if (item == null)
            {
                throw new ArgumentNullException();
            }
            newmulticast.Address.Type = item.IPType;
            string ipaddress = string.Empty;
            // Set to true only after IPAddress.Parse accepts the text; if it is still false after
            // the branch, the method throws ArgumentOutOfRangeException.
            bool checkFailed = false;
            if (newmulticast.Address.Type == ONVIF.ONVIF_Schema.IPType.IPv4)
            {
                // The joined text is stored exactly as typed, not the parsed form, so leading
                // zeros in an octet are kept in the result.
                ipaddress = this.textBoxExt_IPv4_1.Text
                + "." + this.textBoxExt_IPv4_2.Text
                + "." + this.textBoxExt_IPv4_3.Text
                + "." + this.textBoxExt_IPv4_4.Text;

                try
                {
                    IPAddress address = IPAddress.Parse(ipaddress);
                    newmulticast.Address.IPv4Address = ipaddress;
                    checkFailed = true;
                }
                catch
                {
                }

            }
            else
            {
                // The IPv6 text passes the same parse check and is also stored unchanged; the IPv4
                // address is left unset in this branch.
                ipaddress = this.textBoxExt_IPv6Address.Text;
                try
                {
                    IPAddress address = IPAddress.Parse(ipaddress);
                    newmulticast.Address.IPv6Address = ipaddress;
                    checkFailed = true;
                }
                catch
                {
                }
            }
            if (checkFailed == false)
            {
                throw new ArgumentOutOfRangeException();
            }
            // Port
            newmulticast.Port = (int)this.numericUpDown_Port.Value;

            // TTL
            newmulticast.TTL = (int)this.numericUpDown_TTL.Value;

            // AutostartMulticast
            bool autoMulticast = false;
            // The read-only box normally holds "True" or "False"; any other text gives false.
            if (bool.TryParse(this.textBoxExt_AutoStart.Text, out autoMulticast) == false)
            {
                autoMulticast = false;
            }
            newmulticast.AutoStart = autoMulticast;
        }
        // この機能を使用しない場合はマルチキャストIPアドレスを「0.0.0.0」に設定する。
        else
        {
            // IPAddress
            newmulticast.Address = new ONVIF.ONVIF_Schema.IPAddress();
            newmulticast.Address.Type = ONVIF.ONVIF_Schema.IPType.IPv4;
            newmulticast.Address.IPv4Address = DISAVLE_MULTICASTIPADDRESS;

            // Port
            newmulticast.Port = (int)this.numericUpDown_Port.Value;

            // TTL
            newmulticast.TTL = (int)this.numericUpDown_TTL.Value;

            // AutostartMulticast
            newmulticast.AutoStart = false;

        }

        // This check runs only after newmulticast has been built and validated, so a null old
        // value is reported only when the fields are valid.
        if (oldmulticast == null || oldmulticast.Address == null)
        {
            throw new ArgumentNullException();
        }

        // IPType
        if (oldmulticast.Address.Type != newmulticast.Address.Type)
        {
            retVal = true;
        }

        // IPAddress
        if (retVal == false)
        {
            // Reached only when both types match, so only the address of that type is compared.
            // string.Compare is case-sensitive, so "FF02::1" and "ff02::1" count as a change,
            // while two null addresses count as equal.
            if (oldmulticast.Address.Type == ONVIF.ONVIF_Schema.IPType.IPv4)
            {
                if (string.Compare(oldmulticast.Address.IPv4Address, newmulticast.Address.IPv4Address) != 0)
                {
                    retVal = true;
                }
            }
            else
            {
                if (string.Compare(oldmulticast.Address.IPv6Address, newmulticast.Address.IPv6Address) != 0)
                {
                    retVal = true;
                }
            }
        }

        // Port
        if (oldmulticast.Port != newmulticast.Port)
        {
            retVal = true;
        }

        // TTL
        if (oldmulticast.TTL != newmulticast.TTL)
        {
            retVal = true;
        }

        // AutoStart
        if (oldmulticast.AutoStart != newmulticast.AutoStart)
        {
            retVal = true;
        }

        return retVal;
    }

    #endregion

    #region プライベート メソッド

    /// <summary>
    /// Called once from the constructor. InitWord adds the type items, so calling this again would
    /// add the IPv4 and IPv6 entries a second time.
    /// </summary>
    private void InitMyComponent()
    {
        this.InitWord();
        this.ChkValidUIs();
    }

    private void InitWord()
    {
        this.groupBox_Multicast.Text = TextFormatMgr.GetWord(WordId.MulticastSettings);
        this.checkBox_enable.Text = TextFormatMgr.GetWord(WordId.CheckBox_enabled);
        this.labelExt_IPType.Text = TextFormatMgr.GetLabelWord(WordId.MulticastIPType);
        this.comboBox_IPType.Items.Add(new IPTypeItem(ONVIF.ONVIF_Schema.IPType.IPv4));
        this.comboBox_IPType.Items.Add(new IPTypeItem(ONVIF.ONVIF_Schema.IPType.IPv6));
        // Gives the list an IPv4 selection before any configuration is loaded.
        this.comboBox_IPType.SelectedIndex = 0;
        this.labelExt_IPv4Address.Text = TextFormatMgr.GetLabelWord(WordId.MulticastIPv4);
        this.labelExt_IPv6Address.Text = TextFormatMgr.GetLabelWord(WordId.MulticastIPv6);
        this.labelExt_Port.Text = TextFormatMgr.GetLabelWord(WordId.MulticastPort);
        this.labelExt_TTL.Text = TextFormatMgr.GetLabelWord(WordId.MulticastTTL);
        this.labelExt_AutoStart.Text = TextFormatMgr.GetLabelWord(WordId.MulticastAutoStart);
    }

    /// <summary>
    /// Switches every input except the check box itself, so the user can always turn the feature
    /// back on; the labels stay enabled too.
    /// </summary>
    private void ChkValidUIs()
    {
        if (this.checkBox_enable.Checked == true)
        {
            this.comboBox_IPType.Enabled = true;
            this.textBoxExt_IPv4_1.Enabled = true;
            this.textBoxExt_IPv4_2.Enabled = true;
            this.textBoxExt_IPv4_3.Enabled = true;
            this.textBoxExt_IPv4_4.Enabled = true;
            this.textBoxExt_IPv6Address.Enabled = true;
            this.numericUpDown_Port.Enabled = true;
            this.numericUpDown_TTL.Enabled = true;
            this.textBoxExt_AutoStart.Enabled = true;
        }
        else
        {
            this.comboBox_IPType.Enabled = false;
            this.textBoxExt_IPv4_1.Enabled = false;
            this.textBoxExt_IPv4_2.Enabled = false;
            this.textBoxExt_IPv4_3.Enabled = false;
            this.textBoxExt_IPv4_4.Enabled = false;
            this.textBoxExt_IPv6Address.Enabled = false;
            this.numericUpDown_Port.Enabled = false;
            this.numericUpDown_TTL.Enabled = false;
            this.textBoxExt_AutoStart.Enabled = false;
        }
    }

    /// <summary>
    /// Copies a configuration into the fields. The type list must already be filled by InitWord; an
    /// empty list throws ArgumentNullException.
    /// </summary>
    private void InitMulticast(ONVIF.ONVIF_Schema.MulticastConfiguration multicast)
    {
        if (multicast == null || multicast.Address == null)
        {
            throw new ArgumentNullException();
        }

        // IPTypeリストを更新する。
        if (this.comboBox_IPType.Items.Count == 0)
        {
            throw new ArgumentNullException();
        }

        // IPTypeを更新する。
        foreach (IPTypeItem item in this.comboBox_IPType.Items)
        {
            if (item == null)
            {
                throw new ArgumentNullException();
            }

            // When no entry matches the loaded type, the previous selection stays.
            if (item.IPType == multicast.Address.Type)
            {
                this.comboBox_IPType.SelectedItem = item;
            }
        }

        // IPv4Address
        string ipv4Address = multicast.Address.IPv4Address;
        if (string.IsNullOrEmpty(ipv4Address) == false)
        {
            char[] separator = { '.' };
            string[] ipv4 = ipv4Address.Split(separator);
            if (ipv4 != null && ipv4.Length > 3)
            {
                this.textBoxExt_IPv4_1.Text = ipv4[0];
                this.textBoxExt_IPv4_2.Text = ipv4[1];
                this.textBoxExt_IPv4_3.Text = ipv4[2];
                this.textBoxExt_IPv4_4.Text = ipv4[3];
            }
            else
            {
                this.textBoxExt_IPv4_1.Text = string.Empty;
                this.textBoxExt_IPv4_2.Text = string.Empty;
                this.textBoxExt_IPv4_3.Text = string.Empty;
                this.textBoxExt_IPv4_4.Text = string.Empty;
            }
        }
        else
        {
            this.textBoxExt_IPv4_1.Text = string.Empty;
            this.textBoxExt_IPv4_2.Text = string.Empty;
            this.textBoxExt_IPv4_3.Text = string.Empty;
            this.textBoxExt_IPv4_4.Text = string.Empty;
        }

        // マルチキャストIPアドレスの初期値が「0.0.0.0」かどうかでこの機能が使用されているかを判定する。
        bool IPaddressChanged = false;

        if (multicast.Address.Type == ONVIF.ONVIF_Schema.IPType.IPv4)
        {
            if (string.Compare(multicast.Address.IPv4Address, DISAVLE_MULTICASTIPADDRESS) != 0)
            {
                IPaddressChanged = true;
            }
        }
        else
        {
            // IPv6Addressが指定された場合はIPv4Address値を無視する
            IPaddressChanged = true;
        }

        // If this changes Checked, CheckedChanged fires and ChkValidUIs updates the inputs at
        // once.
        this.checkBox_enable.Checked = IPaddressChanged;

        // IPv6Address
        this.textBoxExt_IPv6Address.Text = multicast.Address.IPv6Address;

        // Port
        if (this.numericUpDown_Port.Minimum <= multicast.Port
            && multicast.Port <= this.numericUpDown_Port.Maximum)
        {
            // Assigning a value outside the spinner range would throw, so out-of-range ports are
            // replaced by the minimum. For example, 70000 shows as 0.
            this.numericUpDown_Port.Value = multicast.Port;
        }
        else
        {
            this.numericUpDown_Port.Value = this.numericUpDown_Port.Minimum;
        }

        // TTL
        if (this.numericUpDown_TTL.Minimum <= multicast.TTL
            && multicast.TTL <= this.numericUpDown_TTL.Maximum)
        {
            // TTL allows 0 to 255.
            this.numericUpDown_TTL.Value = multicast.TTL;
        }
        else
        {
            // Same clamping as the port: a TTL of 300 shows as 0.
            this.numericUpDown_TTL.Value = this.numericUpDown_TTL.Minimum;
        }

        // AutoStart
        this.textBoxExt_AutoStart.Text = multicast.AutoStart.ToString();
    }

    /// <summary>
    /// Disposes the designer container when disposing managed resources, then lets the base class
    /// dispose the control and its children.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    /// <summary> 
    /// デザイナのサポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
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
        this.groupBox_Multicast = new System.Windows.Forms.GroupBox();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TTL)).BeginInit();
        this.groupBox_Multicast.SuspendLayout();
        this.SuspendLayout();
        // 
        // labelExt_IPType
        // 
        this.labelExt_IPType.AutoSize = true;
        this.labelExt_IPType.Location = new System.Drawing.Point(12, 46);
        this.labelExt_IPType.Name = "labelExt_IPType";
        this.labelExt_IPType.Size = new System.Drawing.Size(36, 12);
        this.labelExt_IPType.TabIndex = 0;
        this.labelExt_IPType.Text = "Type :";
        // 
        // comboBox_IPType
        // 
        this.comboBox_IPType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_IPType.FormattingEnabled = true;
        this.comboBox_IPType.Location = new System.Drawing.Point(114, 43);
        this.comboBox_IPType.Name = "comboBox_IPType";
        this.comboBox_IPType.Size = new System.Drawing.Size(126, 20);
        this.comboBox_IPType.TabIndex = 2;
        // 
        // labelExt_IPv4Address
        // 
        this.labelExt_IPv4Address.AutoSize = true;
        this.labelExt_IPv4Address.Location = new System.Drawing.Point(12, 72);
        this.labelExt_IPv4Address.Name = "labelExt_IPv4Address";
        this.labelExt_IPv4Address.Size = new System.Drawing.Size(79, 12);
        this.labelExt_IPv4Address.TabIndex = 2;
        this.labelExt_IPv4Address.Text = "IPv4 Address :";
        // 
        // textBoxExt_IPv4_1
        // 
        this.textBoxExt_IPv4_1.Location = new System.Drawing.Point(114, 69);
        this.textBoxExt_IPv4_1.MaxLength = 3;
        this.textBoxExt_IPv4_1.Name = "textBoxExt_IPv4_1";
        this.textBoxExt_IPv4_1.Size = new System.Drawing.Size(27, 19);
        this.textBoxExt_IPv4_1.TabIndex = 3;
        // 
        // textBoxExt_IPv4_2
        // 
        this.textBoxExt_IPv4_2.Location = new System.Drawing.Point(147, 69);
        this.textBoxExt_IPv4_2.MaxLength = 3;
        this.textBoxExt_IPv4_2.Name = "textBoxExt_IPv4_2";
        this.textBoxExt_IPv4_2.Size = new System.Drawing.Size(27, 19);
        this.textBoxExt_IPv4_2.TabIndex = 4;
        // 
        // textBoxExt_IPv4_3
        // 
        this.textBoxExt_IPv4_3.Location = new System.Drawing.Point(180, 69);
        this.textBoxExt_IPv4_3.MaxLength = 3;
        this.textBoxExt_IPv4_3.Name = "textBoxExt_IPv4_3";
        this.textBoxExt_IPv4_3.Size = new System.Drawing.Size(27, 19);
        this.textBoxExt_IPv4_3.TabIndex = 5;
        // 
        // textBoxExt_IPv4_4
        // 
        this.textBoxExt_IPv4_4.Location = new System.Drawing.Point(213, 69);
        this.textBoxExt_IPv4_4.MaxLength = 3;
        this.textBoxExt_IPv4_4.Name = "textBoxExt_IPv4_4";
        this.textBoxExt_IPv4_4.Size = new System.Drawing.Size(27, 19);
        this.textBoxExt_IPv4_4.TabIndex = 6;
        // 
        // labelExt_IPv6Address
        // 
        this.labelExt_IPv6Address.AutoSize = true;
        this.labelExt_IPv6Address.Location = new System.Drawing.Point(12, 97);
        this.labelExt_IPv6Address.Name = "labelExt_IPv6Address";
        this.labelExt_IPv6Address.Size = new System.Drawing.Size(79, 12);
        this.labelExt_IPv6Address.TabIndex = 7;
        this.labelExt_IPv6Address.Text = "IPv6 Address :";
        // 
        // textBoxExt_IPv6Address
        // 
        this.textBoxExt_IPv6Address.Location = new System.Drawing.Point(114, 94);
        this.textBoxExt_IPv6Address.MaxLength = 512;
        this.textBoxExt_IPv6Address.Name = "textBoxExt_IPv6Address";
        this.textBoxExt_IPv6Address.Size = new System.Drawing.Size(284, 19);
        this.textBoxExt_IPv6Address.TabIndex = 7;
        // 
        // labelExt_Port
        // 
        this.labelExt_Port.AutoSize = true;
        this.labelExt_Port.Location = new System.Drawing.Point(12, 121);
        this.labelExt_Port.Name = "labelExt_Port";
        this.labelExt_Port.Size = new System.Drawing.Size(32, 12);
        this.labelExt_Port.TabIndex = 9;
        this.labelExt_Port.Text = "Port :";
        // 
        // numericUpDown_Port
        // 
        this.numericUpDown_Port.Location = new System.Drawing.Point(114, 119);
        this.numericUpDown_Port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
        this.numericUpDown_Port.Name = "numericUpDown_Port";
        this.numericUpDown_Port.Size = new System.Drawing.Size(126, 19);
        this.numericUpDown_Port.TabIndex = 8;
        // 
        // labelExt_TTL
        // 
        this.labelExt_TTL.AutoSize = true;
        this.labelExt_TTL.Location = new System.Drawing.Point(246, 121);
        this.labelExt_TTL.Name = "labelExt_TTL";
        this.labelExt_TTL.Size = new System.Drawing.Size(31, 12);
        this.labelExt_TTL.TabIndex = 11;
        this.labelExt_TTL.Text = "TTL :";
        // 
        // numericUpDown_TTL
        // 
        this.numericUpDown_TTL.Location = new System.Drawing.Point(283, 119);
        this.numericUpDown_TTL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
        this.numericUpDown_TTL.Name = "numericUpDown_TTL";
        this.numericUpDown_TTL.Size = new System.Drawing.Size(115, 19);
        this.numericUpDown_TTL.TabIndex = 9;
        // 
        // labelExt_AutoStart
        // 
        this.labelExt_AutoStart.AutoSize = true;
        this.labelExt_AutoStart.Location = new System.Drawing.Point(12, 147);
        this.labelExt_AutoStart.Name = "labelExt_AutoStart";
        this.labelExt_AutoStart.Size = new System.Drawing.Size(60, 12);
        this.labelExt_AutoStart.TabIndex = 13;
        this.labelExt_AutoStart.Text = "AutoStart :";
        // 
        // textBoxExt_AutoStart
        // 
        this.textBoxExt_AutoStart.Location = new System.Drawing.Point(114, 144);
        this.textBoxExt_AutoStart.Name = "textBoxExt_AutoStart";
        this.textBoxExt_AutoStart.ReadOnly = true;
        this.textBoxExt_AutoStart.Size = new System.Drawing.Size(126, 19);
        this.textBoxExt_AutoStart.TabIndex = 10;
        this.textBoxExt_AutoStart.TabStop = false;
        // 
        // checkBox_enable
        // 
        this.checkBox_enable.AutoSize = true;
        this.checkBox_enable.Location = new System.Drawing.Point(12, 21);
        this.checkBox_enable.Name = "checkBox_enable";
        this.checkBox_enable.Size = new System.Drawing.Size(63, 16);
        this.checkBox_enable.TabIndex = 1;
        this.checkBox_enable.Text = "enabled";
        this.checkBox_enable.UseVisualStyleBackColor = true;
        this.checkBox_enable.CheckedChanged += new System.EventHandler(this.checkBox_enable_CheckedChanged);
        // 
        // groupBox_Multicast
        // 
        this.groupBox_Multicast.Controls.Add(this.checkBox_enable);
        this.groupBox_Multicast.Controls.Add(this.textBoxExt_AutoStart);
        this.groupBox_Multicast.Controls.Add(this.labelExt_AutoStart);
        this.groupBox_Multicast.Controls.Add(this.numericUpDown_TTL);
        this.groupBox_Multicast.Controls.Add(this.labelExt_TTL);
        this.groupBox_Multicast.Controls.Add(this.numericUpDown_Port);
        this.groupBox_Multicast.Controls.Add(this.labelExt_Port);
        this.groupBox_Multicast.Controls.Add(this.textBoxExt_IPv6Address);
        this.groupBox_Multicast.Controls.Add(this.labelExt_IPv6Address);
        this.groupBox_Multicast.Controls.Add(this.textBoxExt_IPv4_4);
        this.groupBox_Multicast.Controls.Add(this.textBoxExt_IPv4_3);
        this.groupBox_Multicast.Controls.Add(this.textBoxExt_IPv4_2);
        this.groupBox_Multicast.Controls.Add(this.textBoxExt_IPv4_1);
        this.groupBox_Multicast.Controls.Add(this.labelExt_IPv4Address);
        this.groupBox_Multicast.Controls.Add(this.comboBox_IPType);
        this.groupBox_Multicast.Controls.Add(this.labelExt_IPType);
        this.groupBox_Multicast.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupBox_Multicast.Location = new System.Drawing.Point(0, 0);
        this.groupBox_Multicast.Name = "groupBox_Multicast";
        this.groupBox_Multicast.Size = new System.Drawing.Size(406, 174);
        this.groupBox_Multicast.TabIndex = 0;
        this.groupBox_Multicast.TabStop = false;
        this.groupBox_Multicast.Text = "Multicast Settings";
        // 
        // EditControl_MulticastSettings
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.groupBox_Multicast);
        this.Name = "EditControl_MulticastSettings";
        this.Size = new System.Drawing.Size(406, 174);
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TTL)).EndInit();
        this.groupBox_Multicast.ResumeLayout(false);
        this.groupBox_Multicast.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Keeps the inputs' enabled state in step with the check box, whether the user or
    /// InitMulticast changes it.
    /// </summary>
    private void checkBox_enable_CheckedChanged(object sender, EventArgs e)
    {
        this.ChkValidUIs();
    }
}
}
