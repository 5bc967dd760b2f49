/*
 * Modal dialog that edits one PTZ configuration of a device. It shows the configuration's node and
 * its read-only default space URIs, and lets the user change the default timeout and the pan/tilt
 * and zoom limit ranges. Construction runs in a fixed order: captions are localized, spinner
 * bounds are taken from the device's PTZ configuration options, and only then are the
 * configuration's current values loaded and clamped to those bounds. On Update, a new
 * PTZConfiguration is built from the controls and compared with the original; if anything differs
 * it is sent through the PTZ client, the device's configuration list is re-read, and the matching
 * entry is exposed through NewConf with IsUpdated set. Missing required data is signalled with
 * ArgumentNullException, which reaches the caller during construction but is caught and shown as a
 * message box during Update.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using ONVIF.ONVIF_Schema;
using ONVIF.PTZ;
using ONVIFConfigurationTool.Common;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// Edit_PTZFormTクラス
    /// </summary>
    public partial class Edit_PTZFormT : CommonForm
    {
        #region メンバー

        /// <summary>
        /// DEVICEINFO
        /// </summary>
        private DeviceInfo _deviceinfo;

        /// <summary>
        /// 選択PROFILE
        /// </summary>
        private ProfileItem _selectedProfile;

        /// <summary>
        /// 選択PTZCONFIGURATION
        /// </summary>
        private PTZConfigurationItem _selectedPTZConfiguration;

        /// <summary>
        /// PTZCLIENT
        /// </summary>
        private PTZClient _ptzclient;

        /// <summary>
        /// 更新フラグ
        /// </summary>
        private bool _isUpdated;

        /// <summary>
        /// 更新された場合，新しいPTZCONFIGURATION
        /// </summary>
        private PTZConfiguration _newconf;

        #endregion

        #region プロパティー

        /// <summary>
        /// 更新フラグ
        /// </summary>
        public bool IsUpdated
        {
            // True only when the last successful Update click found a difference and sent it to
            // the device. It stays false when the dialog closes with OK but nothing was changed,
            // so callers should check this before reading NewConf.
            get { return this._isUpdated; }
        }

        /// <summary>
        /// 新しいPTZCONFIGURATION
        /// </summary>
        public PTZConfiguration NewConf
        {
            // The configuration as re-read from the device after a successful change, matched by
            // token. It stays null if nothing was changed or if the refreshed list has no entry
            // with the new configuration's token.
            get { return this._newconf; }
        }
        #endregion

        #region イベント

        /// <summary>
        /// OKボタンClickイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, System.EventArgs e)
        {
            // The Update button has no DialogResult of its own, so the dialog closes only here,
            // and only when UpdatePTZConfiguration returns true. On failure the message box has
            // already been shown and the dialog stays open, so the user can correct the values or
            // cancel.
            if (this.UpdatePTZConfiguration())
            {
                // 正常終了
                this.DialogResult = DialogResult.OK;
            }
        }

        #endregion

        #region コンストラクター

        /// <summary>
        /// Edit_PTZFormTクラスコンストラクター
        /// </summary>
        public Edit_PTZFormT(DeviceInfo deviceinfo, ProfileItem selectedProfile, PTZConfigurationItem selectedPTZConfiguration, PTZClient ptzclient)
        {
            /// デザイナー生成のコードです.
            this.InitializeComponent();

            // All four arguments are kept for the dialog's lifetime: the device info supplies
            // options, the node list and the configuration list, and the PTZ client is used on
            // Update.
            this._deviceinfo = deviceinfo;
            // The selected profile is only null-checked in this form; none of its members are read
            // here.
            this._selectedProfile = selectedProfile;
            // The wrapper's PTZConfiguration is the original that the edited values are compared
            // against in GetNewPTZConfiguration.
            this._selectedPTZConfiguration = selectedPTZConfiguration;
            // Used only on Update, to send the new configuration and to refresh the device's
            // configuration list.
            this._ptzclient = ptzclient;

            // Starts false so that a dialog cancelled before any Update reports no change.
            this._isUpdated = false;

            // 個別処理
            this.InitMyComponent();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 個別的初期処理
        /// </summary>
        private void InitMyComponent()
        {
            // WORD設定
            this.InitWord();

            // OPTIONS詳細設定
            this.InitOptionsLimit();

            // 初期値設定処理
            this.InitParam();
        }

        /// <summary>
        /// WORD設定
        /// </summary>
        private void InitWord()
        {
            // Replaces the designer's fixed English captions with words from TextFormatMgr. Group
            // and tab captions use GetWord and field labels use GetLabelWord. The NodeToken group
            // caption is left for InitParam, because it needs the configuration's token.
            this.Text = TextFormatMgr.GetWord(WordId.Form_EditPTZConfiguration);

            // The three tab pages of this group show the six default space URIs, which are
            // read-only and are copied unchanged into the new configuration.
            this.groupBox_PTZSpaces.Text = TextFormatMgr.GetWord(WordId.PTZSpaces);
            this.tabPage1.Text = TextFormatMgr.GetWord(WordId.AbsolutePositionSpaces);
            this.labelExt_DefaultAbsolutePantTiltPositionSpace.Text = TextFormatMgr.GetLabelWord(WordId.DefaultAbsolutePantTiltPositionSpace);
            this.labelExt_DefaultAbsoluteZoomPositionSpace.Text = TextFormatMgr.GetLabelWord(WordId.DefaultAbsoluteZoomPositionSpace);

            this.tabPage2.Text = TextFormatMgr.GetWord(WordId.RelativeTranslationSpaces);
            this.labelExt_DefaultRelativePanTiltTranslationSpace.Text = TextFormatMgr.GetLabelWord(WordId.DefaultRelativePanTiltTranslationSpace);
            this.labelExt_DefaultRelativeZoomTranslationSpace.Text = TextFormatMgr.GetLabelWord(WordId.DefaultRelativeZoomTranslationSpace);

            this.tabPage3.Text = TextFormatMgr.GetWord(WordId.ContinuousVelocitySpaces);
            this.labelExt_DefaultContinuousPanTiltVelocitySpace.Text = TextFormatMgr.GetLabelWord(WordId.DefaultContinuousPanTiltVelocitySpace);
            this.labelExt_DefaultContinuousZoomVelocitySpace.Text = TextFormatMgr.GetLabelWord(WordId.DefaultContinuousZoomVelocitySpace);

            // Only the label is set here; the spinner's range comes from the device options in
            // InitOptionsLimit.
            this.labelExt_DefaultPTZTimeout.Text = TextFormatMgr.GetLabelWord(WordId.DefaultPTZTimeout);

            // The spaceURI and range words are shared by both limit groups; the pan/tilt group has
            // X and Y ranges, while the zoom group has only an X range.
            this.groupBox_PanTiltLimits.Text = TextFormatMgr.GetWord(WordId.PanTiltLimits);
            this.labelExt_PanTiltSpace.Text = TextFormatMgr.GetLabelWord(WordId.spaceURI);
            this.labelExt_PanTilt_XrangeMIN.Text = TextFormatMgr.GetLabelWord(WordId.XRange_Min);
            this.labelExt_PanTilt_XrangeMAX.Text = TextFormatMgr.GetLabelWord(WordId.XRange_Max);
            this.labelExt_PanTilt_YrangeMIN.Text = TextFormatMgr.GetLabelWord(WordId.YRange_Min);
            this.labelExt_PanTilt_YrangeMAX.Text = TextFormatMgr.GetLabelWord(WordId.YRange_Max);

            // The zoom group reuses the same space URI and X range words as the pan/tilt group.
            this.groupBox_ZoomLimits.Text = TextFormatMgr.GetWord(WordId.ZoomLimits);
            this.labelExt_ZoomSpace.Text = TextFormatMgr.GetLabelWord(WordId.spaceURI);
            this.labelExt_Zoom_XrangeMIN.Text = TextFormatMgr.GetLabelWord(WordId.XRange_Min);
            this.labelExt_Zoom_XrangeMAX.Text = TextFormatMgr.GetLabelWord(WordId.XRange_Max);

            // The OK button is captioned as Update; its click handler sends the change before
            // closing.
            this.button_OK.Text = TextFormatMgr.GetWord(WordId.Button_Update);
            this.button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);
        }

        /// <summary>
        /// OPTIONS詳細設定
        /// </summary>
        private void InitOptionsLimit()
        {
            // InitOptionsLimit must run before InitParam, because InitParam checks every loaded
            // value against the Minimum and Maximum set here. Any missing input throws, and
            // because nothing in the constructor catches it, the dialog is never created.
            if (this._deviceinfo == null || this._selectedProfile == null || this._selectedPTZConfiguration == null || this._deviceinfo.PTZConfigurationOptions == null)
            {
                throw new ArgumentNullException();
            }

            // Both the device-wide options and the selected configuration are needed: the options
            // give the allowed bounds and the configuration decides which space entry to use.
            PTZConfigurationOptions confoptions = this._deviceinfo.PTZConfigurationOptions;
            PTZConfiguration confainfo = this._selectedPTZConfiguration.PTZConfiguration;
            if (confoptions == null || confainfo == null)
            {
                throw new ArgumentNullException();
            }

            // Timeout bounds are required. Without them the method throws rather than leaving the
            // spinner at its designer range.
            if (confoptions.PTZTimeout != null)
            {
                // The option bounds are xs:duration strings turned into whole seconds. For
                // example, PT1S and PT1M give a range of 1 to 60; an unparseable bound becomes 0.
                int min = this.GetDurationSecond(confoptions.PTZTimeout.Min);
                this.numericUpDown_DefaultPTZTimeout.Minimum = min;

                int max = this.GetDurationSecond(confoptions.PTZTimeout.Max);
                this.numericUpDown_DefaultPTZTimeout.Maximum = max;
            }
            else
            {
                throw new ArgumentNullException();
            }

            // Without a Spaces element in the options the limits cannot be bounded, so
            // construction fails here.
            if (confoptions.Spaces != null)
            {
                /// PanTiltLimitsSpace
                /// PanTiltLimits.Range.URLが同じURLの情報を抽出
                /// 情報がなければ，AbsolutePanTiltPositionSpace(0)を選択
                Space2DDescription panTiltLimitsSpace = null;
                // The configuration's own pan/tilt range supplies the URI used to pick the
                // matching option entry; if it is missing, the pan/tilt controls are disabled
                // below.
                if (confainfo.PanTiltLimits != null &&
                    confainfo.PanTiltLimits.Range != null)
                {
                    panTiltLimitsSpace = confainfo.PanTiltLimits.Range;
                }
                // Pan/tilt editing is enabled only when the configuration has a range and the
                // options list at least one absolute pan/tilt space; otherwise the controls keep
                // the designer's bounds and are disabled.
                if (panTiltLimitsSpace != null &&
                    confoptions.Spaces.AbsolutePanTiltPositionSpace != null &&
                    confoptions.Spaces.AbsolutePanTiltPositionSpace.Length > 0)
                {
                    /// 初期化
                    this.textBoxExt_PanTiltSpace.Enabled = true;
                    // Enabled is set explicitly in both branches, so the state does not depend on
                    // the designer defaults.
                    this.numericUpDown_PanTilt_XrangeMIN.Enabled = true;
                    this.numericUpDown_PanTilt_XrangeMAX.Enabled = true;
                    this.numericUpDown_PanTilt_YrangeMIN.Enabled = true;
                    this.numericUpDown_PanTilt_YrangeMAX.Enabled = true;

                    // The first option entry whose URI equals the configuration's URI wins. The
                    // comparison is string.Compare, so it is case-sensitive.
                    Space2DDescription findSpace = null;
                    foreach (Space2DDescription tmpInfo in confoptions.Spaces.AbsolutePanTiltPositionSpace)
                    {
                        if (string.Compare(tmpInfo.URI, panTiltLimitsSpace.URI) == 0)
                        {
                            /// Found
                            findSpace = tmpInfo;
                            break;
                        }
                    }

                    // When no entry matches, the first listed absolute space supplies the bounds.
                    // For example, a configuration URI that is absent from a two-entry list uses
                    // entry 0.
                    if (findSpace != null)
                    {
                        this.InitPanTiltLimitOptionsLimit(findSpace);
                    }
                    else
                    {
                        this.InitPanTiltLimitOptionsLimit(confoptions.Spaces.AbsolutePanTiltPositionSpace[0]);
                    }
                }
                else
                {
                    /// 初期化
                    this.textBoxExt_PanTiltSpace.Enabled = false;
                    // In this branch the spinners keep the designer's range, and
                    // GetNewPTZConfiguration still reads them if the original has PanTiltLimits.
                    this.numericUpDown_PanTilt_XrangeMIN.Enabled = false;
                    this.numericUpDown_PanTilt_XrangeMAX.Enabled = false;
                    this.numericUpDown_PanTilt_YrangeMIN.Enabled = false;
                    this.numericUpDown_PanTilt_YrangeMAX.Enabled = false;
                }

                /// ZoomLimitsSpace
                /// ZoomLimits.Range.URLが同じURLの情報を抽出
                /// 情報がなければ，AbsoluteZoomPositionSpace(0)を選択
                Space1DDescription zoomLimitsSpace = null;
                // The zoom side mirrors the pan/tilt logic, but uses a one-dimensional space with
                // only an X range.
                if (confainfo.ZoomLimits != null &&
                    confainfo.ZoomLimits.Range != null)
                {
                    zoomLimitsSpace = confainfo.ZoomLimits.Range;
                }
                // Zoom editing is enabled only when the configuration has a zoom range and the
                // options list at least one absolute zoom space.
                if (zoomLimitsSpace != null &&
                    confoptions.Spaces.AbsoluteZoomPositionSpace != null &&
                    confoptions.Spaces.AbsoluteZoomPositionSpace.Length > 0)
                {
                    /// 初期化
                    this.textBoxExt_ZoomSpace.Enabled = true;
                    // Only the two X range spinners exist for zoom, because a 1D space has no Y
                    // range.
                    this.numericUpDown_Zoom_XrangeMAX.Enabled = true;
                    this.numericUpDown_Zoom_XrangeMIN.Enabled = true;

                    // The entry is chosen by the same URI match as for pan/tilt, and the first
                    // match wins.
                    Space1DDescription findSpace = null;
                    foreach (Space1DDescription tmpInfo in confoptions.Spaces.AbsoluteZoomPositionSpace)
                    {
                        if (string.Compare(tmpInfo.URI, zoomLimitsSpace.URI) == 0)
                        {
                            /// Found
                            findSpace = tmpInfo;
                            break;
                        }
                    }

                    // Falls back to entry 0 when no zoom option entry has the configuration's URI.
                    if (findSpace != null)
                    {
                        this.InitZoomLimitOptionsLimit(findSpace);
                    }
                    else
                    {
                        this.InitZoomLimitOptionsLimit(confoptions.Spaces.AbsoluteZoomPositionSpace[0]);
                    }
                }
                else
                {
                    /// 初期化
                    this.textBoxExt_ZoomSpace.Enabled = false;
                    // The disabled zoom spinners keep the designer's range until InitParam fills
                    // them.
                    this.numericUpDown_Zoom_XrangeMAX.Enabled = false;
                    this.numericUpDown_Zoom_XrangeMIN.Enabled = false;
                }
            }
            else
            {
                // A missing Spaces element in the options is treated as missing required data.
                throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// PanTiltLimits詳細設定
        /// </summary>
        /// <param name="pantiltoptions"></param>
        private void InitPanTiltLimitOptionsLimit(Space2DDescription pantiltoptions)
        {
            // The caller always passes either a matched entry or entry 0 of a non-empty array, so
            // null here means that array held a null element.
            if (pantiltoptions == null)
            {
                throw new ArgumentNullException();
            }

            // Both X spinners get the same bounds from the option entry, so the chosen minimum and
            // maximum can each range over the whole space.
            if (pantiltoptions.XRange != null)
            {
                /// pantiltoptions.XRange != null
                /// 最大最小値
                this.numericUpDown_PanTilt_XrangeMIN.Minimum = (decimal)pantiltoptions.XRange.Min;
                // The lower-bound spinner starts at the space minimum and the upper-bound spinner
                // at the space maximum. For example, an XRange of -1 to 1 shows -1.000 and 1.000
                // until InitParam overwrites them with the configuration's values.
                this.numericUpDown_PanTilt_XrangeMIN.Maximum = (decimal)pantiltoptions.XRange.Max;
                // Value is set only after both bounds are in place, so it lies inside the new
                // range.
                this.numericUpDown_PanTilt_XrangeMIN.Value = this.numericUpDown_PanTilt_XrangeMIN.Minimum;
                /// 最大最小値
                this.numericUpDown_PanTilt_XrangeMAX.Minimum = (decimal)pantiltoptions.XRange.Min;
                // The upper-bound spinner mirrors the lower one, but defaults to the space
                // maximum.
                this.numericUpDown_PanTilt_XrangeMAX.Maximum = (decimal)pantiltoptions.XRange.Max;
                this.numericUpDown_PanTilt_XrangeMAX.Value = this.numericUpDown_PanTilt_XrangeMAX.Maximum;

            }
            else
            {
                throw new ArgumentNullException();
            }

            // The Y range is required as well; a 2D option entry without it aborts construction.
            if (pantiltoptions.YRange != null)
            {
                /// pantiltoptions.YRange != null
                /// 最大最小値
                this.numericUpDown_PanTilt_YrangeMIN.Minimum = (decimal)pantiltoptions.YRange.Min;
                // The Y spinners follow the same pattern as X: shared bounds, with the lower
                // spinner at Min and the upper spinner at Max.
                this.numericUpDown_PanTilt_YrangeMIN.Maximum = (decimal)pantiltoptions.YRange.Max;
                this.numericUpDown_PanTilt_YrangeMIN.Value = this.numericUpDown_PanTilt_YrangeMIN.Minimum;
                /// 最大最小値
                this.numericUpDown_PanTilt_YrangeMAX.Minimum = (decimal)pantiltoptions.YRange.Min;
                this.numericUpDown_PanTilt_YrangeMAX.Maximum = (decimal)pantiltoptions.YRange.Max;
                this.numericUpDown_PanTilt_YrangeMAX.Value = this.numericUpDown_PanTilt_YrangeMAX.Maximum;
            }
            else
            {
                throw new ArgumentNullException();
            }

            // On return, all four pan/tilt spinners have bounds and a default value inside them.
            return;
        }

        /// <summary>
        /// ZoomLimits詳細設定
        /// </summary>
        /// <param name="zoomoptions"></param>
        private void InitZoomLimitOptionsLimit(Space1DDescription zoomoptions)
        {
            // A null entry, or one without an XRange, aborts construction just as for pan/tilt.
            if (zoomoptions == null)
            {
                throw new ArgumentNullException();
            }

            /// zoomoptions.XRange != null
            if (zoomoptions.XRange != null)
            {
                /// 最大最小値
                this.numericUpDown_Zoom_XrangeMIN.Minimum = (decimal)zoomoptions.XRange.Min;
                // Both zoom spinners share the option's X range. For example, 0 to 1 gives a lower
                // default of 0.000 and an upper default of 1.000.
                this.numericUpDown_Zoom_XrangeMIN.Maximum = (decimal)zoomoptions.XRange.Max;
                this.numericUpDown_Zoom_XrangeMIN.Value = this.numericUpDown_Zoom_XrangeMIN.Minimum;
                /// 最大最小値
                this.numericUpDown_Zoom_XrangeMAX.Minimum = (decimal)zoomoptions.XRange.Min;
                this.numericUpDown_Zoom_XrangeMAX.Maximum = (decimal)zoomoptions.XRange.Max;
                // These defaults remain if the configuration has no ZoomLimits, because InitParam
                // then leaves the zoom spinners untouched.
                this.numericUpDown_Zoom_XrangeMAX.Value = this.numericUpDown_Zoom_XrangeMAX.Maximum;
            }
            else
            {
                throw new ArgumentNullException();
            }

            return;
        }

        /// <summary>
        /// 初期値設定処理
        /// </summary>
        private void InitParam()
        {
            // These checks repeat the ones in InitOptionsLimit, so the method does not rely on
            // having been called after it.
            if (this._deviceinfo == null || this._selectedProfile == null || this._selectedPTZConfiguration == null)
            {
                throw new ArgumentNullException();
            }
            // Every value shown comes from this original configuration, and the spinners already
            // carry the option bounds.
            PTZConfiguration confainfo = this._selectedPTZConfiguration.PTZConfiguration;
            if (confainfo == null)
            {
                throw new ArgumentNullException();
            }

            /// ConfigurationEntity更新
            this.editControl_ConfigurationEntity1.UpdateConfigurationEntity(confainfo);

            // An empty NodeToken is rejected, because the node is looked up by it and its caption
            // is built from it.
            if (string.IsNullOrEmpty(confainfo.NodeToken))
            {
                throw new ArgumentNullException();
            }

            /// NodeToken
            this.groupBox_NodeToken.Text = TextFormatMgr.GetSepWord(WordId.NodeToken, confainfo.NodeToken);

            /// PTZNode
            PTZNode selectedptznode = null;
            // The node list may be absent or hold no matching token; selectedptznode then stays
            // null and is still passed to TreeNodeMgr.
            if (this._deviceinfo.PTZNodeList != null)
            {
                foreach (PTZNode tmpInfo in this._deviceinfo.PTZNodeList)
                {
                    // Nodes are matched on their token with the case-sensitive string.Compare, and
                    // the first match wins.
                    if (string.Compare(tmpInfo.token, confainfo.NodeToken) == 0)
                    {
                        /// Found
                        selectedptznode = tmpInfo;
                        break;
                    }
                }
            }

            // The node is shown as a single expanded root, and the view is cleared first so that
            // only this node is listed.
            TreeNode ptznode_t = TreeNodeMgr.GetPTZNodeNode(selectedptznode, WordId.PTZNode);
            if (ptznode_t != null)
            {
                ptznode_t.Expand();
            }
            this.treeView_PTZNode.Nodes.Clear();
            this.treeView_PTZNode.Nodes.Add(ptznode_t);

            // DefaultAbsolutePantTiltPositionSpace
            this.textBoxExt_DefaultAbsolutePantTiltPositionSpace.Text = confainfo.DefaultAbsolutePantTiltPositionSpace;

            // DefaultAbsoluteZoomPositionSpace
            this.textBoxExt_DefaultAbsoluteZoomPositionSpace.Text = confainfo.DefaultAbsoluteZoomPositionSpace;

            // DefaultRelativePanTiltTranslationSpace
            this.textBoxExt_DefaultRelativePanTiltTranslationSpace.Text = confainfo.DefaultRelativePanTiltTranslationSpace;

            // DefaultRelativeZoomTranslationSpace
            this.textBoxExt_DefaultRelativeZoomTranslationSpace.Text = confainfo.DefaultRelativeZoomTranslationSpace;

            // DefaultContinuousPanTiltVelocitySpace
            this.textBoxExt_DefaultContinuousPanTiltVelocitySpace.Text = confainfo.DefaultContinuousPanTiltVelocitySpace;

            // DefaultContinuousZoomVelocitySpace
            this.textBoxExt_DefaultContinuousZoomVelocitySpace.Text = confainfo.DefaultContinuousZoomVelocitySpace;

            // DefaultPTZTimeout
            int durationsecond = this.GetDurationSecond(confainfo.DefaultPTZTimeout);
            // A timeout outside the option bounds, or one that could not be parsed (giving 0),
            // falls back to the minimum. For example, with bounds 1 to 60, PT2M gives 120 and is
            // shown as 1.
            if (this.numericUpDown_DefaultPTZTimeout.Minimum <= durationsecond && durationsecond <= this.numericUpDown_DefaultPTZTimeout.Maximum)
            {
                this.numericUpDown_DefaultPTZTimeout.Value = durationsecond;
            }
            else
            {
                this.numericUpDown_DefaultPTZTimeout.Value = this.numericUpDown_DefaultPTZTimeout.Minimum;
            }

            // If the configuration has no pan/tilt range, the URI box stays empty and the spinners
            // keep the defaults from InitPanTiltLimitOptionsLimit.
            if (confainfo.PanTiltLimits != null &&
                confainfo.PanTiltLimits.Range != null)
            {
                // PanTilt Limits
                this.textBoxExt_PanTiltSpace.Text = confainfo.PanTiltLimits.Range.URI;

                // PanTilt Limits - X range
                // PanTilt Limits - Y range
                if (confainfo.PanTiltLimits.Range.XRange != null)
                {
                    // Each stored value is used only if it lies within the spinner's bounds;
                    // otherwise the lower spinner falls back to its Minimum and the upper spinner
                    // to its Maximum. For example, with bounds -1 to 1, a stored Min of -2 shows
                    // -1 and a stored Max of 0.5 shows 0.5.
                    if (this.numericUpDown_PanTilt_XrangeMIN.Minimum <= (decimal)confainfo.PanTiltLimits.Range.XRange.Min &&
                        (decimal)confainfo.PanTiltLimits.Range.XRange.Min <= this.numericUpDown_PanTilt_XrangeMIN.Maximum)
                    {
                        this.numericUpDown_PanTilt_XrangeMIN.Value = (decimal)confainfo.PanTiltLimits.Range.XRange.Min;
                    }
                    else
                    {
                        this.numericUpDown_PanTilt_XrangeMIN.Value = this.numericUpDown_PanTilt_XrangeMIN.Minimum;
                    }
                    // The upper bound falls back to the spinner's Maximum, not its Minimum, so an
                    // out-of-range value widens the limit to the full space.
                    if (this.numericUpDown_PanTilt_XrangeMAX.Minimum <= (decimal)confainfo.PanTiltLimits.Range.XRange.Max &&
                        (decimal)confainfo.PanTiltLimits.Range.XRange.Max <= this.numericUpDown_PanTilt_XrangeMAX.Maximum)
                    {
                        this.numericUpDown_PanTilt_XrangeMAX.Value = (decimal)confainfo.PanTiltLimits.Range.XRange.Max;
                    }
                    else
                    {
                        this.numericUpDown_PanTilt_XrangeMAX.Value = this.numericUpDown_PanTilt_XrangeMAX.Maximum;
                    }
                }
                else
                {
                    throw new ArgumentNullException();
                }

                // A pan/tilt range without a Y range is treated as missing data, just as a missing
                // X range is.
                if (confainfo.PanTiltLimits.Range.YRange != null)
                {
                    // The Y values use the same clamp rule as X: out-of-range values fall back to
                    // the lower spinner's Minimum or the upper spinner's Maximum.
                    if (this.numericUpDown_PanTilt_YrangeMIN.Minimum <= (decimal)confainfo.PanTiltLimits.Range.YRange.Min &&
                        (decimal)confainfo.PanTiltLimits.Range.YRange.Min <= this.numericUpDown_PanTilt_YrangeMIN.Maximum)
                    {
                        this.numericUpDown_PanTilt_YrangeMIN.Value = (decimal)confainfo.PanTiltLimits.Range.YRange.Min;
                    }
                    else
                    {
                        this.numericUpDown_PanTilt_YrangeMIN.Value = this.numericUpDown_PanTilt_YrangeMIN.Minimum;
                    }
                    if (this.numericUpDown_PanTilt_YrangeMAX.Minimum <= (decimal)confainfo.PanTiltLimits.Range.YRange.Max &&
                        (decimal)confainfo.PanTiltLimits.Range.YRange.Max <= this.numericUpDown_PanTilt_YrangeMAX.Maximum)
                    {
                        this.numericUpDown_PanTilt_YrangeMAX.Value = (decimal)confainfo.PanTiltLimits.Range.YRange.Max;
                    }
                    else
                    {
                        this.numericUpDown_PanTilt_YrangeMAX.Value = this.numericUpDown_PanTilt_YrangeMAX.Maximum;
                    }
                }
                else
                {
                    throw new ArgumentNullException();
                }
            }

            // Zoom limits are loaded the same way as the pan/tilt limits, but only for the X
            // range.
            if (confainfo.ZoomLimits != null &&
                confainfo.ZoomLimits.Range != null)
            {
                // ZoomLimits
                this.textBoxExt_ZoomSpace.Text = confainfo.ZoomLimits.Range.URI;

                // ZoomLimits - X range
                if (confainfo.ZoomLimits.Range.XRange != null)
                {
                    // An out-of-range zoom minimum is shown as the spinner's Minimum, and an
                    // out-of-range maximum as its Maximum.
                    if (this.numericUpDown_Zoom_XrangeMIN.Minimum <= (decimal)confainfo.ZoomLimits.Range.XRange.Min &&
                        (decimal)confainfo.ZoomLimits.Range.XRange.Min <= this.numericUpDown_Zoom_XrangeMIN.Maximum)
                    {
                        this.numericUpDown_Zoom_XrangeMIN.Value = (decimal)confainfo.ZoomLimits.Range.XRange.Min;
                    }
                    else
                    {
                        this.numericUpDown_Zoom_XrangeMIN.Value = this.numericUpDown_Zoom_XrangeMIN.Minimum;
                    }
                    if (this.numericUpDown_Zoom_XrangeMAX.Minimum <= (decimal)confainfo.ZoomLimits.Range.XRange.Max &&
                        (decimal)confainfo.ZoomLimits.Range.XRange.Max <= this.numericUpDown_Zoom_XrangeMAX.Maximum)
                    {
                        this.numericUpDown_Zoom_XrangeMAX.Value = (decimal)confainfo.ZoomLimits.Range.XRange.Max;
                    }
                    else
                    {
                        this.numericUpDown_Zoom_XrangeMAX.Value = this.numericUpDown_Zoom_XrangeMAX.Maximum;
                    }
                }
                else
                {
                    throw new ArgumentNullException();
                }
            }
        }

        /// <summary>
        /// DURATION->秒に変換
        /// </summary>
        /// <param name="durationstr"></param>
        /// <returns></returns>
        private int GetDurationSecond(string durationstr)
        {
            // Zero is both the starting value and the result for any input that does not parse,
            // including null.
            int durationsecond = 0;

            // XmlConvert.ToTimeSpan reads xs:duration text. For example, PT1M30S gives 90 seconds.
            try
            {
                TimeSpan temp_durationsecond = XmlConvert.ToTimeSpan(durationstr);
                // The cast drops fractions, so PT1.5S gives 1.
                durationsecond = (int)temp_durationsecond.TotalSeconds;
            }
            catch
            {
                /// XmlConvert.ToTimeSpanで変換できない場合，
                /// durationsecond = 0のまま
            }

            // Callers clamp this value against spinner bounds themselves; this method does not
            // check any range.
            return durationsecond;
        }

        /// <summary>
        /// PTZConfiguration更新処理
        /// </summary>
        /// <returns></returns>
        private bool UpdatePTZConfiguration()
        {
            // Stays false unless every step below completes, which keeps the dialog open after any
            // caught error.
            bool isSuccess = false;

            PTZConfiguration newconf = null;
            // The remote calls run inside this try as well, so a failing device call is reported
            // through the general handler instead of escaping the click event.
            try
            {
                /// 変更を取得
                this._isUpdated = this.GetNewPTZConfiguration(out newconf);
                // With no change detected, nothing is sent and isSuccess still becomes true, so
                // the dialog closes with OK while IsUpdated stays false.
                if (this._isUpdated)
                {
                    if (newconf != null)
                    {
                        // The log line uses the Name that the edit control wrote into the new
                        // configuration.
                        ExceptionMgr.WriteLogMSG("Update PTZConfiguration:" + newconf.Name);
                    }
                    /// 変更
                    this._ptzclient.SetConfiguration(newconf, true);

                    /// Refresh
                    this._deviceinfo.PTZConfigurationListT = this._ptzclient.GetConfigurations();

                    /// 更新後の情報を取得
                    if (this._deviceinfo.PTZConfigurationListT != null)
                    {
                        // The refreshed entry with the same token as the sent configuration
                        // becomes NewConf; null entries in the list are skipped.
                        foreach (PTZConfiguration tmpInfo in this._deviceinfo.PTZConfigurationListT)
                        {
                            if (tmpInfo != null && string.Compare(tmpInfo.token, newconf.token) == 0)
                            {
                                /// Found
                                this._newconf = tmpInfo;
                                break;
                            }
                        }
                    }
                }
                /// 正常終了
                isSuccess = true;

            }
            catch (ArgumentNullException exp)
            {
                // 必須情報がなかった場合
                ExceptionMgr.WriteLogException(exp);
                // Raised by GetNewPTZConfiguration or the code above when required data is
                // missing; it is logged and shown as a message box.
                MSGBoxCtrl.ShowMessageBox01();
            }
            catch (ArgumentOutOfRangeException exp)
            {
                // Format不正
                ExceptionMgr.WriteLogException(exp);
                // An out-of-range argument is logged and shown as a separate message from missing
                // data.
                MSGBoxCtrl.ShowMessageBox02();
            }
            catch (Exception exp)
            {
                // Any other failure, including errors from the PTZ client calls, is logged through
                // the web-service logger and gets its own message.
                ExceptionMgr.WriteLogWSException(exp);
                MSGBoxCtrl.ShowMessageBox08();
            }

            // A false result keeps the dialog open, because button_OK_Click sets DialogResult only
            // on true.
            return isSuccess;
        }

        /// <summary>
        /// 新しいPTZConfiguration取得
        /// </summary>
        /// <param name="newconf"></param>
        /// <returns></returns>
        private bool GetNewPTZConfiguration(out PTZConfiguration newconf)
        {
            // Becomes true on the first difference found; only Name, the timeout and the limit
            // ranges are compared.
            bool updated = false;
            // The original configuration is the baseline for every comparison below.
            PTZConfiguration conf_t = this._selectedPTZConfiguration.PTZConfiguration;
            if (conf_t == null)
            {
                throw new ArgumentNullException();
            }

            // A fresh object is filled rather than the original, so the original stays as the
            // baseline and the caller's copy is not changed.
            newconf = new PTZConfiguration();

            // ConfigurationEntity設定
            this.editControl_ConfigurationEntity1.SetConfigurationEntity(newconf);
            // Of the entity fields, only Name is compared with the original.
            if (string.Compare(newconf.Name, conf_t.Name) != 0)
            {
                updated = true;
            }

            // NodeToken
            newconf.NodeToken = conf_t.NodeToken;

            // DefaultAbsolutePantTiltPositionSpace
            newconf.DefaultAbsolutePantTiltPositionSpace = conf_t.DefaultAbsolutePantTiltPositionSpace;

            // DefaultAbsoluteZoomPositionSpace
            newconf.DefaultAbsoluteZoomPositionSpace = conf_t.DefaultAbsoluteZoomPositionSpace;

            // DefaultRelativePanTiltTranslationSpace
            newconf.DefaultRelativePanTiltTranslationSpace = conf_t.DefaultRelativePanTiltTranslationSpace;

            // DefaultRelativeZoomTranslationSpace
            newconf.DefaultRelativeZoomTranslationSpace = conf_t.DefaultRelativeZoomTranslationSpace;

            // DefaultContinuousPanTiltVelocitySpace
            newconf.DefaultContinuousPanTiltVelocitySpace = conf_t.DefaultContinuousPanTiltVelocitySpace;

            // DefaultContinuousZoomVelocitySpace
            newconf.DefaultContinuousZoomVelocitySpace = conf_t.DefaultContinuousZoomVelocitySpace;

            // DefaultPTZTimeout
            int durationsecond = (int)this.numericUpDown_DefaultPTZTimeout.Value;
            // The spinner holds whole seconds; they are written back as xs:duration text. For
            // example, 90 becomes PT1M30S and 0 becomes PT0S.
            TimeSpan temp_durationsecond = new TimeSpan(0, 0, durationsecond);
            newconf.DefaultPTZTimeout = XmlConvert.ToString(temp_durationsecond);
            // The comparison is on the text, so the same duration written another way, such as
            // PT90S, also counts as a change.
            if (string.Compare(newconf.DefaultPTZTimeout, conf_t.DefaultPTZTimeout) != 0)
            {
                updated = true;
            }

            // Limits are sent only if the original had them; otherwise newconf.PanTiltLimits stays
            // null. The values are read from the spinners even when they were disabled.
            if (conf_t.PanTiltLimits != null)
            {
                /// empty object
                newconf.PanTiltLimits = new PanTiltLimits();
                newconf.PanTiltLimits.Range = new Space2DDescription();
                // PanTilt Limits
                newconf.PanTiltLimits.Range.URI = this.textBoxExt_PanTiltSpace.Text;

                // PanTilt Limits - X range
                newconf.PanTiltLimits.Range.XRange = new FloatRange();
                // The decimal spinner values are narrowed to float for the schema's FloatRange.
                newconf.PanTiltLimits.Range.XRange.Min = (float)this.numericUpDown_PanTilt_XrangeMIN.Value;
                newconf.PanTiltLimits.Range.XRange.Max = (float)this.numericUpDown_PanTilt_XrangeMAX.Value;

                // PanTilt Limits - Y range
                newconf.PanTiltLimits.Range.YRange = new FloatRange();
                newconf.PanTiltLimits.Range.YRange.Min = (float)this.numericUpDown_PanTilt_YrangeMIN.Value;
                newconf.PanTiltLimits.Range.YRange.Max = (float)this.numericUpDown_PanTilt_YrangeMAX.Value;

                // The original must have a range with both X and Y ranges; otherwise the method
                // throws, and UpdatePTZConfiguration reports it as missing data.
                if (conf_t.PanTiltLimits.Range != null)
                {
                    if (conf_t.PanTiltLimits.Range.XRange != null &&
                        conf_t.PanTiltLimits.Range.YRange != null)
                    {
                        // updated
                        if (string.Compare(conf_t.PanTiltLimits.Range.URI, newconf.PanTiltLimits.Range.URI) != 0)
                        {
                            updated = true;
                        }
                        else if (conf_t.PanTiltLimits.Range.XRange.Min != newconf.PanTiltLimits.Range.XRange.Min)
                        {
                            updated = true;
                        }
                        else if (conf_t.PanTiltLimits.Range.XRange.Max != newconf.PanTiltLimits.Range.XRange.Max)
                        {
                            updated = true;
                        }
                        else if (conf_t.PanTiltLimits.Range.YRange.Min != newconf.PanTiltLimits.Range.YRange.Min)
                        {
                            updated = true;
                        }
                        else if (conf_t.PanTiltLimits.Range.YRange.Max != newconf.PanTiltLimits.Range.YRange.Max)
                        {
                            updated = true;
                        }
                    }
                    else
                    {
                        throw new ArgumentNullException();
                    }
                }
                else
                {
                    throw new ArgumentNullException();
                }
            }

            // Zoom limits are rebuilt only if the original had them, and hold only an X range.
            if (conf_t.ZoomLimits != null)
            {
                /// empty object
                newconf.ZoomLimits = new ZoomLimits();
                newconf.ZoomLimits.Range = new Space1DDescription();
                // Zoom Limits
                newconf.ZoomLimits.Range.URI = this.textBoxExt_ZoomSpace.Text;

                // Zoom Limits - X range
                newconf.ZoomLimits.Range.XRange = new FloatRange();
                newconf.ZoomLimits.Range.XRange.Min = (float)this.numericUpDown_Zoom_XrangeMIN.Value;
                newconf.ZoomLimits.Range.XRange.Max = (float)this.numericUpDown_Zoom_XrangeMAX.Value;

                // An original zoom limit without a range or an X range makes the method throw,
                // which is reported as missing data.
                if (conf_t.ZoomLimits.Range != null)
                {
                    if (conf_t.ZoomLimits.Range.XRange != null)
                    {
                        // updated
                        if (string.Compare(conf_t.ZoomLimits.Range.URI, newconf.ZoomLimits.Range.URI) != 0)
                        {
                            updated = true;
                        }
                        else if (conf_t.ZoomLimits.Range.XRange.Min != newconf.ZoomLimits.Range.XRange.Min)
                        {
                            updated = true;
                        }
                        else if (conf_t.ZoomLimits.Range.XRange.Max != newconf.ZoomLimits.Range.XRange.Max)
                        {
                            updated = true;
                        }
                    }
                    else
                    {
                        throw new ArgumentNullException();
                    }
                }
                else
                {
                    throw new ArgumentNullException();
                }
            }

            // The returned flag decides whether UpdatePTZConfiguration sends newconf; newconf is
            // filled in either case.
            return updated;
        }
        #endregion

    }
}
