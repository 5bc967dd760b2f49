// Part of a stand-in for an ONVIF camera (a device), written for running and testing the program on a
// machine without a camera. This file: the device's state in memory (device information, sources,
// profiles, configurations of every kind, PTZ node, event topics) and the rules that change it.
// A profile is one thing seen by Media (Profile) and Media2 (MediaProfile); encoders are kept once in
// their Media2 form (VideoEncoder2Configuration, AudioEncoder2Configuration) and converted for Media.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ONVIF.ONVIF_Schema;

namespace OnvifDevice
{
    /// <summary>A media profile: its name, whether it is fixed, and the token of its configuration of each kind.</summary>
    public class DeviceProfile
    {
        readonly Dictionary<string, string> _refs = new Dictionary<string, string>();
        public string Token { get; set; }
        public string Name { get; set; }
        public bool Fixed { get; set; }

        /// <summary>Token of the configuration of a kind (DeviceState.Kinds), null when the profile has none.</summary>
        public string this[string kind]
        {
            get { string t; return _refs.TryGetValue(kind, out t) ? t : null; }
            set { if (value == null) _refs.Remove(kind); else _refs[kind] = value; }
        }

        public DeviceProfile Clone()
        {
            var p = new DeviceProfile { Token = Token, Name = Name, Fixed = Fixed };
            foreach (var kv in _refs) p._refs[kv.Key] = kv.Value;
            return p;
        }
    }

    public class DeviceState
    {
        /// <summary>Configuration kinds, named as the Media2 ConfigurationEnumeration names them.</summary>
        public static readonly string[] Kinds = { "VideoSource", "AudioSource", "VideoEncoder", "AudioEncoder", "AudioOutput", "AudioDecoder", "Metadata", "PTZ" };
        public const int MaxProfiles = 16;

        /// <summary>Lock held around every read and change of the state.</summary>
        public readonly object Sync = new object();

        public string Manufacturer = "Example Cameras", Model = "SC-100", FirmwareVersion = "1.0.0";
        public string SerialNumber = "SC100-0000001", HardwareId = "SC-100-H1";
        public string Name = "StandInCamera", Location = "TestLab";
        /// <summary>Whether GetServices lists the Media2 service (false: a device with Media only).</summary>
        public bool ListsMedia2 = true;
        /// <summary>Whether the video source options carry their extension (false: a device without rotate or scene orientation).</summary>
        public bool VideoSourceOptionsExtension = true;
        public readonly string EndpointReference = "urn:uuid:" + Guid.NewGuid();
        public readonly string ServiceRoot;

        public readonly List<DeviceProfile> Profiles = new List<DeviceProfile>();
        public readonly List<VideoSource> VideoSources = new List<VideoSource>();
        public readonly List<AudioSource> AudioSources = new List<AudioSource>();
        public readonly List<AudioOutput> AudioOutputs = new List<AudioOutput>();
        public readonly List<VideoSourceConfiguration> VideoSourceConfigurations = new List<VideoSourceConfiguration>();
        public readonly List<VideoEncoder2Configuration> VideoEncoderConfigurations = new List<VideoEncoder2Configuration>();
        public readonly List<AudioSourceConfiguration> AudioSourceConfigurations = new List<AudioSourceConfiguration>();
        public readonly List<AudioEncoder2Configuration> AudioEncoderConfigurations = new List<AudioEncoder2Configuration>();
        public readonly List<AudioOutputConfiguration> AudioOutputConfigurations = new List<AudioOutputConfiguration>();
        public readonly List<AudioDecoderConfiguration> AudioDecoderConfigurations = new List<AudioDecoderConfiguration>();
        public readonly List<MetadataConfiguration> MetadataConfigurations = new List<MetadataConfiguration>();
        public readonly List<PTZConfiguration> PTZConfigurations = new List<PTZConfiguration>();
        /// <summary>Media SessionTimeout of the encoder configurations (Media2 has none), by token.</summary>
        public readonly Dictionary<string, string> SessionTimeouts = new Dictionary<string, string>();
        public readonly List<PTZNode> PTZNodes = new List<PTZNode>();
        public readonly List<PTZPreset> PTZPresets = new List<PTZPreset>();
        /// <summary>Event topics as paths, e.g. "VideoSource/MotionAlarm" (shown as tns1:VideoSource/MotionAlarm).</summary>
        public readonly List<string> Topics = new List<string> { "VideoSource/MotionAlarm", "VideoSource/ImageTooDark", "Device/Trigger/DigitalInput", "RuleEngine/CellMotionDetector/Motion" };
        public readonly HostnameInformation HostnameInformation = new HostnameInformation { FromDHCP = false, Name = "sc100-standin" };
        public readonly DNSInformation DNS = new DNSInformation { FromDHCP = false, SearchDomain = new[] { "example.test" }, DNSManual = new[] { new IPAddress { Type = IPType.IPv4, IPv4Address = "127.0.0.1" } } };
        public readonly NTPInformation NTP = new NTPInformation { FromDHCP = false, NTPManual = new[] { new NetworkHost { Type = NetworkHostType.IPv4, IPv4Address = "127.0.0.1" } } };
        public readonly DynamicDNSInformation DynamicDNS = new DynamicDNSInformation { Type = DynamicDNSType.NoUpdate };
        public readonly NetworkInterface[] NetworkInterfaces = { new NetworkInterface { token = "eth0", Enabled = true, Info = new NetworkInterfaceInfo { Name = "eth0", HwAddress = "02:00:5e:10:00:01" } } };
        public readonly NetworkGateway Gateway = new NetworkGateway { IPv4Address = new[] { "127.0.0.1" } };
        public readonly NetworkZeroConfiguration ZeroConfiguration = new NetworkZeroConfiguration { InterfaceToken = "eth0", Enabled = false };
        public readonly Dot11Capabilities Dot11 = new Dot11Capabilities();
        public readonly RelayOutput[] RelayOutputs = { new RelayOutput { token = "relay_1", Properties = new RelayOutputSettings { Mode = RelayMode.Bistable, DelayTime = "PT1S", IdleState = RelayIdleState.open } } };
        public DiscoveryMode DiscoveryMode = DiscoveryMode.Discoverable;
        public readonly List<GetRecordingsResponseItem> Recordings = new List<GetRecordingsResponseItem>
        {
            new GetRecordingsResponseItem { RecordingToken = "rec_1", Configuration = new RecordingConfiguration { Content = "Recording of MainStream", MaximumRetentionTime = "PT24H" } }
        };
        public readonly List<GetRecordingJobsResponseItem> RecordingJobs = new List<GetRecordingJobsResponseItem>
        {
            new GetRecordingJobsResponseItem { JobToken = "job_1", JobConfiguration = new RecordingJobConfiguration { RecordingToken = "rec_1", Mode = "Active", Priority = 1 } }
        };
        public readonly DateTime Started = DateTime.UtcNow;
        public string ReplaySessionTimeout = "PT60S";
        int _nextProfile = 4;

        public DeviceState(string serviceRoot)
        {
            ServiceRoot = serviceRoot;
            Populate();
            Recount();
        }

        public string DeviceServiceUri { get { return ServiceRoot + "device_service"; } }
        /// <summary>Address of a service: "media" gives http://127.0.0.1:PORT/onvif/media_service.</summary>
        public string ServiceUri(string service) { return ServiceRoot + service + "_service"; }
        public string SnapshotUri(string profile) { return ServiceRoot + "snapshot?token=" + Uri.EscapeDataString(profile); }
        /// <summary>
        /// Host and port are fixed at loopback and 554 rather than taken from ServiceRoot, and only
        /// the profile token varies; a device answers with the address of its own RTSP server.
        /// </summary>
        public string StreamUri(string profile) { return "rtsp://127.0.0.1:554/" + Uri.EscapeDataString(profile); }

        public IEnumerable<string> ScopeUris()
        {
            yield return "onvif://www.onvif.org/type/video_encoder";
            yield return "onvif://www.onvif.org/type/audio_encoder";
            yield return "onvif://www.onvif.org/type/ptz";
            yield return "onvif://www.onvif.org/Profile/Streaming";
            yield return "onvif://www.onvif.org/Profile/T";
            yield return "onvif://www.onvif.org/name/" + Name;
            yield return "onvif://www.onvif.org/location/" + Location;
            yield return "onvif://www.onvif.org/hardware/" + Model;
        }

        // ---- lookups (call with Sync held) ----

        public IList ListOf(string kind)
        {
            switch (kind)
            {
                case "VideoSource": return VideoSourceConfigurations;
                case "VideoEncoder": return VideoEncoderConfigurations;
                case "AudioSource": return AudioSourceConfigurations;
                case "AudioEncoder": return AudioEncoderConfigurations;
                case "AudioOutput": return AudioOutputConfigurations;
                case "AudioDecoder": return AudioDecoderConfigurations;
                case "Metadata": return MetadataConfigurations;
                case "PTZ": return PTZConfigurations;
            }
            throw Faults.InvalidArg("ConfigurationType", "Unknown configuration type " + kind);
        }

        public ConfigurationEntity Find(string kind, string token)
        {
            if (token == null) return null;
            foreach (ConfigurationEntity c in ListOf(kind)) if (c.token == token) return c;
            return null;
        }

        /// <summary>The configuration of a kind with this token; a NoConfig fault when there is none.</summary>
        public ConfigurationEntity Require(string kind, string token)
        {
            ConfigurationEntity c = Find(kind, token);
            if (c == null) throw Faults.NoConfig(token);
            return c;
        }

        public T Require<T>(string token) where T : ConfigurationEntity
        {
            return (T)Require(KindOf(typeof(T)), token);
        }

        public static string KindOf(Type t)
        {
            if (t == typeof(VideoSourceConfiguration)) return "VideoSource";
            if (t == typeof(VideoEncoder2Configuration) || t == typeof(VideoEncoderConfiguration)) return "VideoEncoder";
            if (t == typeof(AudioSourceConfiguration)) return "AudioSource";
            if (t == typeof(AudioEncoder2Configuration) || t == typeof(AudioEncoderConfiguration)) return "AudioEncoder";
            if (t == typeof(AudioOutputConfiguration)) return "AudioOutput";
            if (t == typeof(AudioDecoderConfiguration)) return "AudioDecoder";
            if (t == typeof(MetadataConfiguration)) return "Metadata";
            if (t == typeof(PTZConfiguration)) return "PTZ";
            throw new ArgumentException(t.Name);
        }

        /// <summary>The profile with this token; a NoProfile fault when there is none.</summary>
        public DeviceProfile Profile(string token)
        {
            DeviceProfile p = Profiles.FirstOrDefault(x => x.Token == token);
            if (p == null) throw Faults.NoProfile(token);
            return p;
        }

        public string ProfileName(string token)
        {
            lock (Sync) { DeviceProfile p = Profiles.FirstOrDefault(x => x.Token == token); return p == null ? null : p.Name; }
        }

        // ---- changes (call with Sync held) ----

        /// <summary>UseCount of every configuration = the number of profiles that hold it.</summary>
        public void Recount()
        {
            foreach (string kind in Kinds)
                foreach (ConfigurationEntity c in ListOf(kind))
                    c.UseCount = Profiles.Count(p => p[kind] == c.token);
        }

        /// <summary>Set*Configuration: the stored configuration with the same token is replaced.</summary>
        public void Replace(string kind, ConfigurationEntity conf)
        {
            // Nothing in the given configuration is checked against the options the services offer
            // (resolutions, ranges, source tokens), so any values are stored as they come; a
            // device answers a Set it cannot apply with a ConfigModify fault.
            if (conf == null) throw Faults.InvalidArg("ConfigModify", "No configuration given");
            IList list = ListOf(kind);
            int i = list.IndexOf(Require(kind, conf.token));
            if (string.IsNullOrEmpty(conf.Name)) conf.Name = ((ConfigurationEntity)list[i]).Name;
            list[i] = conf;
            Recount();
        }

        public DeviceProfile CreateProfile(string name, string token)
        {
            if (Profiles.Count >= MaxProfiles) throw Faults.Make("Receiver", "Action", "MaxNVTProfiles", "The device holds its maximum number of profiles");
            if (string.IsNullOrEmpty(token))
                do token = "profile_" + _nextProfile++; while (Profiles.Any(x => x.Token == token));
            else if (Profiles.Any(x => x.Token == token))
                throw Faults.InvalidArg("ProfileExists", "A profile with the token " + token + " exists already");
            var p = new DeviceProfile { Token = token, Name = string.IsNullOrEmpty(name) ? token : name };
            Profiles.Add(p);
            return p;
        }

        public void DeleteProfile(string token)
        {
            DeviceProfile p = Profile(token);
            if (p.Fixed) throw Faults.Make("Sender", "Action", "DeletionOfFixedProfile", "The fixed profile " + token + " cannot be deleted");
            Profiles.Remove(p);
            Recount();
        }

        /// <summary>
        /// Media2 AddConfiguration / RemoveConfiguration: applies the changes to a copy of the profile, refuses
        /// an encoder (decoder) without its source (output) and a source (output) removed under its encoder
        /// (decoder) with a ConfigurationConflict fault, and only then keeps the copy.
        /// </summary>
        public void ChangeProfile(string token, IEnumerable<KeyValuePair<string, string>> changes, bool add)
        {
            DeviceProfile p = Profile(token), q = p.Clone();
            var touched = new List<string>();
            foreach (var ch in changes)
            {
                string kind = ch.Key;
                if (!add && kind == "All") { foreach (string k in Kinds) q[k] = null; touched.AddRange(Kinds); continue; }
                ListOf(kind);
                if (add) q[kind] = Require(kind, ch.Value).token;
                else
                {
                    if (ch.Value != null && q[kind] != null && q[kind] != ch.Value) throw Faults.NoConfig(ch.Value);
                    q[kind] = null;
                }
                touched.Add(kind);
            }
            string[,] pairs = { { "VideoSource", "VideoEncoder" }, { "AudioSource", "AudioEncoder" }, { "AudioOutput", "AudioDecoder" } };
            for (int i = 0; i < pairs.GetLength(0); i++)
            {
                string source = pairs[i, 0], user = pairs[i, 1];
                if (q[user] == null || q[source] != null) continue;
                if (add && touched.Contains(user))
                    throw Faults.Conflict("The profile " + token + " has no " + source + " configuration for the " + user + " configuration");
                if (!add && touched.Contains(source))
                    throw Faults.Conflict("The " + source + " configuration cannot be removed while the profile " + token + " holds a " + user + " configuration");
            }
            Profiles[Profiles.IndexOf(p)] = q;
            Recount();
        }

        /// <summary>Media Add*Configuration / Remove*Configuration (token null = remove).</summary>
        public void SetSlot(string profile, string kind, string token)
        {
            DeviceProfile p = Profile(profile);
            p[kind] = token == null ? null : Require(kind, token).token;
            Recount();
        }

        // ---- initial state ----

        static MulticastConfiguration NoMulticast()
        {
            return new MulticastConfiguration { Address = new IPAddress { Type = IPType.IPv4, IPv4Address = "0.0.0.0" }, Port = 0, TTL = 1, AutoStart = false };
        }

        static Space2DDescription Space2D(string uri, float min, float max)
        {
            return new Space2DDescription { URI = uri, XRange = new FloatRange { Min = min, Max = max }, YRange = new FloatRange { Min = min, Max = max } };
        }

        static Space1DDescription Space1D(string uri, float min, float max)
        {
            return new Space1DDescription { URI = uri, XRange = new FloatRange { Min = min, Max = max } };
        }

        public const string PanTiltPosition = "http://www.onvif.org/ver10/tptz/PanTiltSpaces/PositionGenericSpace";
        public const string ZoomPosition = "http://www.onvif.org/ver10/tptz/ZoomSpaces/PositionGenericSpace";
        public const string PanTiltTranslation = "http://www.onvif.org/ver10/tptz/PanTiltSpaces/TranslationGenericSpace";
        public const string ZoomTranslation = "http://www.onvif.org/ver10/tptz/ZoomSpaces/TranslationGenericSpace";
        public const string PanTiltVelocity = "http://www.onvif.org/ver10/tptz/PanTiltSpaces/VelocityGenericSpace";
        public const string ZoomVelocity = "http://www.onvif.org/ver10/tptz/ZoomSpaces/VelocityGenericSpace";

        void Populate()
        {
            VideoSources.Add(new VideoSource { token = "vsrc_1", Framerate = 30, Resolution = new VideoResolution { Width = 1920, Height = 1080 } });
            AudioSources.Add(new AudioSource { token = "asrc_1", Channels = 1 });
            AudioOutputs.Add(new AudioOutput { token = "aout_1" });

            VideoSourceConfigurations.Add(new VideoSourceConfiguration
            {
                token = "vsc_1", Name = "VideoSource_1", SourceToken = "vsrc_1",
                Bounds = new IntRectangle { x = 0, y = 0, width = 1920, height = 1080 },
                Extension = new VideoSourceConfigurationExtension
                {
                    Rotate = new Rotate { Mode = RotateMode.OFF, Degree = 0, DegreeSpecified = true },
                    Extension = new VideoSourceConfigurationExtension2 { SceneOrientation = new SceneOrientation { Mode = SceneOrientationMode.MANUAL, Orientation = "Horizon" } }
                }
            });
            VideoSourceConfigurations.Add(new VideoSourceConfiguration
            {
                token = "vsc_2", Name = "VideoSource_2", SourceToken = "vsrc_1",
                Bounds = new IntRectangle { x = 320, y = 180, width = 1280, height = 720 },
                Extension = new VideoSourceConfigurationExtension { Rotate = new Rotate { Mode = RotateMode.ON, Degree = 180, DegreeSpecified = true } }
            });

            VideoEncoderConfigurations.Add(VideoEncoder("ve_1", "H264_1080p", "H264", 1920, 1080, 30, 4096, "High"));
            VideoEncoderConfigurations.Add(VideoEncoder("ve_2", "H264_720p", "H264", 1280, 720, 15, 2048, "Main"));
            VideoEncoderConfigurations.Add(VideoEncoder("ve_3", "JPEG_VGA", "JPEG", 640, 480, 5, 1024, null));

            AudioSourceConfigurations.Add(new AudioSourceConfiguration { token = "asc_1", Name = "AudioSource_1", SourceToken = "asrc_1" });
            AudioSourceConfigurations.Add(new AudioSourceConfiguration { token = "asc_2", Name = "AudioSource_2", SourceToken = "asrc_1" });
            AudioEncoderConfigurations.Add(new AudioEncoder2Configuration { token = "aec_1", Name = "G711", Encoding = "PCMU", Bitrate = 64, SampleRate = 8, Multicast = NoMulticast() });
            AudioEncoderConfigurations.Add(new AudioEncoder2Configuration { token = "aec_2", Name = "AAC", Encoding = "MP4A-LATM", Bitrate = 64, SampleRate = 16, Multicast = NoMulticast() });
            foreach (string t in new[] { "ve_1", "ve_2", "ve_3", "aec_1", "aec_2" }) SessionTimeouts[t] = "PT60S";

            AudioOutputConfigurations.Add(new AudioOutputConfiguration { token = "aoc_1", Name = "AudioOutput_1", OutputToken = "aout_1", SendPrimacy = "www.onvif.org/ver20/HalfDuplex/Auto", OutputLevel = 50 });
            AudioOutputConfigurations.Add(new AudioOutputConfiguration { token = "aoc_2", Name = "AudioOutput_2", OutputToken = "aout_1", SendPrimacy = "www.onvif.org/ver20/HalfDuplex/Server", OutputLevel = 80 });
            AudioDecoderConfigurations.Add(new AudioDecoderConfiguration { token = "adc_1", Name = "AudioDecoder_1" });
            AudioDecoderConfigurations.Add(new AudioDecoderConfiguration { token = "adc_2", Name = "AudioDecoder_2" });

            MetadataConfigurations.Add(new MetadataConfiguration { token = "meta_1", Name = "Metadata_1", Events = new EventSubscription(), Multicast = NoMulticast(), SessionTimeout = "PT60S" });
            MetadataConfigurations.Add(new MetadataConfiguration
            {
                token = "meta_2", Name = "Metadata_2", Multicast = NoMulticast(), SessionTimeout = "PT30S",
                Events = new EventSubscription
                {
                    Filter = new ONVIF.WS_Notification.FilterType
                    {
                        TopicExpression = new ONVIF.WS_Notification.TopicExpressionType
                        {
                            Dialect = "http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet",
                            Expression = "tns1:VideoSource/MotionAlarm",
                            NSList = new List<ONVIF.WS_Notification.Def_Namespace> { new ONVIF.WS_Notification.Def_Namespace("tns1", "http://www.onvif.org/ver10/topics") }
                        }
                    }
                }
            });

            PTZNodes.Add(new PTZNode
            {
                token = "ptznode_1", Name = "PTZNode_1", MaximumNumberOfPresets = 8, HomeSupported = true,
                SupportedPTZSpaces = new PTZSpaces
                {
                    AbsolutePanTiltPositionSpace = new[] { Space2D(PanTiltPosition, -1, 1) },
                    AbsoluteZoomPositionSpace = new[] { Space1D(ZoomPosition, 0, 1) },
                    RelativePanTiltTranslationSpace = new[] { Space2D(PanTiltTranslation, -1, 1) },
                    RelativeZoomTranslationSpace = new[] { Space1D(ZoomTranslation, -1, 1) },
                    ContinuousPanTiltVelocitySpace = new[] { Space2D(PanTiltVelocity, -1, 1) },
                    ContinuousZoomVelocitySpace = new[] { Space1D(ZoomVelocity, -1, 1) }
                }
            });
            PTZPresets.Add(new PTZPreset { token = "preset_1", Name = "Home" });
            PTZConfigurations.Add(PtzConfiguration("ptz_1", "PTZ_1", "PT5S", 1));
            PTZConfigurations.Add(PtzConfiguration("ptz_2", "PTZ_2", "PT10S", 0.5f));

            Profiles.Add(NewProfile("profile_1", "MainStream", true, "vsc_1", "ve_1", "asc_1", "aec_1", "aoc_1", "adc_1", "meta_1", "ptz_1"));
            Profiles.Add(NewProfile("profile_2", "SubStream", false, "vsc_1", "ve_2", "asc_1", "aec_2", null, null, "meta_2", "ptz_1"));
            Profiles.Add(NewProfile("profile_3", "JpegStream", false, "vsc_2", "ve_3", null, null, null, null, null, null));
        }

        static VideoEncoder2Configuration VideoEncoder(string token, string name, string encoding, int w, int h, float fps, int bitrate, string profile)
        {
            return new VideoEncoder2Configuration
            {
                token = token, Name = name, Encoding = encoding, Quality = 5, Multicast = NoMulticast(),
                Resolution = new VideoResolution2 { Width = w, Height = h },
                RateControl = new VideoRateControl2 { FrameRateLimit = fps, BitrateLimit = bitrate, ConstantBitRate = false, ConstantBitRateSpecified = true },
                GovLength = profile == null ? 0 : 30, GovLengthSpecified = profile != null, Profile = profile
            };
        }

        static PTZConfiguration PtzConfiguration(string token, string name, string timeout, float limit)
        {
            return new PTZConfiguration
            {
                token = token, Name = name, NodeToken = "ptznode_1", DefaultPTZTimeout = timeout,
                DefaultAbsolutePantTiltPositionSpace = PanTiltPosition, DefaultAbsoluteZoomPositionSpace = ZoomPosition,
                DefaultRelativePanTiltTranslationSpace = PanTiltTranslation, DefaultRelativeZoomTranslationSpace = ZoomTranslation,
                DefaultContinuousPanTiltVelocitySpace = PanTiltVelocity, DefaultContinuousZoomVelocitySpace = ZoomVelocity,
                PanTiltLimits = new PanTiltLimits { Range = Space2D(PanTiltPosition, -limit, limit) },
                ZoomLimits = new ZoomLimits { Range = Space1D(ZoomPosition, 0, limit) }
            };
        }

        static DeviceProfile NewProfile(string token, string name, bool isFixed, params string[] refs)
        {
            var p = new DeviceProfile { Token = token, Name = name, Fixed = isFixed };
            string[] order = { "VideoSource", "VideoEncoder", "AudioSource", "AudioEncoder", "AudioOutput", "AudioDecoder", "Metadata", "PTZ" };
            for (int i = 0; i < order.Length; i++) p[order[i]] = refs[i];
            return p;
        }
    }
}
