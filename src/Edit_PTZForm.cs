/*
 * Provides a modal dialog that edits a single PTZ configuration of a device: the default timeout
 * and the pan/tilt and zoom limit ranges. The constructor stores the device data, the selected
 * configuration and a PTZ client, then labels the controls, sets each numeric control's allowed
 * range from the device's configuration options, and fills in the configuration's current values.
 * Pressing Update builds a new PTZConfiguration from the controls and compares it with the
 * original. Only when something differs is it sent through the client, after which the device's
 * configuration list is reloaded. Afterwards the caller reads IsUpdated and NewConf.
 */
using System;
using System.Windows.Forms;
using ONVIF.ONVIF_Schema;
using ONVIF.PTZ;
using ONVIFConfigurationTool.Common;
using System.Xml;

namespace ONVIFConfigurationTool
{
	public class Edit_PTZForm : CommonForm
	{
		/// <summary>
		/// Shared with the caller: on a successful update its PTZConfigurationList is replaced with
		/// the list just fetched from the device.
		/// </summary>
		private DeviceInfo _deviceinfo;
		/// <summary>
		/// Only null-checked here; no other member reads it.
		/// </summary>
		private ProfileItem _selectedProfile;
		/// <summary>
		/// Holds the original configuration being edited; it is used both to fill the controls and
		/// as the baseline for change detection.
		/// </summary>
		private PTZConfigurationItem _selectedPTZConfiguration;
		private PTZClient _ptzclient;

		/// <summary>
		/// Becomes true only when GetNewPTZConfiguration finds a difference; stays false when the
		/// dialog is cancelled or nothing changed.
		/// </summary>
		private bool _isUpdated;
		/// <summary>
		/// Holds the configuration re-read from the device whose token matches the one just sent;
		/// it stays null if no update happened or no match came back.
		/// </summary>
		private PTZConfiguration _newconf;


		/// <summary>
		/// Read by the caller after the dialog closes to decide whether it must refresh its own
		/// view.
		/// </summary>
		public bool IsUpdated
		{
			get { return _isUpdated; }
		}

		public PTZConfiguration NewConf
		{
			get { return _newconf; }
		}


		/// <summary>
		/// Update　button
		/// </summary>
		private void button_OK_Click(object sender, EventArgs e)
		{
			// A DialogResult of OK closes the dialog whenever UpdatePTZConfiguration finishes
			// without an exception, even if nothing changed. If an error message was shown, the
			// dialog stays open so the user can retry.
			if (UpdatePTZConfiguration())
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				//none
			}
		}



		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="deviceinfo"></param>
		/// <param name="selectedProfile"></param>
		/// <param name="selectedPTZConfiguration"></param>
		/// <param name="ptzclient"></param>
		public Edit_PTZForm(DeviceInfo deviceinfo,
			ProfileItem selectedProfile,
			PTZConfigurationItem selectedPTZConfiguration,
			PTZClient ptzclient)
		{
			// The designer controls must exist before the fields are used by InitMyComponent
			// below. Any ArgumentNullException thrown during initialisation is not caught here and
			// propagates to whoever constructs the form.
			InitializeComponent();

			_deviceinfo = deviceinfo;
			_selectedProfile = selectedProfile;
			_selectedPTZConfiguration = selectedPTZConfiguration;
			_ptzclient = ptzclient;


			_isUpdated = false;

			// Runs last, because InitOptionsLimit and InitParam read all four stored fields.
			InitMyComponent();
		}

		/// <summary>
		/// Initialize
		/// </summary>
		private void InitMyComponent()
		{
			// Order matters: InitOptionsLimit sets each numeric control's Minimum and Maximum
			// before InitParam writes values, so InitParam can test and clamp values against the
			// device's ranges.
			InitWord();
			InitOptionsLimit();
			InitParam();
		}

		/// <summary>
		/// Initialize corresponding to language 
		/// </summary>
		private void InitWord()
		{
			// Captions come from TextFormatMgr by WordId, which overrides the designer's default
			// texts.
			this.Text = TextFormatMgr.GetWord(WordId.Form_EditPTZConfiguration);
			groupBox_PTZSpaces.Text = TextFormatMgr.GetWord(WordId.PTZSpaces);
			tabPage1.Text = TextFormatMgr.GetWord(WordId.AbsolutePositionSpaces);
			labelExt_DefaultAbsolutePantTiltPositionSpace.Text = TextFormatMgr.GetLabelWord(WordId.DefaultAbsolutePantTiltPositionSpace);
			labelExt_DefaultAbsoluteZoomPositionSpace.Text = TextFormatMgr.GetLabelWord(WordId.DefaultAbsoluteZoomPositionSpace);
			tabPage2.Text = TextFormatMgr.GetWord(WordId.RelativeTranslationSpaces);
			labelExt_DefaultRelativePanTiltTranslationSpace.Text = TextFormatMgr.GetLabelWord(WordId.DefaultRelativePanTiltTranslationSpace);
			labelExt_DefaultRelativeZoomTranslationSpace.Text = TextFormatMgr.GetLabelWord(WordId.DefaultRelativeZoomTranslationSpace);
			tabPage3.Text = TextFormatMgr.GetWord(WordId.ContinuousVelocitySpaces);
			labelExt_DefaultContinuousPanTiltVelocitySpace.Text = TextFormatMgr.GetLabelWord(WordId.DefaultContinuousPanTiltVelocitySpace);
			labelExt_DefaultContinuousZoomVelocitySpace.Text = TextFormatMgr.GetLabelWord(WordId.DefaultContinuousZoomVelocitySpace);
			labelExt_DefaultPTZTimeout.Text = TextFormatMgr.GetLabelWord(WordId.DefaultPTZTimeout);

			groupBox_PanTiltLimits.Text = TextFormatMgr.GetWord(WordId.PanTiltLimits);
			labelExt_PanTiltSpace.Text = TextFormatMgr.GetLabelWord(WordId.spaceURI);
			labelExt_PanTilt_XrangeMIN.Text = TextFormatMgr.GetLabelWord(WordId.XRange_Min);
			labelExt_PanTilt_XrangeMAX.Text = TextFormatMgr.GetLabelWord(WordId.XRange_Max);
			labelExt_PanTilt_YrangeMIN.Text = TextFormatMgr.GetLabelWord(WordId.YRange_Min);
			labelExt_PanTilt_YrangeMAX.Text = TextFormatMgr.GetLabelWord(WordId.YRange_Max);
			groupBox_ZoomLimits.Text = TextFormatMgr.GetWord(WordId.ZoomLimits);
			labelExt_ZoomSpace.Text = TextFormatMgr.GetLabelWord(WordId.spaceURI);
			labelExt_Zoom_XrangeMIN.Text = TextFormatMgr.GetLabelWord(WordId.XRange_Min);
			labelExt_Zoom_XrangeMAX.Text = TextFormatMgr.GetLabelWord(WordId.XRange_Max);

			button_OK.Text = TextFormatMgr.GetWord(WordId.Button_Update);
			button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);
		}

		/// <summary>
		/// Initialize PTZConfigurationOptions
		/// </summary>
		private void InitOptionsLimit()
		{
			// Every input this method relies on must be present, or construction fails with
			// ArgumentNullException.
			if (_deviceinfo == null ||
				_selectedProfile == null ||
				_selectedPTZConfiguration == null ||
				_deviceinfo.PTZConfigurationOptions == null)
			{
				throw new ArgumentNullException();
			}

			//Get ConfigurationOption
			PTZConfigurationOptions opts = _deviceinfo.PTZConfigurationOptions;
			//Get PTZConfiguration of setting subject
			PTZConfiguration conf = _selectedPTZConfiguration.PTZConfiguration;
			if (opts == null || conf == null)
			{
				throw new ArgumentNullException();
			}

			//DefaultPTZTimeout
			if (opts.PTZTimeout != null)
			{
				// The device reports the timeout bounds as xs:duration strings; for example, Min
				// "PT1S" and Max "PT60S" give a spinner range of 1 to 60 seconds. An unparsable
				// bound becomes 0.
				int min = GetDurationSecond(opts.PTZTimeout.Min);
				numericUpDown_DefaultPTZTimeout.Minimum = min;
				int max = GetDurationSecond(opts.PTZTimeout.Max);
				numericUpDown_DefaultPTZTimeout.Maximum = max;
			}
			else
			{
				throw new ArgumentNullException();
			}

			//spaces
			if (opts.Spaces != null)
			{
				//PantTilt spaces
				Space2DDescription stuff_PanTilt = null;
				// The configuration's current pan/tilt range decides which option space is used;
				// without one, the pan/tilt controls are disabled.
				if ((conf.PanTiltLimits != null) && (conf.PanTiltLimits.Range != null))
				{
					stuff_PanTilt = conf.PanTiltLimits.Range;
				}

				if ((stuff_PanTilt != null) &&
					(opts.Spaces.AbsolutePanTiltPositionSpace != null) &&
					(opts.Spaces.AbsolutePanTiltPositionSpace.Length > 0))
				{
					textBoxExt_PanTiltSpace.Enabled = true;
					numericUpDown_PanTilt_XrangeMIN.Enabled = true;
					numericUpDown_PanTilt_XrangeMAX.Enabled = true;
					numericUpDown_PanTilt_YrangeMIN.Enabled = true;
					numericUpDown_PanTilt_YrangeMAX.Enabled = true;

					Space2DDescription same = null;
					// This looks for the option space whose URI exactly matches the
					// configuration's URI. If none matches, the first space the device offers is
					// used instead. For example, a configuration URI "A" against options ["B",
					// "A"] picks the second entry.
					foreach (Space2DDescription temp in opts.Spaces.AbsolutePanTiltPositionSpace)
					{
						if (string.Compare(temp.URI, stuff_PanTilt.URI) == 0)
						{
							same = temp;
							break;
						}
					}
					if (same != null)
					{
						InitPanTiltLimitOptionsLimit(same);
					}
					else
					{
						InitPanTiltLimitOptionsLimit(opts.Spaces.AbsolutePanTiltPositionSpace[0]);
					}
				}
				else
				{
					// These controls are disabled rather than cleared, so GetNewPTZConfiguration
					// still reads their values if the original configuration has PanTiltLimits.
					textBoxExt_PanTiltSpace.Enabled = false;
					numericUpDown_PanTilt_XrangeMIN.Enabled = false;
					numericUpDown_PanTilt_XrangeMAX.Enabled = false;
					numericUpDown_PanTilt_YrangeMIN.Enabled = false;
					numericUpDown_PanTilt_YrangeMAX.Enabled = false;
				}

				//Zoom spaces
				Space1DDescription stuff_Zoom = null;
				// Follows the same matching and fallback rule as the pan/tilt block above, applied
				// to the one-dimensional zoom space.
				if ((conf.ZoomLimits != null) && (conf.ZoomLimits.Range != null))
				{
					stuff_Zoom = conf.ZoomLimits.Range;
				}

				if ((stuff_Zoom != null) &&
					(opts.Spaces.AbsoluteZoomPositionSpace != null) &&
					(opts.Spaces.AbsoluteZoomPositionSpace.Length > 0))
				{
					textBoxExt_ZoomSpace.Enabled = true;
					numericUpDown_Zoom_XrangeMAX.Enabled = true;
					numericUpDown_Zoom_XrangeMIN.Enabled = true;

					Space1DDescription same = null;
					foreach (Space1DDescription temp in opts.Spaces.AbsoluteZoomPositionSpace)
					{
						if (string.Compare(temp.URI, stuff_Zoom.URI) == 0)
						{
							same = temp;
							break;
						}
					}
					if (same != null)
					{
						InitZoomLimitOptionsLimit(same);
					}
					else
					{
						InitZoomLimitOptionsLimit(opts.Spaces.AbsoluteZoomPositionSpace[0]);
					}
				}
				else
				{
					// Disabled zoom controls keep their designer ranges and values.
					textBoxExt_ZoomSpace.Enabled = false;
					numericUpDown_Zoom_XrangeMAX.Enabled = false;
					numericUpDown_Zoom_XrangeMIN.Enabled = false;
				}
			}
			else
			{
				//If there is no spaces, an error will occur. 
				throw new ArgumentNullException();
			}
		}
		/// <summary>
		/// Applies one option space's X and Y ranges to both the Min and the Max spinner of each
		/// axis. It pre-sets Min to the lowest and Max to the highest allowed value, as a default
		/// that InitParam may overwrite.
		/// </summary>
		private void InitPanTiltLimitOptionsLimit(Space2DDescription pantiltoptions)
		{
			if (pantiltoptions == null)
			{
				throw new ArgumentNullException();
			}

			if (pantiltoptions.XRange != null)
			{
				// The float bounds from the device become decimal limits; for example, XRange
				// -1..1 gives both X spinners the range -1.000..1.000, with XrangeMIN=-1 and
				// XrangeMAX=1.
				this.numericUpDown_PanTilt_XrangeMIN.Minimum = (decimal)pantiltoptions.XRange.Min;
				this.numericUpDown_PanTilt_XrangeMIN.Maximum = (decimal)pantiltoptions.XRange.Max;
				this.numericUpDown_PanTilt_XrangeMIN.Value = numericUpDown_PanTilt_XrangeMIN.Minimum;
				this.numericUpDown_PanTilt_XrangeMAX.Minimum = (decimal)pantiltoptions.XRange.Min;
				this.numericUpDown_PanTilt_XrangeMAX.Maximum = (decimal)pantiltoptions.XRange.Max;
				this.numericUpDown_PanTilt_XrangeMAX.Value = numericUpDown_PanTilt_XrangeMAX.Maximum;
			}
			else
			{
				throw new ArgumentNullException();
			}
			// A space without a YRange is rejected just like one without an XRange, because all
			// four pan/tilt spinners need bounds.
			if (pantiltoptions.YRange != null)
			{
				this.numericUpDown_PanTilt_YrangeMIN.Minimum = (decimal)pantiltoptions.YRange.Min;
				this.numericUpDown_PanTilt_YrangeMIN.Maximum = (decimal)pantiltoptions.YRange.Max;
				this.numericUpDown_PanTilt_YrangeMIN.Value = numericUpDown_PanTilt_YrangeMIN.Minimum;
				this.numericUpDown_PanTilt_YrangeMAX.Minimum = (decimal)pantiltoptions.YRange.Min;
				this.numericUpDown_PanTilt_YrangeMAX.Maximum = (decimal)pantiltoptions.YRange.Max;
				this.numericUpDown_PanTilt_YrangeMAX.Value = numericUpDown_PanTilt_YrangeMAX.Maximum;
			}
			else
			{
				throw new ArgumentNullException();
			}
		}
		/// <summary>
		/// The zoom version has only an X axis. It sets both spinners to the option range, with Min
		/// starting at the lower bound and Max at the upper bound.
		/// </summary>
		private void InitZoomLimitOptionsLimit(Space1DDescription zoomoptions)
		{
			if (zoomoptions == null)
			{
				throw new ArgumentNullException();
			}

			if (zoomoptions.XRange != null)
			{
				// Minimum is assigned before Maximum, and Value last, so that Value is set inside
				// limits already in place.
				this.numericUpDown_Zoom_XrangeMIN.Minimum = (decimal)zoomoptions.XRange.Min;
				this.numericUpDown_Zoom_XrangeMIN.Maximum = (decimal)zoomoptions.XRange.Max;
				this.numericUpDown_Zoom_XrangeMIN.Value = numericUpDown_Zoom_XrangeMIN.Minimum;
				this.numericUpDown_Zoom_XrangeMAX.Minimum = (decimal)zoomoptions.XRange.Min;
				this.numericUpDown_Zoom_XrangeMAX.Maximum = (decimal)zoomoptions.XRange.Max;
				this.numericUpDown_Zoom_XrangeMAX.Value = numericUpDown_Zoom_XrangeMAX.Maximum;
			}
			else
			{
				throw new ArgumentNullException();
			}
		}

		/// <summary>
		/// Initialize PTZConfiguration
		/// </summary>
		private void InitParam()
		{
			// Repeats InitOptionsLimit's preconditions, so this method also holds when called on
			// its own.
			if (_deviceinfo == null ||
				_selectedProfile == null ||
				_selectedPTZConfiguration == null)
			{
				throw new ArgumentNullException();
			}

			//Get PTZConfiguration of setting subject
			PTZConfiguration conf = _selectedPTZConfiguration.PTZConfiguration;
			if (conf == null)
			{
				throw new ArgumentNullException();
			}


			//Address of setting subject
			editControl_ConfigurationEntity1.UpdateConfigurationEntity(conf);

			//NodeToken naming / reference value
			if (string.IsNullOrEmpty(conf.NodeToken))
			{
				throw new ArgumentNullException();
			}
			this.groupBox_NodeToken.Text = TextFormatMgr.GetSepWord(WordId.NodeToken, conf.NodeToken);

			//select the PTZNode corresponding to NodeToken
			PTZNode selectedNode = null;
			if (_deviceinfo.PTZNodeList != null)
			{
				// This is a linear search by exact token match; selectedNode stays null when the
				// list is missing or no node matches.
				foreach (PTZNode won in _deviceinfo.PTZNodeList)
				{
					if (string.Compare(won.token, conf.NodeToken) == 0)
					{
						selectedNode = won;
						break;
					}
				}
			}
			//Create sub-address (TreeNode) of the PTZNode corresponding to NodeToken
			TreeNode ptznodenode =
				TreeNodeMgr.GetPTZNodeNode(selectedNode, WordId.PTZNode);

			// Expand is only called when a tree node was built.
			if (ptznodenode != null)
			{
				ptznodenode.Expand();
			}

			//Add dedicated address TreeNode displayed in TreeView
			treeView_PTZNode.Nodes.Clear();
			treeView_PTZNode.Nodes.Add(ptznodenode);



			//parameters of PTZ
			this.textBoxExt_DefaultAbsolutePantTiltPositionSpace.Text = conf.DefaultAbsolutePantTiltPositionSpace;
			this.textBoxExt_DefaultAbsoluteZoomPositionSpace.Text = conf.DefaultAbsoluteZoomPositionSpace;
			this.textBoxExt_DefaultRelativePanTiltTranslationSpace.Text = conf.DefaultRelativePanTiltTranslationSpace;
			this.textBoxExt_DefaultRelativeZoomTranslationSpace.Text = conf.DefaultRelativeZoomTranslationSpace;
			this.textBoxExt_DefaultContinuousPanTiltVelocitySpace.Text = conf.DefaultContinuousPanTiltVelocitySpace;
			this.textBoxExt_DefaultContinuousZoomVelocitySpace.Text = conf.DefaultContinuousZoomVelocitySpace;
			// The configured timeout is clamped into the spinner range by falling back to Minimum.
			// For example, with a 1..60 range, "PT10S" shows 10, while "PT120S" or an unparsable
			// string (which gives 0) shows 1.
			int timeout = GetDurationSecond(conf.DefaultPTZTimeout);
			if ((this.numericUpDown_DefaultPTZTimeout.Minimum <= timeout) &&
				(timeout <= this.numericUpDown_DefaultPTZTimeout.Maximum))
			{
				this.numericUpDown_DefaultPTZTimeout.Value = timeout;
			}
			else
			{
				this.numericUpDown_DefaultPTZTimeout.Value = this.numericUpDown_DefaultPTZTimeout.Minimum;
			}


			//PanTillt
			if ((conf.PanTiltLimits != null) &&
				(conf.PanTiltLimits.Range != null))
			{
				this.textBoxExt_PanTiltSpace.Text = conf.PanTiltLimits.Range.URI;
				if (conf.PanTiltLimits.Range.XRange != null)
				{
					// An out-of-range lower bound falls back to the spinner's Minimum, and an
					// out-of-range upper bound to its Maximum, so an invalid stored range widens
					// to the full option range instead of throwing.
					if ((this.numericUpDown_PanTilt_XrangeMIN.Minimum <= (decimal)conf.PanTiltLimits.Range.XRange.Min) &&
						((decimal)conf.PanTiltLimits.Range.XRange.Min <= this.numericUpDown_PanTilt_XrangeMIN.Maximum))
					{
						this.numericUpDown_PanTilt_XrangeMIN.Value = (decimal)conf.PanTiltLimits.Range.XRange.Min;
					}
					else
					{
						this.numericUpDown_PanTilt_XrangeMIN.Value = this.numericUpDown_PanTilt_XrangeMIN.Minimum;
					}
					if ((this.numericUpDown_PanTilt_XrangeMAX.Minimum <= (decimal)conf.PanTiltLimits.Range.XRange.Max) &&
						((decimal)conf.PanTiltLimits.Range.XRange.Max <= this.numericUpDown_PanTilt_XrangeMAX.Maximum))
					{
						this.numericUpDown_PanTilt_XrangeMAX.Value = (decimal)conf.PanTiltLimits.Range.XRange.Max;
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
				// Here a missing YRange is an error, which matches the check in
				// InitPanTiltLimitOptionsLimit.
				if (conf.PanTiltLimits.Range.YRange != null)
				{
					if ((this.numericUpDown_PanTilt_YrangeMIN.Minimum <= (decimal)conf.PanTiltLimits.Range.YRange.Min) &&
						((decimal)conf.PanTiltLimits.Range.YRange.Min <= this.numericUpDown_PanTilt_YrangeMIN.Maximum))
					{
						this.numericUpDown_PanTilt_YrangeMIN.Value = (decimal)conf.PanTiltLimits.Range.YRange.Min;
					}
					else
					{
						this.numericUpDown_PanTilt_YrangeMIN.Value = this.numericUpDown_PanTilt_YrangeMIN.Minimum;
					}
					if ((this.numericUpDown_PanTilt_YrangeMAX.Minimum <= (decimal)conf.PanTiltLimits.Range.YRange.Max) &&
						((decimal)conf.PanTiltLimits.Range.YRange.Max <= this.numericUpDown_PanTilt_YrangeMAX.Maximum))
					{
						this.numericUpDown_PanTilt_YrangeMAX.Value = (decimal)conf.PanTiltLimits.Range.YRange.Max;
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

			//Zoom
			if ((conf.ZoomLimits != null) &&
				(conf.ZoomLimits.Range != null))
			{
				this.textBoxExt_ZoomSpace.Text = conf.ZoomLimits.Range.URI;
				if (conf.ZoomLimits.Range.XRange != null)
				{
					if ((this.numericUpDown_Zoom_XrangeMIN.Minimum <= (decimal)conf.ZoomLimits.Range.XRange.Min) &&
						((decimal)conf.ZoomLimits.Range.XRange.Min <= this.numericUpDown_Zoom_XrangeMIN.Maximum))
					{
						this.numericUpDown_Zoom_XrangeMIN.Value = (decimal)conf.ZoomLimits.Range.XRange.Min;
					}
					else
					{
						this.numericUpDown_Zoom_XrangeMIN.Value = this.numericUpDown_Zoom_XrangeMIN.Minimum;
					}
					if ((this.numericUpDown_Zoom_XrangeMAX.Minimum <= (decimal)conf.ZoomLimits.Range.XRange.Max) &&
					   ((decimal)conf.ZoomLimits.Range.XRange.Max <= this.numericUpDown_Zoom_XrangeMAX.Maximum))
					{
						this.numericUpDown_Zoom_XrangeMAX.Value = (decimal)conf.ZoomLimits.Range.XRange.Max;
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
		/// Convert the XML string of second (xs: duration) to Integer
		/// </summary>
		private int GetDurationSecond(string durationstr)
		{
			// Returns 0 if the conversion throws, so callers never see a parse error.
			int ret = 0;

			try
			{
				// TotalSeconds is truncated toward zero by the int cast: "PT1M30S" gives 90, and
				// "PT1.5S" gives 1.
				ret = (int)System.Xml.XmlConvert.ToTimeSpan(durationstr).TotalSeconds;
			}
			catch
			{
				//none
			}
			return ret;
		}





		/// <summary>
		/// PTZconfiguration update
		/// </summary>
		private bool UpdatePTZConfiguration()
		{
			// This is true when the update step ran to completion, whether or not anything
			// changed; it is false only when one of the catch blocks ran.
			bool ret = false;
			PTZConfiguration newconf = null;

			try
			{
				// The result tells whether anything differs from the original; newconf is always
				// filled in, even when the result is false.
				_isUpdated = GetNewPTZConfiguration(out newconf);

				if (_isUpdated)
				{
					if (newconf != null)
					{
						ExceptionMgr.WriteLogMSG("Update PTZConfiguration:" + newconf.Name);
					}

					// The configuration is sent only when a change was found, so an unchanged
					// dialog makes no device call.
					_ptzclient.SetConfiguration(newconf, true);



					// Acquire PTZConfiguration to update again
					_deviceinfo.PTZConfigurationList = _ptzclient.GetConfigurations();
					if (_deviceinfo.PTZConfigurationList != null)
					{
						foreach (PTZConfiguration conf in _deviceinfo.PTZConfigurationList)
						{
							// The entry that comes back is matched on newconf.token, which came
							// from the entity control.
							if (conf != null && (0 == string.Compare(conf.token, newconf.token)))
							{
								//retainment
								_newconf = conf;

								break;
							}
						}
					}
				}
				else
				{
					//none
				}
				ret = true;
			}
			catch (ArgumentNullException e)
			{
				ExceptionMgr.WriteLogException(e);
				MSGBoxCtrl.ShowMessageBox01();
			}
			catch (ArgumentOutOfRangeException e)
			{
				ExceptionMgr.WriteLogException(e);
				MSGBoxCtrl.ShowMessageBox02();
			}
			catch (Exception e)
			{
				//WS is (various problems)
				ExceptionMgr.WriteLogWSException(e);
				MSGBoxCtrl.ShowMessageBox08();
			}


			return ret;
		}

		/// <summary>
		/// Create a new object PTZConfiguration
		/// </summary>
		private bool GetNewPTZConfiguration(out PTZConfiguration newconf)
		{
			// This is set to true by the first field found to differ from the original; later
			// checks are then skipped by the else-if chains.
			bool ret = false;

			//PTZConfiguration of setting subject
			PTZConfiguration org_conf = _selectedPTZConfiguration.PTZConfiguration;

			if (org_conf == null)
			{
				throw new ArgumentNullException();
			}

			// A fresh object is built each time, so the original configuration held by
			// _selectedPTZConfiguration is never modified.
			newconf = new PTZConfiguration();

			//Set the Configuration Entity
			this.editControl_ConfigurationEntity1.SetConfigurationEntity(newconf);

			// A renamed configuration counts as a change.
			if (string.Compare(newconf.Name, org_conf.Name) != 0)
			{
				ret = true;
			}

			// NodeToken and the six default spaces cannot be edited here; they are carried over
			// unchanged so the set call sends them back as they were.
			newconf.NodeToken = org_conf.NodeToken;
			newconf.DefaultAbsolutePantTiltPositionSpace = org_conf.DefaultAbsolutePantTiltPositionSpace;
			newconf.DefaultAbsoluteZoomPositionSpace = org_conf.DefaultAbsoluteZoomPositionSpace;
			newconf.DefaultRelativePanTiltTranslationSpace = org_conf.DefaultRelativePanTiltTranslationSpace;
			newconf.DefaultRelativeZoomTranslationSpace = org_conf.DefaultRelativeZoomTranslationSpace;
			newconf.DefaultContinuousPanTiltVelocitySpace = org_conf.DefaultContinuousPanTiltVelocitySpace;
			newconf.DefaultContinuousZoomVelocitySpace = org_conf.DefaultContinuousZoomVelocitySpace;
			int intDuration = (int)this.numericUpDown_DefaultPTZTimeout.Value;
			// The spinner value in whole seconds becomes an xs:duration string; 90 gives
			// "PT1M30S".
			TimeSpan tspan = new TimeSpan(0, 0, intDuration);
			newconf.DefaultPTZTimeout = System.Xml.XmlConvert.ToString(tspan);
			// The comparison is by text, so the same duration written differently ("PT90S" against
			// "PT1M30S") counts as a change.
			if (string.Compare(newconf.DefaultPTZTimeout, org_conf.DefaultPTZTimeout) != 0)
			{
				ret = true;
			}
			// Limits are written only if the original had them, whether or not the controls are
			// enabled; a configuration without PanTiltLimits is sent without them.
			if (org_conf.PanTiltLimits != null)
			{
				newconf.PanTiltLimits = new PanTiltLimits();
				newconf.PanTiltLimits.Range = new Space2DDescription();
				newconf.PanTiltLimits.Range.URI = this.textBoxExt_PanTiltSpace.Text;
				newconf.PanTiltLimits.Range.XRange = new FloatRange();
				// The decimal spinner values are cast to float, and the != checks below compare
				// them against the original floats.
				newconf.PanTiltLimits.Range.XRange.Min = (float)numericUpDown_PanTilt_XrangeMIN.Value;
				newconf.PanTiltLimits.Range.XRange.Max = (float)numericUpDown_PanTilt_XrangeMAX.Value;
				newconf.PanTiltLimits.Range.YRange = new FloatRange();
				newconf.PanTiltLimits.Range.YRange.Min = (float)numericUpDown_PanTilt_YrangeMIN.Value;
				newconf.PanTiltLimits.Range.YRange.Max = (float)numericUpDown_PanTilt_YrangeMAX.Value;

				// An original that has limits but no Range, XRange or YRange is treated as invalid
				// input.
				if (org_conf.PanTiltLimits.Range != null)
				{
					if (org_conf.PanTiltLimits.Range.XRange != null &&
						org_conf.PanTiltLimits.Range.YRange != null)
					{
						if (string.Compare(org_conf.PanTiltLimits.Range.URI, newconf.PanTiltLimits.Range.URI) != 0)
						{
							ret = true;
						}
						else if (org_conf.PanTiltLimits.Range.XRange.Min != newconf.PanTiltLimits.Range.XRange.Min)
						{
							ret = true;
						}
						else if (org_conf.PanTiltLimits.Range.XRange.Max != newconf.PanTiltLimits.Range.XRange.Max)
						{
							ret = true;
						}
						else if (org_conf.PanTiltLimits.Range.YRange.Min != newconf.PanTiltLimits.Range.YRange.Min)
						{
							ret = true;
						}
						else if (org_conf.PanTiltLimits.Range.YRange.Max != newconf.PanTiltLimits.Range.YRange.Max)
						{
							ret = true;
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
			// Follows the same build-then-compare steps as the pan/tilt block, for the zoom URI
			// and its X range.
			if (org_conf.ZoomLimits != null)
			{
				newconf.ZoomLimits = new ZoomLimits();
				newconf.ZoomLimits.Range = new Space1DDescription();
				newconf.ZoomLimits.Range.URI = this.textBoxExt_ZoomSpace.Text;
				newconf.ZoomLimits.Range.XRange = new FloatRange();
				newconf.ZoomLimits.Range.XRange.Min = (float)numericUpDown_Zoom_XrangeMIN.Value;
				newconf.ZoomLimits.Range.XRange.Max = (float)numericUpDown_Zoom_XrangeMAX.Value;


				if (org_conf.ZoomLimits.Range != null)
				{
					if (org_conf.ZoomLimits.Range.XRange != null)
					{
						if (string.Compare(org_conf.ZoomLimits.Range.URI, newconf.ZoomLimits.Range.URI) != 0)
						{
							ret = true;
						}
						else if (org_conf.ZoomLimits.Range.XRange.Min != newconf.ZoomLimits.Range.XRange.Min)
						{
							ret = true;
						}
						else if (org_conf.ZoomLimits.Range.XRange.Max != newconf.ZoomLimits.Range.XRange.Max)
						{
							ret = true;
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

			// false means every compared field matched, so UpdatePTZConfiguration skips the device
			// call.
			return ret;
		}







		#region Windows code generated by the Form Designer

		/// <summary>
		/// Disposes designer components along with the form.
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
		/// Designer container; it may stay null because this form creates no components that need
		/// it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBox_NodeToken;
		private System.Windows.Forms.TreeView treeView_PTZNode;
		private LabelExt labelExt_DefaultAbsolutePantTiltPositionSpace;
		private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_DefaultAbsolutePantTiltPositionSpace;
		private LabelExt labelExt_DefaultAbsoluteZoomPositionSpace;
		private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_DefaultAbsoluteZoomPositionSpace;
		private LabelExt labelExt_DefaultRelativePanTiltTranslationSpace;
		private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_DefaultRelativePanTiltTranslationSpace;
		private LabelExt labelExt_DefaultRelativeZoomTranslationSpace;
		private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_DefaultRelativeZoomTranslationSpace;
		private LabelExt labelExt_DefaultContinuousPanTiltVelocitySpace;
		private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_DefaultContinuousPanTiltVelocitySpace;
		private LabelExt labelExt_DefaultContinuousZoomVelocitySpace;
		private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_DefaultContinuousZoomVelocitySpace;
		private LabelExt labelExt_DefaultPTZTimeout;
		private System.Windows.Forms.NumericUpDown numericUpDown_DefaultPTZTimeout;
		private System.Windows.Forms.GroupBox groupBox_PanTiltLimits;
		private LabelExt labelExt_PanTilt_YrangeMAX;
		private LabelExt labelExt_PanTilt_XrangeMAX;
		private LabelExt labelExt_PanTilt_YrangeMIN;
		private LabelExt labelExt_PanTilt_XrangeMIN;
		private LabelExt labelExt_PanTiltSpace;
		private System.Windows.Forms.GroupBox groupBox_ZoomLimits;
		private LabelExt labelExt_Zoom_XrangeMAX;
		private LabelExt labelExt_Zoom_XrangeMIN;
		private LabelExt labelExt_ZoomSpace;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;

		/// <summary>
		/// Shared control that shows and collects the configuration's name, token and use count;
		/// InitParam fills it and GetNewPTZConfiguration reads it.
		/// </summary>
		private EditControl_ConfigurationEntity editControl_ConfigurationEntity1;
		private System.Windows.Forms.NumericUpDown numericUpDown_PanTilt_YrangeMAX;
		private System.Windows.Forms.NumericUpDown numericUpDown_PanTilt_YrangeMIN;
		private System.Windows.Forms.NumericUpDown numericUpDown_PanTilt_XrangeMAX;
		private System.Windows.Forms.NumericUpDown numericUpDown_PanTilt_XrangeMIN;
		private System.Windows.Forms.NumericUpDown numericUpDown_Zoom_XrangeMAX;
		private System.Windows.Forms.NumericUpDown numericUpDown_Zoom_XrangeMIN;
		private System.Windows.Forms.GroupBox groupBox_PTZSpaces;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		/// <summary>
		/// Read-only per the designer; its text is the space URI written into
		/// PanTiltLimits.Range.URI on update.
		/// </summary>
		private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_PanTiltSpace;
		/// <summary>
		/// Read-only per the designer; its text becomes ZoomLimits.Range.URI in the new
		/// configuration.
		/// </summary>
		private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_ZoomSpace;

		/// <summary>
		/// minimum requirement for the required designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox_NodeToken = new System.Windows.Forms.GroupBox();
			this.treeView_PTZNode = new System.Windows.Forms.TreeView();
			this.labelExt_DefaultAbsolutePantTiltPositionSpace = new LabelExt();
			this.textBoxExt_DefaultAbsolutePantTiltPositionSpace = new ONVIFConfigurationTool.Common.TextBoxExt();
			this.labelExt_DefaultAbsoluteZoomPositionSpace = new LabelExt();
			this.textBoxExt_DefaultAbsoluteZoomPositionSpace = new ONVIFConfigurationTool.Common.TextBoxExt();
			this.labelExt_DefaultRelativePanTiltTranslationSpace = new LabelExt();
			this.textBoxExt_DefaultRelativePanTiltTranslationSpace = new ONVIFConfigurationTool.Common.TextBoxExt();
			this.labelExt_DefaultRelativeZoomTranslationSpace = new LabelExt();
			this.textBoxExt_DefaultRelativeZoomTranslationSpace = new ONVIFConfigurationTool.Common.TextBoxExt();
			this.labelExt_DefaultContinuousPanTiltVelocitySpace = new LabelExt();
			this.textBoxExt_DefaultContinuousPanTiltVelocitySpace = new ONVIFConfigurationTool.Common.TextBoxExt();
			this.labelExt_DefaultContinuousZoomVelocitySpace = new LabelExt();
			this.textBoxExt_DefaultContinuousZoomVelocitySpace = new ONVIFConfigurationTool.Common.TextBoxExt();
			this.labelExt_DefaultPTZTimeout = new LabelExt();
			this.numericUpDown_DefaultPTZTimeout = new System.Windows.Forms.NumericUpDown();
			this.groupBox_PanTiltLimits = new System.Windows.Forms.GroupBox();
			this.textBoxExt_PanTiltSpace = new ONVIFConfigurationTool.Common.TextBoxExt();
			this.numericUpDown_PanTilt_YrangeMAX = new System.Windows.Forms.NumericUpDown();
			this.labelExt_PanTilt_YrangeMAX = new LabelExt();
			this.numericUpDown_PanTilt_YrangeMIN = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_PanTilt_XrangeMAX = new System.Windows.Forms.NumericUpDown();
			this.labelExt_PanTilt_XrangeMAX = new LabelExt();
			this.labelExt_PanTilt_YrangeMIN = new LabelExt();
			this.numericUpDown_PanTilt_XrangeMIN = new System.Windows.Forms.NumericUpDown();
			this.labelExt_PanTilt_XrangeMIN = new LabelExt();
			this.labelExt_PanTiltSpace = new LabelExt();
			this.groupBox_ZoomLimits = new System.Windows.Forms.GroupBox();
			this.textBoxExt_ZoomSpace = new ONVIFConfigurationTool.Common.TextBoxExt();
			this.numericUpDown_Zoom_XrangeMAX = new System.Windows.Forms.NumericUpDown();
			this.labelExt_Zoom_XrangeMAX = new LabelExt();
			this.numericUpDown_Zoom_XrangeMIN = new System.Windows.Forms.NumericUpDown();
			this.labelExt_Zoom_XrangeMIN = new LabelExt();
			this.labelExt_ZoomSpace = new LabelExt();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.editControl_ConfigurationEntity1 = new ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity();
			this.groupBox_PTZSpaces = new System.Windows.Forms.GroupBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.groupBox_NodeToken.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DefaultPTZTimeout)).BeginInit();
			this.groupBox_PanTiltLimits.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PanTilt_YrangeMAX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PanTilt_YrangeMIN)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PanTilt_XrangeMAX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PanTilt_XrangeMIN)).BeginInit();
			this.groupBox_ZoomLimits.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Zoom_XrangeMAX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Zoom_XrangeMIN)).BeginInit();
			this.groupBox_PTZSpaces.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.SuspendLayout();
			//
			//groupBox_NodeToken
			//
			this.groupBox_NodeToken.Controls.Add(this.treeView_PTZNode);
			this.groupBox_NodeToken.Location = new System.Drawing.Point(12, 113);
			this.groupBox_NodeToken.Name = "groupBox_NodeToken";
			this.groupBox_NodeToken.Size = new System.Drawing.Size(555, 100);
			this.groupBox_NodeToken.TabIndex = 1;
			this.groupBox_NodeToken.TabStop = false;
			this.groupBox_NodeToken.Text = "NodeToken : XXX";
			//
			//treeView_PTZNode
			//
			this.treeView_PTZNode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView_PTZNode.Location = new System.Drawing.Point(3, 15);
			this.treeView_PTZNode.Name = "treeView_PTZNode";
			this.treeView_PTZNode.Size = new System.Drawing.Size(549, 82);
			this.treeView_PTZNode.TabIndex = 2;
			//
			//labelExt_DefaultAbsolutePantTiltPositionSpace
			//
			this.labelExt_DefaultAbsolutePantTiltPositionSpace.AutoSize = true;
			this.labelExt_DefaultAbsolutePantTiltPositionSpace.Location = new System.Drawing.Point(6, 12);
			this.labelExt_DefaultAbsolutePantTiltPositionSpace.Name = "labelExt_DefaultAbsolutePantTiltPositionSpace";
			this.labelExt_DefaultAbsolutePantTiltPositionSpace.Size = new System.Drawing.Size(205, 12);
			this.labelExt_DefaultAbsolutePantTiltPositionSpace.TabIndex = 2;
			this.labelExt_DefaultAbsolutePantTiltPositionSpace.Text = "DefaultAbsolutePantTiltPositionSpace :";
			//
			//textBoxExt_DefaultAbsolutePantTiltPositionSpace
			//
			this.textBoxExt_DefaultAbsolutePantTiltPositionSpace.Location = new System.Drawing.Point(18, 27);
			this.textBoxExt_DefaultAbsolutePantTiltPositionSpace.Name = "textBoxExt_DefaultAbsolutePantTiltPositionSpace";
			this.textBoxExt_DefaultAbsolutePantTiltPositionSpace.ReadOnly = true;
			this.textBoxExt_DefaultAbsolutePantTiltPositionSpace.Size = new System.Drawing.Size(517, 19);
			this.textBoxExt_DefaultAbsolutePantTiltPositionSpace.TabIndex = 5;
			//
			//labelExt_DefaultAbsoluteZoomPositionSpace
			//
			this.labelExt_DefaultAbsoluteZoomPositionSpace.AutoSize = true;
			this.labelExt_DefaultAbsoluteZoomPositionSpace.Location = new System.Drawing.Point(6, 58);
			this.labelExt_DefaultAbsoluteZoomPositionSpace.Name = "labelExt_DefaultAbsoluteZoomPositionSpace";
			this.labelExt_DefaultAbsoluteZoomPositionSpace.Size = new System.Drawing.Size(193, 12);
			this.labelExt_DefaultAbsoluteZoomPositionSpace.TabIndex = 4;
			this.labelExt_DefaultAbsoluteZoomPositionSpace.Text = "DefaultAbsoluteZoomPositionSpace :";
			//
			//textBoxExt_DefaultAbsoluteZoomPositionSpace
			//
			this.textBoxExt_DefaultAbsoluteZoomPositionSpace.Location = new System.Drawing.Point(18, 73);
			this.textBoxExt_DefaultAbsoluteZoomPositionSpace.Name = "textBoxExt_DefaultAbsoluteZoomPositionSpace";
			this.textBoxExt_DefaultAbsoluteZoomPositionSpace.ReadOnly = true;
			this.textBoxExt_DefaultAbsoluteZoomPositionSpace.Size = new System.Drawing.Size(517, 19);
			this.textBoxExt_DefaultAbsoluteZoomPositionSpace.TabIndex = 6;
			//
			//labelExt_DefaultRelativePanTiltTranslationSpace
			//
			this.labelExt_DefaultRelativePanTiltTranslationSpace.AutoSize = true;
			this.labelExt_DefaultRelativePanTiltTranslationSpace.Location = new System.Drawing.Point(6, 12);
			this.labelExt_DefaultRelativePanTiltTranslationSpace.Name = "labelExt_DefaultRelativePanTiltTranslationSpace";
			this.labelExt_DefaultRelativePanTiltTranslationSpace.Size = new System.Drawing.Size(214, 12);
			this.labelExt_DefaultRelativePanTiltTranslationSpace.TabIndex = 6;
			this.labelExt_DefaultRelativePanTiltTranslationSpace.Text = "DefaultRelativePanTiltTranslationSpace :";
			//
			//textBoxExt_DefaultRelativePanTiltTranslationSpace
			//
			this.textBoxExt_DefaultRelativePanTiltTranslationSpace.Location = new System.Drawing.Point(18, 27);
			this.textBoxExt_DefaultRelativePanTiltTranslationSpace.Name = "textBoxExt_DefaultRelativePanTiltTranslationSpace";
			this.textBoxExt_DefaultRelativePanTiltTranslationSpace.ReadOnly = true;
			this.textBoxExt_DefaultRelativePanTiltTranslationSpace.Size = new System.Drawing.Size(517, 19);
			this.textBoxExt_DefaultRelativePanTiltTranslationSpace.TabIndex = 7;
			//
			//labelExt_DefaultRelativeZoomTranslationSpace
			//
			this.labelExt_DefaultRelativeZoomTranslationSpace.AutoSize = true;
			this.labelExt_DefaultRelativeZoomTranslationSpace.Location = new System.Drawing.Point(6, 58);
			this.labelExt_DefaultRelativeZoomTranslationSpace.Name = "labelExt_DefaultRelativeZoomTranslationSpace";
			this.labelExt_DefaultRelativeZoomTranslationSpace.Size = new System.Drawing.Size(206, 12);
			this.labelExt_DefaultRelativeZoomTranslationSpace.TabIndex = 8;
			this.labelExt_DefaultRelativeZoomTranslationSpace.Text = "DefaultRelativeZoomTranslationSpace :";
			//
			//textBoxExt_DefaultRelativeZoomTranslationSpace
			//
			this.textBoxExt_DefaultRelativeZoomTranslationSpace.Location = new System.Drawing.Point(18, 73);
			this.textBoxExt_DefaultRelativeZoomTranslationSpace.Name = "textBoxExt_DefaultRelativeZoomTranslationSpace";
			this.textBoxExt_DefaultRelativeZoomTranslationSpace.ReadOnly = true;
			this.textBoxExt_DefaultRelativeZoomTranslationSpace.Size = new System.Drawing.Size(517, 19);
			this.textBoxExt_DefaultRelativeZoomTranslationSpace.TabIndex = 8;
			//
			//labelExt_DefaultContinuousPanTiltVelocitySpace
			//
			this.labelExt_DefaultContinuousPanTiltVelocitySpace.AutoSize = true;
			this.labelExt_DefaultContinuousPanTiltVelocitySpace.Location = new System.Drawing.Point(6, 12);
			this.labelExt_DefaultContinuousPanTiltVelocitySpace.Name = "labelExt_DefaultContinuousPanTiltVelocitySpace";
			this.labelExt_DefaultContinuousPanTiltVelocitySpace.Size = new System.Drawing.Size(214, 12);
			this.labelExt_DefaultContinuousPanTiltVelocitySpace.TabIndex = 10;
			this.labelExt_DefaultContinuousPanTiltVelocitySpace.Text = "DefaultContinuousPanTiltVelocitySpace :";
			//
			//textBoxExt_DefaultContinuousPanTiltVelocitySpace
			//
			this.textBoxExt_DefaultContinuousPanTiltVelocitySpace.Location = new System.Drawing.Point(18, 27);
			this.textBoxExt_DefaultContinuousPanTiltVelocitySpace.Name = "textBoxExt_DefaultContinuousPanTiltVelocitySpace";
			this.textBoxExt_DefaultContinuousPanTiltVelocitySpace.ReadOnly = true;
			this.textBoxExt_DefaultContinuousPanTiltVelocitySpace.Size = new System.Drawing.Size(517, 19);
			this.textBoxExt_DefaultContinuousPanTiltVelocitySpace.TabIndex = 9;
			//
			//labelExt_DefaultContinuousZoomVelocitySpace
			//
			this.labelExt_DefaultContinuousZoomVelocitySpace.AutoSize = true;
			this.labelExt_DefaultContinuousZoomVelocitySpace.Location = new System.Drawing.Point(6, 58);
			this.labelExt_DefaultContinuousZoomVelocitySpace.Name = "labelExt_DefaultContinuousZoomVelocitySpace";
			this.labelExt_DefaultContinuousZoomVelocitySpace.Size = new System.Drawing.Size(206, 12);
			this.labelExt_DefaultContinuousZoomVelocitySpace.TabIndex = 12;
			this.labelExt_DefaultContinuousZoomVelocitySpace.Text = "DefaultContinuousZoomVelocitySpace :";
			//
			//textBoxExt_DefaultContinuousZoomVelocitySpace
			//
			this.textBoxExt_DefaultContinuousZoomVelocitySpace.Location = new System.Drawing.Point(18, 73);
			this.textBoxExt_DefaultContinuousZoomVelocitySpace.Name = "textBoxExt_DefaultContinuousZoomVelocitySpace";
			this.textBoxExt_DefaultContinuousZoomVelocitySpace.ReadOnly = true;
			this.textBoxExt_DefaultContinuousZoomVelocitySpace.Size = new System.Drawing.Size(517, 19);
			this.textBoxExt_DefaultContinuousZoomVelocitySpace.TabIndex = 10;
			//
			//labelExt_DefaultPTZTimeout
			//
			this.labelExt_DefaultPTZTimeout.AutoSize = true;
			this.labelExt_DefaultPTZTimeout.Location = new System.Drawing.Point(20, 376);
			this.labelExt_DefaultPTZTimeout.Name = "labelExt_DefaultPTZTimeout";
			this.labelExt_DefaultPTZTimeout.Size = new System.Drawing.Size(155, 12);
			this.labelExt_DefaultPTZTimeout.TabIndex = 14;
			this.labelExt_DefaultPTZTimeout.Text = "DefaultPTZTimeout(Second) :";
			//
			//numericUpDown_DefaultPTZTimeout
			//
			this.numericUpDown_DefaultPTZTimeout.Location = new System.Drawing.Point(181, 374);
			this.numericUpDown_DefaultPTZTimeout.Name = "numericUpDown_DefaultPTZTimeout";
			this.numericUpDown_DefaultPTZTimeout.Size = new System.Drawing.Size(97, 19);
			this.numericUpDown_DefaultPTZTimeout.TabIndex = 11;
			//
			//groupBox_PanTiltLimits
			//
			this.groupBox_PanTiltLimits.Controls.Add(this.textBoxExt_PanTiltSpace);
			this.groupBox_PanTiltLimits.Controls.Add(this.numericUpDown_PanTilt_YrangeMAX);
			this.groupBox_PanTiltLimits.Controls.Add(this.labelExt_PanTilt_YrangeMAX);
			this.groupBox_PanTiltLimits.Controls.Add(this.numericUpDown_PanTilt_YrangeMIN);
			this.groupBox_PanTiltLimits.Controls.Add(this.numericUpDown_PanTilt_XrangeMAX);
			this.groupBox_PanTiltLimits.Controls.Add(this.labelExt_PanTilt_XrangeMAX);
			this.groupBox_PanTiltLimits.Controls.Add(this.labelExt_PanTilt_YrangeMIN);
			this.groupBox_PanTiltLimits.Controls.Add(this.numericUpDown_PanTilt_XrangeMIN);
			this.groupBox_PanTiltLimits.Controls.Add(this.labelExt_PanTilt_XrangeMIN);
			this.groupBox_PanTiltLimits.Controls.Add(this.labelExt_PanTiltSpace);
			this.groupBox_PanTiltLimits.Location = new System.Drawing.Point(12, 399);
			this.groupBox_PanTiltLimits.Name = "groupBox_PanTiltLimits";
			this.groupBox_PanTiltLimits.Size = new System.Drawing.Size(555, 100);
			this.groupBox_PanTiltLimits.TabIndex = 12;
			this.groupBox_PanTiltLimits.TabStop = false;
			this.groupBox_PanTiltLimits.Text = "PanTiltLimits";
			//
			//textBoxExt_PanTiltSpace
			//
			this.textBoxExt_PanTiltSpace.Location = new System.Drawing.Point(101, 18);
			this.textBoxExt_PanTiltSpace.Name = "textBoxExt_PanTiltSpace";
			this.textBoxExt_PanTiltSpace.ReadOnly = true;
			this.textBoxExt_PanTiltSpace.Size = new System.Drawing.Size(447, 19);
			this.textBoxExt_PanTiltSpace.TabIndex = 13;
			this.textBoxExt_PanTiltSpace.TabStop = false;
			//
			//numericUpDown_PanTilt_YrangeMAX
			//
			this.numericUpDown_PanTilt_YrangeMAX.DecimalPlaces = 3;
			this.numericUpDown_PanTilt_YrangeMAX.Location = new System.Drawing.Point(350, 69);
			this.numericUpDown_PanTilt_YrangeMAX.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.numericUpDown_PanTilt_YrangeMAX.Name = "numericUpDown_PanTilt_YrangeMAX";
			this.numericUpDown_PanTilt_YrangeMAX.Size = new System.Drawing.Size(120, 19);
			this.numericUpDown_PanTilt_YrangeMAX.TabIndex = 17;
			//
			//labelExt_PanTilt_YrangeMAX
			//
			this.labelExt_PanTilt_YrangeMAX.AutoSize = true;
			this.labelExt_PanTilt_YrangeMAX.Location = new System.Drawing.Point(265, 71);
			this.labelExt_PanTilt_YrangeMAX.Name = "labelExt_PanTilt_YrangeMAX";
			this.labelExt_PanTilt_YrangeMAX.Size = new System.Drawing.Size(79, 12);
			this.labelExt_PanTilt_YrangeMAX.TabIndex = 8;
			this.labelExt_PanTilt_YrangeMAX.Text = "YRange(Max) :";
			//
			//numericUpDown_PanTilt_YrangeMIN
			//
			this.numericUpDown_PanTilt_YrangeMIN.DecimalPlaces = 3;
			this.numericUpDown_PanTilt_YrangeMIN.Location = new System.Drawing.Point(101, 69);
			this.numericUpDown_PanTilt_YrangeMIN.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.numericUpDown_PanTilt_YrangeMIN.Name = "numericUpDown_PanTilt_YrangeMIN";
			this.numericUpDown_PanTilt_YrangeMIN.Size = new System.Drawing.Size(120, 19);
			this.numericUpDown_PanTilt_YrangeMIN.TabIndex = 16;
			//
			//numericUpDown_PanTilt_XrangeMAX
			//
			this.numericUpDown_PanTilt_XrangeMAX.DecimalPlaces = 3;
			this.numericUpDown_PanTilt_XrangeMAX.Location = new System.Drawing.Point(350, 44);
			this.numericUpDown_PanTilt_XrangeMAX.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.numericUpDown_PanTilt_XrangeMAX.Name = "numericUpDown_PanTilt_XrangeMAX";
			this.numericUpDown_PanTilt_XrangeMAX.Size = new System.Drawing.Size(120, 19);
			this.numericUpDown_PanTilt_XrangeMAX.TabIndex = 15;
			//
			//labelExt_PanTilt_XrangeMAX
			//
			this.labelExt_PanTilt_XrangeMAX.AutoSize = true;
			this.labelExt_PanTilt_XrangeMAX.Location = new System.Drawing.Point(265, 51);
			this.labelExt_PanTilt_XrangeMAX.Name = "labelExt_PanTilt_XrangeMAX";
			this.labelExt_PanTilt_XrangeMAX.Size = new System.Drawing.Size(79, 12);
			this.labelExt_PanTilt_XrangeMAX.TabIndex = 4;
			this.labelExt_PanTilt_XrangeMAX.Text = "XRange(Max) :";
			//
			//labelExt_PanTilt_YrangeMIN
			//
			this.labelExt_PanTilt_YrangeMIN.AutoSize = true;
			this.labelExt_PanTilt_YrangeMIN.Location = new System.Drawing.Point(16, 71);
			this.labelExt_PanTilt_YrangeMIN.Name = "labelExt_PanTilt_YrangeMIN";
			this.labelExt_PanTilt_YrangeMIN.Size = new System.Drawing.Size(76, 12);
			this.labelExt_PanTilt_YrangeMIN.TabIndex = 6;
			this.labelExt_PanTilt_YrangeMIN.Text = "YRange(Min) :";
			//
			//numericUpDown_PanTilt_XrangeMIN
			//
			this.numericUpDown_PanTilt_XrangeMIN.DecimalPlaces = 3;
			this.numericUpDown_PanTilt_XrangeMIN.Location = new System.Drawing.Point(101, 44);
			this.numericUpDown_PanTilt_XrangeMIN.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.numericUpDown_PanTilt_XrangeMIN.Name = "numericUpDown_PanTilt_XrangeMIN";
			this.numericUpDown_PanTilt_XrangeMIN.Size = new System.Drawing.Size(120, 19);
			this.numericUpDown_PanTilt_XrangeMIN.TabIndex = 14;
			//
			//labelExt_PanTilt_XrangeMIN
			//
			this.labelExt_PanTilt_XrangeMIN.AutoSize = true;
			this.labelExt_PanTilt_XrangeMIN.Location = new System.Drawing.Point(16, 46);
			this.labelExt_PanTilt_XrangeMIN.Name = "labelExt_PanTilt_XrangeMIN";
			this.labelExt_PanTilt_XrangeMIN.Size = new System.Drawing.Size(76, 12);
			this.labelExt_PanTilt_XrangeMIN.TabIndex = 2;
			this.labelExt_PanTilt_XrangeMIN.Text = "XRange(Min) :";
			//
			//labelExt_PanTiltSpace
			//
			this.labelExt_PanTiltSpace.AutoSize = true;
			this.labelExt_PanTiltSpace.Location = new System.Drawing.Point(16, 21);
			this.labelExt_PanTiltSpace.Name = "labelExt_PanTiltSpace";
			this.labelExt_PanTiltSpace.Size = new System.Drawing.Size(64, 12);
			this.labelExt_PanTiltSpace.TabIndex = 0;
			this.labelExt_PanTiltSpace.Text = "space URI :";
			//
			//groupBox_ZoomLimits
			//
			this.groupBox_ZoomLimits.Controls.Add(this.textBoxExt_ZoomSpace);
			this.groupBox_ZoomLimits.Controls.Add(this.numericUpDown_Zoom_XrangeMAX);
			this.groupBox_ZoomLimits.Controls.Add(this.labelExt_Zoom_XrangeMAX);
			this.groupBox_ZoomLimits.Controls.Add(this.numericUpDown_Zoom_XrangeMIN);
			this.groupBox_ZoomLimits.Controls.Add(this.labelExt_Zoom_XrangeMIN);
			this.groupBox_ZoomLimits.Controls.Add(this.labelExt_ZoomSpace);
			this.groupBox_ZoomLimits.Location = new System.Drawing.Point(12, 505);
			this.groupBox_ZoomLimits.Name = "groupBox_ZoomLimits";
			this.groupBox_ZoomLimits.Size = new System.Drawing.Size(555, 70);
			this.groupBox_ZoomLimits.TabIndex = 18;
			this.groupBox_ZoomLimits.TabStop = false;
			this.groupBox_ZoomLimits.Text = "ZoomLimits";
			//
			//textBoxExt_ZoomSpace
			//
			this.textBoxExt_ZoomSpace.Location = new System.Drawing.Point(101, 18);
			this.textBoxExt_ZoomSpace.Name = "textBoxExt_ZoomSpace";
			this.textBoxExt_ZoomSpace.ReadOnly = true;
			this.textBoxExt_ZoomSpace.Size = new System.Drawing.Size(447, 19);
			this.textBoxExt_ZoomSpace.TabIndex = 19;
			this.textBoxExt_ZoomSpace.TabStop = false;
			//
			//numericUpDown_Zoom_XrangeMAX
			//
			this.numericUpDown_Zoom_XrangeMAX.DecimalPlaces = 3;
			this.numericUpDown_Zoom_XrangeMAX.Location = new System.Drawing.Point(350, 44);
			this.numericUpDown_Zoom_XrangeMAX.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.numericUpDown_Zoom_XrangeMAX.Name = "numericUpDown_Zoom_XrangeMAX";
			this.numericUpDown_Zoom_XrangeMAX.Size = new System.Drawing.Size(120, 19);
			this.numericUpDown_Zoom_XrangeMAX.TabIndex = 21;
			//
			//labelExt_Zoom_XrangeMAX
			//
			this.labelExt_Zoom_XrangeMAX.AutoSize = true;
			this.labelExt_Zoom_XrangeMAX.Location = new System.Drawing.Point(265, 46);
			this.labelExt_Zoom_XrangeMAX.Name = "labelExt_Zoom_XrangeMAX";
			this.labelExt_Zoom_XrangeMAX.Size = new System.Drawing.Size(79, 12);
			this.labelExt_Zoom_XrangeMAX.TabIndex = 4;
			this.labelExt_Zoom_XrangeMAX.Text = "XRange(Max) :";
			//
			//numericUpDown_Zoom_XrangeMIN
			//
			this.numericUpDown_Zoom_XrangeMIN.DecimalPlaces = 3;
			this.numericUpDown_Zoom_XrangeMIN.Location = new System.Drawing.Point(101, 44);
			this.numericUpDown_Zoom_XrangeMIN.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.numericUpDown_Zoom_XrangeMIN.Name = "numericUpDown_Zoom_XrangeMIN";
			this.numericUpDown_Zoom_XrangeMIN.Size = new System.Drawing.Size(120, 19);
			this.numericUpDown_Zoom_XrangeMIN.TabIndex = 20;
			//
			//labelExt_Zoom_XrangeMIN
			//
			this.labelExt_Zoom_XrangeMIN.AutoSize = true;
			this.labelExt_Zoom_XrangeMIN.Location = new System.Drawing.Point(16, 46);
			this.labelExt_Zoom_XrangeMIN.Name = "labelExt_Zoom_XrangeMIN";
			this.labelExt_Zoom_XrangeMIN.Size = new System.Drawing.Size(76, 12);
			this.labelExt_Zoom_XrangeMIN.TabIndex = 2;
			this.labelExt_Zoom_XrangeMIN.Text = "XRange(Min) :";
			//
			//labelExt_ZoomSpace
			//
			this.labelExt_ZoomSpace.AutoSize = true;
			this.labelExt_ZoomSpace.Location = new System.Drawing.Point(16, 21);
			this.labelExt_ZoomSpace.Name = "labelExt_ZoomSpace";
			this.labelExt_ZoomSpace.Size = new System.Drawing.Size(64, 12);
			this.labelExt_ZoomSpace.TabIndex = 0;
			this.labelExt_ZoomSpace.Text = "space URI :";
			//
			//button_OK
			//
			this.button_OK.Location = new System.Drawing.Point(411, 581);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75, 23);
			this.button_OK.TabIndex = 22;
			this.button_OK.Text = "Update";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			//
			//button_Cancel
			//
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(492, 581);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(75, 23);
			this.button_Cancel.TabIndex = 23;
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			//
			//editControl_ConfigurationEntity1
			//
			this.editControl_ConfigurationEntity1.Location = new System.Drawing.Point(12, 12);
			this.editControl_ConfigurationEntity1.Name = "editControl_ConfigurationEntity1";
			this.editControl_ConfigurationEntity1.Size = new System.Drawing.Size(511, 95);
			this.editControl_ConfigurationEntity1.TabIndex = 0;
			this.editControl_ConfigurationEntity1.Text_Name = "";
			this.editControl_ConfigurationEntity1.Text_token = "";
			this.editControl_ConfigurationEntity1.Text_UseCount = "";
			//
			//groupBox_PTZSpaces
			//
			this.groupBox_PTZSpaces.Controls.Add(this.tabControl1);
			this.groupBox_PTZSpaces.Location = new System.Drawing.Point(12, 219);
			this.groupBox_PTZSpaces.Name = "groupBox_PTZSpaces";
			this.groupBox_PTZSpaces.Size = new System.Drawing.Size(555, 149);
			this.groupBox_PTZSpaces.TabIndex = 3;
			this.groupBox_PTZSpaces.TabStop = false;
			this.groupBox_PTZSpaces.Text = "PTZ Spaces";
			//
			//tabControl1
			//
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(3, 15);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(549, 131);
			this.tabControl1.TabIndex = 4;
			//
			//tabPage1
			//
			this.tabPage1.Controls.Add(this.labelExt_DefaultAbsolutePantTiltPositionSpace);
			this.tabPage1.Controls.Add(this.textBoxExt_DefaultAbsolutePantTiltPositionSpace);
			this.tabPage1.Controls.Add(this.labelExt_DefaultAbsoluteZoomPositionSpace);
			this.tabPage1.Controls.Add(this.textBoxExt_DefaultAbsoluteZoomPositionSpace);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(541, 105);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Absolute Position Spaces";
			this.tabPage1.UseVisualStyleBackColor = true;
			//
			//tabPage2
			//
			this.tabPage2.Controls.Add(this.labelExt_DefaultRelativePanTiltTranslationSpace);
			this.tabPage2.Controls.Add(this.textBoxExt_DefaultRelativePanTiltTranslationSpace);
			this.tabPage2.Controls.Add(this.labelExt_DefaultRelativeZoomTranslationSpace);
			this.tabPage2.Controls.Add(this.textBoxExt_DefaultRelativeZoomTranslationSpace);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(541, 105);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Relative Translation Spaces";
			this.tabPage2.UseVisualStyleBackColor = true;
			//
			//tabPage3
			//
			this.tabPage3.Controls.Add(this.labelExt_DefaultContinuousPanTiltVelocitySpace);
			this.tabPage3.Controls.Add(this.textBoxExt_DefaultContinuousPanTiltVelocitySpace);
			this.tabPage3.Controls.Add(this.labelExt_DefaultContinuousZoomVelocitySpace);
			this.tabPage3.Controls.Add(this.textBoxExt_DefaultContinuousZoomVelocitySpace);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(541, 105);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Continuous Velocity Spaces";
			this.tabPage3.UseVisualStyleBackColor = true;
			//
			//Edit_PTZForm
			//
			this.ClientSize = new System.Drawing.Size(579, 609);
			this.Controls.Add(this.groupBox_PTZSpaces);
			this.Controls.Add(this.editControl_ConfigurationEntity1);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.groupBox_ZoomLimits);
			this.Controls.Add(this.groupBox_PanTiltLimits);
			this.Controls.Add(this.numericUpDown_DefaultPTZTimeout);
			this.Controls.Add(this.labelExt_DefaultPTZTimeout);
			this.Controls.Add(this.groupBox_NodeToken);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Edit_PTZForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Edit PTZConfiguration";
			this.groupBox_NodeToken.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DefaultPTZTimeout)).EndInit();
			this.groupBox_PanTiltLimits.ResumeLayout(false);
			this.groupBox_PanTiltLimits.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PanTilt_YrangeMAX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PanTilt_YrangeMIN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PanTilt_XrangeMAX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PanTilt_XrangeMIN)).EndInit();
			this.groupBox_ZoomLimits.ResumeLayout(false);
			this.groupBox_ZoomLimits.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Zoom_XrangeMAX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Zoom_XrangeMIN)).EndInit();
			this.groupBox_PTZSpaces.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
