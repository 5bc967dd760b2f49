/*
 * A dialog that shows one audio output configuration of a device, lets the user change its name
 * through the shared entity control and its output level through a track bar, and sends the change
 * to the device through the media client. The constructor stores its inputs and then runs
 * InitWord, InitOptionsLimit and InitParam in that order. The OK button calls
 * UpdateAudioOutputConfiguration, which builds a new configuration and sends it only when the name
 * or level changed. It then rereads the device's list into the shared DeviceInfo and keeps the
 * matching entry for NewConf. Callers read IsUpdated and NewConf after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ONVIFConfigurationTool.Common;

namespace ONVIFConfigurationTool
{
	public class Edit_AudioOutputForm : CommonForm
	{
		private DeviceInfo _deviceinfo;
		private ProfileItem _selectedProfile;
		private AudioOutputConfigurationItem _selectedAudioOutputConfiguration;
		private ONVIF.MediaService.MediaClient _mediaclient;

		/// <summary>
		/// Set from the change check before the device call, so it is true only when the last OK
		/// press found a changed name or level.
		/// </summary>
		private bool _isUpdated;
		/// <summary>
		/// Stays null when nothing changed or when no reread configuration carries the sent token.
		/// </summary>
		private ONVIF.ONVIF_Schema.AudioOutputConfiguration _newconf;

		public bool IsUpdated { get { return _isUpdated; } }
		public ONVIF.ONVIF_Schema.AudioOutputConfiguration NewConf { get { return _newconf; } }

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox_OutputToken;
		private System.Windows.Forms.TreeView treeView_AudioOutput;
		private ONVIFConfigurationTool.Common.TextBoxExt textBoxExt_SendPrimacy;
		private ONVIFConfigurationTool.Common.LabelExt labelExt_SendPrimacy;
		private System.Windows.Forms.GroupBox groupBox_OutputLevel;
		private ONVIFConfigurationTool.Common.LabelExt labelExt_OutputLevelMAX;
		private ONVIFConfigurationTool.Common.LabelExt labelExt_OutputLebel_Min;
		private System.Windows.Forms.TrackBar trackBar_OutputLevel;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;
		private ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity editControl_ConfigurationEntity1;
		private ONVIFConfigurationTool.Common.LabelExt labelExt_OutputLevel_MaxValue;
		private ONVIFConfigurationTool.Common.LabelExt labelExt_OutputLevel_MinValue;

		/// <summary>
		/// Keeps the group box caption in step with the slider; Invoke moves the work to the UI
		/// thread when the event is raised from another thread.
		/// </summary>
		private void trackBar_OutputLevel_ValueChanged(object sender, System.EventArgs e)
		{
			MethodInvoker action = ( () => { 
				int level = trackBar_OutputLevel.Value;
				groupBox_OutputLevel.Text = TextFormatMgr.GetSepWord(WordId.OutputLevel, level.ToString());
			} );

			if (InvokeRequired)
			{
				Invoke(action);
				return;
			}

			action();
		}

		/// <summary>
		/// DialogResult is set only on success; on failure the dialog stays open so the user can
		/// retry or cancel.
		/// </summary>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
			if(UpdateAudioOutputConfiguration())
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		public Edit_AudioOutputForm(DeviceInfo deviceinfo, ProfileItem selectedProfile, AudioOutputConfigurationItem selectedAudioOutputConfiguration, ONVIF.MediaService.MediaClient mediaclient)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			_deviceinfo = deviceinfo;
			_selectedProfile = selectedProfile;
			_selectedAudioOutputConfiguration = selectedAudioOutputConfiguration;
			_mediaclient = mediaclient;
			_isUpdated = false;

			InitMyComponent();
		}

		/// <summary>
		/// InitOptionsLimit must run before InitParam, because InitParam checks the stored level
		/// against the track bar's Minimum and Maximum, and those still hold the designer range of
		/// 1 to 3 until the device range is applied.
		/// </summary>
		private void InitMyComponent()
		{
			InitWord();
			InitOptionsLimit();
			InitParam();
		}
		
		private void InitWord()
		{
			this.Text = TextFormatMgr.GetWord(WordId.Form_EditAudioOutputConfiguration);
			labelExt_SendPrimacy.Text = TextFormatMgr.GetLabelWord(WordId.SendPrimacy);
			labelExt_OutputLebel_Min.Text = TextFormatMgr.GetWord(WordId.Large_MIN);
			labelExt_OutputLevelMAX.Text = TextFormatMgr.GetWord(WordId.Large_MAX);
			button_OK.Text = TextFormatMgr.GetWord(WordId.Button_Update);
			button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);
		}

		/// <summary>
		/// Throws ArgumentNullException when any input or the OutputLevelRange is missing; nothing
		/// here catches it, so it leaves the constructor.
		/// </summary>
		private void InitOptionsLimit()
		{
			if (_deviceinfo == null || _deviceinfo.AudioOutputConfigurationOptions == null || _selectedProfile == null || _selectedAudioOutputConfiguration == null)
			{
				throw new ArgumentNullException();
			}

			var options = _deviceinfo.AudioOutputConfigurationOptions;
			if (options.OutputLevelRange == null)
			{
				throw new ArgumentNullException();
			}
				trackBar_OutputLevel.Minimum = options.OutputLevelRange.Min;
				labelExt_OutputLevel_MinValue.Text = trackBar_OutputLevel.Minimum.ToString();
				trackBar_OutputLevel.Maximum = options.OutputLevelRange.Max;
				labelExt_OutputLevel_MaxValue.Text = trackBar_OutputLevel.Maximum.ToString();
		}

		private void InitParam()
		{
			if (_deviceinfo == null || _selectedProfile == null || _selectedAudioOutputConfiguration == null)
			{
				throw new ArgumentNullException();
			}

			var conf = _selectedAudioOutputConfiguration.AudioOutputConfiguration;
			if(conf == null)
			{
				throw new ArgumentNullException();
			}

			// The entity control gets the current configuration here, and
			// GetNewAudioOutputConfiguration later reads the edited values back from it.
			editControl_ConfigurationEntity1.UpdateConfigurationEntity(conf);

			if (string.IsNullOrEmpty(conf.OutputToken))
			{
				throw new ArgumentNullException();
			}
			groupBox_OutputToken.Text = TextFormatMgr.GetSepWord(WordId.OutputToken, conf.OutputToken);

			// Case-sensitive search by token; when the list is null or no token matches, null is
			// passed on to TreeNodeMgr.
			ONVIF.ONVIF_Schema.AudioOutput audioOutput = null;
			if(_deviceinfo.AudioOutputList != null)
			{
				foreach (var audio in _deviceinfo.AudioOutputList)
				{
					if (string.Compare(audio.token, conf.OutputToken) == 0)
					{
						audioOutput = audio;
						break;
					}
				}
			}
			var node = TreeNodeMgr.GetAudioOutputNode(audioOutput, WordId.AudioOutput);
			if(node != null)
			{
				node.Expand();
			}
			// Clearing first leaves exactly one root node in the tree.
			treeView_AudioOutput.Nodes.Clear();
			treeView_AudioOutput.Nodes.Add(node);

			// Shown read-only; GetNewAudioOutputConfiguration copies the original SendPrimacy, so
			// this text never reaches the device.
			textBoxExt_SendPrimacy.Text = conf.SendPrimacy;

			// A stored level outside the device range falls back to Minimum: with a range of
			// 0..100 and a stored 150, the slider shows 0, and pressing OK sends 0 as a change
			// because 0 differs from 150.
			if(trackBar_OutputLevel.Minimum <= conf.OutputLevel && conf.OutputLevel <= trackBar_OutputLevel.Maximum)
			{
				trackBar_OutputLevel.Value = conf.OutputLevel;
			}
			else
			{
				trackBar_OutputLevel.Value = trackBar_OutputLevel.Minimum;
			}
			// Set here as well because ValueChanged is not raised when the assigned Value equals
			// the current one.
			groupBox_OutputLevel.Text = TextFormatMgr.GetSepWord(WordId.OutputLevel, trackBar_OutputLevel.Value.ToString());
		}

		/// <summary>
		/// Returns true whenever no exception escaped, including when nothing changed and no device
		/// call was made. ArgumentNullException shows box 01, ArgumentOutOfRangeException shows box
		/// 02, and any other exception is logged as a web service error and shows box 08.
		/// </summary>
		private bool UpdateAudioOutputConfiguration()
		{
			bool ret = false;

			ONVIF.ONVIF_Schema.AudioOutputConfiguration newconf = null;
			try
			{
				_isUpdated = GetNewAudioOutputConfiguration(out newconf);
				if (_isUpdated)
				{
					if (newconf != null)
					{
						ExceptionMgr.WriteLogMSG("Update AudioOutputConfiguration:" + newconf.Name);
					}

					_mediaclient.SetAudioOutputConfiguration(newconf, true);

					// Replaces the shared device info list so the caller sees the device's current
					// state. The entry with the sent token becomes NewConf.
					_deviceinfo.AudioOutputConfigurationList = _mediaclient.GetAudioOutputConfigurations();
					if (_deviceinfo.AudioOutputConfigurationList != null)
					{
						foreach (var conf in _deviceinfo.AudioOutputConfigurationList)
						{
							if (conf != null && (string.Compare(conf.token, newconf.token) == 0))
							{
								_newconf = conf;
								break;
							}
						}
					}
				}

				ret = true;
			}
			catch (ArgumentNullException exp)
			{
				ExceptionMgr.WriteLogException(exp);
				MSGBoxCtrl.ShowMessageBox01();
			}
			catch (ArgumentOutOfRangeException exp)
			{
				ExceptionMgr.WriteLogException(exp);
				MSGBoxCtrl.ShowMessageBox02();
			}
			catch (Exception exp)
			{
				ExceptionMgr.WriteLogWSException(exp);
				MSGBoxCtrl.ShowMessageBox08();
			}

			return ret;
		}

		/// <summary>
		/// Reports a change when the name from the entity control or the slider level differs from
		/// the original. For example, with the same name, an original level of 5 and a slider value
		/// of 7, it returns true. The output token and SendPrimacy are always copied unchanged.
		/// </summary>
		private bool GetNewAudioOutputConfiguration(out ONVIF.ONVIF_Schema.AudioOutputConfiguration newconf)
		{
			bool ret = false;

			var conf = _selectedAudioOutputConfiguration.AudioOutputConfiguration;
			if (conf == null)
			{
				throw new ArgumentNullException();
			}

			newconf = new ONVIF.ONVIF_Schema.AudioOutputConfiguration();
			editControl_ConfigurationEntity1.SetConfigurationEntity(newconf);
			if (string.Compare(newconf.Name, conf.Name) != 0)
			{
				ret = true;
			}

			newconf.OutputToken = conf.OutputToken;
			newconf.SendPrimacy = conf.SendPrimacy;
			newconf.OutputLevel = trackBar_OutputLevel.Value;
			if(newconf.OutputLevel != conf.OutputLevel)
			{
				ret = true;
			}

			return ret;
		}
		
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox_OutputLevel = new System.Windows.Forms.GroupBox();
			this.labelExt_OutputLevel_MaxValue = new ONVIFConfigurationTool.Common.LabelExt();
			this.labelExt_OutputLevel_MinValue = new ONVIFConfigurationTool.Common.LabelExt();
			this.labelExt_OutputLevelMAX = new ONVIFConfigurationTool.Common.LabelExt();
			this.labelExt_OutputLebel_Min = new ONVIFConfigurationTool.Common.LabelExt();
			this.trackBar_OutputLevel = new System.Windows.Forms.TrackBar();
			this.textBoxExt_SendPrimacy = new ONVIFConfigurationTool.Common.TextBoxExt();
			this.labelExt_SendPrimacy = new ONVIFConfigurationTool.Common.LabelExt();
			this.groupBox_OutputToken = new System.Windows.Forms.GroupBox();
			this.treeView_AudioOutput = new System.Windows.Forms.TreeView();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.editControl_ConfigurationEntity1 = new ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity();
			this.groupBox_OutputLevel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_OutputLevel)).BeginInit();
			this.groupBox_OutputToken.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_OutputLevel
			// 
			this.groupBox_OutputLevel.Controls.Add(this.labelExt_OutputLevel_MaxValue);
			this.groupBox_OutputLevel.Controls.Add(this.labelExt_OutputLevel_MinValue);
			this.groupBox_OutputLevel.Controls.Add(this.labelExt_OutputLevelMAX);
			this.groupBox_OutputLevel.Controls.Add(this.labelExt_OutputLebel_Min);
			this.groupBox_OutputLevel.Controls.Add(this.trackBar_OutputLevel);
			this.groupBox_OutputLevel.Location = new System.Drawing.Point(12, 213);
			this.groupBox_OutputLevel.Name = "groupBox_OutputLevel";
			this.groupBox_OutputLevel.Size = new System.Drawing.Size(189, 90);
			this.groupBox_OutputLevel.TabIndex = 4;
			this.groupBox_OutputLevel.TabStop = false;
			this.groupBox_OutputLevel.Text = "OutputLevel : XXX";
			// 
			// labelExt_OutputLevel_MaxValue
			// 
			this.labelExt_OutputLevel_MaxValue.AutoSize = true;
			this.labelExt_OutputLevel_MaxValue.Location = new System.Drawing.Point(154, 69);
			this.labelExt_OutputLevel_MaxValue.Name = "labelExt_OutputLevel_MaxValue";
			this.labelExt_OutputLevel_MaxValue.Size = new System.Drawing.Size(26, 12);
			this.labelExt_OutputLevel_MaxValue.TabIndex = 4;
			this.labelExt_OutputLevel_MaxValue.Text = "YYY";
			// 
			// labelExt_OutputLevel_MinValue
			// 
			this.labelExt_OutputLevel_MinValue.AutoSize = true;
			this.labelExt_OutputLevel_MinValue.Location = new System.Drawing.Point(7, 69);
			this.labelExt_OutputLevel_MinValue.Name = "labelExt_OutputLevel_MinValue";
			this.labelExt_OutputLevel_MinValue.Size = new System.Drawing.Size(26, 12);
			this.labelExt_OutputLevel_MinValue.TabIndex = 3;
			this.labelExt_OutputLevel_MinValue.Text = "XXX";
			// 
			// labelExt_OutputLevelMAX
			// 
			this.labelExt_OutputLevelMAX.AutoSize = true;
			this.labelExt_OutputLevelMAX.Location = new System.Drawing.Point(154, 24);
			this.labelExt_OutputLevelMAX.Name = "labelExt_OutputLevelMAX";
			this.labelExt_OutputLevelMAX.Size = new System.Drawing.Size(29, 12);
			this.labelExt_OutputLevelMAX.TabIndex = 2;
			this.labelExt_OutputLevelMAX.Text = "MAX";
			// 
			// labelExt_OutputLebel_Min
			// 
			this.labelExt_OutputLebel_Min.AutoSize = true;
			this.labelExt_OutputLebel_Min.Location = new System.Drawing.Point(6, 24);
			this.labelExt_OutputLebel_Min.Name = "labelExt_OutputLebel_Min";
			this.labelExt_OutputLebel_Min.Size = new System.Drawing.Size(25, 12);
			this.labelExt_OutputLebel_Min.TabIndex = 1;
			this.labelExt_OutputLebel_Min.Text = "MIN";
			// 
			// trackBar_OutputLevel
			// 
			this.trackBar_OutputLevel.LargeChange = 1;
			this.trackBar_OutputLevel.Location = new System.Drawing.Point(6, 36);
			this.trackBar_OutputLevel.Maximum = 3;
			this.trackBar_OutputLevel.Minimum = 1;
			this.trackBar_OutputLevel.Name = "trackBar_OutputLevel";
			this.trackBar_OutputLevel.Size = new System.Drawing.Size(177, 45);
			this.trackBar_OutputLevel.TabIndex = 5;
			this.trackBar_OutputLevel.Value = 2;
			this.trackBar_OutputLevel.ValueChanged += new System.EventHandler(this.trackBar_OutputLevel_ValueChanged);
			// 
			// textBoxExt_SendPrimacy
			// 
			this.textBoxExt_SendPrimacy.Location = new System.Drawing.Point(102, 188);
			this.textBoxExt_SendPrimacy.Name = "textBoxExt_SendPrimacy";
			this.textBoxExt_SendPrimacy.ReadOnly = true;
			this.textBoxExt_SendPrimacy.Size = new System.Drawing.Size(418, 19);
			this.textBoxExt_SendPrimacy.TabIndex = 3;
			this.textBoxExt_SendPrimacy.TabStop = false;
			// 
			// labelExt_SendPrimacy
			// 
			this.labelExt_SendPrimacy.AutoSize = true;
			this.labelExt_SendPrimacy.Location = new System.Drawing.Point(19, 191);
			this.labelExt_SendPrimacy.Name = "labelExt_SendPrimacy";
			this.labelExt_SendPrimacy.Size = new System.Drawing.Size(77, 12);
			this.labelExt_SendPrimacy.TabIndex = 1;
			this.labelExt_SendPrimacy.Text = "SendPrimacy :";
			// 
			// groupBox_OutputToken
			// 
			this.groupBox_OutputToken.Controls.Add(this.treeView_AudioOutput);
			this.groupBox_OutputToken.Location = new System.Drawing.Point(12, 113);
			this.groupBox_OutputToken.Name = "groupBox_OutputToken";
			this.groupBox_OutputToken.Size = new System.Drawing.Size(511, 69);
			this.groupBox_OutputToken.TabIndex = 1;
			this.groupBox_OutputToken.TabStop = false;
			this.groupBox_OutputToken.Text = "OutputToken : XXX";
			// 
			// treeView_AudioOutput
			// 
			this.treeView_AudioOutput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView_AudioOutput.Location = new System.Drawing.Point(3, 15);
			this.treeView_AudioOutput.Name = "treeView_AudioOutput";
			this.treeView_AudioOutput.Size = new System.Drawing.Size(505, 51);
			this.treeView_AudioOutput.TabIndex = 2;
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(367, 309);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75, 23);
			this.button_OK.TabIndex = 6;
			this.button_OK.Text = "Update";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(448, 309);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(75, 23);
			this.button_Cancel.TabIndex = 7;
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			// 
			// editControl_ConfigurationEntity1
			// 
			this.editControl_ConfigurationEntity1.Location = new System.Drawing.Point(12, 12);
			this.editControl_ConfigurationEntity1.Name = "editControl_ConfigurationEntity1";
			this.editControl_ConfigurationEntity1.Size = new System.Drawing.Size(511, 95);
			this.editControl_ConfigurationEntity1.TabIndex = 0;
			this.editControl_ConfigurationEntity1.Text_Name = "";
			this.editControl_ConfigurationEntity1.Text_token = "";
			this.editControl_ConfigurationEntity1.Text_UseCount = "";
			// 
			// Edit_AudioOutputForm
			// 
			this.ClientSize = new System.Drawing.Size(534, 338);
			this.Controls.Add(this.editControl_ConfigurationEntity1);
			this.Controls.Add(this.groupBox_OutputLevel);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.textBoxExt_SendPrimacy);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.labelExt_SendPrimacy);
			this.Controls.Add(this.groupBox_OutputToken);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Edit_AudioOutputForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Edit AudioOutputConfiguration";
			this.groupBox_OutputLevel.ResumeLayout(false);
			this.groupBox_OutputLevel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_OutputLevel)).EndInit();
			this.groupBox_OutputToken.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
