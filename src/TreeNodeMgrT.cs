/*
 * Turns ONVIF profile and device data into TreeNode hierarchies, and compares a rebuilt tree with
 * the old one to restore expand state and paint differences red. GetProfileNode calls one builder
 * per configuration section, and each builder recurses into smaller builders for nested objects.
 * Every builder returns a non-null node: a present object yields a node tagged with that object,
 * while a null one yields an untagged, childless node. DeviceInfo is only read, to expand tokens
 * into subtrees. UpdateTreeNode and CopyExpandTreeNode pair children by position, so the child
 * order in each builder matters.
 */
using System;
using System.Linq;
using System.Text;

using ONVIF;
using ONVIF.ONVIF_Schema;
using ONVIF.WS_Notification;
using ONVIF.Media2Service;
using System.Windows.Forms;

namespace ONVIFConfigurationTool
{
    /*-------------------
     * TreeView表示用各種補助クラス
     * (TreeView上に各Node項目をセットする)
     -------------------*/
    public class TreeNodeMgrT
    {
        /// <summary>
        /// Each member has an explicit integer value, so reordering the members does not change any
        /// value. No member has the value 1, so casting 1 to this enum gives an unnamed value whose
        /// ToString is just "1".
        /// </summary>
        public enum Profile_SelectConfiguration
        {
            Unknown = 0,
            VideoSourceConfiguration = 2,
            VideoEncoderConfiguration = 3,
            AudioSourceConfiguration = 4,
            AudioEncoderConfiguration = 5,
            AudioOutputConfiguration = 6,
            AudioDecoderConfiguration = 7,
            MetadataConfiguration = 8,
            PTZConfiguration = 9,
        };

        /// <summary>
        /// The private constructor prevents instances; every member of the class is static and is
        /// called through the type name.
        /// </summary>
        private TreeNodeMgrT(){}

        /// <summary>
        /// Builds the profile subtree in a fixed order: token, the fixed flag, then eight
        /// configuration sections from video source to PTZ. Only the video source, audio source,
        /// audio output and PTZ builders receive deviceInfo. Example: a profile with only
        /// VideoSource and VideoEncoder set still gets all eight section children, six of them
        /// placeholders, so the root always has ten children. That keeps the positions
        /// UpdateTreeNode compares stable from one refresh to the next.
        /// </summary>
        public static TreeNode GetProfileNode(MediaProfile profile, DeviceInfo deviceInfo)
        {
            TreeNode rootnode = null;

            // With a null profile the else branch returns one childless placeholder. Otherwise
            // profile.Configurations is dereferenced for every section below, so it must be
            // non-null whenever profile is.
            if (profile != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.Profile, profile.Name));
                // Tag keeps the MediaProfile itself, so code that holds the TreeNode can get back
                // to the data behind it. Leaf nodes built from scalar fields get no Tag.
                rootnode.Tag = profile;
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Token, profile.token));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node;
                    // fixed follows the XML optional-field pattern. When fixedSpecified is false,
                    // @fixed holds only its default value, so a null value is shown instead of a
                    // False that the device never sent. Both branches add exactly one node, so the
                    // child count does not depend on the flag.
                    if (profile.fixedSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Profilefixed, profile.@fixed.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Profilefixed, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    // Each section builder returns a node even for a null configuration, so every
                    // one of these blocks adds exactly one child, in the same order on every call.
                    TreeNode node = GetVideoSourceConfigurationNode(
                        profile.Configurations.VideoSource, deviceInfo);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetVideoEncoderConfigurationNode(
                        profile.Configurations.VideoEncoder);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetAudioSourceConfigurationNode(
                        profile.Configurations.AudioSource, deviceInfo);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetAudioEncoderConfigurationNode(
                        profile.Configurations.AudioEncoder);
                    rootnode.Nodes.Add(node);
                }
                {
                    // Going through a local gives the same value as passing AudioOutput directly.
                    // A null section reaches the builder's placeholder branch either way.
                    AudioOutputConfiguration conf = null;
                    if (profile.Configurations.AudioOutput != null)
                    {
                        conf = profile.Configurations.AudioOutput;
                    }
                    // deviceInfo lets the output builder swap the bare OutputToken leaf for a
                    // tagged AudioOutput node when the token is found in the device's output list.
                    TreeNode node = GetAudioOutputConfigurationNode(conf, deviceInfo);
                    rootnode.Nodes.Add(node);
                }
                {
                    // This follows the same pattern as the audio output block. The decoder builder
                    // shows only the token and use count, so it takes no deviceInfo.
                    AudioDecoderConfiguration conf = null;
                    if (profile.Configurations.AudioDecoder != null)
                    {
                        conf = profile.Configurations.AudioDecoder;
                    }
                    TreeNode node = GetAudioDecoderConfigurationNode(conf);
                    rootnode.Nodes.Add(node);
                }
                {
                    // The metadata section nests Events, Filter and TopicExpression, plus a shared
                    // multicast subtree.
                    TreeNode node = GetMetadataConfigurationNode(profile.Configurations.Metadata);
                    rootnode.Nodes.Add(node);
                }
                {
                    // The PTZ builder resolves conf.NodeToken against deviceInfo.PTZNodeList and
                    // expands a match into a full PTZ node subtree.
                    TreeNode node = GetPTZConfigurationNode(
                        profile.Configurations.PTZ, deviceInfo);
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                // This placeholder uses the same WordId as the normal root but a null value and no
                // Tag. Code that reads Tag can tell a missing profile from a present one.
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Profile, null));
            }

            return rootnode;
        }

        /// <summary>
        /// Shows a video source configuration as token, use count, view mode, the Extension subtree
        /// and Bounds, in that order. The root text pairs the VideoSourceConfiguration word with
        /// conf.Name, and the root is tagged with conf.
        /// </summary>
        public static TreeNode GetVideoSourceConfigurationNode(
            VideoSourceConfiguration conf,
            DeviceInfo deviceInfo)
        {
            TreeNode rootnode = null;
            // A null configuration produces a childless node, which UpdateTreeNode later pairs
            // against a five-child node if the section appears on the next refresh.
            if (conf != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.VideoSourceConfiguration, conf.Name));
                rootnode.Tag = conf;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Token, conf.token));
                    rootnode.Nodes.Add(node);
                }
                {
                    // UseCount is formatted with ToString and has no Specified flag, so this leaf
                    // is always added with a value.
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.UseCount, conf.UseCount.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    // ViewMode is checked for null instead of through a Specified flag. Both
                    // branches add one node, so the five-child shape holds whether or not the
                    // field is present.
                    if (conf.ViewMode != null)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.ViewMode, conf.ViewMode.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.ViewMode, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    // GetExtentionNode handles a null Extension itself and returns a placeholder,
                    // so no check is needed here.
                    TreeNode node = GetExtentionNode(conf.Extension);
                    rootnode.Nodes.Add(node);
                }
                {
                    // Bounds is turned into text by TextFormatMgr.GetIntRectangleWord and shown as
                    // a single leaf, not as a subtree like the exposure window.
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Bounds, TextFormatMgr.GetIntRectangleWord(conf.Bounds)));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.VideoSourceConfiguration, null));
            }
            return rootnode;
        }

        /// <summary>
        /// The extension node has two children, the Rotate subtree and then the Extension2 subtree.
        /// When present, its label comes from GetWord alone, with no value part.
        /// </summary>
        public static TreeNode GetExtentionNode(VideoSourceConfigurationExtension conf)
        {
            TreeNode rootnode = null;
            if (conf != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.Extension));
                rootnode.Tag = conf;

                {
                    TreeNode node = GetRotateNode(conf.Rotate);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetExtention2Node(conf.Extension);
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                // The missing case uses GetSepWord with a null value while the present case uses
                // GetWord, so the two labels come from different formatting calls.
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Extension, null));
            }
            return rootnode;
        }

        /// <summary>
        /// The Rotate node shows Mode, Degree and Extension, in that order. All three are always
        /// added, so a Rotate subtree always has three children.
        /// </summary>
        public static TreeNode GetRotateNode(Rotate conf)
        {
            TreeNode rootnode = null;
            if (conf != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.Rotate));
                rootnode.Tag = conf;

                {
                    // Mode is formatted by ToString with no null check, so the shown text is
                    // whatever ToString gives for its type.
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Mode, conf.Mode.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Degree, conf.Degree.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    // The Rotate extension is shown as one leaf through ToString rather than
                    // expanded, and the null branch keeps the child count at three.
                    if (conf.Extension != null)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Extension, conf.Extension.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Extension, null));
                    }
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Rotate, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Extension2 holds exactly one child, the SceneOrientation subtree or its placeholder.
        /// </summary>
        public static TreeNode GetExtention2Node(VideoSourceConfigurationExtension2 conf)
        {
            TreeNode rootnode = null;
            if (conf != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.Extension2));
                rootnode.Tag = conf;

                {
                    TreeNode node = null;
                    // The else branch builds the same text GetSceneOrientationNode builds for
                    // null, WordId.SceneOrientation with a null value, so either path gives a
                    // SceneOrientation-labeled child.
                    if (conf.SceneOrientation != null)
                    {
                        node = GetSceneOrientationNode(conf.SceneOrientation);
                        rootnode.Nodes.Add(node);
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.SceneOrientation, null));
                        rootnode.Nodes.Add(node);
                    }
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Extension2, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Builds a lens description node with three children in order: a FocalLength leaf, the
        /// Offset subtree, and a subtree for the first element of the Projection array only. Any
        /// later projections in the array are not shown.
        /// </summary>
        public static TreeNode GetLensDescriptionNode(LensDescription extention)
        {
            TreeNode rootnode = null;
            if (extention != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.LensDescription));
                rootnode.Tag = extention;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.FocalLength, null));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetOffsetNode(extention.Offset);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetProjectionNode(extention.Projection[0]);
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.LensDescription, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Offset shows x then y, each formatted by ToString.
        /// </summary>
        public static TreeNode GetOffsetNode(LensOffset conf)
        {
            TreeNode rootnode = null;
            if (conf != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.Offset));
                rootnode.Tag = conf;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.x, conf.x.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.y, conf.y.ToString()));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.Offset, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Projection shows Angle, Radius and Transmittance, always in that order and always all
        /// three.
        /// </summary>
        public static TreeNode GetProjectionNode(LensProjection conf)
        {
            TreeNode rootnode = null;
            if (conf != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.Projection));
                rootnode.Tag = conf;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Angle, conf.Angle.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Radius, conf.Radius.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Transmittance, conf.Transmittance.ToString()));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Projection, null));
            }
            return rootnode;
        }

        /// <summary>
        /// SceneOrientation shows Mode and Orientation. Both are formatted by ToString without null
        /// checks.
        /// </summary>
        public static TreeNode GetSceneOrientationNode(SceneOrientation conf)
        {
            TreeNode rootnode = null;
            if (conf != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.SceneOrientation));
                rootnode.Tag = conf;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Mode, conf.Mode.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Orientation, conf.Orientation.ToString()));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(WordId.SceneOrientation, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Builds a video encoder node with nine children: token, use count, GovLength, Profile,
        /// Encoding, Resolution, Quality, the rate control subtree and the multicast subtree. The
        /// rate control and multicast builders return placeholders for null input, so the count
        /// stays nine.
        /// </summary>
        public static TreeNode GetVideoEncoderConfigurationNode(
            VideoEncoder2Configuration conf)
        {
            TreeNode rootnode = null;
            if (conf != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.VideoEncoderConfiguration, conf.Name));
                rootnode.Tag = conf;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Token, conf.token));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.UseCount, conf.UseCount.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    // GovLength is formatted directly by ToString, with no Specified check, so a
                    // value is always shown.
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.GovLength, conf.GovLength.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    // Profile is a reference field checked for null. Both branches add one node to
                    // keep the child position of Encoding and later fields fixed.
                    if (conf.Profile != null)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Profile, conf.Profile.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Profile, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Encoding, conf.Encoding.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    // Resolution is formatted by TextFormatMgr.GetResolutionWord into one leaf
                    // value, not expanded into width and height children.
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Resolution, TextFormatMgr.GetResolutionWord(conf.Resolution)));
                    rootnode.Nodes.Add(node);
                }
                {
                    // Quality is formatted by ToString directly, so it uses the current culture's
                    // number format.
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Quality, conf.Quality.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetVideoRateControlNode(conf.RateControl);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetMulticastConfigurationNode(conf.Multicast);
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.VideoEncoderConfiguration, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Rate control shows ConstantBitRate, FrameRateLimit and BitrateLimit in that fixed order.
        /// All three are formatted by ToString with no presence check.
        /// </summary>
        public static TreeNode GetVideoRateControlNode(VideoRateControl2 ratecontrol)
        {
            TreeNode rootnode = null;
            if (ratecontrol != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.RateControl));
                rootnode.Tag = ratecontrol;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.ConstantBitRate, ratecontrol.ConstantBitRate.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.FrameRateLimit, ratecontrol.FrameRateLimit.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.BitrateLimit, ratecontrol.BitrateLimit.ToString()));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.RateControl, null));
            }
            return rootnode;
        }

        /// <summary>
        /// This multicast builder is shared by the video encoder, audio encoder and metadata
        /// builders. It shows the address subtree, then Port, TTL and AutoStart. A null
        /// configuration gives a Multicast placeholder in the same slot.
        /// </summary>
        public static TreeNode GetMulticastConfigurationNode(
            MulticastConfiguration conf)
        {
            TreeNode rootnode = null;
            if (conf != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(
                    WordId.Multicast));
                rootnode.Tag = conf;

                {
                    // GetIPAddressNode also accepts null, so a multicast block without an address
                    // still gets an Address child at position zero.
                    TreeNode node = GetIPAddressNode(conf.Address);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.MulticastPort, conf.Port.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.MulticastTTL, conf.TTL.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.MulticastAutoStart, conf.AutoStart.ToString()));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.Multicast, null));
            }
            return rootnode;
        }

        /// <summary>
        /// The address node lists Type, IPv4Address and IPv6Address. Both address leaves are added
        /// whatever Type says, so the node always has three children and a null address string is
        /// passed on as a null value.
        /// </summary>
        public static TreeNode GetIPAddressNode(IPAddress address)
        {
            TreeNode rootnode = null;
            if (address != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.Address));
                rootnode.Tag = address;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.MulticastIPType, address.Type.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.MulticastIPv4, address.IPv4Address));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.MulticastIPv6, address.IPv6Address));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.Address, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Builds an audio source configuration node: token, use count, then the source itself. The
        /// source is shown as a richer subtree when deviceInfo knows its token.
        /// </summary>
        public static TreeNode GetAudioSourceConfigurationNode(
            AudioSourceConfiguration conf,
            DeviceInfo deviceInfo)
        {
            TreeNode rootnode = null;
            if (conf != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.AudioSourceConfiguration, conf.Name));
                rootnode.Tag = conf;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Token, conf.token));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.UseCount, conf.UseCount.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    // This is a linear search of deviceInfo.AudioSourceList for the first source
                    // whose token equals conf.SourceToken. string.Compare is case-sensitive,
                    // returns 0 for equal text and also returns 0 when both strings are null.
                    // Example: tokens "A", "B" with SourceToken "B" stop at the second entry,
                    // while SourceToken "b" or "C" leaves audioSource null.
                    AudioSource audioSource = null;
                    if (deviceInfo != null && deviceInfo.AudioSourceList != null)
                    {
                        foreach (AudioSource src in deviceInfo.AudioSourceList)
                        {
                            if (string.Compare(src.token, conf.SourceToken) == 0)
                            {
                                audioSource = src;
                                break;
                            }
                        }
                    }
                    TreeNode node = null;
                    // When the token is found, the child is a SourceToken node tagged with the
                    // AudioSource and holding a Channels leaf. Otherwise it is a plain leaf
                    // showing the raw token. The same configuration can therefore switch between a
                    // leaf and a subtree when deviceInfo changes between refreshes.
                    if (audioSource != null)
                    {
                        node = GetAudioSouceNode(audioSource, WordId.SourceToken);
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.SourceToken, conf.SourceToken));
                    }
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.AudioSourceConfiguration, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Builds an audio encoder node with six children: token, use count, Encoding, Bitrate,
        /// SampleRate and the multicast subtree.
        /// </summary>
        public static TreeNode GetAudioEncoderConfigurationNode(
            AudioEncoder2Configuration conf)
        {
            TreeNode rootnode = null;
            if (conf != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.AudioEncoderConfiguration, conf.Name));
                rootnode.Tag = conf;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Token, conf.token));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.UseCount, conf.UseCount.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    // Encoding, Bitrate and SampleRate are formatted by ToString with no Specified
                    // checks, so they are always shown with a value.
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Encoding, conf.Encoding.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Bitrate, conf.Bitrate.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.SampleRate, conf.SampleRate.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetMulticastConfigurationNode(conf.Multicast);
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.AudioEncoderConfiguration, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Builds an audio output configuration node: token, use count, the resolved output,
        /// SendPrimacy and OutputLevel. There are always five children.
        /// </summary>
        public static TreeNode GetAudioOutputConfigurationNode(
            AudioOutputConfiguration conf,
            DeviceInfo deviceInfo)
        {
            TreeNode rootnode = null;
            if (conf != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.AudioOutputConfiguration, conf.Name));
                rootnode.Tag = conf;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Token, conf.token));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.UseCount, conf.UseCount.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    AudioOutput audioOutput = null;
                    // This is the same first-match token search as the audio source lookup, run
                    // over deviceInfo.AudioOutputList with conf.OutputToken. A null deviceInfo or
                    // list skips the search and leaves audioOutput null.
                    if (deviceInfo != null && deviceInfo.AudioOutputList != null)
                    {
                        foreach (AudioOutput ao in deviceInfo.AudioOutputList)
                        {
                            if (string.Compare(ao.token, conf.OutputToken) == 0)
                            {
                                audioOutput = ao;
                                break;
                            }
                        }
                    }
                    TreeNode node = null;
                    // A match can only occur when the tokens compare equal, so both branches pass
                    // the same text to GetSepWord. The resolved node differs only in carrying the
                    // AudioOutput as its Tag, since GetAudioOutputNode adds no children.
                    if (audioOutput != null)
                    {
                        node = GetAudioOutputNode(audioOutput, WordId.OutputToken);
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.OutputToken, conf.OutputToken));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    // SendPrimacy is passed as-is, so a null value reaches GetSepWord unchanged.
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.SendPrimacy, conf.SendPrimacy));
                    rootnode.Nodes.Add(node);
                }
                {
                    // OutputLevel is formatted by ToString without a presence check.
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.OutputLevel, conf.OutputLevel.ToString()));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.AudioOutputConfiguration, null));
            }
            return rootnode;
        }

        /// <summary>
        /// The audio decoder node shows only token and use count, so it has two children when
        /// present and none when null.
        /// </summary>
        public static TreeNode GetAudioDecoderConfigurationNode(
            AudioDecoderConfiguration conf)
        {
            TreeNode rootnode = null;
            if (conf != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.AudioDecoderConfiguration, conf.Name));
                rootnode.Tag = conf;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Token, conf.token));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.UseCount, conf.UseCount.ToString()));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.AudioDecoderConfiguration, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Builds a metadata node: token, use count, the Events chain, the multicast subtree, then
        /// SessionTimeout, five children in total.
        /// </summary>
        public static TreeNode GetMetadataConfigurationNode(MetadataConfiguration conf)
        {
            TreeNode rootnode = null;
            if (conf != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.MetadataConfiguration, conf.Name));
                rootnode.Tag = conf;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Token, conf.token));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.UseCount, conf.UseCount.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    // The Events subtree nests three single-child levels, Events to Filter to
                    // TopicExpression, ending in an Expression leaf. Each level gives a
                    // placeholder where its object is null.
                    TreeNode node = GetEventSubscriptionNode(conf.Events);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetMulticastConfigurationNode(conf.Multicast);
                    rootnode.Nodes.Add(node);
                }
                {
                    // SessionTimeout goes to GetSepWord directly, without ToString.
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.SessionTimeout, conf.SessionTimeout));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.MetadataConfiguration, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Wraps an EventSubscription. The node's only child is its Filter, built by
        /// GetFilterTypeNode.
        /// </summary>
        public static TreeNode GetEventSubscriptionNode(EventSubscription Events)
        {
            TreeNode rootnode = null;
            if (Events != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.Events));
                rootnode.Tag = Events;

                {
                    TreeNode node = GetFilterTypeNode(Events.Filter);
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.Events, null));
            }
            return rootnode;
        }

        /// <summary>
        /// A FilterType node holds one child, the TopicExpression subtree. Any other content of the
        /// filter is not shown.
        /// </summary>
        public static TreeNode GetFilterTypeNode(FilterType filterType)
        {
            TreeNode rootnode = null;
            if (filterType != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.Filter));
                rootnode.Tag = filterType;

                {
                    TreeNode node = GetTopicExpressionType(filterType.TopicExpression);
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.Filter, null));
            }
            return rootnode;
        }

        /// <summary>
        /// The topic expression node shows only the Expression string. A null Expression is passed
        /// on as a null value.
        /// </summary>
        public static TreeNode GetTopicExpressionType(TopicExpressionType topictype)
        {
            TreeNode rootnode = null;
            if (topictype != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(
                    WordId.TopicExpression));
                rootnode.Tag = topictype;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Expression, topictype.Expression));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.TopicExpression, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Builds a PTZ configuration node with twelve children: token, use count, the resolved PTZ
        /// node, six default space URIs, the default timeout, and the pan/tilt and zoom limit
        /// subtrees.
        /// </summary>
        public static TreeNode GetPTZConfigurationNode(
            PTZConfiguration conf,
            DeviceInfo deviceInfo)
        {
            TreeNode rootnode = null;
            if (conf != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.PTZConfiguration, conf.Name));
                rootnode.Tag = conf;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Token, conf.token));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.UseCount, conf.UseCount.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    // This searches deviceInfo.PTZNodeList for the first PTZNode whose token
                    // matches conf.NodeToken, with the same string.Compare rule as the audio
                    // lookups. The loop variable is named node, so the TreeNode below uses node2,
                    // because C# forbids reusing a name that a nested scope in the same block
                    // already declares.
                    PTZNode ptzNode = null;
                    if (deviceInfo != null && deviceInfo.PTZNodeList != null)
                    {
                        foreach (PTZNode node in deviceInfo.PTZNodeList)
                        {
                            if (string.Compare(node.token, conf.NodeToken) == 0)
                            {
                                ptzNode = node;
                                break;
                            }
                        }
                    }
                    TreeNode node2 = null;
                    // A match yields a full PTZ node subtree labeled NodeToken. No match gives a
                    // leaf with the raw NodeToken, so this child's shape depends on deviceInfo.
                    if (ptzNode != null)
                    {
                        node2 = GetPTZNodeNode(ptzNode, WordId.NodeToken);
                    }
                    else
                    {
                        node2 = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.NodeToken, conf.NodeToken));
                    }
                    rootnode.Nodes.Add(node2);
                }
                {
                    // The six default space fields are passed as-is. Each always produces one
                    // leaf, with a null value where the field is missing.
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.DefaultAbsolutePantTiltPositionSpace,
                        conf.DefaultAbsolutePantTiltPositionSpace));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.DefaultAbsoluteZoomPositionSpace,
                        conf.DefaultAbsoluteZoomPositionSpace));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.DefaultRelativePanTiltTranslationSpace,
                        conf.DefaultRelativePanTiltTranslationSpace));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.DefaultRelativeZoomTranslationSpace,
                        conf.DefaultRelativeZoomTranslationSpace));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.DefaultContinuousPanTiltVelocitySpace,
                        conf.DefaultContinuousPanTiltVelocitySpace));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.DefaultContinuousZoomVelocitySpace,
                        conf.DefaultContinuousZoomVelocitySpace));
                    rootnode.Nodes.Add(node);
                }
                {
                    // DefaultPTZTimeout is passed as-is, like the space fields above.
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.DefaultPTZTimeout,
                        conf.DefaultPTZTimeout));
                    rootnode.Nodes.Add(node);
                }
                {
                    // Both limit builders return placeholders for null input, so the last two
                    // child slots are always filled.
                    TreeNode node = GetPanTiltLimits(conf.PanTiltLimits);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetZoomLimits(conf.ZoomLimits);
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.PTZConfiguration, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Pan/tilt limits hold one child, its Range, built as a 2D space description labeled Range
        /// instead of a space name.
        /// </summary>
        public static TreeNode GetPanTiltLimits(PanTiltLimits pantiltlimits)
        {
            TreeNode rootnode = null;
            if (pantiltlimits != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.PanTiltLimits));
                rootnode.Tag = pantiltlimits;

                {
                    TreeNode node = GetSpace2DDescriptionNode(WordId.Range, pantiltlimits.Range);
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(WordId.PanTiltLimits, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Zoom limits hold one child, its Range, built as a 1D space description labeled Range.
        /// </summary>
        public static TreeNode GetZoomLimits(ZoomLimits zoomlimits)
        {
            TreeNode rootnode = null;
            if (zoomlimits != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.ZoomLimits));
                rootnode.Tag = zoomlimits;

                {
                    TreeNode node = GetSpace1DDescriptionNode(WordId.Range, zoomlimits.Range);
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(WordId.ZoomLimits, null));
            }
            return rootnode;
        }

        /// <summary>
        /// rootid lets the caller choose the label word. The PTZ configuration passes NodeToken, so
        /// the node reads as the token it was resolved from. The children are Name, supported
        /// spaces, MaximumNumberOfPresets and HomeSupported.
        /// </summary>
        public static TreeNode GetPTZNodeNode(PTZNode ptznode, WordId rootid)
        {
            TreeNode rootnode = null;
            if (ptznode != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(rootid, ptznode.token));
                rootnode.Tag = ptznode;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(WordId.Name, ptznode.Name));
                    rootnode.Nodes.Add(node);
                }
                {
                    // GetPTZSpacesNode returns a node with a variable number of children, so this
                    // subtree's size follows the device's space lists.
                    TreeNode node = GetPTZSpacesNode(ptznode.SupportedPTZSpaces);
                    rootnode.Nodes.Add(node);
                }
                {
                    // MaximumNumberOfPresets and HomeSupported are formatted by ToString without
                    // presence checks.
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.MaximumNumberOfPresets, ptznode.MaximumNumberOfPresets.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.HomeSupported, ptznode.HomeSupported.ToString()));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(rootid, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Adds one child per element of six optional arrays, grouped in a fixed order: absolute
        /// pan/tilt, absolute zoom, relative pan/tilt, relative zoom, continuous pan/tilt,
        /// continuous zoom. A null array adds nothing. Example: two absolute pan/tilt spaces and
        /// one absolute zoom space give three children.
        /// </summary>
        public static TreeNode GetPTZSpacesNode(PTZSpaces ptzspaces)
        {
            TreeNode rootnode = null;
            if (ptzspaces != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.SupportedPTZSpaces));
                rootnode.Tag = ptzspaces;

                // Because UpdateTreeNode pairs children by index, a change in any array's length
                // shifts every later child. If a second absolute pan/tilt space appears, it is
                // compared with the old zoom node and the zoom node with nothing, so both show
                // red.
                if (ptzspaces.AbsolutePanTiltPositionSpace != null)
                {
                    foreach (Space2DDescription desc in ptzspaces.AbsolutePanTiltPositionSpace)
                    {
                        TreeNode node = GetSpace2DDescriptionNode(
                            WordId.AbsolutePanTiltPositionSpace, desc);
                        rootnode.Nodes.Add(node);
                    }
                }
                if (ptzspaces.AbsoluteZoomPositionSpace != null)
                {
                    foreach (Space1DDescription desc in ptzspaces.AbsoluteZoomPositionSpace)
                    {
                        TreeNode node = GetSpace1DDescriptionNode(
                            WordId.AbsoluteZoomPositionSpace, desc);
                        rootnode.Nodes.Add(node);
                    }
                }
                if (ptzspaces.RelativePanTiltTranslationSpace != null)
                {
                    foreach (Space2DDescription desc in ptzspaces.RelativePanTiltTranslationSpace)
                    {
                        TreeNode node = GetSpace2DDescriptionNode(
                            WordId.RelativePanTiltTranslationSpace, desc);
                        rootnode.Nodes.Add(node);
                    }
                }
                if (ptzspaces.RelativeZoomTranslationSpace != null)
                {
                    foreach (Space1DDescription desc in ptzspaces.RelativeZoomTranslationSpace)
                    {
                        TreeNode node = GetSpace1DDescriptionNode(
                            WordId.RelativeZoomTranslationSpace, desc);
                        rootnode.Nodes.Add(node);
                    }
                }
                if (ptzspaces.ContinuousPanTiltVelocitySpace != null)
                {
                    foreach (Space2DDescription desc in ptzspaces.ContinuousPanTiltVelocitySpace)
                    {
                        TreeNode node = GetSpace2DDescriptionNode(
                            WordId.ContinuousPanTiltVelocitySpace, desc);
                        rootnode.Nodes.Add(node);
                    }
                }
                if (ptzspaces.ContinuousZoomVelocitySpace != null)
                {
                    foreach (Space1DDescription desc in ptzspaces.ContinuousZoomVelocitySpace)
                    {
                        TreeNode node = GetSpace1DDescriptionNode(
                            WordId.ContinuousZoomVelocitySpace, desc);
                        rootnode.Nodes.Add(node);
                    }
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.SupportedPTZSpaces, null));
            }
            return rootnode;
        }

        /// <summary>
        /// id sets the label, so one builder serves both named PTZ spaces and the Range of pan/tilt
        /// limits. The children are the URI, XRange and YRange.
        /// </summary>
        public static TreeNode GetSpace2DDescriptionNode(
            WordId id,
            Space2DDescription space2dDesc)
        {
            TreeNode rootnode = null;
            if (space2dDesc != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(id));
                rootnode.Tag = space2dDesc;

                {
                    // The URI is passed as-is, so a null URI is shown as a null value.
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.URI, space2dDesc.URI));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetFloatRangeNode(WordId.XRange, space2dDesc.XRange);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetFloatRangeNode(WordId.YRange, space2dDesc.YRange);
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(id, null));
            }
            return rootnode;
        }

        /// <summary>
        /// The 1D version has one range, and it uses the XRange word for it. The children are URI
        /// and that range.
        /// </summary>
        public static TreeNode GetSpace1DDescriptionNode(
            WordId id,
            Space1DDescription space1dDesc)
        {
            TreeNode rootnode = null;
            if (space1dDesc != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(id));
                rootnode.Tag = space1dDesc;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.URI, space1dDesc.URI));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetFloatRangeNode(WordId.XRange, space1dDesc.XRange);
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(id, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Shows Min then Max under the label chosen by id. float.ToString uses the current
        /// culture, so 0.5 may appear as "0.5" or "0,5" depending on the system settings.
        /// </summary>
        public static TreeNode GetFloatRangeNode(WordId id, FloatRange floatrange)
        {
            TreeNode rootnode = null;
            if (floatrange != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(id));
                rootnode.Tag = floatrange;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Small_Min, floatrange.Min.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Small_Max, floatrange.Max.ToString()));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(id, null));
            }
            return rootnode;
        }

        /// <summary>
        /// This node has no children. Apart from its Tag it shows only rootid and the output's
        /// token.
        /// </summary>
        public static TreeNode GetAudioOutputNode(AudioOutput audioOutput, WordId rootid)
        {
            TreeNode rootnode = null;
            if (audioOutput != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(rootid, audioOutput.token));
                rootnode.Tag = audioOutput;
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(rootid, null));
            }
            return rootnode;
        }

        /// <summary>
        /// The node shows the source token under the caller's rootid, with one Channels child
        /// formatted by ToString.
        /// </summary>
        public static TreeNode GetAudioSouceNode(AudioSource audioSource, WordId rootid)
        {
            TreeNode rootnode = null;
            if (audioSource != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(rootid, audioSource.token));
                rootnode.Tag = audioSource;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Channels, audioSource.Channels.ToString()));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(rootid, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Builds a video source node: Framerate, Resolution and Imaging, three children under a
        /// label of rootid and the source token.
        /// </summary>
        public static TreeNode GetVideoSouceNode(VideoSource videoSource, WordId rootid)
        {
            TreeNode rootnode = null;
            if (videoSource != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(rootid, videoSource.token));
                rootnode.Tag = videoSource;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Framerate, videoSource.Framerate.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    string str = null;
                    // str stays null when Resolution is null, so the Resolution leaf is always
                    // added, with a null value in that case.
                    if (videoSource.Resolution != null)
                    {
                        str = TextFormatMgr.GetResolutionWord(videoSource.Resolution);
                    }
                    node = new TreeNode(TextFormatMgr.GetSepWord(WordId.Resolution, str));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    // The newer Extension.Imaging settings take precedence when present, then the
                    // older Imaging, then a placeholder. Both imaging builders add the same ten
                    // children in the same order, so switching between them keeps every child in
                    // the same position for UpdateTreeNode.
                    if ((videoSource.Extension != null) &&
                        (videoSource.Extension.Imaging != null))
                    {
                        node = GetImaging20Node(videoSource.Extension.Imaging);
                    }
                    else if (videoSource.Imaging != null)
                    {
                        node = GetImagingNode(videoSource.Imaging);
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(WordId.Imaging, null));
                    }
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(rootid, null));
            }
            return rootnode;
        }

        /// <summary>
        /// The node lists backlight compensation, brightness, saturation, contrast, exposure,
        /// focus, IR cut filter, sharpness, wide dynamic range and white balance, ten children.
        /// Scalar fields use their Specified flags, and nested objects go to builders that accept
        /// null.
        /// </summary>
        public static TreeNode GetImaging20Node(ImagingSettings20 imaging20)
        {
            TreeNode rootnode = null;
            if (imaging20 != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.Imaging));
                rootnode.Tag = imaging20;

                {
                    TreeNode node = GetBacklightCompensation20Node(
                        imaging20.BacklightCompensation);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    // This Specified-flag pattern repeats below: an unset field gets a null value
                    // rather than its default. Example: BrightnessSpecified false with Brightness
                    // 0 shows a null value, not "0". Both branches add one node, so the positions
                    // stay fixed.
                    if (imaging20.BrightnessSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Brightness, imaging20.Brightness.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Brightness, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (imaging20.ColorSaturationSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.ColorSaturation, imaging20.ColorSaturation.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.ColorSaturation, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (imaging20.ContrastSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Contrast, imaging20.Contrast.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Contrast, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    // Exposure and Focus go to the 20-style builders, which also honour the
                    // per-field Specified flags.
                    TreeNode node = GetExposure20Node(imaging20.Exposure);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetFocus20Node(imaging20.Focus);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (imaging20.IrCutFilterSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.IrCutFilter, imaging20.IrCutFilter.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.IrCutFilter, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (imaging20.SharpnessSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Sharpness, imaging20.Sharpness.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Sharpness, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetWideDynamicRange20Node(imaging20.WideDynamicRange);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetWhiteBalance20Node(imaging20.WhiteBalance);
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Imaging, null));
            }

            return rootnode;
        }

        /// <summary>
        /// Shows Mode, always formatted, and Level, shown only when LevelSpecified is set. There
        /// are always two children.
        /// </summary>
        public static TreeNode GetBacklightCompensation20Node(
            BacklightCompensation20 BacklightCompensation)
        {
            TreeNode rootnode = null;
            if (BacklightCompensation != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.BacklightCompensation));
                rootnode.Tag = BacklightCompensation;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Mode, BacklightCompensation.Mode.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (BacklightCompensation.LevelSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Level, BacklightCompensation.Level.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Level, null));
                    }
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(WordId.BacklightCompensation, null));
            }

            return rootnode;
        }

        /// <summary>
        /// Builds twelve children in a fixed order: Mode, Priority, Window, then min/max exposure
        /// time, gain and iris, then the current exposure time, gain and iris. Every scalar except
        /// Mode is gated on its Specified flag.
        /// </summary>
        public static TreeNode GetExposure20Node(Exposure20 Exposure)
        {
            TreeNode rootnode = null;
            if (Exposure != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.Exposure));
                rootnode.Tag = Exposure;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Mode, Exposure.Mode.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (Exposure.PrioritySpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Priority, Exposure.Priority.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Priority, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    // The Window rectangle is built by GetRectangleNode, which adds one child per
                    // edge even when the edge is unset.
                    TreeNode node = GetRectangleNode(WordId.Window, Exposure.Window);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (Exposure.MinExposureTimeSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.MinExposureTime, Exposure.MinExposureTime.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.MinExposureTime, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (Exposure.MaxExposureTimeSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.MaxExposureTime, Exposure.MaxExposureTime.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.MaxExposureTime, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (Exposure.MinGainSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.MinGain, Exposure.MinGain.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.MinGain, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (Exposure.MaxGainSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.MaxGain, Exposure.MaxGain.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.MaxGain, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (Exposure.MinIrisSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.MinIris, Exposure.MinIris.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.MinIris, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (Exposure.MaxIrisSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.MaxIris, Exposure.MaxIris.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.MaxIris, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (Exposure.ExposureTimeSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.ExposureTime, Exposure.ExposureTime.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.ExposureTime, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (Exposure.GainSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Gain, Exposure.Gain.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Gain, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (Exposure.IrisSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Iris, Exposure.Iris.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Iris, null));
                    }
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Exposure, null));
            }

            return rootnode;
        }

        /// <summary>
        /// Shows the four edges in the order bottom, top, right, left. Each edge follows its own
        /// Specified flag and always yields one leaf.
        /// </summary>
        public static TreeNode GetRectangleNode(WordId id, Rectangle rect)
        {
            TreeNode rootnode = null;
            if (rect != null)
            {
                // The present case uses the same label as the null case, GetSepWord(id, null), so
                // only the children and Tag differ. A rectangle that appears between refreshes is
                // still flagged, because its four new children are compared with nothing and turn
                // red.
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(id, null));
                rootnode.Tag = rect;

                {
                    TreeNode node = null;
                    if (rect.bottomSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.bottom, rect.bottom.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.bottom, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (rect.topSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.top, rect.top.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.top, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (rect.rightSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.right, rect.right.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.right, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (rect.leftSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.left, rect.left.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.left, null));
                    }
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(id, null));
            }

            return rootnode;
        }

        /// <summary>
        /// Shows AutoFocusMode, always formatted, then DefaultSpeed, NearLimit and FarLimit, each
        /// gated on its Specified flag.
        /// </summary>
        public static TreeNode GetFocus20Node(FocusConfiguration20 Focus)
        {
            TreeNode rootnode = null;
            if (Focus != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.Focus));
                rootnode.Tag = Focus;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.AutoFocusMode, Focus.AutoFocusMode.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (Focus.DefaultSpeedSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.DefaultSpeed, Focus.DefaultSpeed.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.DefaultSpeed, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (Focus.NearLimitSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.NearLimit, Focus.NearLimit.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.NearLimit, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (Focus.FarLimitSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.FarLimit, Focus.FarLimit.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.FarLimit, null));
                    }
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Focus, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Wide dynamic range shows Mode and a Level gated on LevelSpecified. There are always two
        /// children.
        /// </summary>
        public static TreeNode GetWideDynamicRange20Node(WideDynamicRange20 WideDynamicRange)
        {
            TreeNode rootnode = null;
            if (WideDynamicRange != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.WideDynamicRange));
                rootnode.Tag = WideDynamicRange;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Mode, WideDynamicRange.Mode.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (WideDynamicRange.LevelSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Level, WideDynamicRange.Level.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Level, null));
                    }
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.WideDynamicRange, null));
            }
            return rootnode;
        }

        /// <summary>
        /// White balance shows Mode, then CrGain and CbGain, each gated on its Specified flag.
        /// </summary>
        public static TreeNode GetWhiteBalance20Node(WhiteBalance20 WhiteBalance)
        {
            TreeNode rootnode = null;
            if (WhiteBalance != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.WhiteBalance));
                rootnode.Tag = WhiteBalance;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Mode, WhiteBalance.Mode.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (WhiteBalance.CrGainSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.CrGain, WhiteBalance.CrGain.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.CrGain, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (WhiteBalance.CbGainSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.CbGain, WhiteBalance.CbGain.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.CbGain, null));
                    }
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.WhiteBalance, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Has the same ten-child layout and labels as GetImaging20Node, so the two can stand in
        /// for each other in the tree. Only the nested builders differ, and they take the older
        /// types.
        /// </summary>
        public static TreeNode GetImagingNode(ImagingSettings imaging)
        {
            TreeNode rootnode = null;
            if (imaging != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.Imaging));
                rootnode.Tag = imaging;

                {
                    TreeNode node = GetBacklightCompensationNode(
                        imaging.BacklightCompensation);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    // The older settings type still has Specified flags for brightness,
                    // saturation, contrast, IR cut filter and sharpness, so those follow the same
                    // pattern as the newer builder.
                    if (imaging.BrightnessSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Brightness, imaging.Brightness.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Brightness, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (imaging.ColorSaturationSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.ColorSaturation, imaging.ColorSaturation.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.ColorSaturation, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (imaging.ContrastSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Contrast, imaging.Contrast.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Contrast, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetExposureNode(imaging.Exposure);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetFocusNode(imaging.Focus);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (imaging.IrCutFilterSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.IrCutFilter, imaging.IrCutFilter.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.IrCutFilter, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = null;
                    if (imaging.SharpnessSpecified)
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Sharpness, imaging.Sharpness.ToString()));
                    }
                    else
                    {
                        node = new TreeNode(TextFormatMgr.GetSepWord(
                            WordId.Sharpness, null));
                    }
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetWideDynamicRangeNode(imaging.WideDynamicRange);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetWhiteBalanceNode(imaging.WhiteBalance);
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Imaging, null));
            }

            return rootnode;
        }

        /// <summary>
        /// Unlike the 20 version, Level is formatted unconditionally, so a value is always shown.
        /// </summary>
        public static TreeNode GetBacklightCompensationNode(
            BacklightCompensation BacklightCompensation)
        {
            TreeNode rootnode = null;
            if (BacklightCompensation != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.BacklightCompensation));
                rootnode.Tag = BacklightCompensation;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Mode, BacklightCompensation.Mode.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Level, BacklightCompensation.Level.ToString()));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.BacklightCompensation, null));
            }

            return rootnode;
        }

        /// <summary>
        /// Has the same twelve children in the same order as GetExposure20Node, but every scalar is
        /// formatted without a presence check. Only the Window subtree can show a null value.
        /// </summary>
        public static TreeNode GetExposureNode(Exposure Exposure)
        {
            TreeNode rootnode = null;
            if (Exposure != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.Exposure));
                rootnode.Tag = Exposure;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Mode, Exposure.Mode.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Priority, Exposure.Priority.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = GetRectangleNode(WordId.Window, Exposure.Window);
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.MinExposureTime, Exposure.MinExposureTime.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.MaxExposureTime, Exposure.MaxExposureTime.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.MinGain, Exposure.MinGain.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.MaxGain, Exposure.MaxGain.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.MinIris, Exposure.MinIris.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.MaxIris, Exposure.MaxIris.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.ExposureTime, Exposure.ExposureTime.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Gain, Exposure.Gain.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Iris, Exposure.Iris.ToString()));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Exposure, null));
            }

            return rootnode;
        }

        /// <summary>
        /// Has the same four children as GetFocus20Node, all formatted unconditionally.
        /// </summary>
        public static TreeNode GetFocusNode(FocusConfiguration Focus)
        {
            TreeNode rootnode = null;
            if (Focus != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.Focus));
                rootnode.Tag = Focus;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.AutoFocusMode, Focus.AutoFocusMode.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.DefaultSpeed, Focus.DefaultSpeed.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.NearLimit, Focus.NearLimit.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.FarLimit, Focus.FarLimit.ToString()));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(WordId.Focus, null));
            }
            return rootnode;

        }

        /// <summary>
        /// Mode and Level are both always formatted, matching the two-child shape of the 20
        /// version.
        /// </summary>
        public static TreeNode GetWideDynamicRangeNode(WideDynamicRange WideDynamicRange)
        {
            TreeNode rootnode = null;
            if (WideDynamicRange != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.WideDynamicRange));
                rootnode.Tag = WideDynamicRange;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Mode, WideDynamicRange.Mode.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Level, WideDynamicRange.Level.ToString()));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.WideDynamicRange, null));
            }
            return rootnode;
        }

        /// <summary>
        /// Mode, CrGain and CbGain are all formatted unconditionally, matching the three-child
        /// shape of the 20 version.
        /// </summary>
        public static TreeNode GetWhiteBalanceNode(WhiteBalance WhiteBalance)
        {
            TreeNode rootnode = null;
            if (WhiteBalance != null)
            {
                rootnode = new TreeNode(TextFormatMgr.GetWord(WordId.WhiteBalance));
                rootnode.Tag = WhiteBalance;

                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.Mode, WhiteBalance.Mode.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.CrGain, WhiteBalance.CrGain.ToString()));
                    rootnode.Nodes.Add(node);
                }
                {
                    TreeNode node = new TreeNode(TextFormatMgr.GetSepWord(
                        WordId.CbGain, WhiteBalance.CbGain.ToString()));
                    rootnode.Nodes.Add(node);
                }
            }
            else
            {
                rootnode = new TreeNode(TextFormatMgr.GetSepWord(
                    WordId.WhiteBalance, null));
            }
            return rootnode;
        }

        /**
         * 旧ノードと比較し、変更があったら赤色に設定する用の関数
         */
        public static bool UpdateTreeNode(TreeNode oldNode, TreeNode newNode)
        {
            // changed becomes true when newNode or any of its descendants differs from the old
            // tree. The check works bottom-up: children are compared first, and a changed child
            // marks every ancestor red as well. Nodes found equal keep their existing ForeColor,
            // because this method never resets it. When oldNode is present and newNode is null,
            // nothing is touched and false is returned.
            bool changed = false;
            if (oldNode != null)
            {
                if (newNode != null)
                {
                    // The old expanded state is carried onto the new node first, so a refreshed
                    // tree opens the same branches the user had open, whether or not anything
                    // changed.
                    if (oldNode.IsExpanded != newNode.IsExpanded)
                    {
                        newNode.Toggle();
                    }
                    if (0 < newNode.Nodes.Count)
                    {
                        int i = 0;
                        // Children are paired by index, not by text or Tag. Old children beyond
                        // the new count are never visited, so a shorter new list alone does not
                        // set changed. Example: old 5, new 3 compares three pairs only.
                        int count = oldNode.Nodes.Count;
                        foreach (TreeNode node in newNode.Nodes)
                        {
                            // While i is within the old count, new child i is compared with old
                            // child i. Once past the end, i stops advancing and every remaining
                            // new child takes the null branch.
                            if ((0 <= i) && (i < count))
                            {
                                changed |= UpdateTreeNode(oldNode.Nodes[i], node);
                                i++;
                            }
                            else
                            {
                                // A new child with no old counterpart is passed with null, which
                                // paints it and its whole subtree red and returns true. Example:
                                // old 2 children, new 3, the third is red and so is this parent.
                                changed |= UpdateTreeNode(null, node);
                            }
                        }
                    }
                    // Text is compared with the case-sensitive string.Compare. Example: "X : 1"
                    // against "X : 2" differs and marks this node red even when all its children
                    // matched.
                    if (changed || (string.Compare(oldNode.Text, newNode.Text) != 0))
                    {
                        newNode.ForeColor = System.Drawing.Color.Red;
                        changed = true;
                    }
                }
            }
            else if (newNode != null)
            {
                // A node that exists only in the new tree is new content, so it and every
                // descendant are painted red.
                newNode.ForeColor = System.Drawing.Color.Red;
                changed = true;
                if (0 < newNode.Nodes.Count)
                {
                    foreach (TreeNode node in newNode.Nodes)
                    {
                        // The recursive results are ignored here, because changed is already true
                        // for this subtree.
                        UpdateTreeNode(null, node);
                    }
                }
            }
            else
            {
                // Both nodes null can only come from a direct call, since every recursive call
                // passes a real child as newNode.
                throw new ArgumentNullException();
            }
            return changed;
        }

        /**
         * TreeNodeの開閉状態だけ古いNodeのものにコピーする用の関数
         */
        public static void CopyExpandTreeNode(TreeNode oldNode, TreeNode newNode)
        {
            // This walks the same index pairing as UpdateTreeNode but only copies the expanded
            // state, with no coloring or change result. A null oldNode makes the call return at
            // once, so new children beyond the old count keep their own state.
            if (oldNode != null && newNode != null)
            {
                if (oldNode.IsExpanded != newNode.IsExpanded)
                {
                    newNode.Toggle();
                }
                if (0 < newNode.Nodes.Count)
                {
                    int i = 0;
                    int count = oldNode.Nodes.Count;
                    foreach (TreeNode node in newNode.Nodes)
                    {
                        if ((0 <= i) && (i < count))
                        {
                            // Recursing by position means a shifted child list copies its expand
                            // state from whichever old sibling now sits at that index.
                            CopyExpandTreeNode(oldNode.Nodes[i], node);
                            i++;
                        }
                        else
                        {
                            CopyExpandTreeNode(null, node);
                        }
                    }
                }
            }
        }

    };

}
