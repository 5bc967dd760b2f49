/*
 * A dialog that shows one audio source configuration and lets the user change only its name,
 * through the shared entity control. It also shows the source token and the matching device audio
 * source as a tree. The constructor stores its inputs and runs InitWord, InitOptionsLimit and
 * InitParam in turn. The OK button calls UpdateAudioSourceConfiguration, which sends the
 * configuration only when the name changed, rereads the device's list into the shared DeviceInfo
 * and keeps the entry with the same token for NewConf.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ONVIFConfigurationTool.Common;

namespace ONVIFConfigurationTool
{
	public class Edit_AudioSourceForm : CommonForm
	{
		private DeviceInfo _deviceinfo;
		private ProfileItem _selectedProfile;
		private AudioSourceConfigurationItem _selectedAudioSourceConfiguration;
		private ONVIF.MediaService.MediaClient _mediaclient;

		/// <summary>
		/// True only when the last OK press found a changed name; it is set before the device call.
		/// </summary>
		private bool _isUpdated;
		/// <summary>
		/// Stays null when the name was unchanged or when no reread configuration has the sent
		/// token.
		/// </summary>
		private ONVIF.ONVIF_Schema.AudioSourceConfiguration _newconf;

		public bool IsUpdated { get { return _isUpdated; } }
		public ONVIF.ONVIF_Schema.AudioSourceConfiguration NewConf { get { return _newconf; } }

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox_SourceToken;
		private System.Windows.Forms.TreeView treeView_AudioSource;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;
		private ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity editControl_ConfigurationEntity1;

		/// <summary>
		/// Leaves the dialog open when the update fails, so the user can retry or cancel.
		/// </summary>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
			if(UpdateAudioSourceConfiguration())
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		public Edit_AudioSourceForm(DeviceInfo deviceinfo, ProfileItem selectedProfile, AudioSourceConfigurationItem selectedAudioSourceConfiguration, ONVIF.MediaService.MediaClient mediaclient)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			_deviceinfo = deviceinfo;
			_selectedProfile = selectedProfile;
			_selectedAudioSourceConfiguration = selectedAudioSourceConfiguration;
			_mediaclient = mediaclient;
			_isUpdated = false;

			InitMyComponent();
		}

		private void InitMyComponent()
		{
			InitWord();
			InitOptionsLimit();
			InitParam();
		}
		
		private void InitWord()
		{
			this.Text = TextFormatMgr.GetWord(WordId.Form_EditAudioSourceConfiguration);
			button_OK.Text = TextFormatMgr.GetWord(WordId.Button_Update);
			button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);
		}

		/// <summary>
		/// Empty, so the form applies no limits from device options.
		/// </summary>
		private void InitOptionsLimit()
		{
		}

		/// <summary>
		/// Throws ArgumentNullException for a missing input, a null configuration or an empty
		/// SourceToken; nothing catches it, so it leaves the constructor.
		/// </summary>
		private void InitParam()
		{
			if (_deviceinfo == null || _selectedProfile == null || _selectedAudioSourceConfiguration == null)
			{
				throw new ArgumentNullException();
			}

			var conf = _selectedAudioSourceConfiguration.AudioSourceConfiguration;
			if(conf == null)
			{
				throw new ArgumentNullException();
			}

			editControl_ConfigurationEntity1.UpdateConfigurationEntity(conf);

			if (string.IsNullOrEmpty(conf.SourceToken))
			{
				throw new ArgumentNullException();
			}
			groupBox_SourceToken.Text = TextFormatMgr.GetSepWord(WordId.SourceToken, conf.SourceToken);

			// Case-sensitive search by token; with a null list or no match, null goes to
			// TreeNodeMgr.
			ONVIF.ONVIF_Schema.AudioSource audioSource = null;
			if(_deviceinfo.AudioSourceList != null)
			{
				foreach (var audio in _deviceinfo.AudioSourceList)
				{
					if (string.Compare(audio.token, conf.SourceToken) == 0)
					{
						audioSource = audio;
						break;
					}
				}
			}
			var node = TreeNodeMgr.GetAudioSouceNode(audioSource, WordId.AudioSource);
			if(node != null)
			{
				node.Expand();
			}
			// Clearing first leaves exactly one root node in the tree.
			treeView_AudioSource.Nodes.Clear();
			treeView_AudioSource.Nodes.Add(node);		}

		/// <summary>
		/// Returns true whenever no exception escaped, even when no device call was made. The three
		/// catch blocks log the error and show boxes 01, 02 and 08 respectively, and the last one
		/// logs the error as a web service error.
		/// </summary>
		private bool UpdateAudioSourceConfiguration()
		{
			bool ret = false;

			ONVIF.ONVIF_Schema.AudioSourceConfiguration newconf = null;
			try
			{
				_isUpdated = GetNewAudioSouceConfiguration(out newconf);
				if (_isUpdated)
				{
					if (newconf != null)
					{
						ExceptionMgr.WriteLogMSG("Update AudioSourceConfiguration:" + newconf.Name);
					}

					_mediaclient.SetAudioSourceConfiguration(newconf, true);

					// Overwrites the shared device info list with the device's current
					// configurations before the matching entry is picked out.
					_deviceinfo.AudioSourceConfigurationList = _mediaclient.GetAudioSourceConfigurations();
					if (_deviceinfo.AudioSourceConfigurationList != null)
					{
						foreach (var conf in _deviceinfo.AudioSourceConfigurationList)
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
		/// Only the name counts as a change, and SourceToken is copied from the original. For
		/// example, renaming "A" to "B" returns true, while keeping "A" returns false and the
		/// device is not called.
		/// </summary>
		private bool GetNewAudioSouceConfiguration(out ONVIF.ONVIF_Schema.AudioSourceConfiguration newconf)
		{
			bool ret = false;

			var conf = _selectedAudioSourceConfiguration.AudioSourceConfiguration;
			if (conf == null)
			{
				throw new ArgumentNullException();
			}

			newconf = new ONVIF.ONVIF_Schema.AudioSourceConfiguration();
			editControl_ConfigurationEntity1.SetConfigurationEntity(newconf);
			if (string.Compare(newconf.Name, conf.Name) != 0)
			{
				ret = true;
			}

			newconf.SourceToken = conf.SourceToken;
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
			this.groupBox_SourceToken = new System.Windows.Forms.GroupBox();
			this.treeView_AudioSource = new System.Windows.Forms.TreeView();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.editControl_ConfigurationEntity1 = new ONVIFConfigurationTool.Common.EditControl_ConfigurationEntity();
			this.groupBox_SourceToken.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_SourceToken
			// 
			this.groupBox_SourceToken.Controls.Add(this.treeView_AudioSource);
			this.groupBox_SourceToken.Location = new System.Drawing.Point(12, 113);
			this.groupBox_SourceToken.Name = "groupBox_SourceToken";
			this.groupBox_SourceToken.Size = new System.Drawing.Size(511, 69);
			this.groupBox_SourceToken.TabIndex = 1;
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
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(367, 188);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75, 23);
			this.button_OK.TabIndex = 3;
			this.button_OK.Text = "Update";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(448, 188);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(75, 23);
			this.button_Cancel.TabIndex = 4;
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
			// Edit_AudioSourceForm
			// 
			this.ClientSize = new System.Drawing.Size(534, 215);
			this.Controls.Add(this.editControl_ConfigurationEntity1);
			this.Controls.Add(this.groupBox_SourceToken);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Edit_AudioSourceForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Edit AudioSourceConfiguration";
			this.groupBox_SourceToken.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
