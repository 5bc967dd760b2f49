/*
 * Shows a fixed-size dialog that edits one video source configuration of a device and sends it
 * through a Media2 client. The constructor builds the controls, sets localized captions, then
 * copies the selected configuration and the device's option lists into text boxes, check boxes and
 * combo boxes. The CheckedChanged handlers keep each nested option enabled only while the boxes
 * above it are checked. When Update is clicked, a new configuration is built from the controls and
 * compared with the old one. It is sent only if something differs, and the device's configuration
 * list is then read back. IsUpdated and NewConf expose the outcome once the dialog has returned
 * OK.
 */
using System;
using System.Windows.Forms;
using ONVIF;
using ONVIF.Media2Service;
using ONVIF.ONVIF_Schema;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// InitializeComponent wires the CheckedChanged handlers before InitParam sets any Checked
    /// value. Those handlers therefore run during construction, and they decide which controls end
    /// up enabled.
    /// </summary>
    public class Edit_VideoSourceFormT : Common.CommonForm
    {
        /// <summary>
        /// Holds the device's option lists and configuration list. UpdateVideoSourceConfiguration
        /// replaces its VideoSourceConfigurationListT with the list read back from the device, so
        /// the object the caller passed in changes too.
        /// </summary>
        private DeviceInfo _deviceinfo;
        private ProfileItem _selectedProfile;
        /// <summary>
        /// Its configuration is both the source of the initial control values and the baseline that
        /// every change is compared against.
        /// </summary>
        private VideoSourceConfigurationItem _selectedVideoSourceConfiguration;
        private ONVIF.Media2Service.Media2Client _media2client;
        /// <summary>
        /// Assigned from GetNewVideoSouceConfiguration right after the comparison, before
        /// SetVideoSourceConfiguration is sent.
        /// </summary>
        private bool _isUpdated;
        /// <summary>
        /// True only when the starting configuration has a Rotate element.
        /// checkBox_Extension_CheckedChanged reads it to decide whether the Rotate controls may be
        /// enabled again.
        /// </summary>
        private bool g_Rotatelock;
        /// <summary>
        /// True only when the starting configuration has a SceneOrientation element. It gates
        /// re-enabling of the Extension2 and scene orientation controls in the same way.
        /// </summary>
        private bool g_ScineOrientation;
        /// <summary>
        /// Stays null unless an update was sent and the re-read list holds a configuration with the
        /// same token. In that case it is the device's copy, not the one built from the controls.
        /// </summary>
        private VideoSourceConfiguration _newconf;

        public bool IsUpdated
        {
            get
            {
                return _isUpdated;
            }
        }

        public VideoSourceConfiguration NewConf
        {
            get
            {
                return _newconf;
            }
        }

        /// <summary>
        /// InitializeComponent must run first because InitMyComponent writes into the controls it
        /// creates. A null device info, profile or configuration item makes InitParam throw
        /// ArgumentNullException out of the constructor. The client is used only later, on Update.
        /// </summary>
        public Edit_VideoSourceFormT(DeviceInfo deviceinfo, ProfileItem selectedProfile, VideoSourceConfigurationItem selectedVideoSourceConfiguration, ONVIF.Media2Service.Media2Client media2client)
        {
            this.InitializeComponent();

            this._deviceinfo = deviceinfo;
            this._selectedProfile = selectedProfile;
            this._selectedVideoSourceConfiguration = selectedVideoSourceConfiguration;
            this._media2client = media2client;
            _isUpdated = false;

            InitMyComponent();
        }

        /// <summary>
        /// DialogResult is set only on success, and button_OK has no DialogResult of its own. After
        /// a failed update the error box is shown and the dialog stays open for another try.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            if (this.UpdateVideoSourceConfiguration())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void InitMyComponent()
        {
            InitWord();
            InitParam();
        }

        /// <summary>
        /// Replaces the designer's fixed English captions with words looked up by WordId; both Mode
        /// labels share one word.
        /// </summary>
        private void InitWord()
        {
            this.Text = TextFormatMgr.GetWord(WordId.Form_EditVideoSourceConfiguration);
            button_OK.Text = TextFormatMgr.GetWord(WordId.Button_Update);
            button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);
            labelExt_Name.Text = TextFormatMgr.GetWord(WordId.Name);
            labelExt_token.Text = TextFormatMgr.GetWord(WordId.Token);
            labelExt_UseCount.Text = TextFormatMgr.GetWord(WordId.UseCount);
            labelExt_Bounds.Text = TextFormatMgr.GetWord(WordId.Bounds);
            labelExt1.Text = TextFormatMgr.GetWord(WordId.ViewMode);

            checkBox_Extension.Text = TextFormatMgr.GetWord(WordId.Extension);
            checkBox_Rotate.Text = TextFormatMgr.GetWord(WordId.Rotate);
            labelExt_Mode1.Text = TextFormatMgr.GetWord(WordId.Mode);
            checkBox_Degree.Text = TextFormatMgr.GetWord(WordId.Degree);
            checkBox_Extension2.Text = TextFormatMgr.GetWord(WordId.Extension2);
            checkBox_SceneOrientation.Text = TextFormatMgr.GetWord(WordId.SceneOrientation);
            labelExt_Mode2.Text = TextFormatMgr.GetWord(WordId.Mode);
            checkBox_Orientation.Text = TextFormatMgr.GetWord(WordId.Orientation);
        }

        /// <summary>
        /// Copies the selected configuration into the controls and fills the option combos from the
        /// device's options. Each Checked assignment here also runs its handler, so the order of
        /// the assignments determines the final Enabled states.
        /// </summary>
        private void InitParam()
        {
            // The exception leaves the constructor, since nothing around InitParam catches it.
            if (this._deviceinfo == null || this._selectedProfile == null || this._selectedVideoSourceConfiguration == null) throw new ArgumentNullException();
            VideoSourceConfiguration selectedVSC = this._selectedVideoSourceConfiguration.VideoSourceConfiguration;
            if (selectedVSC == null) throw new ArgumentNullException();

            this.textBoxExt_Name.Text = selectedVSC.Name;
            this.textBoxExt_token.Text = selectedVSC.token;
            // Shown as decimal text; SetConfiguration parses it back and uses 0 if parsing fails.
            this.textBoxExt_UseCount.Text = selectedVSC.UseCount.ToString();

            // The Rotate options are read only when the device options carry their extension.
            if (this._deviceinfo.VideoSourceConfigurationOptions.Extension != null && this._deviceinfo.VideoSourceConfigurationOptions.Extension.Rotate != null)
            {
                foreach (int s in this._deviceinfo.VideoSourceConfigurationOptions.Extension.Rotate.DegreeList)
                {
                    // Items are added as boxed ints; SetExtention reads the chosen one back
                    // through the combo's Text with int.Parse.
                    this.comboBoxExt_Degree.Items.Add(s);
                }
                foreach (RotateMode i in this._deviceinfo.VideoSourceConfigurationOptions.Extension.Rotate.Mode)
                {
                    // GetHashCode on an enum returns its underlying value. Member 0 is shown as
                    // "OFF", member 1 as "ON" and member 2 as "AUTO". SetExtention parses these
                    // strings back case-insensitively, so they must stay enum member names.
                    int rote = i.GetHashCode();
                    string rotestr = null;
                    if (rote == 0)
                    {
                        rotestr = "OFF";
                    }
                    else if (rote == 1)
                    {
                        rotestr = "ON";
                    }
                    else if (rote == 2)
                    {
                        rotestr = "AUTO";
                    }
                    this.comboBoxExt_Mode.Items.Add(rotestr);
                }
            }
            // With an extension present, the Rotate part and the Extension2 part are each filled
            // or disabled below. Without one, the extension controls are disabled.
            if(selectedVSC.Extension != null)
            {
                // Its handler runs now, while g_Rotatelock and g_ScineOrientation are still false,
                // so it enables nothing. The later assignments set the states.
                this.checkBox_Extension.Checked = true;
                if(selectedVSC.Extension.Rotate != null)
                {
                    // Checking Rotate runs checkBox_Rotate_CheckedChanged, which enables the Mode
                    // label, the Mode combo and the Degree box. The Degree combo is not touched by
                    // it, because checkBox_Degree is still unchecked at this point.
                    this.checkBox_Rotate.Checked = true;
                    g_Rotatelock = true;
                    // Only these three modes select an item; any other mode value leaves the Mode
                    // combo without a selection here.
                    if(selectedVSC.Extension.Rotate.Mode == RotateMode.OFF || selectedVSC.Extension.Rotate.Mode == RotateMode.ON || selectedVSC.Extension.Rotate.Mode == RotateMode.AUTO)
                    {
                        string rotate = null;
                        if(selectedVSC.Extension.Rotate.Mode.GetHashCode() == 0)
                        {
                            rotate = "OFF";
                        }
                        else if(selectedVSC.Extension.Rotate.Mode == RotateMode.ON) {
                            rotate = "ON";
                        }
                        else if(selectedVSC.Extension.Rotate.Mode == RotateMode.AUTO)
                        {
                            rotate = "AUTO";
                        }
                        // The string must equal one of the items added from the device's Mode list
                        // for the combo to show it.
                        this.comboBoxExt_Mode.SelectedItem = rotate;
                    }
                    this.checkBox_Degree.Checked = true;
                    this.comboBoxExt_Degree.Enabled = true;

                    this.comboBoxExt_Degree.SelectedItem = selectedVSC.Extension.Rotate.Degree;
                }
                else {
                    // The Rotate controls are disabled and g_Rotatelock stays false, so toggling
                    // checkBox_Extension later will not turn them back on.
                    this.checkBox_Rotate.Enabled = false;
                    this.checkBox_Degree.Enabled = false;
                    this.comboBoxExt_Mode.Enabled = false;
                    this.comboBoxExt_Degree.Enabled = false;
                    this.labelExt_Mode1.Enabled = false;
                }

                // The scene orientation mode list is filled only in this branch, so Mode2 stays
                // empty when the configuration has no second-level extension.
                if(selectedVSC.Extension.Extension != null)
                {
                    this.checkBox_Extension2.Checked = true;

                    // This if has no braces and guards only the foreach that follows.
                    if (this._deviceinfo.VideoSourceConfigurationOptions.Extension != null && this._deviceinfo.VideoSourceConfigurationOptions.Extension.Extension != null)
                    foreach(SceneOrientationMode i in this._deviceinfo.VideoSourceConfigurationOptions.Extension.Extension.SceneOrientationMode)
                    {
                        // Underlying value 0 is listed as "MANUAL" and 1 as "AUTO". SetExtention
                        // turns the text back into the enum with a case-insensitive Enum.Parse.
                        int mode = i.GetHashCode();
                        string modestr = null;
                        if(mode == 0)
                        {
                            modestr = "MANUAL";
                        }
                        else if(mode == 1)
                        {
                            modestr = "AUTO";
                        }
                        this.comboBoxExt_Mode2.Items.Add(modestr);
                    }

                    // IsAll is true when every configuration in the device's list has ViewMode
                    // "Fisheye", and also when the list is empty. In that case the three fixed
                    // orientations are offered. Otherwise the combo is disabled and lists only the
                    // current orientation.
                    bool IsAll = true;
                    for(int count = 0; count < _deviceinfo.VideoSourceConfigurationListT.Length; count++)
                    {
                        if(_deviceinfo.VideoSourceConfigurationListT[count].ViewMode != ("Fisheye")){
                            IsAll = false;
                            break;
                        }
                    }
                    if (IsAll) {
                        comboBoxExt_Orientation.Items.Add("Below");
                        comboBoxExt_Orientation.Items.Add("Horizon");
                        comboBoxExt_Orientation.Items.Add("Above");
                    }
                    else
                    {
                        this.comboBoxExt_Orientation.Enabled = false;
                        if (selectedVSC.Extension.Extension.SceneOrientation != null)
                            this.comboBoxExt_Orientation.Items.Add(selectedVSC.Extension.Extension.SceneOrientation.Orientation);
                    }
                        if(selectedVSC.Extension.Extension.SceneOrientation != null)
                    {
                        // Checking runs checkBox_SceneOrientation_CheckedChanged, which enables
                        // the Mode2 label, the Mode2 combo and the Orientation box.
                        this.checkBox_SceneOrientation.Checked = true;
                        g_ScineOrientation = true;
                        // The index is the mode's underlying value, so it lands on the matching
                        // item only when Mode2 was filled with the modes in enum order from 0. For
                        // example, AUTO (1) selects index 1, which is "AUTO" when the options
                        // listed MANUAL then AUTO.
                        comboBoxExt_Mode2.SelectedIndex = selectedVSC.Extension.Extension.SceneOrientation.Mode.GetHashCode();
                        // Checking runs checkBox_Orientation_CheckedChanged, which sets
                        // comboBoxExt_Orientation.Enabled to true, also in the non-fisheye case
                        // disabled above.
                        this.checkBox_Orientation.Checked = true;
                        // Text is set instead of SelectedItem, so the current orientation is shown
                        // even when it is not one of the listed items.
                        comboBoxExt_Orientation.Text = selectedVSC.Extension.Extension.SceneOrientation.Orientation;
                    }
                }
                else {
                    // g_ScineOrientation stays false here, so these controls remain disabled when
                    // checkBox_Extension is toggled.
                    this.checkBox_Extension2.Enabled = false;
                    this.checkBox_SceneOrientation.Enabled = false;
                    this.comboBoxExt_Mode2.Enabled = false;
                    this.comboBoxExt_Orientation.Enabled = false;
                    this.checkBox_Orientation.Enabled = false;
                    this.labelExt_Mode2.Enabled = false;
                }
            }
            else {
                // checkBox_Extension is left unchecked. Checking it later enables nothing, because
                // both lock flags are false, and SetExtention then reports no change.
                this.checkBox_Rotate.Enabled = false;
                this.checkBox_Degree.Enabled = false;
                this.checkBox_Extension2.Enabled = false;
                this.checkBox_SceneOrientation.Enabled = false;
                this.comboBoxExt_Orientation.Enabled = false;
                this.comboBoxExt_Mode2.Enabled = false;
                this.comboBoxExt_Degree.Enabled = false;
                this.comboBoxExt_Mode.Enabled = false;
            }


            // ViewMode and Bounds are for display only. GetNewVideoSouceConfiguration copies
            // Bounds from the old configuration and does not set ViewMode.
            if (selectedVSC.ViewMode != null)
            {
                this.textBoxExt_ViewMode.Text = selectedVSC.ViewMode.ToString();
            }
            else
            {
                this.textBoxExt_ViewMode.Text = TextFormatMgr.GetWord(WordId.None);
            }

            this.textBoxExt_Bounds.Text = TextFormatMgr.GetIntRectangleWord(selectedVSC.Bounds);
        }

        private void InitOptionsLimit()
        {
        }

        /// <summary>
        /// Update VideoSourceConfiguration
        /// </summary>
        private bool UpdateVideoSourceConfiguration()
        {
            // Returns true whenever no exception occurs, including when nothing changed; then
            // nothing is sent and _newconf stays null. ArgumentNullException (for example an empty
            // name) leads to ShowMessageBox01. ArgumentOutOfRangeException leads to
            // ShowMessageBox02. Anything else leads to ShowMessageBox08.
            bool ret = false;
            VideoSourceConfiguration newconf = null;

            try
            {
                _isUpdated = GetNewVideoSouceConfiguration(out newconf);

                if (_isUpdated) //New Value need to Set
                {
                    if (newconf != null)
                        ExceptionMgr.WriteLogMSG("Update VideoSourceConfiguration:" + newconf.Name);
                    _media2client.SetVideoSourceConfiguration(newconf);
                    // Reading the whole list back makes _deviceinfo reflect what the device now
                    // holds rather than what was sent.
                    this._deviceinfo.VideoSourceConfigurationListT = _media2client.GetVideoSourceConfigurations(null, null);
                    if (this._deviceinfo.VideoSourceConfigurationListT != null)
                    {
                        foreach (VideoSourceConfiguration vsc in this._deviceinfo.VideoSourceConfigurationListT)
                        {
                            // Matched by token, since the name may just have changed;
                            // String.Compare here is case-sensitive.
                            if (vsc != null && String.Compare(vsc.token, newconf.token) == 0)
                            {
                                _newconf = vsc;
                                break;
                            }
                        }
                    }
                }
                ret = true;
            }
            catch (ArgumentNullException e)
            {
                ExceptionMgr.WriteLogException(e);
                MSGBoxCtrl.ShowMessageBox01();
                ret = false;
            }
            catch (ArgumentOutOfRangeException e)
            {
                ExceptionMgr.WriteLogException(e);
                MSGBoxCtrl.ShowMessageBox02();
                ret = false;
            }
            catch (Exception e)
            {
                // This branch also receives FormatException from int.Parse and ArgumentException
                // from Enum.Parse in SetExtention, not only failed service calls.
                ExceptionMgr.WriteLogWSException(e);
                MSGBoxCtrl.ShowMessageBox08();
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Make new VideoSourceConfiguration using GUI information.
        /// </summary>
        /// <param name="newconf">new VideoSourceConfiguration</param>
        /// <returns>true:new value / false:same value</returns>
        private bool GetNewVideoSouceConfiguration(out VideoSourceConfiguration newconf)
        {
            // Builds a fresh configuration rather than editing the old one, so oldconf stays
            // intact as the comparison baseline. Returns true if the name changed or SetExtention
            // found a change. For example, renaming "A" to "B" with untouched extension controls
            // gives true and a configuration whose Extension is null.
            bool ret = false;
            VideoSourceConfiguration oldconf = this._selectedVideoSourceConfiguration.VideoSourceConfiguration;
            VideoSourceConfiguration exconf = new VideoSourceConfiguration();
            if (oldconf == null) throw new ArgumentNullException();
            newconf = new VideoSourceConfiguration();

            // May throw ArgumentNullException for an empty name, which reaches the first catch in
            // UpdateVideoSourceConfiguration.
            SetConfiguration(newconf);        

            if (String.Compare(newconf.Name, oldconf.Name) != 0)
            {
                ret = true;
            }

            // SourceToken and Bounds cannot be edited here and are carried over unchanged.
            newconf.SourceToken = oldconf.SourceToken;
            newconf.Bounds = oldconf.Bounds;

            if(SetExtention(oldconf, out exconf))
            {
                if (exconf.Extension != oldconf.Extension)
                {
                    // The extension built from the controls replaces the old one whole. Parts that
                    // were not changed, such as an unchanged Degree, are left at their defaults in
                    // it.
                    newconf.Extension = exconf.Extension;
                    ret = true;
                }
            }
            
            return ret;
        }

        /// <summary>
        /// Set ConfigurationEntity using GUI information.
        /// </summary>
        public void SetConfiguration(ConfigurationEntity entity)
        {
            // Fills the shared ConfigurationEntity fields from the text boxes. An empty name
            // throws ArgumentNullException, which UpdateVideoSourceConfiguration reports through
            // ShowMessageBox01.
            entity.Name = this.textBoxExt_Name.Text;
            if (String.IsNullOrEmpty(entity.Name)) throw new ArgumentNullException();
            entity.token = this.textBoxExt_token.Text;
            int tmpi = 0;
            // UseCount comes from the read-only text box, so it normally round-trips the value
            // InitParam wrote.
            if (Int32.TryParse(this.textBoxExt_UseCount.Text, out tmpi)) entity.UseCount = tmpi;
            else entity.UseCount = 0;
        }

        /// <summary>
        /// Builds an extension tree that mirrors the checked boxes and returns true if any chosen
        /// value differs from oldconf. Mode values are written whenever their box is checked.
        /// Degree and Orientation are written only when they differ. For example, an old Degree of
        /// 90 with "180" selected sets Degree 180 and DegreeSpecified. With "90" selected, Degree
        /// is left unset.
        /// </summary>
        public bool SetExtention(VideoSourceConfiguration oldconf, out VideoSourceConfiguration exconf)
        {
            bool ret = false;
            // exconf is assigned before any branch, so with checkBox_Extension unchecked the
            // caller gets an empty configuration and false.
            exconf = new VideoSourceConfiguration();
            if (this.checkBox_Extension.Checked)
            {
                exconf.Extension = new VideoSourceConfigurationExtension();
                if (this.checkBox_Rotate.Checked)
                {
                    exconf.Extension.Rotate = new Rotate();
                    // Parses the combo text ignoring case, so "ON" maps to RotateMode.ON; empty or
                    // unknown text throws ArgumentException.
                    exconf.Extension.Rotate.Mode = (RotateMode)Enum.Parse(typeof(RotateMode), this.comboBoxExt_Mode.Text, true);
                    // Expects oldconf.Extension.Rotate to exist; InitParam leaves checkBox_Rotate
                    // checked only in that case.
                    if (oldconf.Extension.Rotate.Mode != exconf.Extension.Rotate.Mode) ret = true;

                    if (this.checkBox_Degree.Checked)
                    {
                        // int.Parse throws FormatException on empty or non-numeric text, which
                        // ends in the general catch of UpdateVideoSourceConfiguration.
                        int degree = int.Parse(this.comboBoxExt_Degree.Text);
                        if (oldconf.Extension.Rotate.Degree != degree)
                        {
                            exconf.Extension.Rotate.Degree = degree;
                            exconf.Extension.Rotate.DegreeSpecified = true;
                            ret = true;
                        }
                    }
                }

                if (this.checkBox_Extension2.Checked)
                {
                    exconf.Extension.Extension = new VideoSourceConfigurationExtension2();

                    if (this.checkBox_SceneOrientation.Checked)
                    {
                        exconf.Extension.Extension.SceneOrientation = new ONVIF.ONVIF_Schema.SceneOrientation();
                        exconf.Extension.Extension.SceneOrientation.Mode = (SceneOrientationMode)Enum.Parse(typeof(SceneOrientationMode), this.comboBoxExt_Mode2.Text, true);
                        // Compares against oldconf.Extension.Extension.SceneOrientation, so that
                        // element must exist in the old configuration while this box is checked.
                        if (oldconf.Extension.Extension.SceneOrientation.Mode != exconf.Extension.Extension.SceneOrientation.Mode) ret = true;

                        if (this.checkBox_Orientation.Checked)
                        {
                            string orientation = this.comboBoxExt_Orientation.Text;
                            // Compared as strings. For example, an old "Below" with "Above" in the
                            // combo sets Orientation and returns true, while an equal value leaves
                            // Orientation null.
                            if (oldconf.Extension.Extension.SceneOrientation.Orientation != orientation)
                            {
                                exconf.Extension.Extension.SceneOrientation.Orientation = orientation;
                                ret = true;
                            }
                        }
                    }
                }
            }
            
            return ret;
        }

        /// <summary>
        /// On check, re-enables only the branches the starting configuration had, through
        /// g_Rotatelock and g_ScineOrientation. Inside each branch, only the controls whose parent
        /// boxes are checked are enabled. Unchecking disables every extension control but keeps the
        /// Checked states, so checking again restores the same layout.
        /// </summary>
        private void checkBox_Extension_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_Extension.Checked)
            {
                if (g_Rotatelock)
                {
                    this.checkBox_Rotate.Enabled = true;
                    if (this.checkBox_Rotate.Checked)
                    {
                        this.checkBox_Degree.Enabled = true;
                        this.comboBoxExt_Mode.Enabled = true;
                        this.labelExt_Mode1.Enabled = true;
                        if (this.checkBox_Degree.Checked)
                        {
                            this.comboBoxExt_Degree.Enabled = true;
                        }
                    }
                }
                if (g_ScineOrientation)
                {
                    this.checkBox_Extension2.Enabled = true;
                    if (this.checkBox_Extension2.Checked)
                    {
                        this.checkBox_SceneOrientation.Enabled = true;
                        if (this.checkBox_SceneOrientation.Checked)
                        {
                            this.comboBoxExt_Mode2.Enabled = true;
                            this.labelExt_Mode2.Enabled = true;
                            this.checkBox_Orientation.Enabled = true;
                            if (this.checkBox_Orientation.Checked)
                            {
                                this.comboBoxExt_Orientation.Enabled = true;
                            }
                        }
                    }
                }
            }
            else
            {
                this.checkBox_Rotate.Enabled = false;
                this.checkBox_Degree.Enabled = false;
                this.checkBox_Extension2.Enabled = false;
                this.checkBox_SceneOrientation.Enabled = false;
                this.checkBox_Orientation.Enabled = false;
                this.comboBoxExt_Mode.Enabled = false;
                this.comboBoxExt_Degree.Enabled = false;
                this.comboBoxExt_Mode2.Enabled = false;
                this.comboBoxExt_Orientation.Enabled = false;
                this.labelExt_Mode1.Enabled = false;
                this.labelExt_Mode2.Enabled = false;
            }
        }

        /// <summary>
        /// The Degree combo follows its box directly; checkBox_Rotate_CheckedChanged decides
        /// whether the box itself is usable.
        /// </summary>
        private void checkBox_Degree_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_Degree.Checked)
            {
                this.comboBoxExt_Degree.Enabled = true;
            }
            else
            {
                this.comboBoxExt_Degree.Enabled = false;
            }
        }
        
        /// <summary>
        /// Unchecking disables the whole Rotate group. Checking re-enables the Mode controls and
        /// the Degree box, and the Degree combo only if its box is still checked.
        /// </summary>
        private void checkBox_Rotate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_Rotate.Checked)
            {
                this.labelExt_Mode1.Enabled = true;
                this.comboBoxExt_Mode.Enabled = true;
                this.checkBox_Degree.Enabled = true;
                if (this.checkBox_Degree.Checked)
                {
                    this.comboBoxExt_Degree.Enabled = true;
                }
            }
            else
            {
                this.labelExt_Mode1.Enabled = false;
                this.comboBoxExt_Mode.Enabled = false;
                this.checkBox_Degree.Enabled = false;
                this.comboBoxExt_Degree.Enabled = false;
            }
        }

        /// <summary>
        /// The same cascade one level down for the scene orientation group: each control is enabled
        /// only if every box above it within this group is checked.
        /// </summary>
        private void checkBox_Extension2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_Extension2.Checked)
            {
                this.checkBox_SceneOrientation.Enabled = true;
                if (this.checkBox_SceneOrientation.Checked)
                {
                    this.checkBox_Orientation.Enabled = true;
                    this.comboBoxExt_Mode2.Enabled = true;
                    this.labelExt_Mode2.Enabled = true;
                    if (this.checkBox_Orientation.Checked)
                    {
                        this.comboBoxExt_Orientation.Enabled = true;
                    }
                }
            }
            else
            {
                this.checkBox_SceneOrientation.Enabled = false;
                this.checkBox_Orientation.Enabled = false;
                this.comboBoxExt_Mode2.Enabled = false;
                this.comboBoxExt_Orientation.Enabled = false;
                this.labelExt_Mode2.Enabled = false;
            }
        }
        
        /// <summary>
        /// Enables the Mode2 controls and the Orientation box together. The Orientation combo
        /// follows only if its own box is already checked.
        /// </summary>
        private void checkBox_SceneOrientation_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_SceneOrientation.Checked)
            {
                this.labelExt_Mode2.Enabled = true;
                this.comboBoxExt_Mode2.Enabled = true;
                this.checkBox_Orientation.Enabled = true;
                if (this.checkBox_Orientation.Checked)
                {
                    this.comboBoxExt_Orientation.Enabled = true;
                }
            }
            else {
                this.labelExt_Mode2.Enabled = false;
                this.comboBoxExt_Mode2.Enabled = false;
                this.checkBox_Orientation.Enabled = false;
                this.comboBoxExt_Orientation.Enabled = false;
            }

        }

        /// <summary>
        /// Only the Enabled state changes; SetExtention reads the combo's text only while this box
        /// is checked.
        /// </summary>
        private void checkBox_Orientation_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_Orientation.Checked)
            {
                this.comboBoxExt_Orientation.Enabled = true;
            }
            else
            {
                this.comboBoxExt_Orientation.Enabled = false;
            }
        }
        #region COMPONENT DESIGNER GENERATED CODE

        private System.ComponentModel.IContainer components = null;
        private Common.TextBoxExt textBoxExt_Bounds;
        private Common.LabelExt labelExt_Bounds;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.GroupBox groupBox1;
        private Common.TextBoxExt textBoxExt_ViewMode;
        private Common.LabelExt labelExt1;
        private Common.TextBoxExt textBoxExt_token;
        private Common.LabelExt labelExt_token;
        private Common.TextBoxExt textBoxExt_UseCount;
        private Common.LabelExt labelExt_UseCount;
        private Common.TextBoxExt textBoxExt_Name;
        private Common.LabelExt labelExt_Name;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog2;
        private System.Windows.Forms.CheckBox checkBox_Rotate;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBox_Extension;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBox_Degree;
        private Common.LabelExt labelExt_Mode1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private Common.LabelExt labelExt_Mode2;
        private System.Windows.Forms.CheckBox checkBox_Orientation;
        private System.Windows.Forms.CheckBox checkBox_SceneOrientation;
        private System.Windows.Forms.CheckBox checkBox_Extension2;
        private System.Windows.Forms.ComboBox comboBoxExt_Degree;
        private System.Windows.Forms.ComboBox comboBoxExt_Orientation;
        private System.Windows.Forms.ComboBox comboBoxExt_Mode;
        private System.Windows.Forms.ComboBox comboBoxExt_Mode2;

        /// <summary>
        /// Standard WinForms disposal: the component container is released only on explicit
        /// disposal, and then the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. groupBox1 holds the read-only identity fields and the
        /// editable Name, limited to 64 characters. groupBox2 nests the Rotate group and, inside
        /// groupBox4, the scene orientation group. It also wires each CheckedChanged handler and
        /// the Update click. Cancel carries DialogResult.Cancel, so it closes the dialog without
        /// updating.
        /// </summary>
        private void InitializeComponent()
        {
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.comboBoxExt_Mode2 = new System.Windows.Forms.ComboBox();
            this.comboBoxExt_Orientation = new System.Windows.Forms.ComboBox();
            this.labelExt_Mode2 = new Common.LabelExt();
            this.checkBox_Orientation = new System.Windows.Forms.CheckBox();
            this.checkBox_SceneOrientation = new System.Windows.Forms.CheckBox();
            this.checkBox_Extension2 = new System.Windows.Forms.CheckBox();
            this.checkBox_Extension = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBoxExt_Mode = new System.Windows.Forms.ComboBox();
            this.comboBoxExt_Degree = new System.Windows.Forms.ComboBox();
            this.checkBox_Degree = new System.Windows.Forms.CheckBox();
            this.labelExt_Mode1 = new Common.LabelExt();
            this.checkBox_Rotate = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxExt_ViewMode = new Common.TextBoxExt();
            this.textBoxExt_Bounds = new Common.TextBoxExt();
            this.labelExt_Bounds = new Common.LabelExt();
            this.labelExt1 = new Common.LabelExt();
            this.textBoxExt_token = new Common.TextBoxExt();
            this.labelExt_token = new Common.LabelExt();
            this.textBoxExt_UseCount = new Common.TextBoxExt();
            this.labelExt_UseCount = new Common.LabelExt();
            this.textBoxExt_Name = new Common.TextBoxExt();
            this.labelExt_Name = new Common.LabelExt();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.checkBox_Extension);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Location = new System.Drawing.Point(7, 166);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(518, 194);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.checkBox_Extension2);
            this.groupBox4.Location = new System.Drawing.Point(6, 81);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(506, 108);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "groupBox3";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.comboBoxExt_Mode2);
            this.groupBox5.Controls.Add(this.comboBoxExt_Orientation);
            this.groupBox5.Controls.Add(this.labelExt_Mode2);
            this.groupBox5.Controls.Add(this.checkBox_Orientation);
            this.groupBox5.Controls.Add(this.checkBox_SceneOrientation);
            this.groupBox5.Location = new System.Drawing.Point(11, 20);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(474, 75);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            // 
            // comboBoxExt_Mode2
            // 
            this.comboBoxExt_Mode2.FormattingEnabled = true;
            this.comboBoxExt_Mode2.Location = new System.Drawing.Point(73, 22);
            this.comboBoxExt_Mode2.Name = "comboBoxExt_Mode2";
            this.comboBoxExt_Mode2.Size = new System.Drawing.Size(121, 20);
            this.comboBoxExt_Mode2.TabIndex = 5;
            // 
            // comboBoxExt_Orientation
            // 
            this.comboBoxExt_Orientation.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxExt_Orientation.FormattingEnabled = true;
            this.comboBoxExt_Orientation.Location = new System.Drawing.Point(106, 47);
            this.comboBoxExt_Orientation.Name = "comboBoxExt_Orientation";
            this.comboBoxExt_Orientation.Size = new System.Drawing.Size(121, 20);
            this.comboBoxExt_Orientation.TabIndex = 7;
            // 
            // labelExt_Mode2
            // 
            this.labelExt_Mode2.AutoSize = true;
            this.labelExt_Mode2.Location = new System.Drawing.Point(22, 25);
            this.labelExt_Mode2.Name = "labelExt_Mode2";
            this.labelExt_Mode2.Size = new System.Drawing.Size(38, 12);
            this.labelExt_Mode2.TabIndex = 3;
            this.labelExt_Mode2.Text = "Mode :";
            // 
            // checkBox_Orientation
            // 
            this.checkBox_Orientation.AutoSize = true;
            this.checkBox_Orientation.Location = new System.Drawing.Point(20, 48);
            this.checkBox_Orientation.Name = "checkBox_Orientation";
            this.checkBox_Orientation.Size = new System.Drawing.Size(80, 16);
            this.checkBox_Orientation.TabIndex = 6;
            this.checkBox_Orientation.Text = "Orientation";
            this.checkBox_Orientation.UseVisualStyleBackColor = true;
            this.checkBox_Orientation.CheckedChanged += new System.EventHandler(this.checkBox_Orientation_CheckedChanged);
            // 
            // checkBox_SceneOrientation
            // 
            this.checkBox_SceneOrientation.AutoSize = true;
            this.checkBox_SceneOrientation.Location = new System.Drawing.Point(6, 0);
            this.checkBox_SceneOrientation.Name = "checkBox_SceneOrientation";
            this.checkBox_SceneOrientation.Size = new System.Drawing.Size(111, 16);
            this.checkBox_SceneOrientation.TabIndex = 0;
            this.checkBox_SceneOrientation.Text = "SceneOrientation";
            this.checkBox_SceneOrientation.UseVisualStyleBackColor = true;
            this.checkBox_SceneOrientation.CheckedChanged += new System.EventHandler(this.checkBox_SceneOrientation_CheckedChanged);
            // 
            // checkBox_Extension2
            // 
            this.checkBox_Extension2.AutoSize = true;
            this.checkBox_Extension2.Location = new System.Drawing.Point(8, -1);
            this.checkBox_Extension2.Name = "checkBox_Extension2";
            this.checkBox_Extension2.Size = new System.Drawing.Size(80, 16);
            this.checkBox_Extension2.TabIndex = 1;
            this.checkBox_Extension2.Text = "Extension2";
            this.checkBox_Extension2.UseVisualStyleBackColor = true;
            this.checkBox_Extension2.CheckedChanged += new System.EventHandler(this.checkBox_Extension2_CheckedChanged);
            // 
            // checkBox_Extension
            // 
            this.checkBox_Extension.AutoSize = true;
            this.checkBox_Extension.Location = new System.Drawing.Point(14, 0);
            this.checkBox_Extension.Name = "checkBox_Extension";
            this.checkBox_Extension.Size = new System.Drawing.Size(74, 16);
            this.checkBox_Extension.TabIndex = 0;
            this.checkBox_Extension.Text = "Extension";
            this.checkBox_Extension.UseVisualStyleBackColor = true;
            this.checkBox_Extension.CheckedChanged += new System.EventHandler(this.checkBox_Extension_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBoxExt_Mode);
            this.groupBox3.Controls.Add(this.comboBoxExt_Degree);
            this.groupBox3.Controls.Add(this.checkBox_Degree);
            this.groupBox3.Controls.Add(this.labelExt_Mode1);
            this.groupBox3.Controls.Add(this.checkBox_Rotate);
            this.groupBox3.Location = new System.Drawing.Point(6, 18);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(506, 57);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // comboBoxExt_Mode
            // 
            this.comboBoxExt_Mode.FormattingEnabled = true;
            this.comboBoxExt_Mode.Location = new System.Drawing.Point(81, 23);
            this.comboBoxExt_Mode.Name = "comboBoxExt_Mode";
            this.comboBoxExt_Mode.Size = new System.Drawing.Size(110, 20);
            this.comboBoxExt_Mode.TabIndex = 7;
            // 
            // comboBoxExt_Degree
            // 
            this.comboBoxExt_Degree.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxExt_Degree.FormattingEnabled = true;
            this.comboBoxExt_Degree.Location = new System.Drawing.Point(313, 22);
            this.comboBoxExt_Degree.Name = "comboBoxExt_Degree";
            this.comboBoxExt_Degree.Size = new System.Drawing.Size(102, 20);
            this.comboBoxExt_Degree.TabIndex = 9;
            // 
            // checkBox_Degree
            // 
            this.checkBox_Degree.AutoSize = true;
            this.checkBox_Degree.Location = new System.Drawing.Point(239, 25);
            this.checkBox_Degree.Name = "checkBox_Degree";
            this.checkBox_Degree.Size = new System.Drawing.Size(66, 16);
            this.checkBox_Degree.TabIndex = 8;
            this.checkBox_Degree.Text = "Degree :";
            this.checkBox_Degree.UseVisualStyleBackColor = true;
            this.checkBox_Degree.CheckedChanged += new System.EventHandler(this.checkBox_Degree_CheckedChanged);
            // 
            // labelExt_Mode1
            // 
            this.labelExt_Mode1.AutoSize = true;
            this.labelExt_Mode1.Location = new System.Drawing.Point(22, 25);
            this.labelExt_Mode1.Name = "labelExt_Mode1";
            this.labelExt_Mode1.Size = new System.Drawing.Size(38, 12);
            this.labelExt_Mode1.TabIndex = 2;
            this.labelExt_Mode1.Text = "Mode :";
            // 
            // checkBox_Rotate
            // 
            this.checkBox_Rotate.AutoSize = true;
            this.checkBox_Rotate.Location = new System.Drawing.Point(11, 0);
            this.checkBox_Rotate.Name = "checkBox_Rotate";
            this.checkBox_Rotate.Size = new System.Drawing.Size(58, 16);
            this.checkBox_Rotate.TabIndex = 0;
            this.checkBox_Rotate.Text = "Rotate";
            this.checkBox_Rotate.UseVisualStyleBackColor = true;
            this.checkBox_Rotate.CheckedChanged += new System.EventHandler(this.checkBox_Rotate_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxExt_ViewMode);
            this.groupBox1.Controls.Add(this.textBoxExt_Bounds);
            this.groupBox1.Controls.Add(this.labelExt_Bounds);
            this.groupBox1.Controls.Add(this.labelExt1);
            this.groupBox1.Controls.Add(this.textBoxExt_token);
            this.groupBox1.Controls.Add(this.labelExt_token);
            this.groupBox1.Controls.Add(this.textBoxExt_UseCount);
            this.groupBox1.Controls.Add(this.labelExt_UseCount);
            this.groupBox1.Controls.Add(this.textBoxExt_Name);
            this.groupBox1.Controls.Add(this.labelExt_Name);
            this.groupBox1.Location = new System.Drawing.Point(6, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(518, 148);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Common";
            // 
            // textBoxExt_ViewMode
            // 
            this.textBoxExt_ViewMode.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxExt_ViewMode.Location = new System.Drawing.Point(80, 94);
            this.textBoxExt_ViewMode.Name = "textBoxExt_ViewMode";
            this.textBoxExt_ViewMode.ReadOnly = true;
            this.textBoxExt_ViewMode.Size = new System.Drawing.Size(123, 19);
            this.textBoxExt_ViewMode.TabIndex = 12;
            this.textBoxExt_ViewMode.TabStop = false;
            // 
            // textBoxExt_Bounds
            // 
            this.textBoxExt_Bounds.Location = new System.Drawing.Point(80, 120);
            this.textBoxExt_Bounds.Name = "textBoxExt_Bounds";
            this.textBoxExt_Bounds.ReadOnly = true;
            this.textBoxExt_Bounds.Size = new System.Drawing.Size(153, 19);
            this.textBoxExt_Bounds.TabIndex = 9;
            this.textBoxExt_Bounds.TabStop = false;
            // 
            // labelExt_Bounds
            // 
            this.labelExt_Bounds.AutoSize = true;
            this.labelExt_Bounds.Location = new System.Drawing.Point(9, 123);
            this.labelExt_Bounds.Name = "labelExt_Bounds";
            this.labelExt_Bounds.Size = new System.Drawing.Size(49, 12);
            this.labelExt_Bounds.TabIndex = 7;
            this.labelExt_Bounds.Text = "Bounds :";
            // 
            // labelExt1
            // 
            this.labelExt1.AutoSize = true;
            this.labelExt1.Location = new System.Drawing.Point(9, 97);
            this.labelExt1.Name = "labelExt1";
            this.labelExt1.Size = new System.Drawing.Size(63, 12);
            this.labelExt1.TabIndex = 11;
            this.labelExt1.Text = "ViewMode :";
            // 
            // textBoxExt_token
            // 
            this.textBoxExt_token.Location = new System.Drawing.Point(80, 43);
            this.textBoxExt_token.Name = "textBoxExt_token";
            this.textBoxExt_token.ReadOnly = true;
            this.textBoxExt_token.Size = new System.Drawing.Size(418, 19);
            this.textBoxExt_token.TabIndex = 7;
            this.textBoxExt_token.TabStop = false;
            // 
            // labelExt_token
            // 
            this.labelExt_token.AutoSize = true;
            this.labelExt_token.Location = new System.Drawing.Point(9, 46);
            this.labelExt_token.Name = "labelExt_token";
            this.labelExt_token.Size = new System.Drawing.Size(39, 12);
            this.labelExt_token.TabIndex = 10;
            this.labelExt_token.Text = "token :";
            // 
            // textBoxExt_UseCount
            // 
            this.textBoxExt_UseCount.Location = new System.Drawing.Point(80, 68);
            this.textBoxExt_UseCount.Name = "textBoxExt_UseCount";
            this.textBoxExt_UseCount.ReadOnly = true;
            this.textBoxExt_UseCount.Size = new System.Drawing.Size(49, 19);
            this.textBoxExt_UseCount.TabIndex = 9;
            this.textBoxExt_UseCount.TabStop = false;
            // 
            // labelExt_UseCount
            // 
            this.labelExt_UseCount.AutoSize = true;
            this.labelExt_UseCount.Location = new System.Drawing.Point(9, 71);
            this.labelExt_UseCount.Name = "labelExt_UseCount";
            this.labelExt_UseCount.Size = new System.Drawing.Size(61, 12);
            this.labelExt_UseCount.TabIndex = 8;
            this.labelExt_UseCount.Text = "UseCount :";
            // 
            // textBoxExt_Name
            // 
            this.textBoxExt_Name.BackColor = System.Drawing.Color.LightYellow;
            this.textBoxExt_Name.Location = new System.Drawing.Point(80, 18);
            this.textBoxExt_Name.MaxLength = 64;
            this.textBoxExt_Name.Name = "textBoxExt_Name";
            this.textBoxExt_Name.Size = new System.Drawing.Size(418, 19);
            this.textBoxExt_Name.TabIndex = 6;
            // 
            // labelExt_Name
            // 
            this.labelExt_Name.AutoSize = true;
            this.labelExt_Name.Location = new System.Drawing.Point(9, 21);
            this.labelExt_Name.Name = "labelExt_Name";
            this.labelExt_Name.Size = new System.Drawing.Size(40, 12);
            this.labelExt_Name.TabIndex = 5;
            this.labelExt_Name.Text = "Name :";
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(449, 367);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 16;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(368, 367);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 15;
            this.button_OK.Text = "Update";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // Edit_VideoSourceFormT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 397);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Edit_VideoSourceFormT";
            this.Text = "Edit VideoSourceConfiguration";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
