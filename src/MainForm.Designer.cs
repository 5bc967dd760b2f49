using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ONVIFConfigurationTool
{
    public partial class MainForm : Common.CommonForm
    {
        #region Components

        #region C#

        /// <summary>
        /// Builds the whole window in one pass. Every container has layout suspended and its
        /// ISupportInitialize BeginInit called before any property is set. The matching
        /// ResumeLayout and EndInit calls come at the end, so sizes and splitter distances apply
        /// together rather than one control at a time. Any new container has to join both lists, or
        /// its SplitterDistance can be checked against a size that is not final yet. The two
        /// profile tabs are built from the same pattern and differ only by the T suffix, so a
        /// change to one usually belongs in the other. Both tabs take their row labels from the
        /// same ConfEnum_ constants, so changing one of those renames the row on both tabs.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox_DeviceListArea = new System.Windows.Forms.GroupBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.button_RemoveDevice = new System.Windows.Forms.Button();
            this.button_AddDevice = new System.Windows.Forms.Button();
            this.button_SearchDevice = new System.Windows.Forms.Button();
            this.comboBoxExt_NIC = new Common.ComboBoxExt();
            this.labelExt_NIC = new Common.LabelExt();
            this.listView_DeviceList = new System.Windows.Forms.ListView();
            this.columnHeader_No = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_IPAddress = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_DeviceName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Model = new System.Windows.Forms.ColumnHeader();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.pictureBoxExt_Snapshot = new Common.PictureBoxExt();
            this.textBoxExt_AuthUser = new Common.TextBoxExt();
            this.textBoxExt_AuthPassword = new Common.TextBoxExt();
            this.labelExt_AuthPassword = new Common.LabelExt();
            this.textBoxExt_FirmwareVersion = new Common.TextBoxExt();
            this.labelExt_AuthUser = new Common.LabelExt();
            this.textBoxExt_Model = new Common.TextBoxExt();
            this.linkLabelExt_WebPage = new Common.LinkLabelExt();
            this.labelExt_FirmwareVersion = new Common.LabelExt();
            this.labelExt_Model = new Common.LabelExt();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Profiles = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.groupBox_SelectProfile = new System.Windows.Forms.GroupBox();
            this.textBoxExt_StreamURI = new Common.TextBoxExt();
            this.labelExt_StreamURI = new Common.LabelExt();
            this.button_DeleteProfile = new System.Windows.Forms.Button();
            this.button_CreateProfile = new System.Windows.Forms.Button();
            this.comboBoxExt_SelectProfile = new Common.ComboBoxExt();
            this.groupBox_ConfigureProfile = new System.Windows.Forms.GroupBox();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.button_ResetProfile = new System.Windows.Forms.Button();
            this.button_UpdateProfile = new System.Windows.Forms.Button();
            this.tableLayoutPanel_SelectConfiguration = new System.Windows.Forms.TableLayoutPanel();
            this.button_EditAudioDecoderConfiguration = new System.Windows.Forms.Button();
            this.button_EditAudioOutputConfiguration = new System.Windows.Forms.Button();
            this.button_EditAudioEncoderConfiguration = new System.Windows.Forms.Button();
            this.button_EditAudioSourceConfiguration = new System.Windows.Forms.Button();
            this.button_EditVideoEncoderConfiguration = new System.Windows.Forms.Button();
            this.button_EditVideoSourceConfiguration = new System.Windows.Forms.Button();
            this.labelExt_VideoSourceConfiguration = new Common.LabelExt();
            this.comboBoxExt_VideoSourceConfiguration = new Common.ComboBoxExt();
            this.labelExt_VideoEncoderConfiguration = new Common.LabelExt();
            this.comboBoxExt_VideoEncoderConfiguration = new Common.ComboBoxExt();
            this.labelExt_AudioSourceConfiguration = new Common.LabelExt();
            this.comboBoxExt_AudioSourceConfiguration = new Common.ComboBoxExt();
            this.labelExt_AudioEncoderConfiguration = new Common.LabelExt();
            this.comboBoxExt_AudioEncoderConfiguration = new Common.ComboBoxExt();
            this.labelExt_AudioOutputConfiguration = new Common.LabelExt();
            this.comboBoxExt_AudioOutputConfiguration = new Common.ComboBoxExt();
            this.labelExt_AudioDecoderConfiguration = new Common.LabelExt();
            this.comboBoxExt_AudioDecoderConfiguration = new Common.ComboBoxExt();
            this.labelExt_MetadataConfiguration = new Common.LabelExt();
            this.comboBoxExt_MetadataConfiguration = new Common.ComboBoxExt();
            this.button_EditMetadataConfiguration = new System.Windows.Forms.Button();
            this.labelExt_PTZConfiguration = new Common.LabelExt();
            this.comboBoxExt_PTZConfiguration = new Common.ComboBoxExt();
            this.button_EditPTZConfiguration = new System.Windows.Forms.Button();
            this.treeView_ProfileSettings = new System.Windows.Forms.TreeView();
            this.tabPage_ProfilesT = new System.Windows.Forms.TabPage();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.groupBox_SelectProfileT = new System.Windows.Forms.GroupBox();
            this.textBoxExt_StreamURIT = new Common.TextBoxExt();
            this.labelExt_StreamURIT = new Common.LabelExt();
            this.button_DeleteProfileT = new System.Windows.Forms.Button();
            this.button_CreateProfileT = new System.Windows.Forms.Button();
            this.comboBoxExt_SelectProfileT = new Common.ComboBoxExt();
            this.groupBox_ConfigureProfileT = new System.Windows.Forms.GroupBox();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.button_ResetProfileT = new System.Windows.Forms.Button();
            this.button_UpdateProfileT = new System.Windows.Forms.Button();
            this.tableLayoutPanel_SelectConfigurationT = new System.Windows.Forms.TableLayoutPanel();
            this.button_EditAudioDecoderConfigurationT = new System.Windows.Forms.Button();
            this.button_EditAudioOutputConfigurationT = new System.Windows.Forms.Button();
            this.button_EditAudioEncoderConfigurationT = new System.Windows.Forms.Button();
            this.button_EditAudioSourceConfigurationT = new System.Windows.Forms.Button();
            this.button_EditVideoEncoderConfigurationT = new System.Windows.Forms.Button();
            this.button_EditVideoSourceConfigurationT = new System.Windows.Forms.Button();
            this.labelExt_VideoSourceConfigurationT = new Common.LabelExt();
            this.comboBoxExt_VideoSourceConfigurationT = new Common.ComboBoxExt();
            this.labelExt_VideoEncoderConfigurationT = new Common.LabelExt();
            this.comboBoxExt_VideoEncoderConfigurationT = new Common.ComboBoxExt();
            this.labelExt_AudioSourceConfigurationT = new Common.LabelExt();
            this.comboBoxExt_AudioSourceConfigurationT = new Common.ComboBoxExt();
            this.labelExt_AudioEncoderConfigurationT = new Common.LabelExt();
            this.comboBoxExt_AudioEncoderConfigurationT = new Common.ComboBoxExt();
            this.labelExt_AudioOutputConfigurationT = new Common.LabelExt();
            this.comboBoxExt_AudioOutputConfigurationT = new Common.ComboBoxExt();
            this.labelExt_AudioDecoderConfigurationT = new Common.LabelExt();
            this.comboBoxExt_AudioDecoderConfigurationT = new Common.ComboBoxExt();
            this.labelExt_MetadataConfigurationT = new Common.LabelExt();
            this.comboBoxExt_MetadataConfigurationT = new Common.ComboBoxExt();
            this.button_EditMetadataConfigurationT = new System.Windows.Forms.Button();
            this.labelExt_PTZConfigurationT = new Common.LabelExt();
            this.comboBoxExt_PTZConfigurationT = new Common.ComboBoxExt();
            this.button_EditPTZConfigurationT = new System.Windows.Forms.Button();
            this.treeView_ProfileTSettings = new System.Windows.Forms.TreeView();
            this.tabPage_DeviceInformation = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_Identification = new System.Windows.Forms.TableLayoutPanel();
            this.labelExt_IdentificationName = new Common.LabelExt();
            this.textBoxExt_IdentificationName = new Common.TextBoxExt();
            this.labelExt_IdentificationLocation = new Common.LabelExt();
            this.textBoxExt_IdentificationLocation = new Common.TextBoxExt();
            this.labelExt_IdentificationManufacture = new Common.LabelExt();
            this.textBoxExt_IdentificationManufacture = new Common.TextBoxExt();
            this.labelExt_IdentificationModel = new Common.LabelExt();
            this.textBoxExt_IdentificationModel = new Common.TextBoxExt();
            this.labelExt_IdentificationHardware = new Common.LabelExt();
            this.textBoxExt_IdentificationHardware = new Common.TextBoxExt();
            this.labelExt_IdentificationFirmware = new Common.LabelExt();
            this.textBoxExt_IdentificationFirmware = new Common.TextBoxExt();
            this.labelExt_IdentificationDeviceID = new Common.LabelExt();
            this.textBoxExt_IdentificationDeviceID = new Common.TextBoxExt();
            this.labelExt_IdentificationIPAddress = new Common.LabelExt();
            this.textBoxExt_IdentificationIPAddress = new Common.TextBoxExt();
            this.labelExt_IdentificationMACAddress = new Common.LabelExt();
            this.textBoxExt_IdentificationMACAddress = new Common.TextBoxExt();
            this.labelExt_IdentificationONVIFVersion = new Common.LabelExt();
            this.textBoxExt_IdentificationONVIFVersion = new Common.TextBoxExt();
            this.tabPage_Report = new System.Windows.Forms.TabPage();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.groupBox_ReportInformation = new System.Windows.Forms.GroupBox();
            this.button_GetReport = new System.Windows.Forms.Button();
            this.labelExt_ReportInformation = new Common.LabelExt();
            this.groupBox_Log = new System.Windows.Forms.GroupBox();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.richTextBox_Log = new System.Windows.Forms.RichTextBox();
            this.button_SaveLog = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_LineLog = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel_Empty = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip_Main = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Version = new System.Windows.Forms.ToolStripMenuItem();
            this.readmeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox_DeviceListArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExt_Snapshot)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage_Profiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.groupBox_SelectProfile.SuspendLayout();
            this.groupBox_ConfigureProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.tableLayoutPanel_SelectConfiguration.SuspendLayout();
            this.tabPage_ProfilesT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).BeginInit();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
            this.groupBox_SelectProfileT.SuspendLayout();
            this.groupBox_ConfigureProfileT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).BeginInit();
            this.splitContainer10.Panel1.SuspendLayout();
            this.splitContainer10.Panel2.SuspendLayout();
            this.splitContainer10.SuspendLayout();
            this.tableLayoutPanel_SelectConfigurationT.SuspendLayout();
            this.tabPage_DeviceInformation.SuspendLayout();
            this.tableLayoutPanel_Identification.SuspendLayout();
            this.tabPage_Report.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            this.groupBox_ReportInformation.SuspendLayout();
            this.groupBox_Log.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).BeginInit();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.menuStrip_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainer1.Size = new System.Drawing.Size(955, 538);
            this.splitContainer1.SplitterDistance = 509;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.groupBox_DeviceListArea);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer2.Size = new System.Drawing.Size(955, 509);
            this.splitContainer2.SplitterDistance = 300;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.TabStop = false;
            // 
            // groupBox_DeviceListArea
            // 
            this.groupBox_DeviceListArea.Controls.Add(this.splitContainer3);
            this.groupBox_DeviceListArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_DeviceListArea.Location = new System.Drawing.Point(0, 0);
            this.groupBox_DeviceListArea.Name = "groupBox_DeviceListArea";
            this.groupBox_DeviceListArea.Size = new System.Drawing.Size(296, 505);
            this.groupBox_DeviceListArea.TabIndex = 0;
            this.groupBox_DeviceListArea.TabStop = false;
            this.groupBox_DeviceListArea.Text = "Device List";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(3, 15);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.button_RemoveDevice);
            this.splitContainer3.Panel1.Controls.Add(this.button_AddDevice);
            this.splitContainer3.Panel1.Controls.Add(this.button_SearchDevice);
            this.splitContainer3.Panel1.Controls.Add(this.comboBoxExt_NIC);
            this.splitContainer3.Panel1.Controls.Add(this.labelExt_NIC);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.listView_DeviceList);
            this.splitContainer3.Size = new System.Drawing.Size(290, 487);
            this.splitContainer3.SplitterDistance = 70;
            this.splitContainer3.TabIndex = 0;
            this.splitContainer3.TabStop = false;
            // 
            // button_RemoveDevice
            // 
            this.button_RemoveDevice.Location = new System.Drawing.Point(209, 36);
            this.button_RemoveDevice.Name = "button_RemoveDevice";
            this.button_RemoveDevice.Size = new System.Drawing.Size(75, 23);
            this.button_RemoveDevice.TabIndex = 4;
            this.button_RemoveDevice.Text = "Remove";
            this.button_RemoveDevice.UseVisualStyleBackColor = true;
            this.button_RemoveDevice.Click += new System.EventHandler(this.button_RemoveDevice_Click);
            // 
            // button_AddDevice
            // 
            this.button_AddDevice.Location = new System.Drawing.Point(128, 36);
            this.button_AddDevice.Name = "button_AddDevice";
            this.button_AddDevice.Size = new System.Drawing.Size(75, 23);
            this.button_AddDevice.TabIndex = 3;
            this.button_AddDevice.Text = "Add...";
            this.button_AddDevice.UseVisualStyleBackColor = true;
            this.button_AddDevice.Click += new System.EventHandler(this.button_AddDevice_Click);
            // 
            // button_SearchDevice
            // 
            this.button_SearchDevice.Location = new System.Drawing.Point(47, 36);
            this.button_SearchDevice.Name = "button_SearchDevice";
            this.button_SearchDevice.Size = new System.Drawing.Size(75, 23);
            this.button_SearchDevice.TabIndex = 2;
            this.button_SearchDevice.Text = "Search";
            this.button_SearchDevice.UseVisualStyleBackColor = true;
            this.button_SearchDevice.Click += new System.EventHandler(this.button_SearchDevice_Click);
            // 
            // comboBoxExt_NIC
            // 
            this.comboBoxExt_NIC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_NIC.FormattingEnabled = true;
            this.comboBoxExt_NIC.Location = new System.Drawing.Point(47, 10);
            this.comboBoxExt_NIC.Name = "comboBoxExt_NIC";
            this.comboBoxExt_NIC.Size = new System.Drawing.Size(237, 20);
            this.comboBoxExt_NIC.TabIndex = 1;
            this.comboBoxExt_NIC.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_NIC_TextChanged);
            this.comboBoxExt_NIC.TextChanged += new System.EventHandler(this.comboBoxExt_NIC_TextChanged);
            this.comboBoxExt_NIC.Click += new System.EventHandler(this.comboBoxExt_NIC_Click);
            // 
            // labelExt_NIC
            // 
            this.labelExt_NIC.AutoSize = true;
            this.labelExt_NIC.Location = new System.Drawing.Point(7, 13);
            this.labelExt_NIC.Name = "labelExt_NIC";
            this.labelExt_NIC.Size = new System.Drawing.Size(34, 12);
            this.labelExt_NIC.TabIndex = 0;
            this.labelExt_NIC.Text = "NIC : ";
            // 
            // listView_DeviceList
            // 
            this.listView_DeviceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_No,
            this.columnHeader_IPAddress,
            this.columnHeader_DeviceName,
            this.columnHeader_Model});
            this.listView_DeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_DeviceList.FullRowSelect = true;
            this.listView_DeviceList.GridLines = true;
            this.listView_DeviceList.HideSelection = false;
            this.listView_DeviceList.Location = new System.Drawing.Point(0, 0);
            this.listView_DeviceList.MultiSelect = false;
            this.listView_DeviceList.Name = "listView_DeviceList";
            this.listView_DeviceList.Size = new System.Drawing.Size(290, 413);
            this.listView_DeviceList.TabIndex = 5;
            this.listView_DeviceList.UseCompatibleStateImageBehavior = false;
            this.listView_DeviceList.View = System.Windows.Forms.View.Details;
            this.listView_DeviceList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_DeviceList_ColumnClick);
            this.listView_DeviceList.SelectedIndexChanged += new System.EventHandler(this.listView_DeviceList_SelectedIndexChanged);
            this.listView_DeviceList.Click += new System.EventHandler(this.listView_DeviceList_SelectedIndexChanged);
            // 
            // columnHeader_No
            // 
            this.columnHeader_No.Text = "No.";
            this.columnHeader_No.Width = 32;
            // 
            // columnHeader_IPAddress
            // 
            this.columnHeader_IPAddress.Text = "IP Address";
            this.columnHeader_IPAddress.Width = 80;
            // 
            // columnHeader_DeviceName
            // 
            this.columnHeader_DeviceName.Text = "Name";
            this.columnHeader_DeviceName.Width = 91;
            // 
            // columnHeader_Model
            // 
            this.columnHeader_Model.Text = "Model";
            this.columnHeader_Model.Width = 83;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.pictureBoxExt_Snapshot);
            this.splitContainer4.Panel1.Controls.Add(this.textBoxExt_AuthUser);
            this.splitContainer4.Panel1.Controls.Add(this.textBoxExt_AuthPassword);
            this.splitContainer4.Panel1.Controls.Add(this.labelExt_AuthPassword);
            this.splitContainer4.Panel1.Controls.Add(this.textBoxExt_FirmwareVersion);
            this.splitContainer4.Panel1.Controls.Add(this.labelExt_AuthUser);
            this.splitContainer4.Panel1.Controls.Add(this.textBoxExt_Model);
            this.splitContainer4.Panel1.Controls.Add(this.linkLabelExt_WebPage);
            this.splitContainer4.Panel1.Controls.Add(this.labelExt_FirmwareVersion);
            this.splitContainer4.Panel1.Controls.Add(this.labelExt_Model);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer4.Size = new System.Drawing.Size(647, 505);
            this.splitContainer4.SplitterDistance = 76;
            this.splitContainer4.TabIndex = 0;
            this.splitContainer4.TabStop = false;
            // 
            // pictureBoxExt_Snapshot
            // 
            this.pictureBoxExt_Snapshot.Location = new System.Drawing.Point(481, 7);
            this.pictureBoxExt_Snapshot.Name = "pictureBoxExt_Snapshot";
            this.pictureBoxExt_Snapshot.Size = new System.Drawing.Size(112, 63);
            this.pictureBoxExt_Snapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxExt_Snapshot.TabIndex = 9;
            this.pictureBoxExt_Snapshot.TabStop = false;
            // 
            // textBoxExt_AuthUser
            // 
            this.textBoxExt_AuthUser.Location = new System.Drawing.Point(306, 7);
            this.textBoxExt_AuthUser.MaxLength = 127;
            this.textBoxExt_AuthUser.Name = "textBoxExt_AuthUser";
            this.textBoxExt_AuthUser.Size = new System.Drawing.Size(120, 19);
            this.textBoxExt_AuthUser.TabIndex = 5;
            // 
            // textBoxExt_AuthPassword
            // 
            this.textBoxExt_AuthPassword.Location = new System.Drawing.Point(306, 32);
            this.textBoxExt_AuthPassword.MaxLength = 128;
            this.textBoxExt_AuthPassword.Name = "textBoxExt_AuthPassword";
            this.textBoxExt_AuthPassword.PasswordChar = '*';
            this.textBoxExt_AuthPassword.Size = new System.Drawing.Size(120, 19);
            this.textBoxExt_AuthPassword.TabIndex = 6;
            // 
            // labelExt_AuthPassword
            // 
            this.labelExt_AuthPassword.AutoSize = true;
            this.labelExt_AuthPassword.Location = new System.Drawing.Point(236, 35);
            this.labelExt_AuthPassword.Name = "labelExt_AuthPassword";
            this.labelExt_AuthPassword.Size = new System.Drawing.Size(60, 12);
            this.labelExt_AuthPassword.TabIndex = 8;
            this.labelExt_AuthPassword.Text = "Password :";
            // 
            // textBoxExt_FirmwareVersion
            // 
            this.textBoxExt_FirmwareVersion.Location = new System.Drawing.Point(87, 32);
            this.textBoxExt_FirmwareVersion.Name = "textBoxExt_FirmwareVersion";
            this.textBoxExt_FirmwareVersion.ReadOnly = true;
            this.textBoxExt_FirmwareVersion.Size = new System.Drawing.Size(110, 19);
            this.textBoxExt_FirmwareVersion.TabIndex = 7;
            this.textBoxExt_FirmwareVersion.TabStop = false;
            this.textBoxExt_FirmwareVersion.Text = "(None)";
            // 
            // labelExt_AuthUser
            // 
            this.labelExt_AuthUser.AutoSize = true;
            this.labelExt_AuthUser.Location = new System.Drawing.Point(236, 10);
            this.labelExt_AuthUser.Name = "labelExt_AuthUser";
            this.labelExt_AuthUser.Size = new System.Drawing.Size(64, 12);
            this.labelExt_AuthUser.TabIndex = 6;
            this.labelExt_AuthUser.Text = "User Name:";
            // 
            // textBoxExt_Model
            // 
            this.textBoxExt_Model.Location = new System.Drawing.Point(87, 7);
            this.textBoxExt_Model.Name = "textBoxExt_Model";
            this.textBoxExt_Model.ReadOnly = true;
            this.textBoxExt_Model.Size = new System.Drawing.Size(110, 19);
            this.textBoxExt_Model.TabIndex = 5;
            this.textBoxExt_Model.TabStop = false;
            this.textBoxExt_Model.Text = "(None)";
            // 
            // linkLabelExt_WebPage
            // 
            this.linkLabelExt_WebPage.AutoSize = true;
            this.linkLabelExt_WebPage.Enabled = false;
            this.linkLabelExt_WebPage.Location = new System.Drawing.Point(10, 60);
            this.linkLabelExt_WebPage.Name = "linkLabelExt_WebPage";
            this.linkLabelExt_WebPage.Size = new System.Drawing.Size(55, 12);
            this.linkLabelExt_WebPage.TabIndex = 4;
            this.linkLabelExt_WebPage.TabStop = true;
            this.linkLabelExt_WebPage.Text = "Web Page";
            this.linkLabelExt_WebPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelExt_WebPage_LinkClicked);
            // 
            // labelExt_FirmwareVersion
            // 
            this.labelExt_FirmwareVersion.AutoSize = true;
            this.labelExt_FirmwareVersion.Location = new System.Drawing.Point(10, 35);
            this.labelExt_FirmwareVersion.Name = "labelExt_FirmwareVersion";
            this.labelExt_FirmwareVersion.Size = new System.Drawing.Size(58, 12);
            this.labelExt_FirmwareVersion.TabIndex = 2;
            this.labelExt_FirmwareVersion.Text = "Firmware :";
            // 
            // labelExt_Model
            // 
            this.labelExt_Model.AutoSize = true;
            this.labelExt_Model.Location = new System.Drawing.Point(10, 10);
            this.labelExt_Model.Name = "labelExt_Model";
            this.labelExt_Model.Size = new System.Drawing.Size(41, 12);
            this.labelExt_Model.TabIndex = 0;
            this.labelExt_Model.Text = "Model :";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Profiles);
            this.tabControl1.Controls.Add(this.tabPage_ProfilesT);
            this.tabControl1.Controls.Add(this.tabPage_DeviceInformation);
            this.tabControl1.Controls.Add(this.tabPage_Report);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowToolTips = true;
            this.tabControl1.Size = new System.Drawing.Size(647, 425);
            this.tabControl1.TabIndex = 7;
            this.tabControl1.TabStop = false;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabControl1_Selecting);
            // 
            // tabPage_Profiles
            // 
            this.tabPage_Profiles.Controls.Add(this.splitContainer5);
            this.tabPage_Profiles.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Profiles.Name = "tabPage_Profiles";
            this.tabPage_Profiles.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Profiles.Size = new System.Drawing.Size(639, 399);
            this.tabPage_Profiles.TabIndex = 0;
            this.tabPage_Profiles.Text = "Profiles";
            this.tabPage_Profiles.ToolTipText = "H.264/JPEGの設定ができます";
            this.tabPage_Profiles.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(3, 3);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.groupBox_SelectProfile);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.groupBox_ConfigureProfile);
            this.splitContainer5.Size = new System.Drawing.Size(633, 393);
            this.splitContainer5.SplitterDistance = 72;
            this.splitContainer5.TabIndex = 0;
            this.splitContainer5.TabStop = false;
            // 
            // groupBox_SelectProfile
            // 
            this.groupBox_SelectProfile.Controls.Add(this.textBoxExt_StreamURI);
            this.groupBox_SelectProfile.Controls.Add(this.labelExt_StreamURI);
            this.groupBox_SelectProfile.Controls.Add(this.button_DeleteProfile);
            this.groupBox_SelectProfile.Controls.Add(this.button_CreateProfile);
            this.groupBox_SelectProfile.Controls.Add(this.comboBoxExt_SelectProfile);
            this.groupBox_SelectProfile.Location = new System.Drawing.Point(0, 0);
            this.groupBox_SelectProfile.Name = "groupBox_SelectProfile";
            this.groupBox_SelectProfile.Size = new System.Drawing.Size(586, 69);
            this.groupBox_SelectProfile.TabIndex = 0;
            this.groupBox_SelectProfile.TabStop = false;
            this.groupBox_SelectProfile.Text = "STEP1 : Select Profile";
            // 
            // textBoxExt_StreamURI
            // 
            this.textBoxExt_StreamURI.Location = new System.Drawing.Point(80, 42);
            this.textBoxExt_StreamURI.MaxLength = 512;
            this.textBoxExt_StreamURI.Name = "textBoxExt_StreamURI";
            this.textBoxExt_StreamURI.Size = new System.Drawing.Size(497, 19);
            this.textBoxExt_StreamURI.TabIndex = 11;
            // 
            // labelExt_StreamURI
            // 
            this.labelExt_StreamURI.AutoSize = true;
            this.labelExt_StreamURI.Location = new System.Drawing.Point(6, 45);
            this.labelExt_StreamURI.Name = "labelExt_StreamURI";
            this.labelExt_StreamURI.Size = new System.Drawing.Size(70, 12);
            this.labelExt_StreamURI.TabIndex = 11;
            this.labelExt_StreamURI.Text = "Stream URI :";
            // 
            // button_DeleteProfile
            // 
            this.button_DeleteProfile.Enabled = false;
            this.button_DeleteProfile.Location = new System.Drawing.Point(502, 16);
            this.button_DeleteProfile.Name = "button_DeleteProfile";
            this.button_DeleteProfile.Size = new System.Drawing.Size(75, 23);
            this.button_DeleteProfile.TabIndex = 10;
            this.button_DeleteProfile.Text = "Delete";
            this.button_DeleteProfile.UseVisualStyleBackColor = true;
            this.button_DeleteProfile.Click += new System.EventHandler(this.button_DeleteProfile_Click);
            // 
            // button_CreateProfile
            // 
            this.button_CreateProfile.Enabled = false;
            this.button_CreateProfile.Location = new System.Drawing.Point(421, 16);
            this.button_CreateProfile.Name = "button_CreateProfile";
            this.button_CreateProfile.Size = new System.Drawing.Size(75, 23);
            this.button_CreateProfile.TabIndex = 9;
            this.button_CreateProfile.Text = "Create...";
            this.button_CreateProfile.UseVisualStyleBackColor = true;
            this.button_CreateProfile.Click += new System.EventHandler(this.button_CreateProfile_Click);
            // 
            // comboBoxExt_SelectProfile
            // 
            this.comboBoxExt_SelectProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_SelectProfile.Enabled = false;
            this.comboBoxExt_SelectProfile.FormattingEnabled = true;
            this.comboBoxExt_SelectProfile.Location = new System.Drawing.Point(6, 18);
            this.comboBoxExt_SelectProfile.Name = "comboBoxExt_SelectProfile";
            this.comboBoxExt_SelectProfile.Size = new System.Drawing.Size(409, 20);
            this.comboBoxExt_SelectProfile.TabIndex = 8;
            this.comboBoxExt_SelectProfile.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_SelectProfile_SelectedIndexChanged);
            // 
            // groupBox_ConfigureProfile
            // 
            this.groupBox_ConfigureProfile.Controls.Add(this.splitContainer6);
            this.groupBox_ConfigureProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_ConfigureProfile.Location = new System.Drawing.Point(0, 0);
            this.groupBox_ConfigureProfile.Name = "groupBox_ConfigureProfile";
            this.groupBox_ConfigureProfile.Size = new System.Drawing.Size(633, 317);
            this.groupBox_ConfigureProfile.TabIndex = 0;
            this.groupBox_ConfigureProfile.TabStop = false;
            this.groupBox_ConfigureProfile.Text = "STEP2 : Connect each configrations to the selected Profile";
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(3, 15);
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.button_ResetProfile);
            this.splitContainer6.Panel1.Controls.Add(this.button_UpdateProfile);
            this.splitContainer6.Panel1.Controls.Add(this.tableLayoutPanel_SelectConfiguration);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.treeView_ProfileSettings);
            this.splitContainer6.Size = new System.Drawing.Size(627, 299);
            this.splitContainer6.SplitterDistance = 310;
            this.splitContainer6.TabIndex = 0;
            this.splitContainer6.TabStop = false;
            // 
            // button_ResetProfile
            // 
            this.button_ResetProfile.Enabled = false;
            this.button_ResetProfile.Location = new System.Drawing.Point(232, 264);
            this.button_ResetProfile.Name = "button_ResetProfile";
            this.button_ResetProfile.Size = new System.Drawing.Size(75, 23);
            this.button_ResetProfile.TabIndex = 29;
            this.button_ResetProfile.Text = "Reset";
            this.button_ResetProfile.UseVisualStyleBackColor = true;
            this.button_ResetProfile.Click += new System.EventHandler(this.button_ResetProfile_Click);
            // 
            // button_UpdateProfile
            // 
            this.button_UpdateProfile.Enabled = false;
            this.button_UpdateProfile.Location = new System.Drawing.Point(151, 264);
            this.button_UpdateProfile.Name = "button_UpdateProfile";
            this.button_UpdateProfile.Size = new System.Drawing.Size(75, 23);
            this.button_UpdateProfile.TabIndex = 28;
            this.button_UpdateProfile.Text = "Update";
            this.button_UpdateProfile.UseVisualStyleBackColor = true;
            this.button_UpdateProfile.Click += new System.EventHandler(this.button_UpdateProfile_Click);
            // 
            // tableLayoutPanel_SelectConfiguration
            // 
            this.tableLayoutPanel_SelectConfiguration.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_SelectConfiguration.ColumnCount = 3;
            this.tableLayoutPanel_SelectConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel_SelectConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_SelectConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.button_EditAudioDecoderConfiguration, 2, 5);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.button_EditAudioOutputConfiguration, 2, 4);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.button_EditAudioEncoderConfiguration, 2, 3);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.button_EditAudioSourceConfiguration, 2, 2);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.button_EditVideoEncoderConfiguration, 2, 1);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.button_EditVideoSourceConfiguration, 2, 0);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.labelExt_VideoSourceConfiguration, 0, 0);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.comboBoxExt_VideoSourceConfiguration, 1, 0);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.labelExt_VideoEncoderConfiguration, 0, 1);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.comboBoxExt_VideoEncoderConfiguration, 1, 1);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.labelExt_AudioSourceConfiguration, 0, 2);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.comboBoxExt_AudioSourceConfiguration, 1, 2);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.labelExt_AudioEncoderConfiguration, 0, 3);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.comboBoxExt_AudioEncoderConfiguration, 1, 3);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.labelExt_AudioOutputConfiguration, 0, 4);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.comboBoxExt_AudioOutputConfiguration, 1, 4);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.labelExt_AudioDecoderConfiguration, 0, 5);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.comboBoxExt_AudioDecoderConfiguration, 1, 5);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.labelExt_MetadataConfiguration, 0, 6);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.comboBoxExt_MetadataConfiguration, 1, 6);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.button_EditMetadataConfiguration, 2, 6);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.labelExt_PTZConfiguration, 0, 7);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.comboBoxExt_PTZConfiguration, 1, 7);
            this.tableLayoutPanel_SelectConfiguration.Controls.Add(this.button_EditPTZConfiguration, 2, 7);
            this.tableLayoutPanel_SelectConfiguration.Location = new System.Drawing.Point(5, 7);
            this.tableLayoutPanel_SelectConfiguration.Name = "tableLayoutPanel_SelectConfiguration";
            this.tableLayoutPanel_SelectConfiguration.RowCount = 8;
            this.tableLayoutPanel_SelectConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_SelectConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_SelectConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_SelectConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_SelectConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_SelectConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_SelectConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_SelectConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_SelectConfiguration.Size = new System.Drawing.Size(302, 251);
            this.tableLayoutPanel_SelectConfiguration.TabIndex = 3;
            this.tableLayoutPanel_SelectConfiguration.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanel_SelectConfiguration_CellPaint);
            // 
            // button_EditAudioDecoderConfiguration
            // 
            this.button_EditAudioDecoderConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_EditAudioDecoderConfiguration.Enabled = false;
            this.button_EditAudioDecoderConfiguration.Location = new System.Drawing.Point(239, 159);
            this.button_EditAudioDecoderConfiguration.Name = "button_EditAudioDecoderConfiguration";
            this.button_EditAudioDecoderConfiguration.Size = new System.Drawing.Size(58, 23);
            this.button_EditAudioDecoderConfiguration.TabIndex = 23;
            this.button_EditAudioDecoderConfiguration.Text = "Edit...";
            this.button_EditAudioDecoderConfiguration.UseVisualStyleBackColor = true;
            this.button_EditAudioDecoderConfiguration.Click += new System.EventHandler(this.button_EditAudioDecoderConfiguration_Click);
            // 
            // button_EditAudioOutputConfiguration
            // 
            this.button_EditAudioOutputConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_EditAudioOutputConfiguration.Enabled = false;
            this.button_EditAudioOutputConfiguration.Location = new System.Drawing.Point(239, 128);
            this.button_EditAudioOutputConfiguration.Name = "button_EditAudioOutputConfiguration";
            this.button_EditAudioOutputConfiguration.Size = new System.Drawing.Size(58, 23);
            this.button_EditAudioOutputConfiguration.TabIndex = 21;
            this.button_EditAudioOutputConfiguration.Text = "Edit...";
            this.button_EditAudioOutputConfiguration.UseVisualStyleBackColor = true;
            this.button_EditAudioOutputConfiguration.Click += new System.EventHandler(this.button_EditAudioOutputConfiguration_Click);
            // 
            // button_EditAudioEncoderConfiguration
            // 
            this.button_EditAudioEncoderConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_EditAudioEncoderConfiguration.Enabled = false;
            this.button_EditAudioEncoderConfiguration.Location = new System.Drawing.Point(239, 97);
            this.button_EditAudioEncoderConfiguration.Name = "button_EditAudioEncoderConfiguration";
            this.button_EditAudioEncoderConfiguration.Size = new System.Drawing.Size(58, 23);
            this.button_EditAudioEncoderConfiguration.TabIndex = 19;
            this.button_EditAudioEncoderConfiguration.Text = "Edit...";
            this.button_EditAudioEncoderConfiguration.UseVisualStyleBackColor = true;
            this.button_EditAudioEncoderConfiguration.Click += new System.EventHandler(this.button_EditAudioEncoderConfiguration_Click);
            // 
            // button_EditAudioSourceConfiguration
            // 
            this.button_EditAudioSourceConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_EditAudioSourceConfiguration.Enabled = false;
            this.button_EditAudioSourceConfiguration.Location = new System.Drawing.Point(239, 66);
            this.button_EditAudioSourceConfiguration.Name = "button_EditAudioSourceConfiguration";
            this.button_EditAudioSourceConfiguration.Size = new System.Drawing.Size(58, 23);
            this.button_EditAudioSourceConfiguration.TabIndex = 17;
            this.button_EditAudioSourceConfiguration.Text = "Edit...";
            this.button_EditAudioSourceConfiguration.UseVisualStyleBackColor = true;
            this.button_EditAudioSourceConfiguration.Click += new System.EventHandler(this.button_EditAudioSourceConfiguration_Click);
            // 
            // button_EditVideoEncoderConfiguration
            // 
            this.button_EditVideoEncoderConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_EditVideoEncoderConfiguration.Enabled = false;
            this.button_EditVideoEncoderConfiguration.Location = new System.Drawing.Point(239, 35);
            this.button_EditVideoEncoderConfiguration.Name = "button_EditVideoEncoderConfiguration";
            this.button_EditVideoEncoderConfiguration.Size = new System.Drawing.Size(58, 23);
            this.button_EditVideoEncoderConfiguration.TabIndex = 15;
            this.button_EditVideoEncoderConfiguration.Text = "Edit...";
            this.button_EditVideoEncoderConfiguration.UseVisualStyleBackColor = true;
            this.button_EditVideoEncoderConfiguration.Click += new System.EventHandler(this.button_EditVideoEncoderConfiguration_Click);
            // 
            // button_EditVideoSourceConfiguration
            // 
            this.button_EditVideoSourceConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_EditVideoSourceConfiguration.Enabled = false;
            this.button_EditVideoSourceConfiguration.Location = new System.Drawing.Point(239, 4);
            this.button_EditVideoSourceConfiguration.Name = "button_EditVideoSourceConfiguration";
            this.button_EditVideoSourceConfiguration.Size = new System.Drawing.Size(58, 23);
            this.button_EditVideoSourceConfiguration.TabIndex = 13;
            this.button_EditVideoSourceConfiguration.Text = "Edit...";
            this.button_EditVideoSourceConfiguration.UseVisualStyleBackColor = true;
            this.button_EditVideoSourceConfiguration.Click += new System.EventHandler(this.button_EditVideoSourceConfiguration_Click);
            // 
            // labelExt_VideoSourceConfiguration
            // 
            this.labelExt_VideoSourceConfiguration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_VideoSourceConfiguration.AutoSize = true;
            this.labelExt_VideoSourceConfiguration.Location = new System.Drawing.Point(4, 10);
            this.labelExt_VideoSourceConfiguration.Name = "labelExt_VideoSourceConfiguration";
            this.labelExt_VideoSourceConfiguration.Size = new System.Drawing.Size(69, 12);
            this.labelExt_VideoSourceConfiguration.TabIndex = 0;
            this.labelExt_VideoSourceConfiguration.Text = ConfEnum_VideoSource;
            // 
            // comboBoxExt_VideoSourceConfiguration
            // 
            this.comboBoxExt_VideoSourceConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxExt_VideoSourceConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_VideoSourceConfiguration.Enabled = false;
            this.comboBoxExt_VideoSourceConfiguration.FormattingEnabled = true;
            this.comboBoxExt_VideoSourceConfiguration.Location = new System.Drawing.Point(94, 6);
            this.comboBoxExt_VideoSourceConfiguration.Name = "comboBoxExt_VideoSourceConfiguration";
            this.comboBoxExt_VideoSourceConfiguration.Size = new System.Drawing.Size(138, 20);
            this.comboBoxExt_VideoSourceConfiguration.TabIndex = 12;
            this.comboBoxExt_VideoSourceConfiguration.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_VideoSourceConfiguration_SelectedIndexChanged);
            // 
            // labelExt_VideoEncoderConfiguration
            // 
            this.labelExt_VideoEncoderConfiguration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_VideoEncoderConfiguration.AutoSize = true;
            this.labelExt_VideoEncoderConfiguration.Location = new System.Drawing.Point(4, 41);
            this.labelExt_VideoEncoderConfiguration.Name = "labelExt_VideoEncoderConfiguration";
            this.labelExt_VideoEncoderConfiguration.Size = new System.Drawing.Size(75, 12);
            this.labelExt_VideoEncoderConfiguration.TabIndex = 3;
            this.labelExt_VideoEncoderConfiguration.Text = ConfEnum_VideoEncoder;
            // 
            // comboBoxExt_VideoEncoderConfiguration
            // 
            this.comboBoxExt_VideoEncoderConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxExt_VideoEncoderConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_VideoEncoderConfiguration.Enabled = false;
            this.comboBoxExt_VideoEncoderConfiguration.FormattingEnabled = true;
            this.comboBoxExt_VideoEncoderConfiguration.Location = new System.Drawing.Point(94, 37);
            this.comboBoxExt_VideoEncoderConfiguration.Name = "comboBoxExt_VideoEncoderConfiguration";
            this.comboBoxExt_VideoEncoderConfiguration.Size = new System.Drawing.Size(138, 20);
            this.comboBoxExt_VideoEncoderConfiguration.TabIndex = 14;
            this.comboBoxExt_VideoEncoderConfiguration.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_VideoEncoderConfiguration_SelectedIndexChanged);
            // 
            // labelExt_AudioSourceConfiguration
            // 
            this.labelExt_AudioSourceConfiguration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_AudioSourceConfiguration.AutoSize = true;
            this.labelExt_AudioSourceConfiguration.Location = new System.Drawing.Point(4, 72);
            this.labelExt_AudioSourceConfiguration.Name = "labelExt_AudioSourceConfiguration";
            this.labelExt_AudioSourceConfiguration.Size = new System.Drawing.Size(69, 12);
            this.labelExt_AudioSourceConfiguration.TabIndex = 5;
            this.labelExt_AudioSourceConfiguration.Text = ConfEnum_AudioSource;
            // 
            // comboBoxExt_AudioSourceConfiguration
            // 
            this.comboBoxExt_AudioSourceConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxExt_AudioSourceConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_AudioSourceConfiguration.Enabled = false;
            this.comboBoxExt_AudioSourceConfiguration.FormattingEnabled = true;
            this.comboBoxExt_AudioSourceConfiguration.Location = new System.Drawing.Point(94, 68);
            this.comboBoxExt_AudioSourceConfiguration.Name = "comboBoxExt_AudioSourceConfiguration";
            this.comboBoxExt_AudioSourceConfiguration.Size = new System.Drawing.Size(138, 20);
            this.comboBoxExt_AudioSourceConfiguration.TabIndex = 16;
            this.comboBoxExt_AudioSourceConfiguration.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_AudioSourceConfiguration_SelectedIndexChanged);
            // 
            // labelExt_AudioEncoderConfiguration
            // 
            this.labelExt_AudioEncoderConfiguration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_AudioEncoderConfiguration.AutoSize = true;
            this.labelExt_AudioEncoderConfiguration.Location = new System.Drawing.Point(4, 103);
            this.labelExt_AudioEncoderConfiguration.Name = "labelExt_AudioEncoderConfiguration";
            this.labelExt_AudioEncoderConfiguration.Size = new System.Drawing.Size(75, 12);
            this.labelExt_AudioEncoderConfiguration.TabIndex = 7;
            this.labelExt_AudioEncoderConfiguration.Text = ConfEnum_AudioEncoder;
            // 
            // comboBoxExt_AudioEncoderConfiguration
            // 
            this.comboBoxExt_AudioEncoderConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxExt_AudioEncoderConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_AudioEncoderConfiguration.Enabled = false;
            this.comboBoxExt_AudioEncoderConfiguration.FormattingEnabled = true;
            this.comboBoxExt_AudioEncoderConfiguration.Location = new System.Drawing.Point(94, 99);
            this.comboBoxExt_AudioEncoderConfiguration.Name = "comboBoxExt_AudioEncoderConfiguration";
            this.comboBoxExt_AudioEncoderConfiguration.Size = new System.Drawing.Size(138, 20);
            this.comboBoxExt_AudioEncoderConfiguration.TabIndex = 18;
            this.comboBoxExt_AudioEncoderConfiguration.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_AudioEncoderConfiguration_SelectedIndexChanged);
            // 
            // labelExt_AudioOutputConfiguration
            // 
            this.labelExt_AudioOutputConfiguration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_AudioOutputConfiguration.AutoSize = true;
            this.labelExt_AudioOutputConfiguration.Location = new System.Drawing.Point(4, 134);
            this.labelExt_AudioOutputConfiguration.Name = "labelExt_AudioOutputConfiguration";
            this.labelExt_AudioOutputConfiguration.Size = new System.Drawing.Size(68, 12);
            this.labelExt_AudioOutputConfiguration.TabIndex = 9;
            this.labelExt_AudioOutputConfiguration.Text = ConfEnum_AudioOutput;
            // 
            // comboBoxExt_AudioOutputConfiguration
            // 
            this.comboBoxExt_AudioOutputConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxExt_AudioOutputConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_AudioOutputConfiguration.Enabled = false;
            this.comboBoxExt_AudioOutputConfiguration.FormattingEnabled = true;
            this.comboBoxExt_AudioOutputConfiguration.Location = new System.Drawing.Point(94, 130);
            this.comboBoxExt_AudioOutputConfiguration.Name = "comboBoxExt_AudioOutputConfiguration";
            this.comboBoxExt_AudioOutputConfiguration.Size = new System.Drawing.Size(138, 20);
            this.comboBoxExt_AudioOutputConfiguration.TabIndex = 20;
            this.comboBoxExt_AudioOutputConfiguration.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_AudioOutputConfiguration_SelectedIndexChanged);
            // 
            // labelExt_AudioDecoderConfiguration
            // 
            this.labelExt_AudioDecoderConfiguration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_AudioDecoderConfiguration.AutoSize = true;
            this.labelExt_AudioDecoderConfiguration.Location = new System.Drawing.Point(4, 165);
            this.labelExt_AudioDecoderConfiguration.Name = "labelExt_AudioDecoderConfiguration";
            this.labelExt_AudioDecoderConfiguration.Size = new System.Drawing.Size(76, 12);
            this.labelExt_AudioDecoderConfiguration.TabIndex = 11;
            this.labelExt_AudioDecoderConfiguration.Text = ConfEnum_AudioDecoder;
            // 
            // comboBoxExt_AudioDecoderConfiguration
            // 
            this.comboBoxExt_AudioDecoderConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxExt_AudioDecoderConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_AudioDecoderConfiguration.Enabled = false;
            this.comboBoxExt_AudioDecoderConfiguration.FormattingEnabled = true;
            this.comboBoxExt_AudioDecoderConfiguration.Location = new System.Drawing.Point(94, 161);
            this.comboBoxExt_AudioDecoderConfiguration.Name = "comboBoxExt_AudioDecoderConfiguration";
            this.comboBoxExt_AudioDecoderConfiguration.Size = new System.Drawing.Size(138, 20);
            this.comboBoxExt_AudioDecoderConfiguration.TabIndex = 22;
            this.comboBoxExt_AudioDecoderConfiguration.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_AudioDecoderConfiguration_SelectedIndexChanged);
            // 
            // labelExt_MetadataConfiguration
            // 
            this.labelExt_MetadataConfiguration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_MetadataConfiguration.AutoSize = true;
            this.labelExt_MetadataConfiguration.Location = new System.Drawing.Point(4, 196);
            this.labelExt_MetadataConfiguration.Name = "labelExt_MetadataConfiguration";
            this.labelExt_MetadataConfiguration.Size = new System.Drawing.Size(52, 12);
            this.labelExt_MetadataConfiguration.TabIndex = 13;
            this.labelExt_MetadataConfiguration.Text = ConfEnum_Metadata;
            // 
            // comboBoxExt_MetadataConfiguration
            // 
            this.comboBoxExt_MetadataConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxExt_MetadataConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_MetadataConfiguration.Enabled = false;
            this.comboBoxExt_MetadataConfiguration.FormattingEnabled = true;
            this.comboBoxExt_MetadataConfiguration.Location = new System.Drawing.Point(94, 192);
            this.comboBoxExt_MetadataConfiguration.Name = "comboBoxExt_MetadataConfiguration";
            this.comboBoxExt_MetadataConfiguration.Size = new System.Drawing.Size(138, 20);
            this.comboBoxExt_MetadataConfiguration.TabIndex = 24;
            this.comboBoxExt_MetadataConfiguration.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_MetadataConfiguration_SelectedIndexChanged);
            // 
            // button_EditMetadataConfiguration
            // 
            this.button_EditMetadataConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_EditMetadataConfiguration.Enabled = false;
            this.button_EditMetadataConfiguration.Location = new System.Drawing.Point(239, 190);
            this.button_EditMetadataConfiguration.Name = "button_EditMetadataConfiguration";
            this.button_EditMetadataConfiguration.Size = new System.Drawing.Size(58, 23);
            this.button_EditMetadataConfiguration.TabIndex = 25;
            this.button_EditMetadataConfiguration.Text = "Edit...";
            this.button_EditMetadataConfiguration.UseVisualStyleBackColor = true;
            this.button_EditMetadataConfiguration.Click += new System.EventHandler(this.button_EditMetadataConfiguration_Click);
            // 
            // labelExt_PTZConfiguration
            // 
            this.labelExt_PTZConfiguration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_PTZConfiguration.AutoSize = true;
            this.labelExt_PTZConfiguration.Location = new System.Drawing.Point(4, 228);
            this.labelExt_PTZConfiguration.Name = "labelExt_PTZConfiguration";
            this.labelExt_PTZConfiguration.Size = new System.Drawing.Size(26, 12);
            this.labelExt_PTZConfiguration.TabIndex = 16;
            this.labelExt_PTZConfiguration.Text = ConfEnum_PTZ;
            // 
            // comboBoxExt_PTZConfiguration
            // 
            this.comboBoxExt_PTZConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxExt_PTZConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_PTZConfiguration.Enabled = false;
            this.comboBoxExt_PTZConfiguration.FormattingEnabled = true;
            this.comboBoxExt_PTZConfiguration.Location = new System.Drawing.Point(94, 224);
            this.comboBoxExt_PTZConfiguration.Name = "comboBoxExt_PTZConfiguration";
            this.comboBoxExt_PTZConfiguration.Size = new System.Drawing.Size(138, 20);
            this.comboBoxExt_PTZConfiguration.TabIndex = 26;
            this.comboBoxExt_PTZConfiguration.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_PTZConfiguration_SelectedIndexChanged);
            // 
            // button_EditPTZConfiguration
            // 
            this.button_EditPTZConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_EditPTZConfiguration.Enabled = false;
            this.button_EditPTZConfiguration.Location = new System.Drawing.Point(239, 222);
            this.button_EditPTZConfiguration.Name = "button_EditPTZConfiguration";
            this.button_EditPTZConfiguration.Size = new System.Drawing.Size(58, 23);
            this.button_EditPTZConfiguration.TabIndex = 27;
            this.button_EditPTZConfiguration.Text = "Edit...";
            this.button_EditPTZConfiguration.UseVisualStyleBackColor = true;
            this.button_EditPTZConfiguration.Click += new System.EventHandler(this.button_EditPTZConfiguration_Click);
            // 
            // treeView_ProfileSettings
            // 
            this.treeView_ProfileSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_ProfileSettings.Location = new System.Drawing.Point(0, 0);
            this.treeView_ProfileSettings.Name = "treeView_ProfileSettings";
            this.treeView_ProfileSettings.Size = new System.Drawing.Size(313, 299);
            this.treeView_ProfileSettings.TabIndex = 30;
            // 
            // tabPage_ProfilesT
            // 
            this.tabPage_ProfilesT.Controls.Add(this.splitContainer9);
            this.tabPage_ProfilesT.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ProfilesT.Name = "tabPage_ProfilesT";
            this.tabPage_ProfilesT.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ProfilesT.Size = new System.Drawing.Size(639, 399);
            this.tabPage_ProfilesT.TabIndex = 4;
            this.tabPage_ProfilesT.Text = "ProfilesT";
            this.tabPage_ProfilesT.ToolTipText = "H.265/H.264/JPEGの設定ができます";
            this.tabPage_ProfilesT.UseVisualStyleBackColor = true;
            // 
            // splitContainer9
            // 
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer9.IsSplitterFixed = true;
            this.splitContainer9.Location = new System.Drawing.Point(3, 3);
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer9.Panel1
            // 
            this.splitContainer9.Panel1.Controls.Add(this.groupBox_SelectProfileT);
            // 
            // splitContainer9.Panel2
            // 
            this.splitContainer9.Panel2.Controls.Add(this.groupBox_ConfigureProfileT);
            this.splitContainer9.Size = new System.Drawing.Size(633, 393);
            this.splitContainer9.SplitterDistance = 72;
            this.splitContainer9.TabIndex = 0;
            this.splitContainer9.TabStop = false;
            // 
            // groupBox_SelectProfileT
            // 
            this.groupBox_SelectProfileT.Controls.Add(this.textBoxExt_StreamURIT);
            this.groupBox_SelectProfileT.Controls.Add(this.labelExt_StreamURIT);
            this.groupBox_SelectProfileT.Controls.Add(this.button_DeleteProfileT);
            this.groupBox_SelectProfileT.Controls.Add(this.button_CreateProfileT);
            this.groupBox_SelectProfileT.Controls.Add(this.comboBoxExt_SelectProfileT);
            this.groupBox_SelectProfileT.Location = new System.Drawing.Point(0, 0);
            this.groupBox_SelectProfileT.Name = "groupBox_SelectProfileT";
            this.groupBox_SelectProfileT.Size = new System.Drawing.Size(586, 69);
            this.groupBox_SelectProfileT.TabIndex = 0;
            this.groupBox_SelectProfileT.TabStop = false;
            this.groupBox_SelectProfileT.Text = "STEP1 : Select Profile";
            // 
            // textBoxExt_StreamURIT
            // 
            this.textBoxExt_StreamURIT.Location = new System.Drawing.Point(80, 42);
            this.textBoxExt_StreamURIT.MaxLength = 512;
            this.textBoxExt_StreamURIT.Name = "textBoxExt_StreamURIT";
            this.textBoxExt_StreamURIT.Size = new System.Drawing.Size(497, 19);
            this.textBoxExt_StreamURIT.TabIndex = 11;
            // 
            // labelExt_StreamURIT
            // 
            this.labelExt_StreamURIT.AutoSize = true;
            this.labelExt_StreamURIT.Location = new System.Drawing.Point(6, 45);
            this.labelExt_StreamURIT.Name = "labelExt_StreamURIT";
            this.labelExt_StreamURIT.Size = new System.Drawing.Size(70, 12);
            this.labelExt_StreamURIT.TabIndex = 11;
            this.labelExt_StreamURIT.Text = "Stream URI :";
            // 
            // button_DeleteProfileT
            // 
            this.button_DeleteProfileT.Enabled = false;
            this.button_DeleteProfileT.Location = new System.Drawing.Point(502, 16);
            this.button_DeleteProfileT.Name = "button_DeleteProfileT";
            this.button_DeleteProfileT.Size = new System.Drawing.Size(75, 23);
            this.button_DeleteProfileT.TabIndex = 10;
            this.button_DeleteProfileT.Text = "Delete";
            this.button_DeleteProfileT.UseVisualStyleBackColor = true;
            this.button_DeleteProfileT.Click += new System.EventHandler(this.button_DeleteProfileT_Click);
            // 
            // button_CreateProfileT
            // 
            this.button_CreateProfileT.Enabled = false;
            this.button_CreateProfileT.Location = new System.Drawing.Point(421, 16);
            this.button_CreateProfileT.Name = "button_CreateProfileT";
            this.button_CreateProfileT.Size = new System.Drawing.Size(75, 23);
            this.button_CreateProfileT.TabIndex = 9;
            this.button_CreateProfileT.Text = "Create...";
            this.button_CreateProfileT.UseVisualStyleBackColor = true;
            this.button_CreateProfileT.Click += new System.EventHandler(this.button_CreateProfileT_Click);
            // 
            // comboBoxExt_SelectProfileT
            // 
            this.comboBoxExt_SelectProfileT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_SelectProfileT.Enabled = false;
            this.comboBoxExt_SelectProfileT.FormattingEnabled = true;
            this.comboBoxExt_SelectProfileT.Location = new System.Drawing.Point(6, 18);
            this.comboBoxExt_SelectProfileT.Name = "comboBoxExt_SelectProfileT";
            this.comboBoxExt_SelectProfileT.Size = new System.Drawing.Size(409, 20);
            this.comboBoxExt_SelectProfileT.TabIndex = 8;
            this.comboBoxExt_SelectProfileT.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_SelectProfileT_SelectedIndexChanged);
            // 
            // groupBox_ConfigureProfileT
            // 
            this.groupBox_ConfigureProfileT.Controls.Add(this.splitContainer10);
            this.groupBox_ConfigureProfileT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_ConfigureProfileT.Location = new System.Drawing.Point(0, 0);
            this.groupBox_ConfigureProfileT.Name = "groupBox_ConfigureProfileT";
            this.groupBox_ConfigureProfileT.Size = new System.Drawing.Size(633, 317);
            this.groupBox_ConfigureProfileT.TabIndex = 0;
            this.groupBox_ConfigureProfileT.TabStop = false;
            this.groupBox_ConfigureProfileT.Text = "STEP2 : Connect each configrations to the selected Profile";
            // 
            // splitContainer10
            // 
            this.splitContainer10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer10.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer10.IsSplitterFixed = true;
            this.splitContainer10.Location = new System.Drawing.Point(3, 15);
            this.splitContainer10.Name = "splitContainer10";
            // 
            // splitContainer10.Panel1
            // 
            this.splitContainer10.Panel1.Controls.Add(this.button_ResetProfileT);
            this.splitContainer10.Panel1.Controls.Add(this.button_UpdateProfileT);
            this.splitContainer10.Panel1.Controls.Add(this.tableLayoutPanel_SelectConfigurationT);
            // 
            // splitContainer10.Panel2
            // 
            this.splitContainer10.Panel2.Controls.Add(this.treeView_ProfileTSettings);
            this.splitContainer10.Size = new System.Drawing.Size(627, 299);
            this.splitContainer10.SplitterDistance = 310;
            this.splitContainer10.TabIndex = 0;
            this.splitContainer10.TabStop = false;
            // 
            // button_ResetProfileT
            // 
            this.button_ResetProfileT.Enabled = false;
            this.button_ResetProfileT.Location = new System.Drawing.Point(232, 264);
            this.button_ResetProfileT.Name = "button_ResetProfileT";
            this.button_ResetProfileT.Size = new System.Drawing.Size(75, 23);
            this.button_ResetProfileT.TabIndex = 29;
            this.button_ResetProfileT.Text = "Reset";
            this.button_ResetProfileT.UseVisualStyleBackColor = true;
            this.button_ResetProfileT.Click += new System.EventHandler(this.button_ResetProfileT_Click);
            // 
            // button_UpdateProfileT
            // 
            this.button_UpdateProfileT.Enabled = false;
            this.button_UpdateProfileT.Location = new System.Drawing.Point(151, 264);
            this.button_UpdateProfileT.Name = "button_UpdateProfileT";
            this.button_UpdateProfileT.Size = new System.Drawing.Size(75, 23);
            this.button_UpdateProfileT.TabIndex = 28;
            this.button_UpdateProfileT.Text = "Update";
            this.button_UpdateProfileT.UseVisualStyleBackColor = true;
            this.button_UpdateProfileT.Click += new System.EventHandler(this.button_UpdateProfileT_Click);
            // 
            // tableLayoutPanel_SelectConfigurationT
            // 
            this.tableLayoutPanel_SelectConfigurationT.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_SelectConfigurationT.ColumnCount = 3;
            this.tableLayoutPanel_SelectConfigurationT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel_SelectConfigurationT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_SelectConfigurationT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.button_EditAudioDecoderConfigurationT, 2, 5);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.button_EditAudioOutputConfigurationT, 2, 4);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.button_EditAudioEncoderConfigurationT, 2, 3);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.button_EditAudioSourceConfigurationT, 2, 2);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.button_EditVideoEncoderConfigurationT, 2, 1);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.button_EditVideoSourceConfigurationT, 2, 0);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.labelExt_VideoSourceConfigurationT, 0, 0);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.comboBoxExt_VideoSourceConfigurationT, 1, 0);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.labelExt_VideoEncoderConfigurationT, 0, 1);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.comboBoxExt_VideoEncoderConfigurationT, 1, 1);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.labelExt_AudioSourceConfigurationT, 0, 2);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.comboBoxExt_AudioSourceConfigurationT, 1, 2);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.labelExt_AudioEncoderConfigurationT, 0, 3);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.comboBoxExt_AudioEncoderConfigurationT, 1, 3);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.labelExt_AudioOutputConfigurationT, 0, 4);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.comboBoxExt_AudioOutputConfigurationT, 1, 4);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.labelExt_AudioDecoderConfigurationT, 0, 5);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.comboBoxExt_AudioDecoderConfigurationT, 1, 5);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.labelExt_MetadataConfigurationT, 0, 6);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.comboBoxExt_MetadataConfigurationT, 1, 6);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.button_EditMetadataConfigurationT, 2, 6);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.labelExt_PTZConfigurationT, 0, 7);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.comboBoxExt_PTZConfigurationT, 1, 7);
            this.tableLayoutPanel_SelectConfigurationT.Controls.Add(this.button_EditPTZConfigurationT, 2, 7);
            this.tableLayoutPanel_SelectConfigurationT.Location = new System.Drawing.Point(5, 7);
            this.tableLayoutPanel_SelectConfigurationT.Name = "tableLayoutPanel_SelectConfigurationT";
            this.tableLayoutPanel_SelectConfigurationT.RowCount = 8;
            this.tableLayoutPanel_SelectConfigurationT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_SelectConfigurationT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_SelectConfigurationT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_SelectConfigurationT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_SelectConfigurationT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_SelectConfigurationT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_SelectConfigurationT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_SelectConfigurationT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_SelectConfigurationT.Size = new System.Drawing.Size(302, 251);
            this.tableLayoutPanel_SelectConfigurationT.TabIndex = 3;
            this.tableLayoutPanel_SelectConfigurationT.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanel_SelectConfigurationT_CellPaint);
            // 
            // button_EditAudioDecoderConfigurationT
            // 
            this.button_EditAudioDecoderConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_EditAudioDecoderConfigurationT.Location = new System.Drawing.Point(239, 159);
            this.button_EditAudioDecoderConfigurationT.Name = "button_EditAudioDecoderConfigurationT";
            this.button_EditAudioDecoderConfigurationT.Size = new System.Drawing.Size(58, 23);
            this.button_EditAudioDecoderConfigurationT.TabIndex = 23;
            this.button_EditAudioDecoderConfigurationT.Text = "Edit...";
            this.button_EditAudioDecoderConfigurationT.UseVisualStyleBackColor = true;
            this.button_EditAudioDecoderConfigurationT.Click += new System.EventHandler(this.button_EditAudioDecoderConfigurationT_Click);
            // 
            // button_EditAudioOutputConfigurationT
            // 
            this.button_EditAudioOutputConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_EditAudioOutputConfigurationT.Location = new System.Drawing.Point(239, 128);
            this.button_EditAudioOutputConfigurationT.Name = "button_EditAudioOutputConfigurationT";
            this.button_EditAudioOutputConfigurationT.Size = new System.Drawing.Size(58, 23);
            this.button_EditAudioOutputConfigurationT.TabIndex = 21;
            this.button_EditAudioOutputConfigurationT.Text = "Edit...";
            this.button_EditAudioOutputConfigurationT.UseVisualStyleBackColor = true;
            this.button_EditAudioOutputConfigurationT.Click += new System.EventHandler(this.button_EditAudioOutputConfigurationT_Click);
            // 
            // button_EditAudioEncoderConfigurationT
            // 
            this.button_EditAudioEncoderConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_EditAudioEncoderConfigurationT.Location = new System.Drawing.Point(239, 97);
            this.button_EditAudioEncoderConfigurationT.Name = "button_EditAudioEncoderConfigurationT";
            this.button_EditAudioEncoderConfigurationT.Size = new System.Drawing.Size(58, 23);
            this.button_EditAudioEncoderConfigurationT.TabIndex = 19;
            this.button_EditAudioEncoderConfigurationT.Text = "Edit...";
            this.button_EditAudioEncoderConfigurationT.UseVisualStyleBackColor = true;
            this.button_EditAudioEncoderConfigurationT.Click += new System.EventHandler(this.button_EditAudioEncoderConfigurationT_Click);
            // 
            // button_EditAudioSourceConfigurationT
            // 
            this.button_EditAudioSourceConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_EditAudioSourceConfigurationT.Location = new System.Drawing.Point(239, 66);
            this.button_EditAudioSourceConfigurationT.Name = "button_EditAudioSourceConfigurationT";
            this.button_EditAudioSourceConfigurationT.Size = new System.Drawing.Size(58, 23);
            this.button_EditAudioSourceConfigurationT.TabIndex = 17;
            this.button_EditAudioSourceConfigurationT.Text = "Edit...";
            this.button_EditAudioSourceConfigurationT.UseVisualStyleBackColor = true;
            this.button_EditAudioSourceConfigurationT.Click += new System.EventHandler(this.button_EditAudioSourceConfigurationT_Click);
            // 
            // button_EditVideoEncoderConfigurationT
            // 
            this.button_EditVideoEncoderConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_EditVideoEncoderConfigurationT.Location = new System.Drawing.Point(239, 35);
            this.button_EditVideoEncoderConfigurationT.Name = "button_EditVideoEncoderConfigurationT";
            this.button_EditVideoEncoderConfigurationT.Size = new System.Drawing.Size(58, 23);
            this.button_EditVideoEncoderConfigurationT.TabIndex = 15;
            this.button_EditVideoEncoderConfigurationT.Text = "Edit...";
            this.button_EditVideoEncoderConfigurationT.UseVisualStyleBackColor = true;
            this.button_EditVideoEncoderConfigurationT.Click += new System.EventHandler(this.button_EditVideoEncoderConfigurationT_Click);
            // 
            // button_EditVideoSourceConfigurationT
            // 
            this.button_EditVideoSourceConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_EditVideoSourceConfigurationT.Location = new System.Drawing.Point(239, 4);
            this.button_EditVideoSourceConfigurationT.Name = "button_EditVideoSourceConfigurationT";
            this.button_EditVideoSourceConfigurationT.Size = new System.Drawing.Size(58, 23);
            this.button_EditVideoSourceConfigurationT.TabIndex = 13;
            this.button_EditVideoSourceConfigurationT.Text = "Edit...";
            this.button_EditVideoSourceConfigurationT.UseVisualStyleBackColor = true;
            this.button_EditVideoSourceConfigurationT.Click += new System.EventHandler(this.button_EditVideoSourceConfigurationT_Click);
            // 
            // labelExt_VideoSourceConfigurationT
            // 
            this.labelExt_VideoSourceConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_VideoSourceConfigurationT.AutoSize = true;
            this.labelExt_VideoSourceConfigurationT.Location = new System.Drawing.Point(4, 10);
            this.labelExt_VideoSourceConfigurationT.Name = "labelExt_VideoSourceConfigurationT";
            this.labelExt_VideoSourceConfigurationT.Size = new System.Drawing.Size(69, 12);
            this.labelExt_VideoSourceConfigurationT.TabIndex = 0;
            this.labelExt_VideoSourceConfigurationT.Text = ConfEnum_VideoSource;
            // 
            // comboBoxExt_VideoSourceConfigurationT
            // 
            this.comboBoxExt_VideoSourceConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxExt_VideoSourceConfigurationT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_VideoSourceConfigurationT.FormattingEnabled = true;
            this.comboBoxExt_VideoSourceConfigurationT.Location = new System.Drawing.Point(94, 6);
            this.comboBoxExt_VideoSourceConfigurationT.Name = "comboBoxExt_VideoSourceConfigurationT";
            this.comboBoxExt_VideoSourceConfigurationT.Size = new System.Drawing.Size(138, 20);
            this.comboBoxExt_VideoSourceConfigurationT.TabIndex = 12;
            this.comboBoxExt_VideoSourceConfigurationT.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_VideoSourceConfigurationT_SelectedIndexChanged);
            // 
            // labelExt_VideoEncoderConfigurationT
            // 
            this.labelExt_VideoEncoderConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_VideoEncoderConfigurationT.AutoSize = true;
            this.labelExt_VideoEncoderConfigurationT.Location = new System.Drawing.Point(4, 41);
            this.labelExt_VideoEncoderConfigurationT.Name = "labelExt_VideoEncoderConfigurationT";
            this.labelExt_VideoEncoderConfigurationT.Size = new System.Drawing.Size(75, 12);
            this.labelExt_VideoEncoderConfigurationT.TabIndex = 3;
            this.labelExt_VideoEncoderConfigurationT.Text = ConfEnum_VideoEncoder;
            // 
            // comboBoxExt_VideoEncoderConfigurationT
            // 
            this.comboBoxExt_VideoEncoderConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxExt_VideoEncoderConfigurationT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_VideoEncoderConfigurationT.Enabled = false;
            this.comboBoxExt_VideoEncoderConfigurationT.FormattingEnabled = true;
            this.comboBoxExt_VideoEncoderConfigurationT.Location = new System.Drawing.Point(94, 37);
            this.comboBoxExt_VideoEncoderConfigurationT.Name = "comboBoxExt_VideoEncoderConfigurationT";
            this.comboBoxExt_VideoEncoderConfigurationT.Size = new System.Drawing.Size(138, 20);
            this.comboBoxExt_VideoEncoderConfigurationT.TabIndex = 14;
            this.comboBoxExt_VideoEncoderConfigurationT.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_VideoEncoderConfigurationT_SelectedIndexChanged);
            // 
            // labelExt_AudioSourceConfigurationT
            // 
            this.labelExt_AudioSourceConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_AudioSourceConfigurationT.AutoSize = true;
            this.labelExt_AudioSourceConfigurationT.Location = new System.Drawing.Point(4, 72);
            this.labelExt_AudioSourceConfigurationT.Name = "labelExt_AudioSourceConfigurationT";
            this.labelExt_AudioSourceConfigurationT.Size = new System.Drawing.Size(69, 12);
            this.labelExt_AudioSourceConfigurationT.TabIndex = 5;
            this.labelExt_AudioSourceConfigurationT.Text = ConfEnum_AudioSource;
            // 
            // comboBoxExt_AudioSourceConfigurationT
            // 
            this.comboBoxExt_AudioSourceConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxExt_AudioSourceConfigurationT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_AudioSourceConfigurationT.Enabled = false;
            this.comboBoxExt_AudioSourceConfigurationT.FormattingEnabled = true;
            this.comboBoxExt_AudioSourceConfigurationT.Location = new System.Drawing.Point(94, 68);
            this.comboBoxExt_AudioSourceConfigurationT.Name = "comboBoxExt_AudioSourceConfigurationT";
            this.comboBoxExt_AudioSourceConfigurationT.Size = new System.Drawing.Size(138, 20);
            this.comboBoxExt_AudioSourceConfigurationT.TabIndex = 16;
            this.comboBoxExt_AudioSourceConfigurationT.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_AudioSourceConfigurationT_SelectedIndexChanged);
            // 
            // labelExt_AudioEncoderConfigurationT
            // 
            this.labelExt_AudioEncoderConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_AudioEncoderConfigurationT.AutoSize = true;
            this.labelExt_AudioEncoderConfigurationT.Location = new System.Drawing.Point(4, 103);
            this.labelExt_AudioEncoderConfigurationT.Name = "labelExt_AudioEncoderConfigurationT";
            this.labelExt_AudioEncoderConfigurationT.Size = new System.Drawing.Size(75, 12);
            this.labelExt_AudioEncoderConfigurationT.TabIndex = 7;
            this.labelExt_AudioEncoderConfigurationT.Text = ConfEnum_AudioEncoder;
            // 
            // comboBoxExt_AudioEncoderConfigurationT
            // 
            this.comboBoxExt_AudioEncoderConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxExt_AudioEncoderConfigurationT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_AudioEncoderConfigurationT.Enabled = false;
            this.comboBoxExt_AudioEncoderConfigurationT.FormattingEnabled = true;
            this.comboBoxExt_AudioEncoderConfigurationT.Location = new System.Drawing.Point(94, 99);
            this.comboBoxExt_AudioEncoderConfigurationT.Name = "comboBoxExt_AudioEncoderConfigurationT";
            this.comboBoxExt_AudioEncoderConfigurationT.Size = new System.Drawing.Size(138, 20);
            this.comboBoxExt_AudioEncoderConfigurationT.TabIndex = 18;
            this.comboBoxExt_AudioEncoderConfigurationT.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_AudioEncoderConfigurationT_SelectedIndexChanged);
            // 
            // labelExt_AudioOutputConfigurationT
            // 
            this.labelExt_AudioOutputConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_AudioOutputConfigurationT.AutoSize = true;
            this.labelExt_AudioOutputConfigurationT.Location = new System.Drawing.Point(4, 134);
            this.labelExt_AudioOutputConfigurationT.Name = "labelExt_AudioOutputConfigurationT";
            this.labelExt_AudioOutputConfigurationT.Size = new System.Drawing.Size(68, 12);
            this.labelExt_AudioOutputConfigurationT.TabIndex = 9;
            this.labelExt_AudioOutputConfigurationT.Text = ConfEnum_AudioOutput;
            // 
            // comboBoxExt_AudioOutputConfigurationT
            // 
            this.comboBoxExt_AudioOutputConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxExt_AudioOutputConfigurationT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_AudioOutputConfigurationT.Enabled = false;
            this.comboBoxExt_AudioOutputConfigurationT.FormattingEnabled = true;
            this.comboBoxExt_AudioOutputConfigurationT.Location = new System.Drawing.Point(94, 130);
            this.comboBoxExt_AudioOutputConfigurationT.Name = "comboBoxExt_AudioOutputConfigurationT";
            this.comboBoxExt_AudioOutputConfigurationT.Size = new System.Drawing.Size(138, 20);
            this.comboBoxExt_AudioOutputConfigurationT.TabIndex = 20;
            this.comboBoxExt_AudioOutputConfigurationT.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_AudioOutputConfigurationT_SelectedIndexChanged);
            // 
            // labelExt_AudioDecoderConfigurationT
            // 
            this.labelExt_AudioDecoderConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_AudioDecoderConfigurationT.AutoSize = true;
            this.labelExt_AudioDecoderConfigurationT.Location = new System.Drawing.Point(4, 165);
            this.labelExt_AudioDecoderConfigurationT.Name = "labelExt_AudioDecoderConfigurationT";
            this.labelExt_AudioDecoderConfigurationT.Size = new System.Drawing.Size(76, 12);
            this.labelExt_AudioDecoderConfigurationT.TabIndex = 11;
            this.labelExt_AudioDecoderConfigurationT.Text = ConfEnum_AudioDecoder;
            // 
            // comboBoxExt_AudioDecoderConfigurationT
            // 
            this.comboBoxExt_AudioDecoderConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxExt_AudioDecoderConfigurationT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_AudioDecoderConfigurationT.Enabled = false;
            this.comboBoxExt_AudioDecoderConfigurationT.FormattingEnabled = true;
            this.comboBoxExt_AudioDecoderConfigurationT.Location = new System.Drawing.Point(94, 161);
            this.comboBoxExt_AudioDecoderConfigurationT.Name = "comboBoxExt_AudioDecoderConfigurationT";
            this.comboBoxExt_AudioDecoderConfigurationT.Size = new System.Drawing.Size(138, 20);
            this.comboBoxExt_AudioDecoderConfigurationT.TabIndex = 22;
            this.comboBoxExt_AudioDecoderConfigurationT.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_AudioDecoderConfigurationT_SelectedIndexChanged);
            // 
            // labelExt_MetadataConfigurationT
            // 
            this.labelExt_MetadataConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_MetadataConfigurationT.AutoSize = true;
            this.labelExt_MetadataConfigurationT.Location = new System.Drawing.Point(4, 196);
            this.labelExt_MetadataConfigurationT.Name = "labelExt_MetadataConfigurationT";
            this.labelExt_MetadataConfigurationT.Size = new System.Drawing.Size(52, 12);
            this.labelExt_MetadataConfigurationT.TabIndex = 13;
            this.labelExt_MetadataConfigurationT.Text = ConfEnum_Metadata;
            // 
            // comboBoxExt_MetadataConfigurationT
            // 
            this.comboBoxExt_MetadataConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxExt_MetadataConfigurationT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_MetadataConfigurationT.Enabled = false;
            this.comboBoxExt_MetadataConfigurationT.FormattingEnabled = true;
            this.comboBoxExt_MetadataConfigurationT.Location = new System.Drawing.Point(94, 192);
            this.comboBoxExt_MetadataConfigurationT.Name = "comboBoxExt_MetadataConfigurationT";
            this.comboBoxExt_MetadataConfigurationT.Size = new System.Drawing.Size(138, 20);
            this.comboBoxExt_MetadataConfigurationT.TabIndex = 24;
            this.comboBoxExt_MetadataConfigurationT.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_MetadataConfigurationT_SelectedIndexChanged);
            // 
            // button_EditMetadataConfigurationT
            // 
            this.button_EditMetadataConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_EditMetadataConfigurationT.Location = new System.Drawing.Point(239, 190);
            this.button_EditMetadataConfigurationT.Name = "button_EditMetadataConfigurationT";
            this.button_EditMetadataConfigurationT.Size = new System.Drawing.Size(58, 23);
            this.button_EditMetadataConfigurationT.TabIndex = 25;
            this.button_EditMetadataConfigurationT.Text = "Edit...";
            this.button_EditMetadataConfigurationT.UseVisualStyleBackColor = true;
            this.button_EditMetadataConfigurationT.Click += new System.EventHandler(this.button_EditMetadataConfigurationT_Click);
            // 
            // labelExt_PTZConfigurationT
            // 
            this.labelExt_PTZConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_PTZConfigurationT.AutoSize = true;
            this.labelExt_PTZConfigurationT.Location = new System.Drawing.Point(4, 228);
            this.labelExt_PTZConfigurationT.Name = "labelExt_PTZConfigurationT";
            this.labelExt_PTZConfigurationT.Size = new System.Drawing.Size(26, 12);
            this.labelExt_PTZConfigurationT.TabIndex = 16;
            this.labelExt_PTZConfigurationT.Text = ConfEnum_PTZ;
            // 
            // comboBoxExt_PTZConfigurationT
            // 
            this.comboBoxExt_PTZConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxExt_PTZConfigurationT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt_PTZConfigurationT.Enabled = false;
            this.comboBoxExt_PTZConfigurationT.FormattingEnabled = true;
            this.comboBoxExt_PTZConfigurationT.Location = new System.Drawing.Point(94, 224);
            this.comboBoxExt_PTZConfigurationT.Name = "comboBoxExt_PTZConfigurationT";
            this.comboBoxExt_PTZConfigurationT.Size = new System.Drawing.Size(138, 20);
            this.comboBoxExt_PTZConfigurationT.TabIndex = 26;
            this.comboBoxExt_PTZConfigurationT.SelectedIndexChanged += new System.EventHandler(this.comboBoxExt_PTZConfigurationT_SelectedIndexChanged);
            // 
            // button_EditPTZConfigurationT
            // 
            this.button_EditPTZConfigurationT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_EditPTZConfigurationT.Location = new System.Drawing.Point(239, 222);
            this.button_EditPTZConfigurationT.Name = "button_EditPTZConfigurationT";
            this.button_EditPTZConfigurationT.Size = new System.Drawing.Size(58, 23);
            this.button_EditPTZConfigurationT.TabIndex = 27;
            this.button_EditPTZConfigurationT.Text = "Edit...";
            this.button_EditPTZConfigurationT.UseVisualStyleBackColor = true;
            this.button_EditPTZConfigurationT.Click += new System.EventHandler(this.button_EditPTZConfigurationT_Click);
            // 
            // treeView_ProfileTSettings
            // 
            this.treeView_ProfileTSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_ProfileTSettings.Location = new System.Drawing.Point(0, 0);
            this.treeView_ProfileTSettings.Name = "treeView_ProfileTSettings";
            this.treeView_ProfileTSettings.Size = new System.Drawing.Size(313, 299);
            this.treeView_ProfileTSettings.TabIndex = 30;
            // 
            // tabPage_DeviceInformation
            // 
            this.tabPage_DeviceInformation.Controls.Add(this.tableLayoutPanel_Identification);
            this.tabPage_DeviceInformation.Location = new System.Drawing.Point(4, 22);
            this.tabPage_DeviceInformation.Name = "tabPage_DeviceInformation";
            this.tabPage_DeviceInformation.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_DeviceInformation.Size = new System.Drawing.Size(639, 399);
            this.tabPage_DeviceInformation.TabIndex = 1;
            this.tabPage_DeviceInformation.Text = "Identification";
            this.tabPage_DeviceInformation.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_Identification
            // 
            this.tableLayoutPanel_Identification.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_Identification.ColumnCount = 2;
            this.tableLayoutPanel_Identification.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_Identification.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel_Identification.Controls.Add(this.labelExt_IdentificationName, 0, 0);
            this.tableLayoutPanel_Identification.Controls.Add(this.textBoxExt_IdentificationName, 1, 0);
            this.tableLayoutPanel_Identification.Controls.Add(this.labelExt_IdentificationLocation, 0, 1);
            this.tableLayoutPanel_Identification.Controls.Add(this.textBoxExt_IdentificationLocation, 1, 1);
            this.tableLayoutPanel_Identification.Controls.Add(this.labelExt_IdentificationManufacture, 0, 2);
            this.tableLayoutPanel_Identification.Controls.Add(this.textBoxExt_IdentificationManufacture, 1, 2);
            this.tableLayoutPanel_Identification.Controls.Add(this.labelExt_IdentificationModel, 0, 3);
            this.tableLayoutPanel_Identification.Controls.Add(this.textBoxExt_IdentificationModel, 1, 3);
            this.tableLayoutPanel_Identification.Controls.Add(this.labelExt_IdentificationHardware, 0, 4);
            this.tableLayoutPanel_Identification.Controls.Add(this.textBoxExt_IdentificationHardware, 1, 4);
            this.tableLayoutPanel_Identification.Controls.Add(this.labelExt_IdentificationFirmware, 0, 5);
            this.tableLayoutPanel_Identification.Controls.Add(this.textBoxExt_IdentificationFirmware, 1, 5);
            this.tableLayoutPanel_Identification.Controls.Add(this.labelExt_IdentificationDeviceID, 0, 6);
            this.tableLayoutPanel_Identification.Controls.Add(this.textBoxExt_IdentificationDeviceID, 1, 6);
            this.tableLayoutPanel_Identification.Controls.Add(this.labelExt_IdentificationIPAddress, 0, 7);
            this.tableLayoutPanel_Identification.Controls.Add(this.textBoxExt_IdentificationIPAddress, 1, 7);
            this.tableLayoutPanel_Identification.Controls.Add(this.labelExt_IdentificationMACAddress, 0, 8);
            this.tableLayoutPanel_Identification.Controls.Add(this.textBoxExt_IdentificationMACAddress, 1, 8);
            this.tableLayoutPanel_Identification.Controls.Add(this.labelExt_IdentificationONVIFVersion, 0, 9);
            this.tableLayoutPanel_Identification.Controls.Add(this.textBoxExt_IdentificationONVIFVersion, 1, 9);
            this.tableLayoutPanel_Identification.Location = new System.Drawing.Point(8, 6);
            this.tableLayoutPanel_Identification.Name = "tableLayoutPanel_Identification";
            this.tableLayoutPanel_Identification.RowCount = 10;
            this.tableLayoutPanel_Identification.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_Identification.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_Identification.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_Identification.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_Identification.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_Identification.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_Identification.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_Identification.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_Identification.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_Identification.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_Identification.Size = new System.Drawing.Size(494, 342);
            this.tableLayoutPanel_Identification.TabIndex = 0;
            // 
            // labelExt_IdentificationName
            // 
            this.labelExt_IdentificationName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_IdentificationName.AutoSize = true;
            this.labelExt_IdentificationName.Location = new System.Drawing.Point(4, 11);
            this.labelExt_IdentificationName.Name = "labelExt_IdentificationName";
            this.labelExt_IdentificationName.Size = new System.Drawing.Size(40, 12);
            this.labelExt_IdentificationName.TabIndex = 0;
            this.labelExt_IdentificationName.Text = "Name :";
            // 
            // textBoxExt_IdentificationName
            // 
            this.textBoxExt_IdentificationName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxExt_IdentificationName.Location = new System.Drawing.Point(103, 8);
            this.textBoxExt_IdentificationName.Name = "textBoxExt_IdentificationName";
            this.textBoxExt_IdentificationName.ReadOnly = true;
            this.textBoxExt_IdentificationName.Size = new System.Drawing.Size(387, 19);
            this.textBoxExt_IdentificationName.TabIndex = 31;
            this.textBoxExt_IdentificationName.Text = "(None)";
            // 
            // labelExt_IdentificationLocation
            // 
            this.labelExt_IdentificationLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_IdentificationLocation.AutoSize = true;
            this.labelExt_IdentificationLocation.Location = new System.Drawing.Point(4, 45);
            this.labelExt_IdentificationLocation.Name = "labelExt_IdentificationLocation";
            this.labelExt_IdentificationLocation.Size = new System.Drawing.Size(54, 12);
            this.labelExt_IdentificationLocation.TabIndex = 2;
            this.labelExt_IdentificationLocation.Text = "Location :";
            // 
            // textBoxExt_IdentificationLocation
            // 
            this.textBoxExt_IdentificationLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxExt_IdentificationLocation.Location = new System.Drawing.Point(103, 42);
            this.textBoxExt_IdentificationLocation.Name = "textBoxExt_IdentificationLocation";
            this.textBoxExt_IdentificationLocation.ReadOnly = true;
            this.textBoxExt_IdentificationLocation.Size = new System.Drawing.Size(387, 19);
            this.textBoxExt_IdentificationLocation.TabIndex = 32;
            this.textBoxExt_IdentificationLocation.Text = "(None)";
            // 
            // labelExt_IdentificationManufacture
            // 
            this.labelExt_IdentificationManufacture.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_IdentificationManufacture.AutoSize = true;
            this.labelExt_IdentificationManufacture.Location = new System.Drawing.Point(4, 79);
            this.labelExt_IdentificationManufacture.Name = "labelExt_IdentificationManufacture";
            this.labelExt_IdentificationManufacture.Size = new System.Drawing.Size(74, 12);
            this.labelExt_IdentificationManufacture.TabIndex = 4;
            this.labelExt_IdentificationManufacture.Text = "Manufacture :";
            // 
            // textBoxExt_IdentificationManufacture
            // 
            this.textBoxExt_IdentificationManufacture.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxExt_IdentificationManufacture.Location = new System.Drawing.Point(103, 76);
            this.textBoxExt_IdentificationManufacture.Name = "textBoxExt_IdentificationManufacture";
            this.textBoxExt_IdentificationManufacture.ReadOnly = true;
            this.textBoxExt_IdentificationManufacture.Size = new System.Drawing.Size(387, 19);
            this.textBoxExt_IdentificationManufacture.TabIndex = 33;
            this.textBoxExt_IdentificationManufacture.Text = "(None)";
            // 
            // labelExt_IdentificationModel
            // 
            this.labelExt_IdentificationModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_IdentificationModel.AutoSize = true;
            this.labelExt_IdentificationModel.Location = new System.Drawing.Point(4, 113);
            this.labelExt_IdentificationModel.Name = "labelExt_IdentificationModel";
            this.labelExt_IdentificationModel.Size = new System.Drawing.Size(41, 12);
            this.labelExt_IdentificationModel.TabIndex = 6;
            this.labelExt_IdentificationModel.Text = "Model :";
            // 
            // textBoxExt_IdentificationModel
            // 
            this.textBoxExt_IdentificationModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxExt_IdentificationModel.Location = new System.Drawing.Point(103, 110);
            this.textBoxExt_IdentificationModel.Name = "textBoxExt_IdentificationModel";
            this.textBoxExt_IdentificationModel.ReadOnly = true;
            this.textBoxExt_IdentificationModel.Size = new System.Drawing.Size(387, 19);
            this.textBoxExt_IdentificationModel.TabIndex = 34;
            this.textBoxExt_IdentificationModel.Text = "(None)";
            // 
            // labelExt_IdentificationHardware
            // 
            this.labelExt_IdentificationHardware.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_IdentificationHardware.AutoSize = true;
            this.labelExt_IdentificationHardware.Location = new System.Drawing.Point(4, 147);
            this.labelExt_IdentificationHardware.Name = "labelExt_IdentificationHardware";
            this.labelExt_IdentificationHardware.Size = new System.Drawing.Size(59, 12);
            this.labelExt_IdentificationHardware.TabIndex = 8;
            this.labelExt_IdentificationHardware.Text = "Hardware :";
            // 
            // textBoxExt_IdentificationHardware
            // 
            this.textBoxExt_IdentificationHardware.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxExt_IdentificationHardware.Location = new System.Drawing.Point(103, 144);
            this.textBoxExt_IdentificationHardware.Name = "textBoxExt_IdentificationHardware";
            this.textBoxExt_IdentificationHardware.ReadOnly = true;
            this.textBoxExt_IdentificationHardware.Size = new System.Drawing.Size(387, 19);
            this.textBoxExt_IdentificationHardware.TabIndex = 35;
            this.textBoxExt_IdentificationHardware.Text = "(None)";
            // 
            // labelExt_IdentificationFirmware
            // 
            this.labelExt_IdentificationFirmware.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_IdentificationFirmware.AutoSize = true;
            this.labelExt_IdentificationFirmware.Location = new System.Drawing.Point(4, 181);
            this.labelExt_IdentificationFirmware.Name = "labelExt_IdentificationFirmware";
            this.labelExt_IdentificationFirmware.Size = new System.Drawing.Size(58, 12);
            this.labelExt_IdentificationFirmware.TabIndex = 10;
            this.labelExt_IdentificationFirmware.Text = "Firmware :";
            // 
            // textBoxExt_IdentificationFirmware
            // 
            this.textBoxExt_IdentificationFirmware.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxExt_IdentificationFirmware.Location = new System.Drawing.Point(103, 178);
            this.textBoxExt_IdentificationFirmware.Name = "textBoxExt_IdentificationFirmware";
            this.textBoxExt_IdentificationFirmware.ReadOnly = true;
            this.textBoxExt_IdentificationFirmware.Size = new System.Drawing.Size(387, 19);
            this.textBoxExt_IdentificationFirmware.TabIndex = 36;
            this.textBoxExt_IdentificationFirmware.Text = "(None)";
            // 
            // labelExt_IdentificationDeviceID
            // 
            this.labelExt_IdentificationDeviceID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_IdentificationDeviceID.AutoSize = true;
            this.labelExt_IdentificationDeviceID.Location = new System.Drawing.Point(4, 215);
            this.labelExt_IdentificationDeviceID.Name = "labelExt_IdentificationDeviceID";
            this.labelExt_IdentificationDeviceID.Size = new System.Drawing.Size(61, 12);
            this.labelExt_IdentificationDeviceID.TabIndex = 12;
            this.labelExt_IdentificationDeviceID.Text = "Device ID :";
            // 
            // textBoxExt_IdentificationDeviceID
            // 
            this.textBoxExt_IdentificationDeviceID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxExt_IdentificationDeviceID.Location = new System.Drawing.Point(103, 212);
            this.textBoxExt_IdentificationDeviceID.Name = "textBoxExt_IdentificationDeviceID";
            this.textBoxExt_IdentificationDeviceID.ReadOnly = true;
            this.textBoxExt_IdentificationDeviceID.Size = new System.Drawing.Size(387, 19);
            this.textBoxExt_IdentificationDeviceID.TabIndex = 37;
            this.textBoxExt_IdentificationDeviceID.Text = "(None)";
            // 
            // labelExt_IdentificationIPAddress
            // 
            this.labelExt_IdentificationIPAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_IdentificationIPAddress.AutoSize = true;
            this.labelExt_IdentificationIPAddress.Location = new System.Drawing.Point(4, 249);
            this.labelExt_IdentificationIPAddress.Name = "labelExt_IdentificationIPAddress";
            this.labelExt_IdentificationIPAddress.Size = new System.Drawing.Size(65, 12);
            this.labelExt_IdentificationIPAddress.TabIndex = 14;
            this.labelExt_IdentificationIPAddress.Text = "IP address :";
            // 
            // textBoxExt_IdentificationIPAddress
            // 
            this.textBoxExt_IdentificationIPAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxExt_IdentificationIPAddress.Location = new System.Drawing.Point(103, 246);
            this.textBoxExt_IdentificationIPAddress.Name = "textBoxExt_IdentificationIPAddress";
            this.textBoxExt_IdentificationIPAddress.ReadOnly = true;
            this.textBoxExt_IdentificationIPAddress.Size = new System.Drawing.Size(387, 19);
            this.textBoxExt_IdentificationIPAddress.TabIndex = 38;
            this.textBoxExt_IdentificationIPAddress.Text = "(None)";
            // 
            // labelExt_IdentificationMACAddress
            // 
            this.labelExt_IdentificationMACAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_IdentificationMACAddress.AutoSize = true;
            this.labelExt_IdentificationMACAddress.Location = new System.Drawing.Point(4, 283);
            this.labelExt_IdentificationMACAddress.Name = "labelExt_IdentificationMACAddress";
            this.labelExt_IdentificationMACAddress.Size = new System.Drawing.Size(80, 12);
            this.labelExt_IdentificationMACAddress.TabIndex = 16;
            this.labelExt_IdentificationMACAddress.Text = "MAC address :";
            // 
            // textBoxExt_IdentificationMACAddress
            // 
            this.textBoxExt_IdentificationMACAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxExt_IdentificationMACAddress.Location = new System.Drawing.Point(103, 280);
            this.textBoxExt_IdentificationMACAddress.Name = "textBoxExt_IdentificationMACAddress";
            this.textBoxExt_IdentificationMACAddress.ReadOnly = true;
            this.textBoxExt_IdentificationMACAddress.Size = new System.Drawing.Size(387, 19);
            this.textBoxExt_IdentificationMACAddress.TabIndex = 39;
            this.textBoxExt_IdentificationMACAddress.Text = "(None)";
            // 
            // labelExt_IdentificationONVIFVersion
            // 
            this.labelExt_IdentificationONVIFVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExt_IdentificationONVIFVersion.AutoSize = true;
            this.labelExt_IdentificationONVIFVersion.Location = new System.Drawing.Point(4, 318);
            this.labelExt_IdentificationONVIFVersion.Name = "labelExt_IdentificationONVIFVersion";
            this.labelExt_IdentificationONVIFVersion.Size = new System.Drawing.Size(86, 12);
            this.labelExt_IdentificationONVIFVersion.TabIndex = 18;
            this.labelExt_IdentificationONVIFVersion.Text = "ONVIF version :";
            // 
            // textBoxExt_IdentificationONVIFVersion
            // 
            this.textBoxExt_IdentificationONVIFVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxExt_IdentificationONVIFVersion.Location = new System.Drawing.Point(103, 314);
            this.textBoxExt_IdentificationONVIFVersion.Name = "textBoxExt_IdentificationONVIFVersion";
            this.textBoxExt_IdentificationONVIFVersion.ReadOnly = true;
            this.textBoxExt_IdentificationONVIFVersion.Size = new System.Drawing.Size(387, 19);
            this.textBoxExt_IdentificationONVIFVersion.TabIndex = 40;
            this.textBoxExt_IdentificationONVIFVersion.Text = "(None)";
            // 
            // tabPage_Report
            // 
            this.tabPage_Report.Controls.Add(this.splitContainer7);
            this.tabPage_Report.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Report.Name = "tabPage_Report";
            this.tabPage_Report.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Report.Size = new System.Drawing.Size(639, 399);
            this.tabPage_Report.TabIndex = 2;
            this.tabPage_Report.Text = "Report";
            this.tabPage_Report.UseVisualStyleBackColor = true;
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(3, 3);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.groupBox_ReportInformation);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.groupBox_Log);
            this.splitContainer7.Size = new System.Drawing.Size(633, 393);
            this.splitContainer7.SplitterDistance = 79;
            this.splitContainer7.TabIndex = 0;
            this.splitContainer7.TabStop = false;
            // 
            // groupBox_ReportInformation
            // 
            this.groupBox_ReportInformation.Controls.Add(this.button_GetReport);
            this.groupBox_ReportInformation.Controls.Add(this.labelExt_ReportInformation);
            this.groupBox_ReportInformation.Location = new System.Drawing.Point(0, 0);
            this.groupBox_ReportInformation.Name = "groupBox_ReportInformation";
            this.groupBox_ReportInformation.Size = new System.Drawing.Size(502, 74);
            this.groupBox_ReportInformation.TabIndex = 0;
            this.groupBox_ReportInformation.TabStop = false;
            this.groupBox_ReportInformation.Text = "Report Information";
            // 
            // button_GetReport
            // 
            this.button_GetReport.Enabled = false;
            this.button_GetReport.Location = new System.Drawing.Point(10, 40);
            this.button_GetReport.Name = "button_GetReport";
            this.button_GetReport.Size = new System.Drawing.Size(105, 23);
            this.button_GetReport.TabIndex = 41;
            this.button_GetReport.Text = "Get Report";
            this.button_GetReport.UseVisualStyleBackColor = true;
            this.button_GetReport.Click += new System.EventHandler(this.button_GetReport_Click);
            // 
            // labelExt_ReportInformation
            // 
            this.labelExt_ReportInformation.AutoSize = true;
            this.labelExt_ReportInformation.Location = new System.Drawing.Point(8, 18);
            this.labelExt_ReportInformation.Name = "labelExt_ReportInformation";
            this.labelExt_ReportInformation.Size = new System.Drawing.Size(260, 12);
            this.labelExt_ReportInformation.TabIndex = 0;
            this.labelExt_ReportInformation.Text = "Get various information of the Device as a report.";
            // 
            // groupBox_Log
            // 
            this.groupBox_Log.Controls.Add(this.splitContainer8);
            this.groupBox_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Log.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Log.Name = "groupBox_Log";
            this.groupBox_Log.Size = new System.Drawing.Size(633, 310);
            this.groupBox_Log.TabIndex = 0;
            this.groupBox_Log.TabStop = false;
            this.groupBox_Log.Text = "Log";
            // 
            // splitContainer8
            // 
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer8.IsSplitterFixed = true;
            this.splitContainer8.Location = new System.Drawing.Point(3, 15);
            this.splitContainer8.Name = "splitContainer8";
            this.splitContainer8.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer8.Panel1
            // 
            this.splitContainer8.Panel1.Controls.Add(this.richTextBox_Log);
            // 
            // splitContainer8.Panel2
            // 
            this.splitContainer8.Panel2.Controls.Add(this.button_SaveLog);
            this.splitContainer8.Size = new System.Drawing.Size(627, 292);
            this.splitContainer8.SplitterDistance = 258;
            this.splitContainer8.TabIndex = 0;
            this.splitContainer8.TabStop = false;
            // 
            // richTextBox_Log
            // 
            this.richTextBox_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_Log.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_Log.Name = "richTextBox_Log";
            this.richTextBox_Log.ReadOnly = true;
            this.richTextBox_Log.Size = new System.Drawing.Size(627, 258);
            this.richTextBox_Log.TabIndex = 0;
            this.richTextBox_Log.TabStop = false;
            this.richTextBox_Log.Text = "";
            // 
            // button_SaveLog
            // 
            this.button_SaveLog.Location = new System.Drawing.Point(8, 3);
            this.button_SaveLog.Name = "button_SaveLog";
            this.button_SaveLog.Size = new System.Drawing.Size(75, 23);
            this.button_SaveLog.TabIndex = 0;
            this.button_SaveLog.Text = "Save Log";
            this.button_SaveLog.UseVisualStyleBackColor = true;
            this.button_SaveLog.Click += new System.EventHandler(this.button_GetLog_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_LineLog,
            this.toolStripProgressBar1,
            this.toolStripStatusLabel_Empty});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(955, 25);
            this.statusStrip1.TabIndex = 0;
            // 
            // toolStripStatusLabel_LineLog
            // 
            this.toolStripStatusLabel_LineLog.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.toolStripStatusLabel_LineLog.Name = "toolStripStatusLabel_LineLog";
            this.toolStripStatusLabel_LineLog.Size = new System.Drawing.Size(908, 20);
            this.toolStripStatusLabel_LineLog.Spring = true;
            this.toolStripStatusLabel_LineLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 19);
            this.toolStripProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.toolStripProgressBar1.Visible = false;
            // 
            // toolStripStatusLabel_Empty
            // 
            this.toolStripStatusLabel_Empty.AutoSize = false;
            this.toolStripStatusLabel_Empty.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.toolStripStatusLabel_Empty.Name = "toolStripStatusLabel_Empty";
            this.toolStripStatusLabel_Empty.Size = new System.Drawing.Size(32, 20);
            // 
            // menuStrip_Main
            // 
            this.menuStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Help});
            this.menuStrip_Main.Location = new System.Drawing.Point(0, 0);
            this.menuStrip_Main.Name = "menuStrip_Main";
            this.menuStrip_Main.Size = new System.Drawing.Size(955, 24);
            this.menuStrip_Main.TabIndex = 0;
            // 
            // toolStripMenuItem_Help
            // 
            this.toolStripMenuItem_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Version,
            this.readmeToolStripMenuItem});
            this.toolStripMenuItem_Help.Name = "toolStripMenuItem_Help";
            this.toolStripMenuItem_Help.Size = new System.Drawing.Size(44, 20);
            this.toolStripMenuItem_Help.Text = "Help";
            // 
            // toolStripMenuItem_Version
            // 
            this.toolStripMenuItem_Version.Name = "toolStripMenuItem_Version";
            this.toolStripMenuItem_Version.Size = new System.Drawing.Size(121, 22);
            this.toolStripMenuItem_Version.Text = "Version...";
            this.toolStripMenuItem_Version.Click += new System.EventHandler(this.toolStripMenuItem_Version_Click);
            // 
            // readmeToolStripMenuItem
            // 
            this.readmeToolStripMenuItem.Name = "readmeToolStripMenuItem";
            this.readmeToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.readmeToolStripMenuItem.Text = "Readme";
            this.readmeToolStripMenuItem.Click += new System.EventHandler(this.readmeToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(955, 562);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip_Main);
            this.MainMenuStrip = this.menuStrip_Main;
            this.MinimumSize = new System.Drawing.Size(971, 600);
            this.Name = "MainForm";
            this.Text = "Lorvolin ONVIF Configuration Tool";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox_DeviceListArea.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExt_Snapshot)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Profiles.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.groupBox_SelectProfile.ResumeLayout(false);
            this.groupBox_SelectProfile.PerformLayout();
            this.groupBox_ConfigureProfile.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.tableLayoutPanel_SelectConfiguration.ResumeLayout(false);
            this.tableLayoutPanel_SelectConfiguration.PerformLayout();
            this.tabPage_ProfilesT.ResumeLayout(false);
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).EndInit();
            this.splitContainer9.ResumeLayout(false);
            this.groupBox_SelectProfileT.ResumeLayout(false);
            this.groupBox_SelectProfileT.PerformLayout();
            this.groupBox_ConfigureProfileT.ResumeLayout(false);
            this.splitContainer10.Panel1.ResumeLayout(false);
            this.splitContainer10.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).EndInit();
            this.splitContainer10.ResumeLayout(false);
            this.tableLayoutPanel_SelectConfigurationT.ResumeLayout(false);
            this.tableLayoutPanel_SelectConfigurationT.PerformLayout();
            this.tabPage_DeviceInformation.ResumeLayout(false);
            this.tableLayoutPanel_Identification.ResumeLayout(false);
            this.tableLayoutPanel_Identification.PerformLayout();
            this.tabPage_Report.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            this.groupBox_ReportInformation.ResumeLayout(false);
            this.groupBox_ReportInformation.PerformLayout();
            this.groupBox_Log.ResumeLayout(false);
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).EndInit();
            this.splitContainer8.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip_Main.ResumeLayout(false);
            this.menuStrip_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region stylecop
        /// <summary>
        /// These are the fields that InitializeComponent assigns. Each control named in the layout
        /// code needs a field here, or the build fails.
        /// </summary>
        private SplitContainer splitContainer1;
        /// <summary>
        /// The fixed left panel is 300 pixels wide and holds the device list. The right side holds
        /// the snapshot, the login fields and the tabs.
        /// </summary>
        private SplitContainer splitContainer2;
        private GroupBox groupBox_DeviceListArea;
        private SplitContainer splitContainer3;
        private Common.LabelExt labelExt_NIC;
        private Button button_RemoveDevice;
        private Button button_AddDevice;
        private Button button_SearchDevice;
        /// <summary>
        /// The NIC combo has SelectedIndexChanged and TextChanged wired to the same handler. One
        /// user pick can therefore run comboBoxExt_NIC_TextChanged twice, so that handler must
        /// tolerate repeat calls.
        /// </summary>
        private Common.ComboBoxExt comboBoxExt_NIC;
        private GroupBox groupBox_ConfigureProfile;
        private GroupBox groupBox_SelectProfile;
        private Common.LabelExt labelExt_MetadataConfiguration;
        private Common.LabelExt labelExt_AudioDecoderConfiguration;
        private Common.LabelExt labelExt_AudioOutputConfiguration;
        private Common.LabelExt labelExt_AudioEncoderConfiguration;
        private Common.LabelExt labelExt_AudioSourceConfiguration;
        private Common.LabelExt labelExt_VideoEncoderConfiguration;
        private Common.LabelExt labelExt_VideoSourceConfiguration;
        private Common.ComboBoxExt comboBoxExt_VideoSourceConfiguration;
        private Common.ComboBoxExt comboBoxExt_VideoEncoderConfiguration;
        private Common.ComboBoxExt comboBoxExt_AudioSourceConfiguration;
        private Common.ComboBoxExt comboBoxExt_AudioEncoderConfiguration;
        private Common.ComboBoxExt comboBoxExt_AudioOutputConfiguration;
        private Common.ComboBoxExt comboBoxExt_AudioDecoderConfiguration;
        private Common.ComboBoxExt comboBoxExt_MetadataConfiguration;
        private Common.ComboBoxExt comboBoxExt_PTZConfiguration;
        private Common.LabelExt labelExt_PTZConfiguration;
        private Button button_DeleteProfile;
        private Button button_CreateProfile;
        private Common.ComboBoxExt comboBoxExt_SelectProfile;
        private Common.TextBoxExt textBoxExt_StreamURI;
        private Common.LabelExt labelExt_StreamURI;
        private Button button_EditAudioDecoderConfiguration;
        private Button button_EditAudioOutputConfiguration;
        private Button button_EditAudioEncoderConfiguration;
        private Button button_EditAudioSourceConfiguration;
        private Button button_EditVideoEncoderConfiguration;
        private Button button_EditVideoSourceConfiguration;
        private Button button_EditMetadataConfiguration;
        /// <summary>
        /// Eight rows at 12.5 percent each fill the table exactly (8 × 12.5 = 100). Adding a row
        /// means changing RowCount and every percentage. Column 0 is a fixed 89 pixels, column 2 a
        /// fixed 65 pixels, and the combo column takes the rest.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_SelectConfiguration;
        private TabControl tabControl1;
        private TabPage tabPage_Profiles;
        private TabPage tabPage_DeviceInformation;
        private TabPage tabPage_Report;
        private Common.PictureBoxExt pictureBoxExt_Snapshot;
        private Common.TextBoxExt textBoxExt_AuthUser;
        private Common.TextBoxExt textBoxExt_AuthPassword;
        private Common.LabelExt labelExt_AuthPassword;
        private Common.TextBoxExt textBoxExt_FirmwareVersion;
        private Common.LabelExt labelExt_AuthUser;
        private Common.TextBoxExt textBoxExt_Model;
        private Common.LinkLabelExt linkLabelExt_WebPage;
        private Common.LabelExt labelExt_FirmwareVersion;
        private Common.LabelExt labelExt_Model;
        /// <summary>
        /// Ten rows at 10 percent each fill the table, one per identification field.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel_Identification;
        private Common.LabelExt labelExt_IdentificationName;
        private Common.TextBoxExt textBoxExt_IdentificationName;
        private Common.LabelExt labelExt_IdentificationLocation;
        private Common.TextBoxExt textBoxExt_IdentificationLocation;
        private Common.LabelExt labelExt_IdentificationManufacture;
        private Common.TextBoxExt textBoxExt_IdentificationManufacture;
        private Common.LabelExt labelExt_IdentificationModel;
        private Common.TextBoxExt textBoxExt_IdentificationModel;
        private Common.LabelExt labelExt_IdentificationHardware;
        private Common.TextBoxExt textBoxExt_IdentificationHardware;
        private Common.LabelExt labelExt_IdentificationFirmware;
        private Common.TextBoxExt textBoxExt_IdentificationFirmware;
        private Common.LabelExt labelExt_IdentificationDeviceID;
        private Common.TextBoxExt textBoxExt_IdentificationDeviceID;
        private Common.LabelExt labelExt_IdentificationIPAddress;
        private Common.TextBoxExt textBoxExt_IdentificationIPAddress;
        private Common.LabelExt labelExt_IdentificationMACAddress;
        private Common.TextBoxExt textBoxExt_IdentificationMACAddress;
        private Common.LabelExt labelExt_IdentificationONVIFVersion;
        private Common.TextBoxExt textBoxExt_IdentificationONVIFVersion;
        private Button button_EditPTZConfiguration;
        private SplitContainer splitContainer4;
        private GroupBox groupBox_Log;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel_Empty;
        private SplitContainer splitContainer5;
        private SplitContainer splitContainer6;
        /// <summary>
        /// Click and SelectedIndexChanged both call listView_DeviceList_SelectedIndexChanged.
        /// Clicking a row that is already selected still refreshes the view, and a new selection by
        /// click can fire the handler twice.
        /// </summary>
        private ListView listView_DeviceList;
        private ColumnHeader columnHeader_No;
        private ColumnHeader columnHeader_IPAddress;
        private ColumnHeader columnHeader_DeviceName;
        private ColumnHeader columnHeader_Model;
        private ToolStripStatusLabel toolStripStatusLabel_LineLog;
        private TreeView treeView_ProfileSettings;
        private SplitContainer splitContainer7;
        private GroupBox groupBox_ReportInformation;
        private Common.LabelExt labelExt_ReportInformation;
        private Button button_ResetProfile;
        private Button button_UpdateProfile;
        private Button button_GetReport;
        /// <summary>
        /// This tab is added to tabControl1 second, right after the Profiles tab. Its TabIndex of 4
        /// does not decide its position; the order of the Controls.Add calls does.
        /// </summary>
        private TabPage tabPage_ProfilesT;
        private SplitContainer splitContainer9;
        private GroupBox groupBox_SelectProfileT;
        private Common.TextBoxExt textBoxExt_StreamURIT;
        private Common.LabelExt labelExt_StreamURIT;
        private Button button_DeleteProfileT;
        private Button button_CreateProfileT;
        private Common.ComboBoxExt comboBoxExt_SelectProfileT;
        private GroupBox groupBox_ConfigureProfileT;
        private SplitContainer splitContainer10;
        private Button button_ResetProfileT;
        private Button button_UpdateProfileT;
        private TableLayoutPanel tableLayoutPanel_SelectConfigurationT;
        private Button button_EditAudioDecoderConfigurationT;
        private Button button_EditAudioOutputConfigurationT;
        private Button button_EditAudioEncoderConfigurationT;
        private Button button_EditAudioSourceConfigurationT;
        private Button button_EditVideoEncoderConfigurationT;
        private Button button_EditVideoSourceConfigurationT;
        private Common.LabelExt labelExt_VideoSourceConfigurationT;
        private Common.ComboBoxExt comboBoxExt_VideoSourceConfigurationT;
        private Common.LabelExt labelExt_VideoEncoderConfigurationT;
        private Common.ComboBoxExt comboBoxExt_VideoEncoderConfigurationT;
        private Common.LabelExt labelExt_AudioSourceConfigurationT;
        private Common.ComboBoxExt comboBoxExt_AudioSourceConfigurationT;
        private Common.LabelExt labelExt_AudioEncoderConfigurationT;
        private Common.ComboBoxExt comboBoxExt_AudioEncoderConfigurationT;
        private Common.LabelExt labelExt_AudioOutputConfigurationT;
        private Common.ComboBoxExt comboBoxExt_AudioOutputConfigurationT;
        private Common.LabelExt labelExt_AudioDecoderConfigurationT;
        private Common.ComboBoxExt comboBoxExt_AudioDecoderConfigurationT;
        private Common.LabelExt labelExt_MetadataConfigurationT;
        private Common.ComboBoxExt comboBoxExt_MetadataConfigurationT;
        private Button button_EditMetadataConfigurationT;
        private Common.LabelExt labelExt_PTZConfigurationT;
        private Common.ComboBoxExt comboBoxExt_PTZConfigurationT;
        private Button button_EditPTZConfigurationT;
        private TreeView treeView_ProfileTSettings;
        private RichTextBox richTextBox_Log;
        /// <summary>
        /// The Save Log button is wired to button_GetLog_Click. Search for that name, not one
        /// matching the button.
        /// </summary>
        private Button button_SaveLog;
        private MenuStrip menuStrip_Main;
        private ToolStripMenuItem toolStripMenuItem_Help;
        private ToolStripMenuItem toolStripMenuItem_Version;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripMenuItem readmeToolStripMenuItem;
        /// <summary>
        /// The top split keeps its lower panel fixed for the status strip. The split starts at y
        /// 24, below the 24-pixel menu strip.
        /// </summary>
        private SplitContainer splitContainer8;
        #endregion

        #endregion C#

        #endregion Components
    }
}
