/*
 * Builds Windows Forms TreeNode trees from ONVIF device data: media profiles and their
 * configurations, audio and video sources, PTZ nodes and imaging settings. It also compares a
 * freshly built tree with an earlier one. Each Get...Node method takes one schema object, labels a
 * root through TextFormatMgr, keeps the object in Tag and appends children in a fixed order,
 * calling the more specific builders for nested objects. A null input yields a single leaf built
 * from GetSepWord with a null value, so every builder returns a node. GetProfileNode sits above
 * the other builders and uses DeviceInfo lists to expand token references into full subtrees.
 * UpdateTreeNode and CopyExpandTreeNode walk an old and a new tree side by side, pairing children
 * by position, so they depend on the builders keeping their child order stable.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using ONVIF.ONVIF_Schema;
using ONVIF.WS_Notification;

namespace ONVIFConfigurationTool{
    /// <summary>
    /// TreeNode 설정 Class
    /// </summary>
    public class TreeNodeMgr
    {
        #region [ private 생성자]
        /// <summary>
        /// The private constructor prevents instances. Every method here is static, so callers
        /// invoke them directly on the class.
        /// </summary>
        private TreeNodeMgr() {
        }
        #endregion

        #region [데이터 항목 추가,변경]
        /// <summary>
        /// Builds the tree for one media profile. With a profile, the root gets ten children in
        /// this order: token, fixed flag, then the video source, video encoder, audio source, audio
        /// encoder, audio output, audio decoder, metadata and PTZ configuration nodes. The eight
        /// configuration children are added even when the profile lacks them, as placeholder leaves
        /// from the called builders. The child count and positions are therefore the same for every
        /// non-null profile, which the positional comparison in UpdateTreeNode relies on.
        /// deviceInfo may be null; the lookups that use it are then skipped.
        /// </summary>
        public static TreeNode GetProfileNode(Profile profile, DeviceInfo deviceInfo) {
            TreeNode root = null;
            if (profile != null) {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.Profile, profile.Name));
                // Tag holds the source object so that code working from a selected node can reach
                // the data behind it. The placeholder leaves built in the else branches leave Tag
                // null, so a null Tag separates a missing item from a real one.
                root.Tag = profile;
                TreeNode oTok = new TreeNode(TextFormatMgr.GetSepWord(WordId.Token, profile.token));
                root.Nodes.Add(oTok);

                TreeNode oFixed = null;
                // fixed is only meaningful when fixedSpecified is set, following the XmlSerializer
                // Specified pattern. Without the check, the field's default value would be shown
                // as if the device had reported it, so a null-valued leaf is used instead.
                if (profile.fixedSpecified) {
                    oFixed = new TreeNode(TextFormatMgr.GetSepWord(WordId.Profilefixed, profile.@fixed.ToString()));
                }
                else {
                    oFixed = new TreeNode(TextFormatMgr.GetSepWord(WordId.Profilefixed, null));
                }
                root.Nodes.Add(oFixed);

                // Only the source, output and PTZ builders receive deviceInfo, because they
                // resolve a token against the device's lists; the encoder, decoder and metadata
                // builders show the configuration alone.
                TreeNode VideoSourceConfiguration = GetVideoSourceConfigurationNode(profile.VideoSourceConfiguration, deviceInfo);
                root.Nodes.Add(VideoSourceConfiguration);
                TreeNode VideoEncoderConfiguration = GetVideoEncoderConfigurationNode(profile.VideoEncoderConfiguration);
                root.Nodes.Add(VideoEncoderConfiguration);
                TreeNode AudioSourceConfiguration = GetAudioSourceConfigurationNode(profile.AudioSourceConfiguration, deviceInfo);
                root.Nodes.Add(AudioSourceConfiguration);
                TreeNode AudioEncoderConfiguration = GetAudioEncoderConfigurationNode(profile.AudioEncoderConfiguration);
                root.Nodes.Add(AudioEncoderConfiguration);
                // The audio output and audio decoder configurations live under profile.Extension,
                // which may be absent. The locals stay null in that case, so the builders below
                // emit their placeholder leaves instead of dereferencing a null Extension.
                AudioOutputConfiguration audioOutputConfiguration = null;
                if (profile.Extension != null) {
                    audioOutputConfiguration = profile.Extension.AudioOutputConfiguration;
                }
                TreeNode oAudioOutputConfiguration = GetAudioOutputConfigurationNode(audioOutputConfiguration, deviceInfo);
                root.Nodes.Add(oAudioOutputConfiguration);
                AudioDecoderConfiguration audioDecoderConfiguration = null;
                if (profile.Extension != null) {
                    audioDecoderConfiguration = profile.Extension.AudioDecoderConfiguration;
                }
                TreeNode oAudioDecoderConfiguration = GetAudioDecoderConfigurationNode(audioDecoderConfiguration);
                root.Nodes.Add(oAudioDecoderConfiguration);
                TreeNode MetadataConfiguration = GetMetadataConfigurationNode(profile.MetadataConfiguration);
                root.Nodes.Add(MetadataConfiguration);
                TreeNode PTZConfiguration = GetPTZConfigurationNode(profile.PTZConfiguration, deviceInfo);
                root.Nodes.Add(PTZConfiguration);

            }
            else {
                // A null profile gives a lone leaf with no children and no Tag, unlike the
                // ten-child populated form above.
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.Profile, null));
            }

            return root;
        }

        /// <summary>
        /// Builds a video source configuration subtree: token, use count, the source reference,
        /// then the bounds, in that order. The source reference becomes a full video source subtree
        /// when deviceInfo lists a source with the same token. Otherwise it is a plain leaf holding
        /// the raw SourceToken. In both cases the child count is four.
        /// </summary>
        public static TreeNode GetVideoSourceConfigurationNode(VideoSourceConfiguration conf, DeviceInfo deviceInfo) {
            TreeNode root = null;
            if (conf != null) {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.VideoSourceConfiguration, conf.Name));
                root.Tag = conf;
                TreeNode oTok = new TreeNode(TextFormatMgr.GetSepWord(WordId.Token, conf.token));
                root.Nodes.Add(oTok);
                TreeNode oUseCount = new TreeNode(TextFormatMgr.GetSepWord(WordId.UseCount, conf.UseCount.ToString()));
                root.Nodes.Add(oUseCount);

                VideoSource videoSource = null;
                // Linear scan in which the first source whose token compares equal wins, so
                // duplicate tokens resolve to the earliest entry. string.Compare is case-sensitive
                // and culture-aware, and two null strings compare as equal, so a source with a
                // null token matches a configuration whose SourceToken is also null.
                if (deviceInfo != null && deviceInfo.VideoSourceList != null) {
                    foreach (VideoSource source in deviceInfo.VideoSourceList) {
                        if (string.Compare(source.token, conf.SourceToken) == 0) {
                            videoSource = source;
                            break;
                        }
                    }
                }
                TreeNode oSrcToken = null;
                if (videoSource != null) {
                    // GetVideoSouceNode labels its root with WordId.SourceToken and the matched
                    // token. Because a match requires equal tokens, the label text is the same as
                    // the fallback leaf's; the difference is the Tag and the source's details
                    // added as children.
                    oSrcToken = GetVideoSouceNode(videoSource, WordId.SourceToken);
                }
                else {
                    oSrcToken = new TreeNode(TextFormatMgr.GetSepWord(WordId.SourceToken, conf.SourceToken));
                }
                root.Nodes.Add(oSrcToken);
                // Bounds is rendered as one text line by GetIntRectangleWord rather than expanded
                // into child nodes, unlike the exposure Window rectangle handled by
                // GetRectangleNode.
                TreeNode oWidth = new TreeNode(TextFormatMgr.GetSepWord(WordId.Bounds, TextFormatMgr.GetIntRectangleWord(conf.Bounds)));
                root.Nodes.Add(oWidth);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.VideoSourceConfiguration, null));
            }

            return root;
        }

        /// <summary>
        /// Builds the encoder subtree: token, use count, encoding, resolution, quality, the rate
        /// control and multicast subtrees, session timeout, and finally a codec-specific node.
        /// Encoding, Quality and UseCount are printed with ToString, so enums show their member
        /// names.
        /// </summary>
        public static TreeNode GetVideoEncoderConfigurationNode(VideoEncoderConfiguration conf) {
            TreeNode root = null;
            if (conf != null) {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.VideoEncoderConfiguration, conf.Name));
                root.Tag = conf;
                TreeNode oTok = new TreeNode(TextFormatMgr.GetSepWord(WordId.Token, conf.token));
                root.Nodes.Add(oTok);
                TreeNode oUseCount = new TreeNode(TextFormatMgr.GetSepWord(WordId.UseCount, conf.UseCount.ToString()));
                root.Nodes.Add(oUseCount);
                TreeNode oEncoding = new TreeNode(TextFormatMgr.GetSepWord(WordId.Encoding, conf.Encoding.ToString()));
                root.Nodes.Add(oEncoding);
                TreeNode oResolution = new TreeNode(TextFormatMgr.GetSepWord(WordId.Resolution, TextFormatMgr.GetResolutionWord(conf.Resolution)));
                root.Nodes.Add(oResolution);
                TreeNode oQuality = new TreeNode(TextFormatMgr.GetSepWord(WordId.Quality, conf.Quality.ToString()));
                root.Nodes.Add(oQuality);
                TreeNode oRateControl = GetVideoRateControlNode(conf.RateControl);
                root.Nodes.Add(oRateControl);
                TreeNode oMulticast = GetMulticastConfigurationNode(conf.Multicast);
                root.Nodes.Add(oMulticast);
                TreeNode oSessionTimeout = new TreeNode(TextFormatMgr.GetSepWord(WordId.SessionTimeout, conf.SessionTimeout));
                root.Nodes.Add(oSessionTimeout);
                // Only the codec matching Encoding gets a child: MPEG4 adds the MPEG4 node, H264
                // adds the H264 node, and any other encoding adds nothing. The subtree therefore
                // has nine children for those two codecs and eight otherwise. If Encoding is MPEG4
                // but the MPEG4 block is null, a placeholder leaf still fills the ninth position.
                if (conf.Encoding == VideoEncoding.MPEG4) {
                    TreeNode oConfiguration = GetMpeg4ConfigurationNode(conf.MPEG4);
                    root.Nodes.Add(oConfiguration);
                }
                if (conf.Encoding == VideoEncoding.H264) {
                    TreeNode oConfiguration = GetH264ConfigurationNode(conf.H264);
                    root.Nodes.Add(oConfiguration);
                }
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.VideoEncoderConfiguration, null));
            }

            return root;
        }
        /// <summary>
        /// When present, the root label is the bare word from GetWord with no value part, and the
        /// frame rate limit, encoding interval and bitrate limit follow as three children. A null
        /// rate control instead yields the GetSepWord placeholder leaf, whose text is produced
        /// differently.
        /// </summary>
        public static TreeNode GetVideoRateControlNode(VideoRateControl ratecontrol) {
            TreeNode root = null;
            if (ratecontrol != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.RateControl));
                root.Tag = ratecontrol;
                TreeNode oFrameRateLimit = new TreeNode(TextFormatMgr.GetSepWord(WordId.FrameRateLimit, ratecontrol.FrameRateLimit.ToString()));
                root.Nodes.Add(oFrameRateLimit);
                TreeNode oEncodingInterval = new TreeNode(TextFormatMgr.GetSepWord(WordId.EncodingInterval, ratecontrol.EncodingInterval.ToString()));
                root.Nodes.Add(oEncodingInterval);
                TreeNode oBitrateLimit = new TreeNode(TextFormatMgr.GetSepWord(WordId.BitrateLimit, ratecontrol.BitrateLimit.ToString()));
                root.Nodes.Add(oBitrateLimit);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.RateControl, null));
            }
            return root;
        }
        /// <summary>
        /// Two children, GovLength then the MPEG4 profile, both printed with ToString and no
        /// Specified checks, so whatever values the object holds are shown.
        /// </summary>
        public static TreeNode GetMpeg4ConfigurationNode(Mpeg4Configuration conf) {
            TreeNode root = null;
            if (conf != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.MPEG4));
                root.Tag = conf;
                TreeNode oGovLength = new TreeNode(TextFormatMgr.GetSepWord(WordId.GovLength, conf.GovLength.ToString()));
                root.Nodes.Add(oGovLength);
                TreeNode oMpeg4Profile = new TreeNode(TextFormatMgr.GetSepWord(WordId.Mpeg4Profile, conf.Mpeg4Profile.ToString()));
                root.Nodes.Add(oMpeg4Profile);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.MPEG4, null));
            }
            return root;
        }

        /// <summary>
        /// Same two-child layout as the MPEG4 builder, with H264Profile in place of Mpeg4Profile. A
        /// change of codec therefore keeps the child count at this level and shows up as differing
        /// label text.
        /// </summary>
        public static TreeNode GetH264ConfigurationNode(H264Configuration conf) {
            TreeNode root = null;
            if (conf != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.H264));
                root.Tag = conf;
                TreeNode oGovLength = new TreeNode(TextFormatMgr.GetSepWord(WordId.GovLength, conf.GovLength.ToString()));
                root.Nodes.Add(oGovLength);
                TreeNode oH264Profile = new TreeNode(TextFormatMgr.GetSepWord(WordId.H264Profile, conf.H264Profile.ToString()));
                root.Nodes.Add(oH264Profile);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.H264, null));
            }
            return root;
        }
        /// <summary>
        /// The address becomes its own subtree, followed by port, TTL and AutoStart leaves. The
        /// video encoder, audio encoder and metadata builders all call this, so a change to this
        /// layout alters all three subtrees.
        /// </summary>
        public static TreeNode GetMulticastConfigurationNode(MulticastConfiguration conf) {
            TreeNode root = null;
            if (conf != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.Multicast));
                root.Tag = conf;
                TreeNode address = GetIPAddressNode(conf.Address);
                root.Nodes.Add(address);
                TreeNode oPort = new TreeNode(TextFormatMgr.GetSepWord(WordId.MulticastPort, conf.Port.ToString()));
                root.Nodes.Add(oPort);
                TreeNode oTTL = new TreeNode(TextFormatMgr.GetSepWord(WordId.MulticastTTL, conf.TTL.ToString()));
                root.Nodes.Add(oTTL);
                TreeNode oAutoStart = new TreeNode(TextFormatMgr.GetSepWord(WordId.MulticastAutoStart, conf.AutoStart.ToString()));
                root.Nodes.Add(oAutoStart);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.Multicast, null));
            }
            return root;
        }

        /// <summary>
        /// The address type is printed from its enum. IPv4 and IPv6 children are both added
        /// whatever the type is, each showing whatever string the object holds, which may be null.
        /// </summary>
        public static TreeNode GetIPAddressNode(IPAddress address) {
            TreeNode root = null;
            if (address != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.Address));
                root.Tag = address;
                TreeNode oType = new TreeNode(TextFormatMgr.GetSepWord(WordId.MulticastIPType, address.Type.ToString()));
                root.Nodes.Add(oType);
                TreeNode oIPv4 = new TreeNode(TextFormatMgr.GetSepWord(WordId.MulticastIPv4, address.IPv4Address));
                root.Nodes.Add(oIPv4);
                TreeNode oIPv6 = new TreeNode(TextFormatMgr.GetSepWord(WordId.MulticastIPv6, address.IPv6Address));
                root.Nodes.Add(oIPv6);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.Address, null));
            }
            return root;
        }

        /// <summary>
        /// Same shape as the video source configuration builder but without bounds: token, use
        /// count, then the source reference. The reference expands through GetAudioSouceNode when
        /// AudioSourceList has a source with an equal token (first match wins, case-sensitive);
        /// otherwise it is a plain SourceToken leaf.
        /// </summary>
        public static TreeNode GetAudioSourceConfigurationNode(AudioSourceConfiguration conf, DeviceInfo deviceInfo) {
            TreeNode root = null;
            if (conf != null) {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.AudioSourceConfiguration, conf.Name));
                root.Tag = conf;
                TreeNode oTok = new TreeNode(TextFormatMgr.GetSepWord(WordId.Token, conf.token));
                root.Nodes.Add(oTok);
                TreeNode oUseCount = new TreeNode(TextFormatMgr.GetSepWord(WordId.UseCount, conf.UseCount.ToString()));
                root.Nodes.Add(oUseCount);
                AudioSource audioSource = null;
                // deviceInfo and its list are both optional. If either is null, audioSource stays
                // null and the fallback text leaf is used.
                if (deviceInfo != null && deviceInfo.AudioSourceList != null) {
                    foreach (AudioSource source in deviceInfo.AudioSourceList) {
                        if (string.Compare(source.token, conf.SourceToken) == 0) {
                            audioSource = source;
                            break;
                        }
                    }
                }
                TreeNode oSrcToken = null;
                if (audioSource != null) {
                    oSrcToken = GetAudioSouceNode(audioSource, WordId.SourceToken);
                }
                else {
                    oSrcToken = new TreeNode(TextFormatMgr.GetSepWord(WordId.SourceToken, conf.SourceToken));
                }
                root.Nodes.Add(oSrcToken);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.AudioSourceConfiguration, null));
            }

            return root;
        }



        /// <summary>
        /// Children in order: token, use count, encoding, bitrate, sample rate, multicast subtree
        /// and session timeout. Bitrate and SampleRate are printed directly with no Specified
        /// checks.
        /// </summary>
        public static TreeNode GetAudioEncoderConfigurationNode(AudioEncoderConfiguration conf) {
            TreeNode root = null;
            if (conf != null) {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.AudioEncoderConfiguration, conf.Name));
                root.Tag = conf;
                TreeNode oTok = new TreeNode(TextFormatMgr.GetSepWord(WordId.Token, conf.token));
                root.Nodes.Add(oTok);
                TreeNode oUseCount = new TreeNode(TextFormatMgr.GetSepWord(WordId.UseCount, conf.UseCount.ToString()));
                root.Nodes.Add(oUseCount);
                TreeNode oEncoding = new TreeNode(TextFormatMgr.GetSepWord(WordId.Encoding, conf.Encoding.ToString()));
                root.Nodes.Add(oEncoding);
                TreeNode oBitrate = new TreeNode(TextFormatMgr.GetSepWord(WordId.Bitrate, conf.Bitrate.ToString()));
                root.Nodes.Add(oBitrate);
                TreeNode oSampleRate = new TreeNode(TextFormatMgr.GetSepWord(WordId.SampleRate, conf.SampleRate.ToString()));
                root.Nodes.Add(oSampleRate);
                TreeNode oMulticast = GetMulticastConfigurationNode(conf.Multicast);
                root.Nodes.Add(oMulticast);
                TreeNode oSessionTimeout = new TreeNode(TextFormatMgr.GetSepWord(WordId.SessionTimeout, conf.SessionTimeout));
                root.Nodes.Add(oSessionTimeout);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.AudioEncoderConfiguration, null));
            }

            return root;
        }


        /// <summary>
        /// Resolves OutputToken against AudioOutputList in the same way sources are resolved, with
        /// the first equal token winning. A match becomes a node from GetAudioOutputNode, which has
        /// no children and carries the same label text as the fallback leaf, since the tokens must
        /// compare equal. Only the Tag tells the two apart. Send primacy and output level follow as
        /// leaves.
        /// </summary>
        public static TreeNode GetAudioOutputConfigurationNode(AudioOutputConfiguration conf, DeviceInfo deviceInfo) {
            TreeNode root = null;
            if (conf != null) {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.AudioOutputConfiguration, conf.Name));
                root.Tag = conf;
                TreeNode oTok = new TreeNode(TextFormatMgr.GetSepWord(WordId.Token, conf.token));
                root.Nodes.Add(oTok);
                TreeNode oUseCount = new TreeNode(TextFormatMgr.GetSepWord(WordId.UseCount, conf.UseCount.ToString()));
                root.Nodes.Add(oUseCount);
                AudioOutput audioOutput = null;
                if (deviceInfo != null && deviceInfo.AudioOutputList != null) {
                    foreach (AudioOutput output in deviceInfo.AudioOutputList) {
                        if (string.Compare(output.token, conf.OutputToken) == 0) {
                            audioOutput = output;
                            break;
                        }
                    }
                }
                TreeNode oOutputToken = null;
                if (audioOutput != null) {
                    oOutputToken = GetAudioOutputNode(audioOutput, WordId.OutputToken);
                }
                else {
                    oOutputToken = new TreeNode(TextFormatMgr.GetSepWord(WordId.OutputToken, conf.OutputToken));
                }
                root.Nodes.Add(oOutputToken);
                TreeNode oSendPrimacy = new TreeNode(TextFormatMgr.GetSepWord(WordId.SendPrimacy, conf.SendPrimacy));
                root.Nodes.Add(oSendPrimacy);
                TreeNode oOutputLevel = new TreeNode(TextFormatMgr.GetSepWord(WordId.OutputLevel, conf.OutputLevel.ToString()));
                root.Nodes.Add(oOutputLevel);

            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.AudioOutputConfiguration, null));
            }

            return root;
        }
        /// <summary>
        /// Shows only token and use count under the decoder's name label.
        /// </summary>
        public static TreeNode GetAudioDecoderConfigurationNode(AudioDecoderConfiguration conf) {
            TreeNode root = null;
            if (conf != null) {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.AudioDecoderConfiguration, conf.Name));
                root.Tag = conf;
                TreeNode oTok = new TreeNode(TextFormatMgr.GetSepWord(WordId.Token, conf.token));
                root.Nodes.Add(oTok);
                TreeNode oUseCount = new TreeNode(TextFormatMgr.GetSepWord(WordId.UseCount, conf.UseCount.ToString()));
                root.Nodes.Add(oUseCount);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.AudioDecoderConfiguration, null));
            }

            return root;
        }

        /// <summary>
        /// Shows token, use count, the events subtree, multicast and session timeout. The events
        /// branch nests three levels (subscription, filter, topic expression), and each level
        /// becomes a placeholder leaf where its object is null, so the nesting stops at the first
        /// missing level.
        /// </summary>
        public static TreeNode GetMetadataConfigurationNode(MetadataConfiguration conf) {
            TreeNode root = null;
            if (conf != null) {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.MetadataConfiguration, conf.Name));
                root.Tag = conf;
                TreeNode oTok = new TreeNode(TextFormatMgr.GetSepWord(WordId.Token, conf.token));
                root.Nodes.Add(oTok);
                TreeNode oUseCount = new TreeNode(TextFormatMgr.GetSepWord(WordId.UseCount, conf.UseCount.ToString()));
                root.Nodes.Add(oUseCount);

                TreeNode oEvents = GetEventSubscriptionNode(conf.Events);
                root.Nodes.Add(oEvents);
                TreeNode oMulticast = GetMulticastConfigurationNode(conf.Multicast);
                root.Nodes.Add(oMulticast);
                TreeNode oSessionTimeout = new TreeNode(TextFormatMgr.GetSepWord(WordId.SessionTimeout, conf.SessionTimeout));
                root.Nodes.Add(oSessionTimeout);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.MetadataConfiguration, null));
            }

            return root;
        }

        /// <summary>
        /// The subscription node's only child is the filter subtree; it is added even when Filter
        /// is null, as a placeholder.
        /// </summary>
        public static TreeNode GetEventSubscriptionNode(EventSubscription Events) {
            TreeNode root = null;
            if (Events != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.Events));
                root.Tag = Events;

                TreeNode filter = GetFilterTypeNode(Events.Filter);
                root.Nodes.Add(filter);

            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.Events, null));
            }
            return root;
        }

        /// <summary>
        /// The filter node's only child is the topic expression subtree, or its placeholder.
        /// </summary>
        public static TreeNode GetFilterTypeNode(FilterType filterType) {
            TreeNode root = null;
            if (filterType != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.Filter));
                root.Tag = filterType;

                TreeNode topicExpression = GetTopicExpressionType(filterType.TopicExpression);
                root.Nodes.Add(topicExpression);

            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.Filter, null));
            }
            return root;
        }

        /// <summary>
        /// The expression string is shown as one leaf, unparsed, exactly as the object holds it.
        /// </summary>
        public static TreeNode GetTopicExpressionType(TopicExpressionType topictype) {
            TreeNode root = null;
            if (topictype != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.TopicExpression));
                root.Tag = topictype;
                TreeNode oexpression = new TreeNode(TextFormatMgr.GetSepWord(WordId.Expression, topictype.Expression));
                root.Nodes.Add(oexpression);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.TopicExpression, null));
            }
            return root;
        }

        /// <summary>
        /// Shows token and use count, then the PTZ node reference resolved through PTZNodeList,
        /// then the six default space values and the default timeout, then the pan/tilt and zoom
        /// limits. On a token match the reference expands into a full PTZ node subtree with name,
        /// supported spaces, preset count and home support. Otherwise it is a NodeToken text leaf.
        /// </summary>
        public static TreeNode GetPTZConfigurationNode(PTZConfiguration conf, DeviceInfo deviceInfo) {
            TreeNode root = null;
            if (conf != null) {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.PTZConfiguration, conf.Name));
                root.Tag = conf;
                TreeNode oTok = new TreeNode(TextFormatMgr.GetSepWord(WordId.Token, conf.token));
                root.Nodes.Add(oTok);
                TreeNode oUseCount = new TreeNode(TextFormatMgr.GetSepWord(WordId.UseCount, conf.UseCount.ToString()));
                root.Nodes.Add(oUseCount);
                PTZNode ptzNode = null;
                // First match by case-sensitive string comparison; if deviceInfo or its PTZ list
                // is null, the raw NodeToken leaf is used.
                if (deviceInfo != null && deviceInfo.PTZNodeList != null) {
                    foreach (PTZNode source in deviceInfo.PTZNodeList) {
                        if (string.Compare(source.token, conf.NodeToken) == 0) {
                            ptzNode = source;
                            break;
                        }
                    }
                }
                TreeNode oNodeToken = null;
                if (ptzNode != null) {
                    oNodeToken = GetPTZNodeNode(ptzNode, WordId.NodeToken);
                }
                else {
                    oNodeToken = new TreeNode(TextFormatMgr.GetSepWord(WordId.NodeToken, conf.NodeToken));
                }
                root.Nodes.Add(oNodeToken);
                // These default space and timeout properties are passed through unconverted. A
                // null one is rendered the same way as the placeholders elsewhere, through
                // GetSepWord with a null value.
                TreeNode oDefaultAbsolutePantTiltPositionSpace = new TreeNode(TextFormatMgr.GetSepWord(WordId.DefaultAbsolutePantTiltPositionSpace, conf.DefaultAbsolutePantTiltPositionSpace));
                root.Nodes.Add(oDefaultAbsolutePantTiltPositionSpace);
                TreeNode oDefaultAbsoluteZoomPositionSpace = new TreeNode(TextFormatMgr.GetSepWord(WordId.DefaultAbsoluteZoomPositionSpace, conf.DefaultAbsoluteZoomPositionSpace));
                root.Nodes.Add(oDefaultAbsoluteZoomPositionSpace);
                TreeNode oDefaultRelativePanTiltTranslationSpace = new TreeNode(TextFormatMgr.GetSepWord(WordId.DefaultRelativePanTiltTranslationSpace, conf.DefaultRelativePanTiltTranslationSpace));
                root.Nodes.Add(oDefaultRelativePanTiltTranslationSpace);
                TreeNode oDefaultRelativeZoomTranslationSpace = new TreeNode(TextFormatMgr.GetSepWord(WordId.DefaultRelativeZoomTranslationSpace, conf.DefaultRelativeZoomTranslationSpace));
                root.Nodes.Add(oDefaultRelativeZoomTranslationSpace);
                TreeNode oDefaultContinuousPanTiltVelocitySpace = new TreeNode(TextFormatMgr.GetSepWord(WordId.DefaultContinuousPanTiltVelocitySpace, conf.DefaultContinuousPanTiltVelocitySpace));
                root.Nodes.Add(oDefaultContinuousPanTiltVelocitySpace);
                TreeNode oDefaultContinuousZoomVelocitySpace = new TreeNode(TextFormatMgr.GetSepWord(WordId.DefaultContinuousZoomVelocitySpace, conf.DefaultContinuousZoomVelocitySpace));
                root.Nodes.Add(oDefaultContinuousZoomVelocitySpace);
                TreeNode oDefaultPTZTimeout = new TreeNode(TextFormatMgr.GetSepWord(WordId.DefaultPTZTimeout, conf.DefaultPTZTimeout));
                root.Nodes.Add(oDefaultPTZTimeout);
                TreeNode oPanTiltLimits = GetPanTiltLimits(conf.PanTiltLimits);
                root.Nodes.Add(oPanTiltLimits);
                TreeNode oZoomLimits = GetZoomLimits(conf.ZoomLimits);
                root.Nodes.Add(oZoomLimits);


            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.PTZConfiguration, null));
            }

            return root;
        }

        /// <summary>
        /// Range is a two-dimensional description, so it expands under a Range-labelled node into
        /// URI, XRange and YRange children.
        /// </summary>
        public static TreeNode GetPanTiltLimits(PanTiltLimits pantiltlimits) {
            TreeNode root = null;
            if (pantiltlimits != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.PanTiltLimits));
                root.Tag = pantiltlimits;

                TreeNode oRange = GetSpace2DDescriptionNode(WordId.Range, pantiltlimits.Range);
                root.Nodes.Add(oRange);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.PanTiltLimits, null));
            }

            return root;
        }

        /// <summary>
        /// Zoom uses a one-dimensional description, so its Range node has only URI and XRange
        /// children.
        /// </summary>
        public static TreeNode GetZoomLimits(ZoomLimits zoomlimits) {
            TreeNode root = null;
            if (zoomlimits != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.ZoomLimits));
                root.Tag = zoomlimits;

                TreeNode oRange = GetSpace1DDescriptionNode(WordId.Range, zoomlimits.Range);
                root.Nodes.Add(oRange);

            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.ZoomLimits, null));
            }

            return root;
        }

        /// <summary>
        /// rootid lets the caller choose the label word, and the token is placed in the root label.
        /// The supported-spaces child has a variable number of children, so the depth of this
        /// subtree is fixed but its width depends on what the device reports.
        /// </summary>
        public static TreeNode GetPTZNodeNode(PTZNode ptznode, WordId rootid) {
            TreeNode root = null;
            if (ptznode != null) {
                root = new TreeNode(TextFormatMgr.GetSepWord(rootid, ptznode.token));
                root.Tag = ptznode;
                TreeNode oName = new TreeNode(TextFormatMgr.GetSepWord(WordId.Name, ptznode.Name));
                root.Nodes.Add(oName);
                TreeNode oSupportedPTZSpaces = GetPTZSpacesNode(ptznode.SupportedPTZSpaces);
                root.Nodes.Add(oSupportedPTZSpaces);
                TreeNode oMaximumNumberOfPresets = new TreeNode(TextFormatMgr.GetSepWord(WordId.MaximumNumberOfPresets, ptznode.MaximumNumberOfPresets.ToString()));
                root.Nodes.Add(oMaximumNumberOfPresets);
                TreeNode oHomeSupported = new TreeNode(TextFormatMgr.GetSepWord(WordId.HomeSupported, ptznode.HomeSupported.ToString()));
                root.Nodes.Add(oHomeSupported);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(rootid, null));
            }

            return root;
        }


        /// <summary>
        /// Adds one child per description in each of six arrays, in a fixed group order: absolute
        /// pan/tilt, absolute zoom, relative pan/tilt, relative zoom, continuous pan/tilt,
        /// continuous zoom. Null arrays are skipped, so children have no fixed positions. For
        /// example, with two absolute pan/tilt spaces and a null absolute zoom array, index 2 holds
        /// the first relative pan/tilt space. Because UpdateTreeNode pairs children by index, one
        /// extra space in an early group shifts every later child.
        /// </summary>
        public static TreeNode GetPTZSpacesNode(PTZSpaces ptzspaces) {
            TreeNode root = null;
            if (ptzspaces != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.SupportedPTZSpaces));
                root.Tag = ptzspaces;
                if (ptzspaces.AbsolutePanTiltPositionSpace != null) {
                    foreach (Space2DDescription space2dDesc in ptzspaces.AbsolutePanTiltPositionSpace) {
                        TreeNode oAbsolutePanTiltPositionSpace = GetSpace2DDescriptionNode(WordId.AbsolutePanTiltPositionSpace, space2dDesc);
                        root.Nodes.Add(oAbsolutePanTiltPositionSpace);
                    }
                }
                if (ptzspaces.AbsoluteZoomPositionSpace != null) {
                    foreach (Space1DDescription space1dDesc in ptzspaces.AbsoluteZoomPositionSpace) {
                        TreeNode oAbsoluteZoomPositionSpace = GetSpace1DDescriptionNode(WordId.AbsoluteZoomPositionSpace, space1dDesc);
                        root.Nodes.Add(oAbsoluteZoomPositionSpace);
                    }
                }
                if (ptzspaces.RelativePanTiltTranslationSpace != null) {
                    foreach (Space2DDescription space2dDesc in ptzspaces.RelativePanTiltTranslationSpace) {
                        TreeNode oRelativePanTiltTranslationSpace = GetSpace2DDescriptionNode(WordId.RelativePanTiltTranslationSpace, space2dDesc);
                        root.Nodes.Add(oRelativePanTiltTranslationSpace);
                    }
                }
                if (ptzspaces.RelativeZoomTranslationSpace != null) {
                    foreach (Space1DDescription space1dDesc in ptzspaces.RelativeZoomTranslationSpace) {
                        TreeNode oRelativeZoomTranslationSpace = GetSpace1DDescriptionNode(WordId.RelativeZoomTranslationSpace, space1dDesc);
                        root.Nodes.Add(oRelativeZoomTranslationSpace);
                    }
                }
                if (ptzspaces.ContinuousPanTiltVelocitySpace != null) {
                    foreach (Space2DDescription space2dDesc in ptzspaces.ContinuousPanTiltVelocitySpace) {
                        TreeNode oContinuousPanTiltVelocitySpace = GetSpace2DDescriptionNode(WordId.ContinuousPanTiltVelocitySpace, space2dDesc);
                        root.Nodes.Add(oContinuousPanTiltVelocitySpace);
                    }
                }
                if (ptzspaces.ContinuousZoomVelocitySpace != null) {
                    foreach (Space1DDescription space1dDesc in ptzspaces.ContinuousZoomVelocitySpace) {
                        TreeNode oContinuousZoomVelocitySpace = GetSpace1DDescriptionNode(WordId.ContinuousZoomVelocitySpace, space1dDesc);
                        root.Nodes.Add(oContinuousZoomVelocitySpace);
                    }
                }
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.SupportedPTZSpaces, null));
            }

            return root;
        }
        /// <summary>
        /// id supplies the label, so one builder serves the three pan/tilt space kinds and the
        /// pan/tilt limit Range. A URI leaf is followed by the X and Y float ranges.
        /// </summary>
        public static TreeNode GetSpace2DDescriptionNode(WordId id, Space2DDescription space2dDesc) {
            TreeNode root = null;
            if (space2dDesc != null) {
                root = new TreeNode(TextFormatMgr.GetWord(id));
                root.Tag = space2dDesc;
                TreeNode oURI = new TreeNode(TextFormatMgr.GetSepWord(WordId.URI, space2dDesc.URI));
                root.Nodes.Add(oURI);
                TreeNode oXRange = GetFloatRangeNode(WordId.XRange, space2dDesc.XRange);
                root.Nodes.Add(oXRange);
                TreeNode oYRange = GetFloatRangeNode(WordId.YRange, space2dDesc.YRange);
                root.Nodes.Add(oYRange);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(id, null));
            }
            return root;
        }



        /// <summary>
        /// Same as the two-dimensional builder but without YRange. The single range is still
        /// labelled with WordId.XRange.
        /// </summary>
        public static TreeNode GetSpace1DDescriptionNode(WordId id, Space1DDescription space1dDesc) {
            TreeNode root = null;
            if (space1dDesc != null) {
                root = new TreeNode(TextFormatMgr.GetWord(id));
                root.Tag = space1dDesc;

                TreeNode oURI = new TreeNode(TextFormatMgr.GetSepWord(WordId.URI, space1dDesc.URI));
                root.Nodes.Add(oURI);
                TreeNode oXRange = GetFloatRangeNode(WordId.XRange, space1dDesc.XRange);
                root.Nodes.Add(oXRange);

            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(id, null));
            }
            return root;
        }

        /// <summary>
        /// Min then Max, each printed with parameterless ToString. For floating-point values that
        /// uses the current culture, so 0.5 can appear as 0,5 on some locales.
        /// </summary>
        public static TreeNode GetFloatRangeNode(WordId id, FloatRange floatrange) {
            TreeNode root = null;
            if (floatrange != null) {
                root = new TreeNode(TextFormatMgr.GetWord(id));
                root.Tag = floatrange;
                TreeNode oMin = new TreeNode(TextFormatMgr.GetSepWord(WordId.Small_Min, floatrange.Min.ToString()));
                root.Nodes.Add(oMin);
                TreeNode oMax = new TreeNode(TextFormatMgr.GetSepWord(WordId.Small_Max, floatrange.Max.ToString()));
                root.Nodes.Add(oMax);


            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(id, null));
            }
            return root;
        }


        /// <summary>
        /// Only the token is shown, in the root label, and the node has no children. The
        /// AudioOutput object is kept in Tag.
        /// </summary>
        public static TreeNode GetAudioOutputNode(AudioOutput audioOutput, WordId rootid) {
            TreeNode root = null;
            if (audioOutput != null) {
                root = new TreeNode(TextFormatMgr.GetSepWord(rootid, audioOutput.token));
                root.Tag = audioOutput;
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(rootid, null));
            }
            return root;
        }

        /// <summary>
        /// The root label holds the token, and one child shows the channel count.
        /// </summary>
        public static TreeNode GetAudioSouceNode(AudioSource audioSource, WordId rootid) {
            TreeNode root = null;
            if (audioSource != null) {
                root = new TreeNode(TextFormatMgr.GetSepWord(rootid, audioSource.token));
                root.Tag = audioSource;
                TreeNode oChannels = new TreeNode(TextFormatMgr.GetSepWord(WordId.Channels, audioSource.Channels.ToString()));
                root.Nodes.Add(oChannels);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(rootid, null));
            }
            return root;
        }


        /// <summary>
        /// The root label carries the token under the caller's rootid. There are always three
        /// children, frame rate, resolution and imaging, because resolution and imaging fall back
        /// to placeholders when absent.
        /// </summary>
        public static TreeNode GetVideoSouceNode(VideoSource videoSource, WordId rootid) {
            TreeNode root = null;
            if (videoSource != null) {
                root = new TreeNode(TextFormatMgr.GetSepWord(rootid, videoSource.token));
                root.Tag = videoSource;
                TreeNode oFrameRate = new TreeNode(TextFormatMgr.GetSepWord(WordId.Framerate, videoSource.Framerate.ToString()));
                root.Nodes.Add(oFrameRate);


                TreeNode resoultion = null;
                string strResoultion = null;
                // Resolution may be missing. The check keeps GetResolutionWord from receiving null
                // and leaves strResoultion null, so the child is built with a null value like the
                // other placeholders.
                if (videoSource.Resolution != null) {
                    strResoultion = TextFormatMgr.GetResolutionWord(videoSource.Resolution);
                }

                resoultion = new TreeNode(TextFormatMgr.GetSepWord(WordId.Resolution, strResoultion));
                root.Nodes.Add(resoultion);
                TreeNode oImaging = null;
                // Extended imaging settings take precedence. If Extension.Imaging exists, the
                // ImagingSettings20 layout is used and the older Imaging block is ignored even
                // when present. The older layout is used only when no extended block exists. Both
                // builders label their root with the same Imaging word, so the label does not show
                // which one was chosen.
                if (videoSource.Extension != null && videoSource.Extension.Imaging != null) {
                    oImaging = GetImaging20Node(videoSource.Extension.Imaging);
                }
                else if (videoSource.Imaging != null) {
                    oImaging = GetImagingNode(videoSource.Imaging);
                }
                else {
                    oImaging = new TreeNode(TextFormatMgr.GetSepWord(WordId.Imaging, null));
                }
                root.Nodes.Add(oImaging);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(rootid, null));
            }
            return root;
        }

        /// <summary>
        /// Child order: backlight compensation, brightness, colour saturation, contrast, exposure,
        /// focus, IR cut filter, sharpness, wide dynamic range, white balance. GetImagingNode uses
        /// the same ten positions, so trees built from either layout line up index by index when
        /// compared.
        /// </summary>
        public static TreeNode GetImaging20Node(ImagingSettings20 imaging20) {
            TreeNode root = null;
            if (imaging20 != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.Imaging));
                root.Tag = imaging20;
                TreeNode oBacklightCompensation20 = GetBacklightCompensation20Node(imaging20.BacklightCompensation);
                root.Nodes.Add(oBacklightCompensation20);

                TreeNode oBrightness = null;
                // Each optional scalar checks its Specified flag first. When the flag is false the
                // value was not supplied and the field still holds its type default, so a
                // null-valued leaf is shown rather than, for example, a brightness of 0. The leaf
                // is added either way, so the child count stays ten.
                if (imaging20.BrightnessSpecified) {
                    oBrightness = new TreeNode(TextFormatMgr.GetSepWord(WordId.Brightness, imaging20.Brightness.ToString()));
                }
                else
                {
                    oBrightness = new TreeNode(TextFormatMgr.GetSepWord(WordId.Brightness, null));
                }
                root.Nodes.Add(oBrightness);
                TreeNode oColorSaturation = null;
                if (imaging20.ColorSaturationSpecified) {
                    oColorSaturation = new TreeNode(TextFormatMgr.GetSepWord(WordId.ColorSaturation, imaging20.ColorSaturation.ToString()));
                }
                else {
                    oColorSaturation = new TreeNode(TextFormatMgr.GetSepWord(WordId.ColorSaturation, null));
                }
                root.Nodes.Add(oColorSaturation);
                TreeNode oContrast = null;
                if (imaging20.ContrastSpecified) {
                    oContrast = new TreeNode(TextFormatMgr.GetSepWord(WordId.Contrast, imaging20.Contrast.ToString()));
                }
                else {
                    oContrast = new TreeNode(TextFormatMgr.GetSepWord(WordId.Contrast, null));
                }
                root.Nodes.Add(oContrast);
                TreeNode Exposure20 = GetExposure20Node(imaging20.Exposure);
                root.Nodes.Add(Exposure20);

                TreeNode oFocus20 = GetFocus20Node(imaging20.Focus);
                root.Nodes.Add(oFocus20);

                TreeNode oIrCutFilter = null;
                if (imaging20.IrCutFilterSpecified) {
                    oIrCutFilter = new TreeNode(TextFormatMgr.GetSepWord(WordId.IrCutFilter, imaging20.IrCutFilter.ToString()));
                }
                else {
                    oIrCutFilter = new TreeNode(TextFormatMgr.GetSepWord(WordId.IrCutFilter, null));
                }
                root.Nodes.Add(oIrCutFilter);
                TreeNode oSharpness = null;
                if (imaging20.SharpnessSpecified) {
                    oSharpness = new TreeNode(TextFormatMgr.GetSepWord(WordId.Sharpness, imaging20.Sharpness.ToString()));
                }
                else {
                    oSharpness = new TreeNode(TextFormatMgr.GetSepWord(WordId.Sharpness, null));
                }
                root.Nodes.Add(oSharpness);
                TreeNode oWideDynamicRange20 = GetWideDynamicRange20Node(imaging20.WideDynamicRange);
                root.Nodes.Add(oWideDynamicRange20);
                TreeNode oWhiteBalance20 = GetWhiteBalance20Node(imaging20.WhiteBalance);
                root.Nodes.Add(oWhiteBalance20);

            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.Imaging, null));
            }
            return root;
        }


        /// <summary>
        /// Mode is always printed. Level is printed only when LevelSpecified is set, otherwise as a
        /// null-valued leaf, so the node always has two children.
        /// </summary>
        public static TreeNode GetBacklightCompensation20Node(BacklightCompensation20 BacklightCompensation) {
            TreeNode root = null;
            if (BacklightCompensation != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.BacklightCompensation));
                root.Tag = BacklightCompensation;
                TreeNode oMode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Mode, BacklightCompensation.Mode.ToString()));
                root.Nodes.Add(oMode);
                TreeNode oLevel = null;
                if (BacklightCompensation.LevelSpecified) {
                     oLevel = new TreeNode(TextFormatMgr.GetSepWord(WordId.Level, BacklightCompensation.Level.ToString()));
                }
                else
                {
                    oLevel = new TreeNode(TextFormatMgr.GetSepWord(WordId.Level, null));
                }
                root.Nodes.Add(oLevel);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.BacklightCompensation, null));
            }

            return root;
        }

        /// <summary>
        /// Twelve children in a fixed order: mode, priority, window, min and max exposure time, min
        /// and max gain, min and max iris, exposure time, gain, iris. Every scalar except Mode is
        /// gated by its Specified flag. The window is always present because GetRectangleNode
        /// returns a placeholder for a null rectangle.
        /// </summary>
        public static TreeNode GetExposure20Node(Exposure20 Exposure) {
            TreeNode root = null;
            if (Exposure != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.Exposure));
                root.Tag = Exposure;
                TreeNode oMode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Mode, Exposure.Mode.ToString()));
                root.Nodes.Add(oMode);

                TreeNode oPriority = null;
                if (Exposure.PrioritySpecified) {
                    oPriority = new TreeNode(TextFormatMgr.GetSepWord(WordId.Priority, Exposure.Priority.ToString()));
                }
                else {
                    oPriority = new TreeNode(TextFormatMgr.GetSepWord(WordId.Priority, null));
                }
                root.Nodes.Add(oPriority);

                TreeNode oWindow = GetRectangleNode(WordId.Window, Exposure.Window);
                root.Nodes.Add(oWindow);

                TreeNode oMinExposureTime = null;
                if (Exposure.MinExposureTimeSpecified) {
                    oMinExposureTime = new TreeNode(TextFormatMgr.GetSepWord(WordId.MinExposureTime, Exposure.MinExposureTime.ToString()));
                }
                else {
                    oMinExposureTime = new TreeNode(TextFormatMgr.GetSepWord(WordId.MinExposureTime, null));
                }
                root.Nodes.Add(oMinExposureTime);

                TreeNode oMaxExposureTime = null;
                if (Exposure.MaxExposureTimeSpecified) {
                    oMaxExposureTime = new TreeNode(TextFormatMgr.GetSepWord(WordId.MaxExposureTime, Exposure.MaxExposureTime.ToString()));
                }
                else {
                    oMaxExposureTime = new TreeNode(TextFormatMgr.GetSepWord(WordId.MaxExposureTime, null));
                }
                root.Nodes.Add(oMaxExposureTime);
                TreeNode oMinGain = null;
                if (Exposure.MinGainSpecified) {
                    oMinGain = new TreeNode(TextFormatMgr.GetSepWord(WordId.MinGain, Exposure.MinGain.ToString()));
                }
                else {
                    oMinGain = new TreeNode(TextFormatMgr.GetSepWord(WordId.MinGain, null));
                }
                root.Nodes.Add(oMinGain);
                TreeNode oMaxGain = null;
                if (Exposure.MaxGainSpecified) {
                    oMaxGain = new TreeNode(TextFormatMgr.GetSepWord(WordId.MaxGain, Exposure.MaxGain.ToString()));
                }
                else {
                    oMaxGain = new TreeNode(TextFormatMgr.GetSepWord(WordId.MaxGain, null));
                }
                root.Nodes.Add(oMaxGain);
                TreeNode oMinIris = null;
                if (Exposure.MinIrisSpecified) {
                    oMinIris = new TreeNode(TextFormatMgr.GetSepWord(WordId.MinIris, Exposure.MinIris.ToString()));
                }
                else {
                    oMinIris = new TreeNode(TextFormatMgr.GetSepWord(WordId.MinIris, null));
                }
                root.Nodes.Add(oMinIris);
                TreeNode oMaxIris = null;
                if (Exposure.MaxIrisSpecified) {
                    oMaxIris = new TreeNode(TextFormatMgr.GetSepWord(WordId.MaxIris, Exposure.MaxIris.ToString()));
                }
                else {
                    oMaxIris = new TreeNode(TextFormatMgr.GetSepWord(WordId.MaxIris, null));
                }
                root.Nodes.Add(oMaxIris);
                TreeNode oExposureTime = null;
                if (Exposure.ExposureTimeSpecified) {
                    oExposureTime = new TreeNode(TextFormatMgr.GetSepWord(WordId.ExposureTime, Exposure.ExposureTime.ToString()));
                }
                else {
                    oExposureTime = new TreeNode(TextFormatMgr.GetSepWord(WordId.ExposureTime, null));
                }
                root.Nodes.Add(oExposureTime);
                TreeNode oGain = null;
                if (Exposure.GainSpecified) {
                    oGain = new TreeNode(TextFormatMgr.GetSepWord(WordId.Gain, Exposure.Gain.ToString()));
                }
                else {
                    oGain = new TreeNode(TextFormatMgr.GetSepWord(WordId.Gain, null));
                }
                root.Nodes.Add(oGain);
                TreeNode oIris = null;
                if (Exposure.IrisSpecified) {
                    oIris = new TreeNode(TextFormatMgr.GetSepWord(WordId.Iris, Exposure.Iris.ToString()));
                }
                else {
                    oIris = new TreeNode(TextFormatMgr.GetSepWord(WordId.Iris, null));
                }
                root.Nodes.Add(oIris);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.Exposure, null));
            }

            return root;
        }

        /// <summary>
        /// The root label is built with a null value whether or not rect exists, so a real
        /// rectangle and a missing one have the same text. They differ in Tag and in the four
        /// children, added in the order bottom, top, right, left. Each edge is printed only when
        /// its Specified flag is set, otherwise as a null-valued leaf.
        /// </summary>
        public static TreeNode GetRectangleNode(WordId id, ONVIF.ONVIF_Schema.Rectangle rect) {
            TreeNode root = null;
            if (rect != null) {
                root = new TreeNode(TextFormatMgr.GetSepWord(id, null));
                root.Tag = rect;
                TreeNode oBottom = null;
                if (rect.bottomSpecified) {
                    oBottom = new TreeNode(TextFormatMgr.GetSepWord(WordId.bottom, rect.bottom.ToString()));
                }
                else {
                    oBottom = new TreeNode(TextFormatMgr.GetSepWord(WordId.bottom, null));
                }
                root.Nodes.Add(oBottom);
                TreeNode oTop = null;
                if (rect.topSpecified) {
                    oTop = new TreeNode(TextFormatMgr.GetSepWord(WordId.top, rect.top.ToString()));
                }
                else {
                    oTop = new TreeNode(TextFormatMgr.GetSepWord(WordId.top, null));
                }
                root.Nodes.Add(oTop);
                TreeNode oRight = null;
                if (rect.rightSpecified) {
                    oRight = new TreeNode(TextFormatMgr.GetSepWord(WordId.right, rect.right.ToString()));
                }
                else {
                    oRight = new TreeNode(TextFormatMgr.GetSepWord(WordId.right, null));
                }
                root.Nodes.Add(oRight);
                TreeNode oLeft = null;
                if (rect.leftSpecified) {
                    oLeft = new TreeNode(TextFormatMgr.GetSepWord(WordId.left, rect.left.ToString()));
                }
                else {
                    oLeft = new TreeNode(TextFormatMgr.GetSepWord(WordId.left, null));
                }
                root.Nodes.Add(oLeft);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(id, null));
            }

            return root;
        }

        /// <summary>
        /// AutoFocusMode is always printed. Default speed, near limit and far limit appear with
        /// values only when their Specified flags are set, and as null-valued leaves otherwise,
        /// giving four children.
        /// </summary>
        public static TreeNode GetFocus20Node(FocusConfiguration20 Focus) {
            TreeNode root = null;
            if (Focus != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.Focus));
                root.Tag = Focus;
                TreeNode oAutoFocusMode = new TreeNode(TextFormatMgr.GetSepWord(WordId.AutoFocusMode, Focus.AutoFocusMode.ToString()));
                root.Nodes.Add(oAutoFocusMode);

                TreeNode oDefaultSpeed = null;
                if (Focus.DefaultSpeedSpecified) {
                    oDefaultSpeed = new TreeNode(TextFormatMgr.GetSepWord(WordId.DefaultSpeed, Focus.DefaultSpeed.ToString()));
                }
                else {
                    oDefaultSpeed = new TreeNode(TextFormatMgr.GetSepWord(WordId.DefaultSpeed, null));
                }
                root.Nodes.Add(oDefaultSpeed);

                TreeNode oNearLimit = null;
                if (Focus.NearLimitSpecified) {
                    oNearLimit = new TreeNode(TextFormatMgr.GetSepWord(WordId.NearLimit, Focus.NearLimit.ToString()));
                }
                else {
                    oNearLimit = new TreeNode(TextFormatMgr.GetSepWord(WordId.NearLimit, null));
                }
                root.Nodes.Add(oNearLimit);

                TreeNode oFarLimit = null;
                if (Focus.FarLimitSpecified) {
                    oFarLimit = new TreeNode(TextFormatMgr.GetSepWord(WordId.FarLimit, Focus.FarLimit.ToString()));
                }
                else {
                    oFarLimit = new TreeNode(TextFormatMgr.GetSepWord(WordId.FarLimit, null));
                }
                root.Nodes.Add(oFarLimit);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.Focus, null));
            }


            return root;
        }

        /// <summary>
        /// Mode plus an optional Level, the same two-child shape as the backlight compensation
        /// builders.
        /// </summary>
        public static TreeNode GetWideDynamicRange20Node(WideDynamicRange20 WideDynamicRange) {
            TreeNode root = null;
            if (WideDynamicRange != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.WideDynamicRange));
                root.Tag = WideDynamicRange;
                TreeNode oMode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Mode, WideDynamicRange.Mode.ToString()));
                root.Nodes.Add(oMode);

                TreeNode oLevel = null;
                if (WideDynamicRange.LevelSpecified) {
                    oLevel = new TreeNode(TextFormatMgr.GetSepWord(WordId.Level, WideDynamicRange.Level.ToString()));
                }
                else {
                    oLevel = new TreeNode(TextFormatMgr.GetSepWord(WordId.Level, null));
                }
                root.Nodes.Add(oLevel);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.WideDynamicRange, null));
            }
            return root;
        }

        /// <summary>
        /// Mode plus Cr and Cb gains, each gain shown only when specified. The node always has
        /// three children.
        /// </summary>
        public static TreeNode GetWhiteBalance20Node(WhiteBalance20 WhiteBalance) {
            TreeNode root = null;
            if (WhiteBalance != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.WhiteBalance));
                root.Tag = WhiteBalance;
                TreeNode oMode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Mode, WhiteBalance.Mode.ToString()));
                root.Nodes.Add(oMode);

                TreeNode oCrGain = null;
                if (WhiteBalance.CrGainSpecified) {
                    oCrGain = new TreeNode(TextFormatMgr.GetSepWord(WordId.CrGain, WhiteBalance.CrGain.ToString()));
                }
                else {
                    oCrGain = new TreeNode(TextFormatMgr.GetSepWord(WordId.CrGain, null));
                }
                root.Nodes.Add(oCrGain);

                TreeNode oCbGain = null;
                if (WhiteBalance.CbGainSpecified) {
                    oCbGain = new TreeNode(TextFormatMgr.GetSepWord(WordId.CbGain, WhiteBalance.CbGain.ToString()));
                }
                else {
                    oCbGain = new TreeNode(TextFormatMgr.GetSepWord(WordId.CbGain, null));
                }
                root.Nodes.Add(oCbGain);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.WhiteBalance, null));
            }

            return root;
        }


        /// <summary>
        /// Builds the older imaging layout, used by GetVideoSouceNode only when no extended block
        /// exists. Its top-level scalars are gated by Specified flags, but the exposure, focus,
        /// backlight, wide dynamic range and white balance builders it calls print their values
        /// directly.
        /// </summary>
        public static TreeNode GetImagingNode(ImagingSettings imaging) {
            TreeNode root = null;
            if (imaging != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.Imaging));
                root.Tag = imaging;
                TreeNode oBacklightCompensation = GetBacklightCompensationNode(imaging.BacklightCompensation);
                root.Nodes.Add(oBacklightCompensation);

                TreeNode oBrightness = null;
                if (imaging.BrightnessSpecified) {
                    oBrightness = new TreeNode(TextFormatMgr.GetSepWord(WordId.Brightness, imaging.Brightness.ToString()));
                }
                else {
                    oBrightness = new TreeNode(TextFormatMgr.GetSepWord(WordId.Brightness, null));
                }
                root.Nodes.Add(oBrightness);
                TreeNode oColorSaturation = null;
                if (imaging.ColorSaturationSpecified) {
                    oColorSaturation = new TreeNode(TextFormatMgr.GetSepWord(WordId.ColorSaturation, imaging.ColorSaturation.ToString()));
                }
                else {
                    oColorSaturation = new TreeNode(TextFormatMgr.GetSepWord(WordId.ColorSaturation, null));
                }
                root.Nodes.Add(oColorSaturation);
                TreeNode oContrast = null;
                if (imaging.ContrastSpecified) {
                    oContrast = new TreeNode(TextFormatMgr.GetSepWord(WordId.Contrast, imaging.Contrast.ToString()));
                }
                else {
                    oContrast = new TreeNode(TextFormatMgr.GetSepWord(WordId.Contrast, null));
                }
                root.Nodes.Add(oContrast);
                TreeNode oExposure = GetExposureNode(imaging.Exposure);
                root.Nodes.Add(oExposure);
                TreeNode oFocus = GetFocusNode(imaging.Focus);
                root.Nodes.Add(oFocus);

                TreeNode oIrCutFilter = null;
                if (imaging.IrCutFilterSpecified) {
                    oIrCutFilter = new TreeNode(TextFormatMgr.GetSepWord(WordId.IrCutFilter, imaging.IrCutFilter.ToString()));
                }
                else {
                    oIrCutFilter = new TreeNode(TextFormatMgr.GetSepWord(WordId.IrCutFilter, null));
                }
                root.Nodes.Add(oIrCutFilter);
                TreeNode oSharpness = null;
                if (imaging.SharpnessSpecified) {
                    oSharpness = new TreeNode(TextFormatMgr.GetSepWord(WordId.Sharpness, imaging.Sharpness.ToString()));
                }
                else {
                    oSharpness = new TreeNode(TextFormatMgr.GetSepWord(WordId.Sharpness, null));
                }
                root.Nodes.Add(oSharpness);
                TreeNode oWideDynamicRange = GetWideDynamicRangeNode(imaging.WideDynamicRange);
                root.Nodes.Add(oWideDynamicRange);
                TreeNode oWhiteBalance = GetWhiteBalanceNode(imaging.WhiteBalance);
                root.Nodes.Add(oWhiteBalance);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.Imaging, null));
            }
            return root;
        }

        /// <summary>
        /// Level is printed unconditionally, with no Specified flag consulted as in the 20 variant,
        /// so a numeric level is always shown.
        /// </summary>
        public static TreeNode GetBacklightCompensationNode(BacklightCompensation BacklightCompensation) {
            TreeNode root = null;
            if (BacklightCompensation != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.BacklightCompensation));
                root.Tag = BacklightCompensation;
                TreeNode oMode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Mode, BacklightCompensation.Mode.ToString()));
                root.Nodes.Add(oMode);
                TreeNode oLevel = new TreeNode(TextFormatMgr.GetSepWord(WordId.Level, BacklightCompensation.Level.ToString()));
                root.Nodes.Add(oLevel);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.BacklightCompensation, null));
            }

            return root;
        }

        /// <summary>
        /// Same twelve children in the same order as GetExposure20Node, but every scalar is printed
        /// straight from the object. Only the window rectangle still consults Specified flags,
        /// inside GetRectangleNode.
        /// </summary>
        public static TreeNode GetExposureNode(Exposure Exposure) {
            TreeNode root = null;
            if (Exposure != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.Exposure));
                root.Tag = Exposure;
                TreeNode oMode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Mode, Exposure.Mode.ToString()));
                root.Nodes.Add(oMode);
                TreeNode oPriority = new TreeNode(TextFormatMgr.GetSepWord(WordId.Priority, Exposure.Priority.ToString()));
                root.Nodes.Add(oPriority);

                TreeNode oWindow = GetRectangleNode(WordId.Window, Exposure.Window);
                root.Nodes.Add(oWindow);

                TreeNode oMinExposureTime = new TreeNode(TextFormatMgr.GetSepWord(WordId.MinExposureTime, Exposure.MinExposureTime.ToString()));
                root.Nodes.Add(oMinExposureTime);
                TreeNode oMaxExposureTime = new TreeNode(TextFormatMgr.GetSepWord(WordId.MaxExposureTime, Exposure.MaxExposureTime.ToString()));
                root.Nodes.Add(oMaxExposureTime);
                TreeNode oMinGain = new TreeNode(TextFormatMgr.GetSepWord(WordId.MinGain, Exposure.MinGain.ToString()));
                root.Nodes.Add(oMinGain);
                TreeNode oMaxGain = new TreeNode(TextFormatMgr.GetSepWord(WordId.MaxGain, Exposure.MaxGain.ToString()));
                root.Nodes.Add(oMaxGain);
                TreeNode oMinIris = new TreeNode(TextFormatMgr.GetSepWord(WordId.MinIris, Exposure.MinIris.ToString()));
                root.Nodes.Add(oMinIris);
                TreeNode oMaxIris = new TreeNode(TextFormatMgr.GetSepWord(WordId.MaxIris, Exposure.MaxIris.ToString()));
                root.Nodes.Add(oMaxIris);
                TreeNode oExposureTime = new TreeNode(TextFormatMgr.GetSepWord(WordId.ExposureTime, Exposure.ExposureTime.ToString()));
                root.Nodes.Add(oExposureTime);
                TreeNode oGain = new TreeNode(TextFormatMgr.GetSepWord(WordId.Gain, Exposure.Gain.ToString()));
                root.Nodes.Add(oGain);
                TreeNode oIris = new TreeNode(TextFormatMgr.GetSepWord(WordId.Iris, Exposure.Iris.ToString()));
                root.Nodes.Add(oIris);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.Exposure, null));
            }

            return root;
        }

        /// <summary>
        /// Four children in the same order as GetFocus20Node, all printed directly.
        /// </summary>
        public static TreeNode GetFocusNode(FocusConfiguration Focus) {
            TreeNode root = null;
            if (Focus != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.Focus));
                root.Tag = Focus;
                TreeNode oAutoFocusMode = new TreeNode(TextFormatMgr.GetSepWord(WordId.AutoFocusMode, Focus.AutoFocusMode.ToString()));
                root.Nodes.Add(oAutoFocusMode);
                TreeNode oDefaultSpeed = new TreeNode(TextFormatMgr.GetSepWord(WordId.DefaultSpeed, Focus.DefaultSpeed.ToString()));
                root.Nodes.Add(oDefaultSpeed);
                TreeNode oNearLimit = new TreeNode(TextFormatMgr.GetSepWord(WordId.NearLimit, Focus.NearLimit.ToString()));
                root.Nodes.Add(oNearLimit);
                TreeNode oFarLimit = new TreeNode(TextFormatMgr.GetSepWord(WordId.FarLimit, Focus.FarLimit.ToString()));
                root.Nodes.Add(oFarLimit);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.Focus, null));
            }


            return root;
        }

        /// <summary>
        /// Mode and Level, both printed directly, in the same two positions as the 20 builder.
        /// </summary>
        public static TreeNode GetWideDynamicRangeNode(WideDynamicRange WideDynamicRange) {
            TreeNode root = null;
            if (WideDynamicRange != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.WideDynamicRange));
                root.Tag = WideDynamicRange;
                TreeNode oMode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Mode, WideDynamicRange.Mode.ToString()));
                root.Nodes.Add(oMode);
                TreeNode oLevel = new TreeNode(TextFormatMgr.GetSepWord(WordId.Level, WideDynamicRange.Level.ToString()));
                root.Nodes.Add(oLevel);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.WideDynamicRange, null));
            }
            return root;
        }

        /// <summary>
        /// Mode, CrGain and CbGain, all printed directly, in the same order as
        /// GetWhiteBalance20Node.
        /// </summary>
        public static TreeNode GetWhiteBalanceNode(WhiteBalance WhiteBalance) {
            TreeNode root = null;
            if (WhiteBalance != null) {
                root = new TreeNode(TextFormatMgr.GetWord(WordId.WhiteBalance));
                root.Tag = WhiteBalance;
                TreeNode oMode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Mode, WhiteBalance.Mode.ToString()));
                root.Nodes.Add(oMode);
                TreeNode oCrGain = new TreeNode(TextFormatMgr.GetSepWord(WordId.CrGain, WhiteBalance.CrGain.ToString()));
                root.Nodes.Add(oCrGain);
                TreeNode oCbGain = new TreeNode(TextFormatMgr.GetSepWord(WordId.CbGain, WhiteBalance.CbGain.ToString()));
                root.Nodes.Add(oCbGain);
            }
            else {
                root = new TreeNode(TextFormatMgr.GetSepWord(WordId.WhiteBalance, null));
            }

            return root;
        }
        #endregion

        #region [ TreeNode 갱신 ]
        // oldNode : 이전 노드
        // newNode : 새로운 노드
        // 반환 값 : 변경 true
        public static bool UpdateTreeNode(TreeNode oldNode, TreeNode newNode) {
            // Compares a newly built tree (newNode) with the tree it replaces (oldNode), pairing
            // children by index, and returns true when the subtree holds any difference. A new
            // node turns red when its own text differs from its counterpart's, when a descendant
            // changed, or when it has no counterpart. Unchanged nodes keep their existing colour.
            // The expansion state of oldNode is copied onto newNode as well. Only newNode's tree
            // is modified. Passing two nulls throws ArgumentNullException.
            bool outflag = false;
            if (oldNode != null) {
                if (newNode != null) {
                    // 노드가 확장 여부가 다르면 한 사이클 확장 상태 toggle
                    if (oldNode.IsExpanded != newNode.IsExpanded) {
                        newNode.Toggle();
                    }
                    // New children are walked in order, and i points at the matching old child,
                    // advancing only while old children remain. Example: old has 3 children and
                    // new has 5. New children 0 to 2 are compared with old 0 to 2, new 3 and 4 are
                    // treated as added and painted red, and the result is true.
                    if (newNode.Nodes.Count > 0) {
                        int i = 0;
                        int count = oldNode.Nodes.Count;
                        foreach (TreeNode node in newNode.Nodes) {
                            if (0 <= i && i < count ) {
                                // Compound assignment with bool evaluates the recursive call every
                                // time. Every child is therefore visited and coloured, even after
                                // an earlier child has already set the flag.
                                outflag |= UpdateTreeNode(oldNode.Nodes[i], node);
                                i++;
                            }
                            else {
                                outflag |= UpdateTreeNode(null, node);
                            }
                        }
                    }
                    // A parent is marked when a descendant changed, even if its own label is
                    // identical, so red nodes trace a path from the root down to each change.
                    // Example: if only a Brightness leaf changes from 50 to 60, that leaf, its
                    // Imaging node, the video source node, the video source configuration node and
                    // the profile root all turn red.
                    if (outflag || string.Compare(oldNode.Text, newNode.Text) != 0) {
                        newNode.ForeColor = System.Drawing.Color.Red;
                        outflag = true;
                    }
                }
            }
            else if (newNode != null) {
                // newNode has no counterpart, so it and all its descendants are painted red. The
                // results of the recursive calls are not needed because outflag is already true.
                newNode.ForeColor = System.Drawing.Color.Red;
                outflag = true;
                if (newNode.Nodes.Count > 0) {
                    foreach (TreeNode node in newNode.Nodes) {
                        UpdateTreeNode(null, node);
                    }
                }
            }
            else {
                // Two nulls are rejected rather than treated as no change. The recursion itself
                // never makes such a call, since it passes a null oldNode only alongside a
                // non-null child.
                throw new ArgumentNullException();
            }

            return outflag;
        }

        // 두 TreeNode의 트리아이콘 복사 노드가 같은 Level일 경우에 복사
        public static void CopyExpandTreeNode(TreeNode oldNode, TreeNode newNode) {
            // Copies only the expanded or collapsed state from an old tree to a new one. Children
            // are paired by index as in UpdateTreeNode, but nothing is coloured and no result is
            // returned. A null on either side makes the call do nothing, so new children beyond
            // the old count keep their own state.
            if (oldNode != null && newNode != null) {
                // 노드가 확장 여부가 다르면 한 사이클 확장 상태 toggle
                if (oldNode.IsExpanded != newNode.IsExpanded) {
                    newNode.Toggle();
                }
                // Pairing is by position only, so state follows the index, not the label. If a
                // child was inserted earlier in the new list, later new children take the state of
                // whatever old child sat at their index.
                if (newNode.Nodes.Count > 0) {
                    int i = 0;
                    int count = oldNode.Nodes.Count;
                    foreach (TreeNode node in newNode.Nodes) {
                        if (0 <= i && i < count) {
                            CopyExpandTreeNode(oldNode.Nodes[i], node);
                            i++;
                        }
                        else {
                            CopyExpandTreeNode(null, node);
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// The non-zero values equal the positions at which GetProfileNode adds each configuration
        /// child: token at 0, fixed at 1, then video source at 2 through PTZ at 9. A member's value
        /// is therefore the index of that configuration among a populated profile node's children,
        /// and reordering those children would break the match. No member has the value 1.
        /// </summary>
        public enum Profile_SelectConfiguration
        {
            /// <summary>
            /// Unknown is 0, which as a position is the token child, not a configuration node.
            /// </summary>
            Unknown = 0
            , VideoSourceConfiguration = 2
            , VideoEncoderConfiguration = 3
            , AudioSourceConfiguration = 4
            , AudioEncoderConfiguration = 5
            , AudioOutputConfiguration = 6
            , AudioDecoderConfiguration=7
            , MetadataConfiguration = 8
            , PTZConfiguration = 9
        }
    }
}
