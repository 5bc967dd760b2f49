/*
 * Builds a dialog that edits one metadata configuration of a device and sends it through a media
 * client. The constructor stores the device info, the selected profile, the selected configuration
 * and the client, then fills the form in a fixed order: localized texts, the topic list from the
 * device's event topic set, then the current values. On Update, GetNewMetadataConfiguration builds
 * a fresh configuration from the controls and reports whether anything differs from the old one.
 * Only then is it sent, the device's configuration list reloaded, and the matching entry exposed
 * through NewConf.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using ONVIF;
using ONVIF.ONVIF_Schema;
using ONVIF.WS_Notification;
using ONVIF.MediaService;

using ONVIFConfigurationTool.Common;

namespace ONVIFConfigurationTool
{
    public partial class Edit_MetadataForm : CommonForm
    {
        /// <summary>
        /// Shared source for the topic set, the configuration list that is refreshed after an
        /// update, and the options checks.
        /// </summary>
        private DeviceInfo _deviceinfo;
        private ProfileItem _selectedProfile;
        private MetadataConfigurationItem _selectedMetadataConfiguration;
        private MediaClient _mediaclient;

        /// <summary>
        /// Result of the last change check in UpdateMetadataConfiguration. It stays false if Update
        /// was never pressed.
        /// </summary>
        private bool _isUpdated;
        /// <summary>
        /// Entry reloaded from the device whose token matches the one just sent. It stays null if
        /// the reloaded list has no such token.
        /// </summary>
        private MetadataConfiguration _newconf;

        public bool IsUpdated
        {
            get
            {
                return this._isUpdated;
            }
        }

        public MetadataConfiguration NewConf
        {
            get
            {
                return this._newconf;
            }
        }

        public Edit_MetadataForm(DeviceInfo deviceinfo, ProfileItem selectedProfile, MetadataConfigurationItem selectedMetadataConfiguration, MediaClient mediaclient)
        {
            InitializeComponent();

            this._deviceinfo = deviceinfo;
            this._selectedProfile = selectedProfile;
            this._selectedMetadataConfiguration = selectedMetadataConfiguration;
            this._mediaclient = mediaclient;

            this._isUpdated = false;

            // Exceptions thrown while filling the form are not caught here, so a missing topic set
            // or configuration makes the constructor itself throw to the caller.
            InitMyComponent();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The form stays open when the update fails, because DialogResult is left unset after
            // the error message box. It also closes with OK when nothing changed and nothing was
            // sent.
            if (UpdateMetadataConfiguration())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// The order matters: InitParam relies on the None and All entries that InitOptionsLimit
        /// puts at combo indices 0 and 1.
        /// </summary>
        private void InitMyComponent()
        {
            InitWord();

            InitOptionsLimit();

            InitParam();
        }
        private void InitWord()
        {
            this.Text = TextFormatMgr.GetWord(WordId.Form_EditMetadataConfiguration);

            this.groupBox_Events.Text = TextFormatMgr.GetWord(WordId.Events);
            this.groupBox_TopicExpression.Text = TextFormatMgr.GetWord(WordId.TopicExpression);
            this.labelExt_EventTopic.Text = TextFormatMgr.GetLabelWord(WordId.EventTopic);
            labelExt_SessionTimeout.Text = TextFormatMgr.GetLabelWord(WordId.SessionTimeout);

            this.button_OK.Text = TextFormatMgr.GetWord(WordId.Button_Update);
            this.button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);
        }

        private void InitOptionsLimit()
        {
            // Device options and the selected configuration must be present; otherwise the form
            // cannot be built.
            if (this._deviceinfo == null || this._deviceinfo.MetadataConfigurationOptions == null || this._selectedMetadataConfiguration == null ||
                this._selectedMetadataConfiguration.MetadataConfiguration == null)
            {
                throw new ArgumentNullException();
            }

            // Setup EventTopic
            if (this._deviceinfo.EventProperties != null && this._deviceinfo.EventProperties.TopicSet != null)
            {
                // Index 0 is always the localized None word and index 1 the All word. InitParam
                // and GetNewMetadataConfiguration depend on these positions and texts.
                this.comboBoxExt_TopicExpression.Items.Clear();
                string strnone = TextFormatMgr.GetWord(WordId.None);
                string strall = TextFormatMgr.GetWord(WordId.All);
                this.comboBoxExt_TopicExpression.Items.Add(strnone);
                this.comboBoxExt_TopicExpression.Items.Add(strall);

                List<string> topiclist = GetTopicExpressionList(this._deviceinfo.EventProperties.TopicSet);
                if (topiclist != null && topiclist.Count > 0)
                {
                    foreach (string topic in topiclist)
                    {
                        // The same path can come from more than one branch of the topic tree, so
                        // duplicates are skipped to keep each entry unique.
                        if (!this.comboBoxExt_TopicExpression.Items.Contains(topic))
                        {
                            this.comboBoxExt_TopicExpression.Items.Add(topic);
                        }
                    }

                    if (this.comboBoxExt_TopicExpression.Items.Count > 0)
                    {
                        this.comboBoxExt_TopicExpression.SelectedIndex = 0;
                    }
                }
                else
                {
                    // A device whose topic set yields no topic paths is treated as missing data,
                    // as is one with no event properties at all.
                    throw new ArgumentNullException();
                }
            }
            else
            {
                throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// Walks each top-level element of the topic set and turns it into slash-separated paths.
        /// An element without children becomes a single entry of its own name. Otherwise each child
        /// adds either the paths found under it or, when it yields none, the parent name again.
        /// </summary>
        private List<string> GetTopicExpressionList(TopicSetType topicsetType)
        {
            List<string> ret = new List<string>();

            if (topicsetType != null)
            {
                if (topicsetType.Any != null)
                {
                    // node.Name is the qualified name, so any prefix on the top-level element
                    // stays at the start of each path.
                    foreach (XmlElement node in topicsetType.Any)
                    {
                        string tempstr1 = node.Name;
                        if (node.HasChildNodes)
                        {
                            foreach (XmlNode cnode in node.ChildNodes)
                            {
                                List<string> tempstrlist = GetTopicExpressionbyNode(cnode, tempstr1);
                                if (tempstrlist != null && tempstrlist.Count > 0)
                                {
                                    foreach (string topic in tempstrlist)
                                    {
                                        ret.Add(topic);
                                    }
                                }
                                else
                                {
                                    ret.Add(tempstr1);
                                }
                            }
                        }
                        else
                        {
                            ret.Add(tempstr1);
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Separator placed between topic levels when paths are built, and the first-child local
        /// name that marks a leaf topic.
        /// </summary>
        public const string TOPIC_SEP = "/";
        public const string TOPIC_MESSAGEDESCRIPTION = "MessageDescription";
        /// <summary>
        /// Dialect and namespace pairs are attached only when a specific topic is chosen, so that
        /// prefixes in the expression can be resolved.
        /// </summary>
        public const string TOPIC_DIALECT = "http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet";

        public const string TOPIC_ONVIF_PREFIX = "tns1";
        public const string TOPIC_ONVIF_NS = "http://www.onvif.org/ver10/topics";
        public const string TOPIC_PANA_PREFIX = "tnspana1";
        public const string TOPIC_PANA_NS = "http://lorvolin.co.jp/sn/psn/2010/event/topics";

        /// <summary>
        /// Local flags that record which kind of events choice the user made, used only in the
        /// change check.
        /// </summary>
        public const int TOPICTYPE_ALL = 1;
        public const int TOPICTYPE_NONE = 2;
        public const int TOPICTYPE_ANY = 3;

        /// <summary>
        /// Appends node.Name to parenttopic and recurses. A node stops the walk when it has no
        /// children, or when its first child's local name is MessageDescription. Example: parent
        /// "A" with child "B", whose first child is "MessageDescription", yields "A/B". Only the
        /// first child is tested, so the other children of such a node are not walked.
        /// </summary>
        private List<string> GetTopicExpressionbyNode(XmlNode node, string parenttopic)
        {
            List<string> ret = new List<string>();

            if (node != null)
            {
                string tempstr1 = parenttopic + TOPIC_SEP + node.Name;
                if (node.HasChildNodes)
                {
                    if (String.Compare(node.ChildNodes[0].LocalName, TOPIC_MESSAGEDESCRIPTION) == 0)
                    {
                        ret.Add(tempstr1);
                    }
                    else
                    {
                        foreach (XmlNode cnode in node.ChildNodes)
                        {
                            List<string> tempstrlist = GetTopicExpressionbyNode(cnode, tempstr1);
                            if (tempstrlist != null && tempstrlist.Count > 0)
                            {
                                foreach (string topic in tempstrlist)
                                {
                                    ret.Add(topic);
                                }
                            }
                            else
                            {
                                // A child walk with a non-null node always returns at least one
                                // path, so an empty result is treated as inconsistent data.
                                throw new ArgumentOutOfRangeException();
                            }
                        }
                    }
                }
                else
                {
                    ret.Add(tempstr1);
                }
            }

            return ret;
        }

        private void InitParam()
        {
            if (this._deviceinfo == null || this._selectedProfile == null || this._selectedMetadataConfiguration == null ||
                this._selectedMetadataConfiguration.MetadataConfiguration == null)
            {
                throw new ArgumentNullException();
            }

            // Loads the current values into the controls, choosing the combo entry from how much
            // of Events, Filter and TopicExpression is set.
            MetadataConfiguration conf = this._selectedMetadataConfiguration.MetadataConfiguration;
            if (conf == null)
            {
                throw new ArgumentNullException();
            }

            editControl_ConfigurationEntity1.UpdateConfigurationEntity(conf);

            // TopicExpression
            if (this.comboBoxExt_TopicExpression.Items.Count < 2)
            {
                throw new ArgumentOutOfRangeException();
            }
            if (conf.Events != null )
            {
                if (conf.Events.Filter != null)
                {
                    if (conf.Events.Filter.TopicExpression != null)
                    {
                        string tempExpression = conf.Events.Filter.TopicExpression.Expression;
                        if (!String.IsNullOrEmpty(tempExpression))
                        {//events /topic
                            // Example: a stored expression "A/B" that the topic set does not list
                            // is appended to the combo and selected, so the current value still
                            // shows and is sent back unchanged.
                            if (this.comboBoxExt_TopicExpression.Items.Contains(tempExpression))
                            {
                                this.comboBoxExt_TopicExpression.SelectedItem = tempExpression;
                            }
                            else
                            {//error data
                                this.comboBoxExt_TopicExpression.Items.Add(tempExpression);
                                this.comboBoxExt_TopicExpression.SelectedItem = tempExpression; 
                            }
                        }
                        else
                        {//events /all
                            // Events present with an empty expression, or with no filter or
                            // expression at all, is shown as All. This matches how
                            // GetNewMetadataConfiguration builds All as Events without a Filter.
                            this.comboBoxExt_TopicExpression.SelectedIndex = 1;
                        }
                    }
                    else
                    {//events /all
                        this.comboBoxExt_TopicExpression.SelectedIndex = 1;
                    }
                }
                else
                {//events /all
                    this.comboBoxExt_TopicExpression.SelectedIndex = 1;
                }
            }
            else
            {//events /none
                // No Events object at all is shown as None.
                this.comboBoxExt_TopicExpression.SelectedIndex = 0;
            }

            // Multicast
            editControl_MulticastSettings1.UpdateMulticastConfiguration(conf.Multicast);

            // SessionTimeout
            textBoxExt_SessionTimeout.Text = conf.SessionTimeout;
        }

        /// <summary>
        /// Returns true whenever no exception is raised, even if nothing changed and nothing was
        /// sent. Each failure kind is logged and mapped to its own message box: a null argument, an
        /// out-of-range value, or any other error such as a failed service call.
        /// </summary>
        private bool UpdateMetadataConfiguration()
        {
            bool ret = false;

            MetadataConfiguration newconf = null;
            try
            {

                // The configuration is sent only when the change check finds a difference, so an
                // unchanged form makes no service call.
                this._isUpdated = GetNewMetadataConfiguration(out newconf);

                if (this._isUpdated)
                {
                    if (newconf != null)
                    {
                        ExceptionMgr.WriteLogMSG("Update MetadataConfiguration:" + newconf.Name);
                    }

                    // Call the SetMetadataConfiguration thru MediaServiceClient
                    this._mediaclient.SetMetadataConfiguration(newconf, true);

                    // Update modified MetadataConfiguration
                    this._deviceinfo.MetadataConfigurationList = this._mediaclient.GetMetadataConfigurations();
                    if (this._deviceinfo.MetadataConfigurationList != null )
                    {
                        foreach (MetadataConfiguration conf in this._deviceinfo.MetadataConfigurationList)
                        {
                            if (conf != null)
                            {
                                // Matching is by token, taken from newconf as filled by the
                                // ConfigurationEntity control.
                                if (String.Compare(conf.token, newconf.token) == 0)
                                {
                                    this._newconf = conf;
                                    break;
                                }
                            }
                        }
                    }
                }

                ret = true;
            }
            catch (ArgumentNullException ex)
            {
                ExceptionMgr.WriteLogException(ex);
                MSGBoxCtrl.ShowMessageBox01();
            }
            catch (ArgumentOutOfRangeException ex)
            {
                ExceptionMgr.WriteLogException(ex);
                MSGBoxCtrl.ShowMessageBox02();
            }
            catch (Exception ex)
            {
                ExceptionMgr.WriteLogWSException(ex);
                MSGBoxCtrl.ShowMessageBox08();
            }

            return ret;
        }

        /// <summary>
        /// Fills newconf from the controls and compares each part with the old configuration. It
        /// returns true if any part differs. Of the entity fields, only Name is compared.
        /// </summary>
        private bool GetNewMetadataConfiguration(out MetadataConfiguration newconf)
        {
            bool ret = false;

            MetadataConfiguration oldconf = this._selectedMetadataConfiguration.MetadataConfiguration;
            if (oldconf == null)
            {
                throw new ArgumentNullException();
            }

            newconf = new MetadataConfiguration();

            // ConfigurationEntity
            this.editControl_ConfigurationEntity1.SetConfigurationEntity(newconf);
            if (String.Compare(newconf.Name, oldconf.Name) != 0)
            {
                ret = true;
            }

            // TopicExpression
            string tempstr1 = this.comboBoxExt_TopicExpression.Text;

            int tempflg1 = 0;
            // An empty combo text counts as All, as does the localized All word. The checks
            // compare the displayed text, so the localized words in the combo must match
            // TextFormatMgr's current texts.
            if (String.IsNullOrEmpty(tempstr1) || String.Compare(tempstr1, TextFormatMgr.GetWord(WordId.All)) == 0)
            {
                newconf.Events = new EventSubscription();
                tempflg1 = TOPICTYPE_ALL;
            }
            else if (String.Compare(tempstr1, TextFormatMgr.GetWord(WordId.None)) == 0)
            {
                newconf.Events = null;
                tempflg1 = TOPICTYPE_NONE;
            }
            else
            {
                newconf.Events = new EventSubscription();
                newconf.Events.Filter = new FilterType();
                newconf.Events.Filter.TopicExpression = new TopicExpressionType();

                newconf.Events.Filter.TopicExpression.Dialect = TOPIC_DIALECT;
                newconf.Events.Filter.TopicExpression.Expression = tempstr1;

                newconf.Events.Filter.TopicExpression.NSList = new List<Def_Namespace>();
                newconf.Events.Filter.TopicExpression.NSList.Add(new Def_Namespace(TOPIC_ONVIF_PREFIX, TOPIC_ONVIF_NS));
                newconf.Events.Filter.TopicExpression.NSList.Add(new Def_Namespace(TOPIC_PANA_PREFIX, TOPIC_PANA_NS));
                tempflg1 = TOPICTYPE_ANY;
            }

            // Old state maps as follows: Events null is None; Events present without an expression
            // is All; anything else is a specific topic. Example: old "A/B" with new "A/B" is
            // unchanged; old "A/B" with new All is changed; old null Events with new None is
            // unchanged.
            if (oldconf.Events != null)
            {
                if (oldconf.Events.Filter != null)
                {
                    if (oldconf.Events.Filter.TopicExpression != null)
                    {
                        if (String.IsNullOrEmpty(oldconf.Events.Filter.TopicExpression.Expression))
                        {//all
                            if (tempflg1 != TOPICTYPE_ALL)
                            {
                                ret = true;
                            }
                        }
                        else
                        {
                            if (tempflg1 == TOPICTYPE_ANY)
                            {
                                if (String.Compare(oldconf.Events.Filter.TopicExpression.Expression, tempstr1) != 0)
                                {
                                    ret = true;
                                }
                            }
                            else
                            {
                                ret = true;
                            }
                        }
                    }
                    else
                    {
                        if (tempflg1 != TOPICTYPE_ALL)
                        {
                            ret = true;
                        }
                    }
                }
                else
                {
                    if (tempflg1 != TOPICTYPE_ALL)
                    {
                        ret = true;
                    }
                }
            }
            else
            {
                if (tempflg1 != TOPICTYPE_NONE)
                {
                    ret = true;
                }
            }

            // Multicast
            MulticastConfiguration tempmc = null;
            // The control's return value is taken as the multicast-changed flag. A null
            // configuration from it aborts the update through the ArgumentNullException handler.
            bool tempflg2 = editControl_MulticastSettings1.SetMulticastConfiguration(out tempmc, oldconf.Multicast);
            if (tempmc == null)
            {
                throw new ArgumentNullException();
            }

            newconf.Multicast = tempmc;

            if (tempflg2)
            {
                ret = true;
            }

            // SessionTimeout
            newconf.SessionTimeout = textBoxExt_SessionTimeout.Text;
            if (String.Compare(newconf.SessionTimeout, oldconf.SessionTimeout) != 0)
            {
                ret = true;
            }

            return ret;
        }
    }
}
