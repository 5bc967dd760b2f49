/*
 * Edits one metadata configuration in a dialog. The constructor fills the controls from the
 * selected configuration and from the device's event topics. Update then builds a new
 * configuration from the controls, compares it field by field with the original, and sends it to
 * the device only when something differs. Event topics are flattened from the device's topic-set
 * XML into slash-separated paths, offered in a combo box after None and All entries. A disabled
 * multicast is stored as IPv4 0.0.0.0. Errors raised as ArgumentNullException or
 * ArgumentOutOfRangeException during Update become message boxes, and the caller then reads
 * IsUpdated and NewConf.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using ONVIF.WS_Notification;
using ONVIF.ONVIF_Schema;
using ONVIF.Media2Service;
using ONVIFConfigurationTool.Common;

namespace ONVIFConfigurationTool
{
	public partial class Edit_MetadataFormT : CommonForm
	{
		/// <summary>
		/// Joins parent and child element names when a topic tree is flattened into one expression
		/// string.
		/// </summary>
		public const string TOPIC_SEP = "/";

		/// <summary>
		/// Local name that marks a topic element as a leaf; an element whose first child has this
		/// name becomes a selectable topic.
		/// </summary>
		public const string TOPIC_MESSAGEDESCRIPTION = "MessageDescription";

		/// <summary>
		/// Dialect URI written into the filter only when a specific topic, rather than All or None,
		/// is chosen.
		/// </summary>
		public const string TOPIC_DIALECT = "http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet";

		/// <summary>
		/// Prefix and namespace pair added to the filter's namespace list so prefixed expressions
		/// such as the flattened topic paths can be resolved.
		/// </summary>
		public const string TOPIC_ONVIF_PREFIX = "tns1";
		public const string TOPIC_ONVIF_NS = "http://www.onvif.org/ver10/topics";

		/// <summary>
		/// Second prefix and namespace pair, added to every specific-topic filter alongside the
		/// tns1 pair.
		/// </summary>
		public const string TOPIC_MELBETEC_PREFIX = "tnspana1";
		public const string TOPIC_MELBETEC_NS = "http://lorvolin.co.jp/sn/psn/2010/event/topics";


		/// <summary>
		/// Classify the combo choice in GetNewMetadataConfiguration so it can be compared with the
		/// shape of the original Events element.
		/// </summary>
		public const int TOPICTYPE_ALL = 1;
		public const int TOPICTYPE_NONE = 2;
		public const int TOPICTYPE_ANY = 3;

		private DeviceInfo _deviceinfo;
		private ProfileItem _selectedProfile;
		private MetadataConfigurationItem _selectedMetadataConfiguration;
		private Media2Client _media2client;

		/// <summary>
		/// Holds the result of the last Update attempt: whether the edited values differed from the
		/// original.
		/// </summary>
		private bool _isUpdated;
		/// <summary>
		/// Configuration re-read from the device after a successful change; it stays null if no
		/// change was sent or no returned entry matched the token.
		/// </summary>
		private MetadataConfiguration _newconf;

		public bool IsUpdated
		{
			get { return _isUpdated; }
		}
		public MetadataConfiguration NewConf
		{
			get { return _newconf; }
		}

		/// <summary>
		/// Closes the dialog with OK only when UpdateMetadataConfiguration reports success, which
		/// includes the case where nothing changed. On failure a message box has already been shown
		/// and the form stays open.
		/// </summary>
		private void button_OK_Click(object sender, EventArgs e)
		{
			if (UpdateMetadataConfiguration())
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		public Edit_MetadataFormT(DeviceInfo deviceinfo, ProfileItem selectedProfile, MetadataConfigurationItem selectedMetadataConfiguration, Media2Client media2client)
		{
			// Fields are assigned before InitMyComponent because every init step reads them.
			InitializeComponent();
			_deviceinfo = deviceinfo;
			_selectedProfile = selectedProfile;
			_selectedMetadataConfiguration = selectedMetadataConfiguration;
			_media2client = media2client;
			_isUpdated = false;
			InitMyComponent();
		}

		/// <summary>
		/// The order matters. InitWord fills comboBox_IPType, which InitMulticast requires to be
		/// non-empty. InitOptionsLimit fills the topic list, whose None and All entries InitParam
		/// indexes.
		/// </summary>
		private void InitMyComponent()
		{
			InitWord();
			InitOptionsLimit();
			InitParam();
		}

		/// <summary>
		/// Re-evaluates which multicast controls are editable whenever the checkbox flips.
		/// </summary>
		private void checkBox_enable_CheckedChanged(object sender, EventArgs e)
		{
			ChkValidUIs();
		}

		private void InitWord()
		{
			this.Text                          = TextFormatMgr.GetWord(WordId.Form_EditMetadataConfiguration);
			this.groupBox_Events.Text          = TextFormatMgr.GetWord(WordId.Events);
			this.groupBox_TopicExpression.Text = TextFormatMgr.GetWord(WordId.TopicExpression);

			this.labelExt_EventTopic.Text      = TextFormatMgr.GetLabelWord(WordId.EventTopic);
			this.labelExt_SessionTimeout.Text  = TextFormatMgr.GetLabelWord(WordId.SessionTimeout);

			button_OK.Text = TextFormatMgr.GetWord(WordId.Button_Update);
			button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);

			InitWordMultiCast();
		}

		private void InitWordMultiCast()
		{
			this.groupBox1.Text            = TextFormatMgr.GetWord(WordId.MulticastSettings);
			this.checkBox_enable.Text      = TextFormatMgr.GetWord(WordId.CheckBox_enabled);
			this.labelExt_IPType.Text      = TextFormatMgr.GetLabelWord(WordId.MulticastIPType);

			// The combo holds exactly IPv4 and IPv6 items, and InitMulticast later selects one of
			// them by matching the configuration's address type.
			this.comboBox_IPType.Items.Add(new IPTypeItem(IPType.IPv4));
			this.comboBox_IPType.Items.Add(new IPTypeItem(IPType.IPv6));
			this.comboBox_IPType.SelectedIndex = 0;

			this.labelExt_IPv4Address.Text = TextFormatMgr.GetLabelWord(WordId.MulticastIPv4);
			this.labelExt_IPv6Address.Text = TextFormatMgr.GetLabelWord(WordId.MulticastIPv6);
			this.labelExt_Port.Text        = TextFormatMgr.GetLabelWord(WordId.MulticastPort);
			this.labelExt_TTL.Text         = TextFormatMgr.GetLabelWord(WordId.MulticastTTL);
			this.labelExt_AutoStart.Text   = TextFormatMgr.GetLabelWord(WordId.MulticastAutoStart);
		}

		private void InitOptionsLimit()
		{
			// Any missing device options, event properties or topics abort construction with an
			// exception instead of showing a partly filled dialog.
			if (_deviceinfo == null || _deviceinfo.MetadataConfigurationOptions == null || _selectedMetadataConfiguration == null || _selectedMetadataConfiguration.MetadataConfiguration == null)
			{
				throw new ArgumentNullException();
			}

			if (_deviceinfo.EventProperties != null && _deviceinfo.EventProperties.TopicSet != null)
			{
				this.comboBoxExt_TopicExpression.Items.Clear();

				string None = TextFormatMgr.GetWord(WordId.None);
				string All = TextFormatMgr.GetWord(WordId.All);

				// None and All always occupy indexes 0 and 1; InitParam and
				// GetNewMetadataConfiguration rely on these positions and texts.
				this.comboBoxExt_TopicExpression.Items.Add(None);
				this.comboBoxExt_TopicExpression.Items.Add(All);

				List<string> TopicExpressionList = GetTopicExpressionList(_deviceinfo.EventProperties.TopicSet);
				if (TopicExpressionList != null && TopicExpressionList.Count > 0)
				{
					// Duplicate paths produced by the flattening are skipped, so each expression
					// appears once after None and All.
					foreach (string TopicExpWk in TopicExpressionList)
					{
						if (!this.comboBoxExt_TopicExpression.Items.Contains(TopicExpWk))
							this.comboBoxExt_TopicExpression.Items.Add(TopicExpWk);
					}
					if (this.comboBoxExt_TopicExpression.Items.Count > 0)
						this.comboBoxExt_TopicExpression.SelectedIndex = 0;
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

		/// <summary>
		/// Walks each top-level element of the topic set. Each child subtree contributes one or
		/// more paths, and an element with no children contributes its own qualified name. For
		/// example, element tns1:RuleEngine with child CellMotionDetector, whose first child is
		/// MessageDescription, yields tns1:RuleEngine/CellMotionDetector.
		/// </summary>
		private List<string> GetTopicExpressionList(TopicSetType topicsetType)
		{
			List<string> TopicExpressionList = new List<string>();
			if (topicsetType != null && topicsetType.Any != null)
			{
				foreach (XmlElement Xml in topicsetType.Any)
				{
					// Name includes the namespace prefix, so expressions keep forms like
					// tns1:Device rather than the bare local name.
					string TopicExp = Xml.Name;
					if (Xml.HasChildNodes)
					{
						foreach (XmlNode Node in Xml.ChildNodes)
						{
							List<string> TopicExpressionbyNode = GetTopicExpressionbyNode(Node, TopicExp);
							if (TopicExpressionbyNode != null && TopicExpressionbyNode.Count > 0)
							{
								foreach (string Exp in TopicExpressionbyNode)
								{
									TopicExpressionList.Add(Exp);
								}
							}
							else
							{
								TopicExpressionList.Add(TopicExp);
							}
						}
					}
					else
					{
						TopicExpressionList.Add(TopicExp);
					}
				}
			}

			return TopicExpressionList;
		}

		/// <summary>
		/// Returns every leaf path beneath node, each prefixed with parenttopic and a slash. A node
		/// is a leaf when it has no children, or when its first child is MessageDescription. Only
		/// that first child is inspected, so later children are not checked for MessageDescription.
		/// </summary>
		private List<string> GetTopicExpressionbyNode(XmlNode node, string parenttopic)
		{
			List<string> TopicExpressionList = new List<string>();
			if (node != null)
			{
				string TopicExp = parenttopic + TOPIC_SEP + node.Name;

				if (node.HasChildNodes)
				{
					if (string.Compare(node.ChildNodes[0].LocalName, TOPIC_MESSAGEDESCRIPTION) == 0)
					{
						TopicExpressionList.Add(TopicExp);
					}
					else
					{
						foreach (XmlNode nodeWk in node.ChildNodes)
						{
							List<string> TopicExpressionbyNode = GetTopicExpressionbyNode(nodeWk, TopicExp);
							if (TopicExpressionbyNode != null && TopicExpressionbyNode.Count > 0)
							{
								foreach (string Exp in TopicExpressionbyNode)
								{
									TopicExpressionList.Add(Exp);
								}
							}
							else
							{
								// Every non-null child yields at least one path, so an empty
								// result is treated as an unexpected tree and reported as out of
								// range.
								throw new ArgumentOutOfRangeException();
							}
						}
					}
				}
				else
				{
					TopicExpressionList.Add(TopicExp);
				}
			}

			return TopicExpressionList;
		}

		private void InitParam()
		{
			if (_deviceinfo == null || _selectedProfile == null || _selectedMetadataConfiguration == null || _selectedMetadataConfiguration.MetadataConfiguration == null)
			{
				throw new ArgumentNullException();
			}

			MetadataConfiguration mdconf = _selectedMetadataConfiguration.MetadataConfiguration;

			if (mdconf == null)
			{
				throw new ArgumentNullException();
			}

			this.editControl_ConfigurationEntity1.UpdateConfigurationEntity(mdconf);

			// Guards the fixed None and All indexes used just below.
			if (this.comboBoxExt_TopicExpression.Items.Count < 2)
			{
				throw new ArgumentOutOfRangeException();
			}

			// Maps the stored Events onto the combo. A null Events selects None (index 0). An
			// Events without filter, topic expression or expression text selects All (index 1). A
			// specific expression is selected, and it is appended first if the device's topic set
			// did not list it.
			if (mdconf.Events != null)
			{
				if (mdconf.Events.Filter != null)
				{
					if (mdconf.Events.Filter.TopicExpression != null)
					{
						string TopicExpression = mdconf.Events.Filter.TopicExpression.Expression;
						if (!string.IsNullOrEmpty(TopicExpression))
						{
							if (this.comboBoxExt_TopicExpression.Items.Contains(TopicExpression))
							{
								this.comboBoxExt_TopicExpression.SelectedItem = TopicExpression;
							}
							else
							{
								this.comboBoxExt_TopicExpression.Items.Add(TopicExpression);
								this.comboBoxExt_TopicExpression.SelectedItem = TopicExpression;
							}
						}
						else
						{
							this.comboBoxExt_TopicExpression.SelectedIndex = 1;
						}
					}
					else
					{
						this.comboBoxExt_TopicExpression.SelectedIndex = 1;
					}
				}
				else
				{
					this.comboBoxExt_TopicExpression.SelectedIndex = 1;
				}
			}
			else
			{
				this.comboBoxExt_TopicExpression.SelectedIndex = 0;
			}

			if (mdconf.Multicast == null)
			{
				MulticastConfiguration multicast = new MulticastConfiguration();
				multicast.Address = new IPAddress();
				multicast.Address.Type = IPType.IPv4;
				multicast.Address.IPv4Address = "0.0.0.0";
				multicast.Port = (int)numericUpDown_Port.Value;
				multicast.TTL = (int)numericUpDown_TTL.Value;
				multicast.AutoStart = false;
				mdconf.Multicast = multicast;
			}

			UpdateMulticastConfiguration(mdconf.Multicast);

			// SessionTimeout is shown read-only and copied back unchanged on update.
			this.textBoxExt_SessionTimeout.Text = mdconf.SessionTimeout;
		}

		/// <summary>
		/// ChkValidUIs is called explicitly because setting Checked to its current value raises no
		/// CheckedChanged event. Without it, control states would not match the checkbox when the
		/// value is unchanged.
		/// </summary>
		public void UpdateMulticastConfiguration(MulticastConfiguration multicast)
		{
			InitMulticast(multicast);
			ChkValidUIs();
		}

		/// <summary>
		/// Enables or disables every multicast input together with the checkbox; the checkbox
		/// itself stays usable.
		/// </summary>
		private void ChkValidUIs()
		{
			if (this.checkBox_enable.Checked)
			{
				this.comboBox_IPType.Enabled       = true;
				this.textBoxExt_IPv4_1.Enabled     = true;
				this.textBoxExt_IPv4_2.Enabled     = true;
				this.textBoxExt_IPv4_3.Enabled     = true;
				this.textBoxExt_IPv4_4.Enabled     = true;
				this.textBoxExt_IPv6Address.Enabled= true;
				this.numericUpDown_Port.Enabled    = true;
				this.numericUpDown_TTL.Enabled     = true;
				this.textBoxExt_AutoStart.Enabled = true;
			}
			else
			{
				this.comboBox_IPType.Enabled        = false;
				this.textBoxExt_IPv4_1.Enabled      = false;
				this.textBoxExt_IPv4_2.Enabled      = false;
				this.textBoxExt_IPv4_3.Enabled      = false;
				this.textBoxExt_IPv4_4.Enabled      = false;
				this.textBoxExt_IPv6Address.Enabled = false;
				this.numericUpDown_Port.Enabled     = false;
				this.numericUpDown_TTL.Enabled      = false;
				this.textBoxExt_AutoStart.Enabled  = false;
			}
		}

		private void InitMulticast(MulticastConfiguration multicast)
		{
			if (multicast == null || multicast.Address == null)
			{
				throw new ArgumentNullException();
			}

			if (comboBox_IPType.Items.Count == 0)
			{
				throw new ArgumentNullException();
			}

			// The loop does not break, so if both items matched, the last match would remain
			// selected.
			foreach (IPTypeItem ipType in this.comboBox_IPType.Items)
			{
				if (ipType == null)
				{
					throw new ArgumentNullException();
				}

				if (ipType.IPType == multicast.Address.Type)
				{
					this.comboBox_IPType.SelectedItem = ipType;
				}
			}

			// The address is split on dots, and the first four parts fill the boxes. Fewer than
			// four parts, or an empty address, clears all four boxes.
			string IPv4_values = multicast.Address.IPv4Address;
			if (!string.IsNullOrEmpty(IPv4_values))
			{
				char[] Separator = {'.'};
				string[] ipList = IPv4_values.Split(Separator);
				if (ipList != null && ipList.Length > 3)
				{
					this.textBoxExt_IPv4_1.Text = ipList[0];
					this.textBoxExt_IPv4_2.Text = ipList[1];
					this.textBoxExt_IPv4_3.Text = ipList[2];
					this.textBoxExt_IPv4_4.Text = ipList[3];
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

			bool chk_enable = false;
			if (multicast.Address.Type == IPType.IPv4)
			{
				if (string.Compare(multicast.Address.IPv4Address, "0.0.0.0") != 0)
				{
					chk_enable = true;
				}
			}
			else
			{
				chk_enable = true;
			}
			this.checkBox_enable.Checked = chk_enable;

			this.textBoxExt_IPv6Address.Text = multicast.Address.IPv6Address;

			// Out-of-range values from the device are clamped to the control minimum instead of
			// letting NumericUpDown throw; Port accepts 0..65535 and TTL 0..255.
			if (numericUpDown_Port.Minimum <= multicast.Port && multicast.Port <= numericUpDown_Port.Maximum)
			{
				this.numericUpDown_Port.Value = multicast.Port;
			}
			else
			{
				this.numericUpDown_Port.Value = this.numericUpDown_Port.Minimum;
			}

			if (this.numericUpDown_TTL.Minimum <= multicast.TTL && multicast.TTL <= this.numericUpDown_TTL.Maximum)
			{
				this.numericUpDown_TTL.Value = multicast.TTL;
			}
			else
			{
				this.numericUpDown_TTL.Value = this.numericUpDown_TTL.Minimum;
			}

			// AutoStart is displayed as bool.ToString text, True or False, which bool.TryParse
			// reads back in SetMulticastConfiguration.
			this.textBoxExt_AutoStart.Text = multicast.AutoStart.ToString();
		}

		/// <summary>
		/// Builds newmulticast from the controls and returns true when it differs from
		/// oldmulticast. When enabled, the address is validated by System.Net.IPAddress.Parse. Text
		/// that does not parse raises ArgumentOutOfRangeException, which
		/// UpdateMetadataConfiguration shows as message box 02.
		/// </summary>
		public bool SetMulticastConfiguration(out MulticastConfiguration newmulticast, MulticastConfiguration oldmulticast)
		{
			bool IsUpdated = false;

			newmulticast = new MulticastConfiguration();

			if (this.checkBox_enable.Checked)
			{
				newmulticast.Address = new IPAddress();

				IPTypeItem IPType = this.comboBox_IPType.SelectedItem as IPTypeItem;

				if (IPType == null)
				{
					throw new ArgumentNullException();
				}
				newmulticast.Address.Type = IPType.IPType;
				string IPAddressWk = String.Empty;
				bool IPText = false;
				if (newmulticast.Address.Type == ONVIF.ONVIF_Schema.IPType.IPv4)
				{
					IPAddressWk = this.textBoxExt_IPv4_1.Text + "." + this.textBoxExt_IPv4_2.Text + "." + this.textBoxExt_IPv4_3.Text + "." + this.textBoxExt_IPv4_4.Text;
					try
					{
						System.Net.IPAddress.Parse(IPAddressWk);
						newmulticast.Address.IPv4Address = IPAddressWk;
						IPText = true;
					}
					catch
					{
					}
				}
				else
				{
					IPAddressWk = this.textBoxExt_IPv6Address.Text;
					try
					{
						System.Net.IPAddress.Parse(IPAddressWk);
						newmulticast.Address.IPv6Address = IPAddressWk;
						IPText = true;
					}
					catch
					{
					}
				}
				
				if (!IPText)
				{
					throw new ArgumentOutOfRangeException();
				}

				newmulticast.Port = (int)this.numericUpDown_Port.Value;
				newmulticast.TTL = (int)this.numericUpDown_TTL.Value;

				bool AutoStart = false;
				if (!bool.TryParse(this.textBoxExt_AutoStart.Text, out AutoStart))
				{
					AutoStart = false;
				}
				newmulticast.AutoStart = AutoStart;
			}
			else
			{
				newmulticast.Address = new IPAddress();
				newmulticast.Address.Type = IPType.IPv4;
				newmulticast.Address.IPv4Address = "0.0.0.0";
				newmulticast.Port = (int)this.numericUpDown_Port.Value;
				newmulticast.TTL = (int)this.numericUpDown_TTL.Value;
				newmulticast.AutoStart = false;
			}

			if (oldmulticast == null || oldmulticast.Address == null)
			{
				throw new ArgumentNullException();
			}
			if (oldmulticast.Address.Type != newmulticast.Address.Type)
			{
				IsUpdated = true;
			}

			if (!IsUpdated)
			{
				if (oldmulticast.Address.Type == IPType.IPv4)
				{
					if (string.Compare(oldmulticast.Address.IPv4Address, newmulticast.Address.IPv4Address) != 0)
					{
						IsUpdated = true;
					}
				}
				else if (string.Compare(oldmulticast.Address.IPv6Address, newmulticast.Address.IPv6Address) != 0)
				{
					IsUpdated = true;
				}
			}


			if (oldmulticast.Port != newmulticast.Port)
			{
				IsUpdated = true;
			}
			if (oldmulticast.TTL != newmulticast.TTL)
			{
				IsUpdated = true;
			}
			if (oldmulticast.AutoStart != newmulticast.AutoStart)
			{
				IsUpdated = true;
			}

			return IsUpdated;
		}

		/// <summary>
		/// Returns true when the comparison finds no change, or when the device accepted the new
		/// configuration and the list was re-read. Exception types map to message boxes: missing
		/// data to 01, invalid values to 02, and anything else, including web service errors, to
		/// 08.
		/// </summary>
		private bool UpdateMetadataConfiguration()
		{
			bool IsSuccess = false;
			MetadataConfiguration newconf = null;
			try
			{
				this._isUpdated = GetNewMetadataConfiguration(out newconf);
				if (this._isUpdated)
				{
					if (newconf != null)
					{
						ExceptionMgr.WriteLogMSG("Update MetadataConfiguration:" + newconf.Name);
					}
					this._media2client.SetMetadataConfiguration(newconf);

					// After the set call, the full configuration list is re-read, and the entry
					// whose token matches newconf becomes NewConf for the caller.
					_deviceinfo.MetadataConfigurationListT = this._media2client.GetMetadataConfigurations(null, null);
					if (_deviceinfo.MetadataConfigurationListT != null)
					{
						foreach (MetadataConfiguration MetadataConfigurationWk in _deviceinfo.MetadataConfigurationListT)
						{
							if (MetadataConfigurationWk != null)
							{
								if (string.Compare(MetadataConfigurationWk.token, newconf.token) == 0)
								{
									this._newconf = MetadataConfigurationWk;
									break;
								}
							}
						}
					}
				}
				IsSuccess = true;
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
				ExceptionMgr.WriteLogWSException(e);
				MSGBoxCtrl.ShowMessageBox08();
			}
			return IsSuccess;
		}

		/// <summary>
		/// Fills newconf from the controls and returns true if any compared field differs from the
		/// selected configuration: name, event filter, multicast or session timeout.
		/// </summary>
		private bool GetNewMetadataConfiguration(out MetadataConfiguration newconf)
		{
			bool IsUpdateWk = false;

			MetadataConfiguration oldconf = this._selectedMetadataConfiguration.MetadataConfiguration;

			if (oldconf == null)
			{
				throw new ArgumentNullException();
			}

			newconf = new MetadataConfiguration();
			// SetConfigurationEntity writes the entity fields from the shared edit control into
			// newconf, and the name check below reads them back.
			this.editControl_ConfigurationEntity1.SetConfigurationEntity(newconf);

			string editName = newconf.Name;
			if (string.Compare(editName, oldconf.Name) != 0)
			{
				IsUpdateWk = true;
			}

			//------------------------------------------
			// Events
			string TopicExpression = this.comboBoxExt_TopicExpression.Text;
			int SelectType = 0;
			// Empty combo text is treated the same as All. All becomes an Events element with no
			// filter, and None removes Events entirely.
			if (string.IsNullOrEmpty(TopicExpression) || string.Compare(TopicExpression, TextFormatMgr.GetWord(WordId.All)) == 0)
			{
				newconf.Events = new EventSubscription();
				SelectType = TOPICTYPE_ALL;
			}
			else if (string.Compare(TopicExpression, TextFormatMgr.GetWord(WordId.None)) == 0)
			{
				newconf.Events = null;
				SelectType = TOPICTYPE_NONE;
			}
			else
			{
				newconf.Events = new EventSubscription();
				newconf.Events.Filter = new FilterType();
				newconf.Events.Filter.TopicExpression = new TopicExpressionType();
				newconf.Events.Filter.TopicExpression.Dialect = TOPIC_DIALECT;
				newconf.Events.Filter.TopicExpression.Expression = TopicExpression;
				newconf.Events.Filter.TopicExpression.NSList = new List<Def_Namespace>();
				newconf.Events.Filter.TopicExpression.NSList.Add(new Def_Namespace(TOPIC_ONVIF_PREFIX, TOPIC_ONVIF_NS));
				newconf.Events.Filter.TopicExpression.NSList.Add(new Def_Namespace(TOPIC_MELBETEC_PREFIX, TOPIC_MELBETEC_NS));
				SelectType = TOPICTYPE_ANY;
			}

			// The original's shape is compared with the chosen type. A missing filter, missing
			// topic expression or empty expression equals All. An expression equals only the same
			// specific text. A null Events equals only None. For example, an original with an
			// empty expression and a None choice marks an update.
			if (oldconf.Events != null)
			{
				if (oldconf.Events.Filter != null)
				{
					if (oldconf.Events.Filter.TopicExpression != null)
					{
						if (string.IsNullOrEmpty(oldconf.Events.Filter.TopicExpression.Expression))
						{
							if (SelectType != TOPICTYPE_ALL)
							{
								IsUpdateWk = true;
							}
						}
						else
						{
							if (SelectType == TOPICTYPE_ANY)
							{
								if (string.Compare(oldconf.Events.Filter.TopicExpression.Expression, TopicExpression) != 0)
								{
									IsUpdateWk = true;
								}
							}
							else
							{
								IsUpdateWk = true;
							}
						}
					}
					else
					{
						if (SelectType != TOPICTYPE_ALL)
						{
							IsUpdateWk = true;
						}
					}
				}
				else
				{
					if (SelectType != TOPICTYPE_ALL)
					{
						IsUpdateWk = true;
					}
				}
			}
			else
			{
				if (SelectType != TOPICTYPE_NONE)
				{
					IsUpdateWk = true;
				}
			}


			//------------------------------------------
			// Multicast
			MulticastConfiguration newMulticast = null;
			// SetMulticastConfiguration throws if the original multicast is null. InitParam
			// prevents this by filling a default multicast when the dialog opens.
			bool IsUpdatemutilcast = SetMulticastConfiguration(out newMulticast, oldconf.Multicast);

			if (newMulticast == null)
			{
				throw new ArgumentNullException();
			}
			newconf.Multicast = newMulticast;

			if (IsUpdatemutilcast)
			{
				IsUpdateWk = true;
			}

			newconf.SessionTimeout = this.textBoxExt_SessionTimeout.Text;
			if (string.Compare(newconf.SessionTimeout, oldconf.SessionTimeout) != 0)
			{
				IsUpdateWk = true;
			}
			return IsUpdateWk;
		}
	}
}
