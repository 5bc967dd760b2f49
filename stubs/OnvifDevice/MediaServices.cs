// Part of a stand-in for an ONVIF camera (a device), written for running and testing the program on a
// machine without a camera. This file: the Media (ver10) and Media2 (ver20) services, two views of the
// same profiles and configurations in DeviceState, and the configuration options they offer.
using System;
using System.Collections.Generic;
using System.Linq;
using ONVIF.ONVIF_Schema;
using M = ONVIF.MediaService;
using M2 = ONVIF.Media2Service;

namespace OnvifDevice
{
    static class Views
    {
        // Media2 encodings JPEG / MPV4-ES / H264 / H265 as Media's VideoEncoding (H265 shows as H264).
        public static VideoEncoderConfiguration ToMedia(VideoEncoder2Configuration c, DeviceState s)
        {
            if (c == null) return null;
            VideoEncoding enc = c.Encoding == "JPEG" ? VideoEncoding.JPEG : c.Encoding == "MPV4-ES" ? VideoEncoding.MPEG4 : VideoEncoding.H264;
            var v = new VideoEncoderConfiguration
            {
                token = c.token, Name = c.Name, UseCount = c.UseCount, Encoding = enc, Quality = c.Quality, Multicast = c.Multicast,
                Resolution = c.Resolution == null ? null : new VideoResolution { Width = c.Resolution.Width, Height = c.Resolution.Height },
                RateControl = c.RateControl == null ? null : new VideoRateControl { FrameRateLimit = (int)Math.Round(c.RateControl.FrameRateLimit), EncodingInterval = 1, BitrateLimit = c.RateControl.BitrateLimit },
                SessionTimeout = s.SessionTimeouts.ContainsKey(c.token) ? s.SessionTimeouts[c.token] : "PT60S"
            };
            H264Profile hp;
            if (enc == VideoEncoding.H264) v.H264 = new H264Configuration { GovLength = c.GovLength, H264Profile = Enum.TryParse(c.Profile, out hp) ? hp : H264Profile.Main };
            if (enc == VideoEncoding.MPEG4) v.MPEG4 = new Mpeg4Configuration { GovLength = c.GovLength, Mpeg4Profile = c.Profile == "ASP" ? Mpeg4Profile.ASP : Mpeg4Profile.SP };
            return v;
        }

        public static VideoEncoder2Configuration FromMedia(VideoEncoderConfiguration v, VideoEncoder2Configuration old)
        {
            var c = new VideoEncoder2Configuration
            {
                token = v.token, Name = v.Name, Quality = v.Quality, Multicast = v.Multicast ?? old.Multicast,
                Encoding = v.Encoding == VideoEncoding.JPEG ? "JPEG" : v.Encoding == VideoEncoding.MPEG4 ? "MPV4-ES" : old.Encoding == "H265" ? "H265" : "H264",
                Resolution = v.Resolution == null ? old.Resolution : new VideoResolution2 { Width = v.Resolution.Width, Height = v.Resolution.Height },
                RateControl = v.RateControl == null ? old.RateControl : new VideoRateControl2
                {
                    FrameRateLimit = v.RateControl.FrameRateLimit, BitrateLimit = v.RateControl.BitrateLimit,
                    ConstantBitRate = old.RateControl != null && old.RateControl.ConstantBitRate, ConstantBitRateSpecified = true
                }
            };
            if (v.H264 != null && v.Encoding == VideoEncoding.H264) { c.GovLength = v.H264.GovLength; c.Profile = v.H264.H264Profile.ToString(); }
            if (v.MPEG4 != null && v.Encoding == VideoEncoding.MPEG4) { c.GovLength = v.MPEG4.GovLength; c.Profile = v.MPEG4.Mpeg4Profile.ToString(); }
            c.GovLengthSpecified = c.GovLength > 0;
            return c;
        }

        static readonly string[] AudioNames = { "PCMU", "G726", "MP4A-LATM" };
        static readonly AudioEncoding[] AudioEnums = { AudioEncoding.G711, AudioEncoding.G726, AudioEncoding.AAC };

        public static AudioEncoderConfiguration ToMedia(AudioEncoder2Configuration c, DeviceState s)
        {
            if (c == null) return null;
            int i = Array.IndexOf(AudioNames, c.Encoding);
            return new AudioEncoderConfiguration
            {
                token = c.token, Name = c.Name, UseCount = c.UseCount, Encoding = AudioEnums[Math.Max(i, 0)], Bitrate = c.Bitrate, SampleRate = c.SampleRate,
                Multicast = c.Multicast, SessionTimeout = s.SessionTimeouts.ContainsKey(c.token) ? s.SessionTimeouts[c.token] : "PT60S"
            };
        }

        public static AudioEncoder2Configuration FromMedia(AudioEncoderConfiguration a)
        {
            return new AudioEncoder2Configuration { token = a.token, Name = a.Name, Encoding = AudioNames[Array.IndexOf(AudioEnums, a.Encoding)], Bitrate = a.Bitrate, SampleRate = a.SampleRate, Multicast = a.Multicast };
        }

        // ---- options ----

        public static VideoSourceConfigurationOptions VideoSourceOptions(DeviceState s)
        {
            return new VideoSourceConfigurationOptions
            {
                VideoSourceTokensAvailable = s.VideoSources.Select(v => v.token).ToArray(),
                Extension = !s.VideoSourceOptionsExtension ? null : new VideoSourceConfigurationOptionsExtension
                {
                    Rotate = new RotateOptions { Mode = new[] { RotateMode.OFF, RotateMode.ON, RotateMode.AUTO }, DegreeList = new[] { 0, 90, 180, 270 } },
                    Extension = new VideoSourceConfigurationOptionsExtension2 { SceneOrientationMode = new[] { SceneOrientationMode.MANUAL, SceneOrientationMode.AUTO } }
                }
            };
        }

        static readonly int[][] Resolutions = { new[] { 1920, 1080 }, new[] { 1280, 720 }, new[] { 640, 480 }, new[] { 640, 360 }, new[] { 320, 240 } };

        // Media2 video encoder options, the configuration's own encoding first (the program reads [0]).
        public static VideoEncoder2ConfigurationOptions[] VideoEncoder2Options(string first)
        {
            var encodings = new List<string> { "H264", "H265", "JPEG" };
            if (encodings.Remove(first ?? "")) encodings.Insert(0, first);
            return encodings.Select(e => new VideoEncoder2ConfigurationOptions
            {
                Encoding = e, QualityRange = new FloatRange { Min = 1, Max = 10 }, BitrateRange = new IntRange { Min = 64, Max = 16384 },
                ResolutionsAvailable = Resolutions.Select(r => new VideoResolution2 { Width = r[0], Height = r[1] }).ToArray(),
                FrameRatesSupported = new float[] { 1, 2, 5, 10, 15, 20, 25, 30 },
                GovLengthRange = e == "JPEG" ? null : new[] { 1, 300 },
                ProfilesSupported = e == "JPEG" ? null : e == "H265" ? new[] { "Main", "Main10" } : new[] { "Baseline", "Main", "High" }
            }).ToArray();
        }

        public static VideoEncoderConfigurationOptions VideoEncoderOptions()
        {
            var res = Resolutions.Select(r => new VideoResolution { Width = r[0], Height = r[1] }).ToArray();
            Func<int, int, IntRange> range = (min, max) => new IntRange { Min = min, Max = max };
            return new VideoEncoderConfigurationOptions
            {
                QualityRange = range(1, 10),
                JPEG = new JpegOptions { ResolutionsAvailable = res, FrameRateRange = range(1, 30), EncodingIntervalRange = range(1, 10) },
                H264 = new H264Options { ResolutionsAvailable = res, GovLengthRange = range(1, 300), FrameRateRange = range(1, 30), EncodingIntervalRange = range(1, 10), H264ProfilesSupported = new[] { H264Profile.Baseline, H264Profile.Main, H264Profile.High } }
            };
        }

        public static AudioEncoderConfigurationOptions AudioEncoderOptions()
        {
            return new AudioEncoderConfigurationOptions
            {
                Options = Enumerable.Range(0, 3).Select(i => new AudioEncoderConfigurationOption { Encoding = AudioEnums[i], BitrateList = AudioBitrates(i), SampleRateList = AudioSampleRates(i) }).ToArray()
            };
        }

        public static AudioEncoder2ConfigurationOptions[] AudioEncoder2Options(int count)
        {
            return Enumerable.Range(0, count).Select(i => new AudioEncoder2ConfigurationOptions { Encoding = AudioNames[i], BitrateList = AudioBitrates(i), SampleRateList = AudioSampleRates(i) }).ToArray();
        }

        static int[] AudioBitrates(int i) { return i == 0 ? new[] { 64 } : i == 1 ? new[] { 16, 24, 32, 40 } : new[] { 32, 64, 128 }; }
        static int[] AudioSampleRates(int i) { return i == 2 ? new[] { 8, 16, 32, 48 } : new[] { 8 }; }

        public static AudioOutputConfigurationOptions AudioOutputOptions(DeviceState s)
        {
            return new AudioOutputConfigurationOptions { OutputTokensAvailable = s.AudioOutputs.Select(o => o.token).ToArray(), OutputLevelRange = new IntRange { Min = 0, Max = 100 } };
        }

        /// <summary>Checks the tokens an options or configurations request names (NoConfig / NoProfile).</summary>
        public static ConfigurationEntity Check(DeviceState s, string kind, string configuration, string profile)
        {
            if (!string.IsNullOrEmpty(profile)) s.Profile(profile);
            return string.IsNullOrEmpty(configuration) ? null : s.Require(kind, configuration);
        }
    }

    class MediaService : M.Media
    {
        readonly DeviceState S;
        public MediaService(DeviceState state) { S = state; }

        Profile View(DeviceProfile p)
        {
            return new Profile
            {
                Name = p.Name, token = p.Token, @fixed = p.Fixed, fixedSpecified = true,
                VideoSourceConfiguration = (VideoSourceConfiguration)S.Find("VideoSource", p["VideoSource"]),
                VideoEncoderConfiguration = Views.ToMedia((VideoEncoder2Configuration)S.Find("VideoEncoder", p["VideoEncoder"]), S),
                AudioSourceConfiguration = (AudioSourceConfiguration)S.Find("AudioSource", p["AudioSource"]),
                AudioEncoderConfiguration = Views.ToMedia((AudioEncoder2Configuration)S.Find("AudioEncoder", p["AudioEncoder"]), S),
                MetadataConfiguration = (MetadataConfiguration)S.Find("Metadata", p["Metadata"]),
                PTZConfiguration = (PTZConfiguration)S.Find("PTZ", p["PTZ"]),
                Extension = new ProfileExtension
                {
                    AudioOutputConfiguration = (AudioOutputConfiguration)S.Find("AudioOutput", p["AudioOutput"]),
                    AudioDecoderConfiguration = (AudioDecoderConfiguration)S.Find("AudioDecoder", p["AudioDecoder"])
                }
            };
        }

        T Locked<T>(Func<T> f) { lock (S.Sync) return f(); }
        void Slot(string profile, string kind, string token) { lock (S.Sync) S.SetSlot(profile, kind, token); }
        void Set(string kind, ConfigurationEntity conf) { lock (S.Sync) S.Replace(kind, conf); }

        public M.GetProfilesResponse GetProfiles(M.GetProfilesRequest r) { return Locked(() => new M.GetProfilesResponse { Profiles = S.Profiles.Select(View).ToArray() }); }
        public M.CreateProfileResponse CreateProfile(M.CreateProfileRequest r) { return Locked(() => new M.CreateProfileResponse { Profile = View(S.CreateProfile(r.Name, r.Token)) }); }
        public M.DeleteProfileResponse DeleteProfile(M.DeleteProfileRequest r) { lock (S.Sync) S.DeleteProfile(r.ProfileToken); return new M.DeleteProfileResponse(); }

        public M.AddVideoSourceConfigurationResponse AddVideoSourceConfiguration(M.AddVideoSourceConfigurationRequest r) { Slot(r.ProfileToken, "VideoSource", r.ConfigurationToken); return new M.AddVideoSourceConfigurationResponse(); }
        public M.AddVideoEncoderConfigurationResponse AddVideoEncoderConfiguration(M.AddVideoEncoderConfigurationRequest r) { Slot(r.ProfileToken, "VideoEncoder", r.ConfigurationToken); return new M.AddVideoEncoderConfigurationResponse(); }
        public M.AddAudioSourceConfigurationResponse AddAudioSourceConfiguration(M.AddAudioSourceConfigurationRequest r) { Slot(r.ProfileToken, "AudioSource", r.ConfigurationToken); return new M.AddAudioSourceConfigurationResponse(); }
        public M.AddAudioEncoderConfigurationResponse AddAudioEncoderConfiguration(M.AddAudioEncoderConfigurationRequest r) { Slot(r.ProfileToken, "AudioEncoder", r.ConfigurationToken); return new M.AddAudioEncoderConfigurationResponse(); }
        public M.AddAudioOutputConfigurationResponse AddAudioOutputConfiguration(M.AddAudioOutputConfigurationRequest r) { Slot(r.ProfileToken, "AudioOutput", r.ConfigurationToken); return new M.AddAudioOutputConfigurationResponse(); }
        public M.AddAudioDecoderConfigurationResponse AddAudioDecoderConfiguration(M.AddAudioDecoderConfigurationRequest r) { Slot(r.ProfileToken, "AudioDecoder", r.ConfigurationToken); return new M.AddAudioDecoderConfigurationResponse(); }
        public M.AddMetadataConfigurationResponse AddMetadataConfiguration(M.AddMetadataConfigurationRequest r) { Slot(r.ProfileToken, "Metadata", r.ConfigurationToken); return new M.AddMetadataConfigurationResponse(); }
        public M.AddPTZConfigurationResponse AddPTZConfiguration(M.AddPTZConfigurationRequest r) { Slot(r.ProfileToken, "PTZ", r.ConfigurationToken); return new M.AddPTZConfigurationResponse(); }
        public M.RemoveVideoSourceConfigurationResponse RemoveVideoSourceConfiguration(M.RemoveVideoSourceConfigurationRequest r) { Slot(r.ProfileToken, "VideoSource", null); return new M.RemoveVideoSourceConfigurationResponse(); }
        public M.RemoveVideoEncoderConfigurationResponse RemoveVideoEncoderConfiguration(M.RemoveVideoEncoderConfigurationRequest r) { Slot(r.ProfileToken, "VideoEncoder", null); return new M.RemoveVideoEncoderConfigurationResponse(); }
        public M.RemoveAudioSourceConfigurationResponse RemoveAudioSourceConfiguration(M.RemoveAudioSourceConfigurationRequest r) { Slot(r.ProfileToken, "AudioSource", null); return new M.RemoveAudioSourceConfigurationResponse(); }
        public M.RemoveAudioEncoderConfigurationResponse RemoveAudioEncoderConfiguration(M.RemoveAudioEncoderConfigurationRequest r) { Slot(r.ProfileToken, "AudioEncoder", null); return new M.RemoveAudioEncoderConfigurationResponse(); }
        public M.RemoveAudioOutputConfigurationResponse RemoveAudioOutputConfiguration(M.RemoveAudioOutputConfigurationRequest r) { Slot(r.ProfileToken, "AudioOutput", null); return new M.RemoveAudioOutputConfigurationResponse(); }
        public M.RemoveAudioDecoderConfigurationResponse RemoveAudioDecoderConfiguration(M.RemoveAudioDecoderConfigurationRequest r) { Slot(r.ProfileToken, "AudioDecoder", null); return new M.RemoveAudioDecoderConfigurationResponse(); }
        public M.RemoveMetadataConfigurationResponse RemoveMetadataConfiguration(M.RemoveMetadataConfigurationRequest r) { Slot(r.ProfileToken, "Metadata", null); return new M.RemoveMetadataConfigurationResponse(); }
        public M.RemovePTZConfigurationResponse RemovePTZConfiguration(M.RemovePTZConfigurationRequest r) { Slot(r.ProfileToken, "PTZ", null); return new M.RemovePTZConfigurationResponse(); }

        public M.GetVideoSourcesResponse GetVideoSources(M.GetVideoSourcesRequest r) { return Locked(() => new M.GetVideoSourcesResponse { VideoSources = S.VideoSources.ToArray() }); }
        public M.GetAudioSourcesResponse GetAudioSources(M.GetAudioSourcesRequest r) { return Locked(() => new M.GetAudioSourcesResponse { AudioSources = S.AudioSources.ToArray() }); }
        public M.GetAudioOutputsResponse GetAudioOutputs(M.GetAudioOutputsRequest r) { return Locked(() => new M.GetAudioOutputsResponse { AudioOutputs = S.AudioOutputs.ToArray() }); }

        public M.GetVideoSourceConfigurationsResponse GetVideoSourceConfigurations(M.GetVideoSourceConfigurationsRequest r) { return Locked(() => new M.GetVideoSourceConfigurationsResponse { Configurations = S.VideoSourceConfigurations.ToArray() }); }
        public M.GetVideoEncoderConfigurationsResponse GetVideoEncoderConfigurations(M.GetVideoEncoderConfigurationsRequest r) { return Locked(() => new M.GetVideoEncoderConfigurationsResponse { Configurations = S.VideoEncoderConfigurations.Select(c => Views.ToMedia(c, S)).ToArray() }); }
        public M.GetAudioSourceConfigurationsResponse GetAudioSourceConfigurations(M.GetAudioSourceConfigurationsRequest r) { return Locked(() => new M.GetAudioSourceConfigurationsResponse { Configurations = S.AudioSourceConfigurations.ToArray() }); }
        public M.GetAudioEncoderConfigurationsResponse GetAudioEncoderConfigurations(M.GetAudioEncoderConfigurationsRequest r) { return Locked(() => new M.GetAudioEncoderConfigurationsResponse { Configurations = S.AudioEncoderConfigurations.Select(c => Views.ToMedia(c, S)).ToArray() }); }
        public M.GetAudioOutputConfigurationsResponse GetAudioOutputConfigurations(M.GetAudioOutputConfigurationsRequest r) { return Locked(() => new M.GetAudioOutputConfigurationsResponse { Configurations = S.AudioOutputConfigurations.ToArray() }); }
        public M.GetAudioDecoderConfigurationsResponse GetAudioDecoderConfigurations(M.GetAudioDecoderConfigurationsRequest r) { return Locked(() => new M.GetAudioDecoderConfigurationsResponse { Configurations = S.AudioDecoderConfigurations.ToArray() }); }
        public M.GetMetadataConfigurationsResponse GetMetadataConfigurations(M.GetMetadataConfigurationsRequest r) { return Locked(() => new M.GetMetadataConfigurationsResponse { Configurations = S.MetadataConfigurations.ToArray() }); }

        public M.SetVideoSourceConfigurationResponse SetVideoSourceConfiguration(M.SetVideoSourceConfigurationRequest r)
        {
            lock (S.Sync)
            {
                // A request without Extension keeps the stored one (rotate, scene orientation), as the Media2 Set keeps what it leaves out.
                VideoSourceConfiguration n = r.Configuration, o = n == null ? null : (VideoSourceConfiguration)S.Find("VideoSource", n.token);
                if (o != null && n.Extension == null) n.Extension = o.Extension;
                S.Replace("VideoSource", n);
            }
            return new M.SetVideoSourceConfigurationResponse();
        }
        public M.SetAudioSourceConfigurationResponse SetAudioSourceConfiguration(M.SetAudioSourceConfigurationRequest r) { Set("AudioSource", r.Configuration); return new M.SetAudioSourceConfigurationResponse(); }
        public M.SetAudioOutputConfigurationResponse SetAudioOutputConfiguration(M.SetAudioOutputConfigurationRequest r) { Set("AudioOutput", r.Configuration); return new M.SetAudioOutputConfigurationResponse(); }
        public M.SetAudioDecoderConfigurationResponse SetAudioDecoderConfiguration(M.SetAudioDecoderConfigurationRequest r) { Set("AudioDecoder", r.Configuration); return new M.SetAudioDecoderConfigurationResponse(); }
        public M.SetMetadataConfigurationResponse SetMetadataConfiguration(M.SetMetadataConfigurationRequest r) { Set("Metadata", r.Configuration); return new M.SetMetadataConfigurationResponse(); }

        public M.SetVideoEncoderConfigurationResponse SetVideoEncoderConfiguration(M.SetVideoEncoderConfigurationRequest r)
        {
            if (r.Configuration == null) throw Faults.InvalidArg("ConfigModify", "No configuration given");
            lock (S.Sync)
            {
                S.Replace("VideoEncoder", Views.FromMedia(r.Configuration, S.Require<VideoEncoder2Configuration>(r.Configuration.token)));
                if (!string.IsNullOrEmpty(r.Configuration.SessionTimeout)) S.SessionTimeouts[r.Configuration.token] = r.Configuration.SessionTimeout;
            }
            return new M.SetVideoEncoderConfigurationResponse();
        }

        public M.SetAudioEncoderConfigurationResponse SetAudioEncoderConfiguration(M.SetAudioEncoderConfigurationRequest r)
        {
            if (r.Configuration == null) throw Faults.InvalidArg("ConfigModify", "No configuration given");
            lock (S.Sync)
            {
                S.Replace("AudioEncoder", Views.FromMedia(r.Configuration));
                if (!string.IsNullOrEmpty(r.Configuration.SessionTimeout)) S.SessionTimeouts[r.Configuration.token] = r.Configuration.SessionTimeout;
            }
            return new M.SetAudioEncoderConfigurationResponse();
        }

        public M.GetVideoSourceConfigurationOptionsResponse GetVideoSourceConfigurationOptions(M.GetVideoSourceConfigurationOptionsRequest r)
        {
            // In Media's Get*ConfigurationOptions the tokens are only checked for existence, and
            // every configuration and profile gets the same options; ONVIF asks for the options
            // that suit the configuration or profile named.
            return Locked(() => { Views.Check(S, "VideoSource", r.ConfigurationToken, r.ProfileToken); return new M.GetVideoSourceConfigurationOptionsResponse { Options = Views.VideoSourceOptions(S) }; });
        }

        public M.GetVideoEncoderConfigurationOptionsResponse GetVideoEncoderConfigurationOptions(M.GetVideoEncoderConfigurationOptionsRequest r)
        {
            return Locked(() => { Views.Check(S, "VideoEncoder", r.ConfigurationToken, r.ProfileToken); return new M.GetVideoEncoderConfigurationOptionsResponse { Options = Views.VideoEncoderOptions() }; });
        }

        public M.GetAudioSourceConfigurationOptionsResponse GetAudioSourceConfigurationOptions(M.GetAudioSourceConfigurationOptionsRequest r)
        {
            return Locked(() => { Views.Check(S, "AudioSource", r.ConfigurationToken, r.ProfileToken); return new M.GetAudioSourceConfigurationOptionsResponse { Options = new AudioSourceConfigurationOptions { InputTokensAvailable = S.AudioSources.Select(a => a.token).ToArray() } }; });
        }

        public M.GetAudioEncoderConfigurationOptionsResponse GetAudioEncoderConfigurationOptions(M.GetAudioEncoderConfigurationOptionsRequest r)
        {
            return Locked(() => { Views.Check(S, "AudioEncoder", r.ConfigurationToken, r.ProfileToken); return new M.GetAudioEncoderConfigurationOptionsResponse { Options = Views.AudioEncoderOptions() }; });
        }

        public M.GetAudioOutputConfigurationOptionsResponse GetAudioOutputConfigurationOptions(M.GetAudioOutputConfigurationOptionsRequest r)
        {
            return Locked(() => { Views.Check(S, "AudioOutput", r.ConfigurationToken, r.ProfileToken); return new M.GetAudioOutputConfigurationOptionsResponse { Options = Views.AudioOutputOptions(S) }; });
        }

        public M.GetAudioDecoderConfigurationOptionsResponse GetAudioDecoderConfigurationOptions(M.GetAudioDecoderConfigurationOptionsRequest r)
        {
            return Locked(() => { Views.Check(S, "AudioDecoder", r.ConfigurationToken, r.ProfileToken); return new M.GetAudioDecoderConfigurationOptionsResponse { Options = new AudioDecoderConfigurationOptions { G711DecOptions = new G711DecOptions { Bitrate = new[] { 64 }, SampleRateRange = new[] { 8 } } } }; });
        }

        public M.GetMetadataConfigurationOptionsResponse GetMetadataConfigurationOptions(M.GetMetadataConfigurationOptionsRequest r)
        {
            return Locked(() => { Views.Check(S, "Metadata", r.ConfigurationToken, r.ProfileToken); return new M.GetMetadataConfigurationOptionsResponse { Options = new MetadataConfigurationOptions { PTZStatusFilterOptions = new PTZStatusFilterOptions { PanTiltStatusSupported = true, ZoomStatusSupported = true } } }; });
        }

        public M.GetStreamUriResponse GetStreamUri(M.GetStreamUriRequest r)
        {
            // The request's StreamSetup (stream type and transport) is not read, so every request
            // for a profile gets the same RTSP URI; a device answers with a URI for the transport
            // asked for.
            return Locked(() => new M.GetStreamUriResponse { MediaUri = new MediaUri { Uri = S.StreamUri(S.Profile(r.ProfileToken).Token) } });
        }

        public M.GetSnapshotUriResponse GetSnapshotUri(M.GetSnapshotUriRequest r)
        {
            return Locked(() => new M.GetSnapshotUriResponse { MediaUri = new MediaUri { Uri = S.SnapshotUri(S.Profile(r.ProfileToken).Token) } });
        }
    }

    class Media2Service : M2.Media2
    {
        readonly DeviceState S;
        public Media2Service(DeviceState state) { S = state; }

        M2.MediaProfile View(DeviceProfile p, ICollection<string> kinds)
        {
            Func<string, object> get = k => kinds.Contains(k) ? S.Find(k, p[k]) : null;
            return new M2.MediaProfile
            {
                Name = p.Name, token = p.Token, @fixed = p.Fixed, fixedSpecified = true,
                Configurations = new M2.ConfigurationSet
                {
                    VideoSource = (VideoSourceConfiguration)get("VideoSource"), VideoEncoder = (VideoEncoder2Configuration)get("VideoEncoder"),
                    AudioSource = (AudioSourceConfiguration)get("AudioSource"), AudioEncoder = (AudioEncoder2Configuration)get("AudioEncoder"),
                    AudioOutput = (AudioOutputConfiguration)get("AudioOutput"), AudioDecoder = (AudioDecoderConfiguration)get("AudioDecoder"),
                    Metadata = (MetadataConfiguration)get("Metadata"), PTZ = (PTZConfiguration)get("PTZ")
                }
            };
        }

        T Locked<T>(Func<T> f) { lock (S.Sync) return f(); }
        void Set(string kind, ConfigurationEntity conf) { lock (S.Sync) S.Replace(kind, conf); }

        // Media2 Get*Configurations: one by token, or all (every configuration suits every profile here).
        T[] List<T>(string kind, string configuration, string profile) where T : ConfigurationEntity
        {
            lock (S.Sync)
            {
                ConfigurationEntity one = Views.Check(S, kind, configuration, profile);
                return one != null ? new[] { (T)one } : S.ListOf(kind).Cast<T>().ToArray();
            }
        }

        static IEnumerable<KeyValuePair<string, string>> Refs(M2.ConfigurationRef[] refs)
        {
            return (refs ?? new M2.ConfigurationRef[0]).Select(c => new KeyValuePair<string, string>(c.Type, c.Token));
        }

        public M2.GetProfilesResponse GetProfiles(M2.GetProfilesRequest r)
        {
            lock (S.Sync)
            {
                var types = r.Type ?? new string[0];
                ICollection<string> kinds = types.Contains("All") ? DeviceState.Kinds : types;
                var profiles = string.IsNullOrEmpty(r.Token) ? S.Profiles : new List<DeviceProfile> { S.Profile(r.Token) };
                return new M2.GetProfilesResponse { Profiles = profiles.Select(p => View(p, kinds)).ToArray() };
            }
        }

        public M2.CreateProfileResponse CreateProfile(M2.CreateProfileRequest r)
        {
            lock (S.Sync)
            {
                DeviceProfile p = S.CreateProfile(r.Name, null);
                var refs = Refs(r.Configuration).Where(c => c.Key != "All" && c.Value != null).ToList();
                try { if (refs.Count > 0) S.ChangeProfile(p.Token, refs, true); }
                catch { S.Profiles.Remove(S.Profile(p.Token)); S.Recount(); throw; }
                return new M2.CreateProfileResponse { Token = p.Token };
            }
        }

        public M2.DeleteProfileResponse DeleteProfile(M2.DeleteProfileRequest r) { lock (S.Sync) S.DeleteProfile(r.Token); return new M2.DeleteProfileResponse(); }

        public M2.AddConfigurationResponse AddConfiguration(M2.AddConfigurationRequest r)
        {
            lock (S.Sync)
            {
                S.ChangeProfile(r.ProfileToken, Refs(r.Configuration), true);
                if (!string.IsNullOrEmpty(r.Name)) S.Profile(r.ProfileToken).Name = r.Name;
            }
            return new M2.AddConfigurationResponse();
        }

        public M2.RemoveConfigurationResponse RemoveConfiguration(M2.RemoveConfigurationRequest r)
        {
            lock (S.Sync) S.ChangeProfile(r.ProfileToken, Refs(r.Configuration), false);
            return new M2.RemoveConfigurationResponse();
        }

        public M2.GetVideoSourceConfigurationsResponse GetVideoSourceConfigurations(M2.GetVideoSourceConfigurationsRequest r) { return new M2.GetVideoSourceConfigurationsResponse { Configurations = List<VideoSourceConfiguration>("VideoSource", r.ConfigurationToken, r.ProfileToken) }; }
        public M2.GetVideoEncoderConfigurationsResponse GetVideoEncoderConfigurations(M2.GetVideoEncoderConfigurationsRequest r) { return new M2.GetVideoEncoderConfigurationsResponse { Configurations = List<VideoEncoder2Configuration>("VideoEncoder", r.ConfigurationToken, r.ProfileToken) }; }
        public M2.GetAudioSourceConfigurationsResponse GetAudioSourceConfigurations(M2.GetAudioSourceConfigurationsRequest r) { return new M2.GetAudioSourceConfigurationsResponse { Configurations = List<AudioSourceConfiguration>("AudioSource", r.ConfigurationToken, r.ProfileToken) }; }
        public M2.GetAudioEncoderConfigurationsResponse GetAudioEncoderConfigurations(M2.GetAudioEncoderConfigurationsRequest r) { return new M2.GetAudioEncoderConfigurationsResponse { Configurations = List<AudioEncoder2Configuration>("AudioEncoder", r.ConfigurationToken, r.ProfileToken) }; }
        public M2.GetAudioOutputConfigurationsResponse GetAudioOutputConfigurations(M2.GetAudioOutputConfigurationsRequest r) { return new M2.GetAudioOutputConfigurationsResponse { Configurations = List<AudioOutputConfiguration>("AudioOutput", r.ConfigurationToken, r.ProfileToken) }; }
        public M2.GetAudioDecoderConfigurationsResponse GetAudioDecoderConfigurations(M2.GetAudioDecoderConfigurationsRequest r) { return new M2.GetAudioDecoderConfigurationsResponse { Configurations = List<AudioDecoderConfiguration>("AudioDecoder", r.ConfigurationToken, r.ProfileToken) }; }
        public M2.GetMetadataConfigurationsResponse GetMetadataConfigurations(M2.GetMetadataConfigurationsRequest r) { return new M2.GetMetadataConfigurationsResponse { Configurations = List<MetadataConfiguration>("Metadata", r.ConfigurationToken, r.ProfileToken) }; }

        // The device keeps the optional values a Set leaves out (the program sends the rotate degree, the
        // scene orientation, GovLength and ConstantBitRate only when they change).
        public M2.SetVideoSourceConfigurationResponse SetVideoSourceConfiguration(M2.SetVideoSourceConfigurationRequest r)
        {
            lock (S.Sync)
            {
                VideoSourceConfiguration n = r.Configuration, o = n == null ? null : (VideoSourceConfiguration)S.Find("VideoSource", n.token);
                if (o != null && o.Extension != null && n.Extension != null)
                {
                    Rotate nr = n.Extension.Rotate, or = o.Extension.Rotate;
                    if (nr != null && or != null && !nr.DegreeSpecified) { nr.Degree = or.Degree; nr.DegreeSpecified = or.DegreeSpecified; }
                    SceneOrientation ns = n.Extension.Extension == null ? null : n.Extension.Extension.SceneOrientation;
                    SceneOrientation os = o.Extension.Extension == null ? null : o.Extension.Extension.SceneOrientation;
                    if (ns != null && os != null && ns.Orientation == null) ns.Orientation = os.Orientation;
                }
                S.Replace("VideoSource", n);
            }
            return new M2.SetVideoSourceConfigurationResponse();
        }

        public M2.SetVideoEncoderConfigurationResponse SetVideoEncoderConfiguration(M2.SetVideoEncoderConfigurationRequest r)
        {
            lock (S.Sync)
            {
                VideoEncoder2Configuration n = r.Configuration, o = n == null ? null : (VideoEncoder2Configuration)S.Find("VideoEncoder", n.token);
                if (o != null && !n.GovLengthSpecified) { n.GovLength = o.GovLength; n.GovLengthSpecified = o.GovLengthSpecified; }
                if (o != null && n.RateControl != null && o.RateControl != null && !n.RateControl.ConstantBitRateSpecified)
                {
                    n.RateControl.ConstantBitRate = o.RateControl.ConstantBitRate;
                    n.RateControl.ConstantBitRateSpecified = o.RateControl.ConstantBitRateSpecified;
                }
                S.Replace("VideoEncoder", n);
            }
            return new M2.SetVideoEncoderConfigurationResponse();
        }
        public M2.SetAudioSourceConfigurationResponse SetAudioSourceConfiguration(M2.SetAudioSourceConfigurationRequest r) { Set("AudioSource", r.Configuration); return new M2.SetAudioSourceConfigurationResponse(); }
        public M2.SetAudioEncoderConfigurationResponse SetAudioEncoderConfiguration(M2.SetAudioEncoderConfigurationRequest r) { Set("AudioEncoder", r.Configuration); return new M2.SetAudioEncoderConfigurationResponse(); }
        public M2.SetAudioOutputConfigurationResponse SetAudioOutputConfiguration(M2.SetAudioOutputConfigurationRequest r) { Set("AudioOutput", r.Configuration); return new M2.SetAudioOutputConfigurationResponse(); }
        public M2.SetAudioDecoderConfigurationResponse SetAudioDecoderConfiguration(M2.SetAudioDecoderConfigurationRequest r) { Set("AudioDecoder", r.Configuration); return new M2.SetAudioDecoderConfigurationResponse(); }
        public M2.SetMetadataConfigurationResponse SetMetadataConfiguration(M2.SetMetadataConfigurationRequest r) { Set("Metadata", r.Configuration); return new M2.SetMetadataConfigurationResponse(); }

        public M2.GetVideoSourceConfigurationOptionsResponse GetVideoSourceConfigurationOptions(M2.GetVideoSourceConfigurationOptionsRequest r)
        {
            return Locked(() => { Views.Check(S, "VideoSource", r.ConfigurationToken, r.ProfileToken); return new M2.GetVideoSourceConfigurationOptionsResponse { Options = Views.VideoSourceOptions(S) }; });
        }

        public M2.GetVideoEncoderConfigurationOptionsResponse GetVideoEncoderConfigurationOptions(M2.GetVideoEncoderConfigurationOptionsRequest r)
        {
            return Locked(() =>
            {
                var conf = (VideoEncoder2Configuration)Views.Check(S, "VideoEncoder", r.ConfigurationToken, r.ProfileToken);
                return new M2.GetVideoEncoderConfigurationOptionsResponse { Options = Views.VideoEncoder2Options(conf == null ? null : conf.Encoding) };
            });
        }

        public M2.GetAudioSourceConfigurationOptionsResponse GetAudioSourceConfigurationOptions(M2.GetAudioSourceConfigurationOptionsRequest r)
        {
            return Locked(() => { Views.Check(S, "AudioSource", r.ConfigurationToken, r.ProfileToken); return new M2.GetAudioSourceConfigurationOptionsResponse { Options = new AudioSourceConfigurationOptions { InputTokensAvailable = S.AudioSources.Select(a => a.token).ToArray() } }; });
        }

        public M2.GetAudioEncoderConfigurationOptionsResponse GetAudioEncoderConfigurationOptions(M2.GetAudioEncoderConfigurationOptionsRequest r)
        {
            return Locked(() => { Views.Check(S, "AudioEncoder", r.ConfigurationToken, r.ProfileToken); return new M2.GetAudioEncoderConfigurationOptionsResponse { Options = Views.AudioEncoder2Options(3) }; });
        }

        public M2.GetAudioOutputConfigurationOptionsResponse GetAudioOutputConfigurationOptions(M2.GetAudioOutputConfigurationOptionsRequest r)
        {
            return Locked(() => { Views.Check(S, "AudioOutput", r.ConfigurationToken, r.ProfileToken); return new M2.GetAudioOutputConfigurationOptionsResponse { Options = Views.AudioOutputOptions(S) }; });
        }

        public M2.GetAudioDecoderConfigurationOptionsResponse GetAudioDecoderConfigurationOptions(M2.GetAudioDecoderConfigurationOptionsRequest r)
        {
            return Locked(() => { Views.Check(S, "AudioDecoder", r.ConfigurationToken, r.ProfileToken); return new M2.GetAudioDecoderConfigurationOptionsResponse { Options = Views.AudioEncoder2Options(2) }; });
        }

        public M2.GetMetadataConfigurationOptionsResponse GetMetadataConfigurationOptions(M2.GetMetadataConfigurationOptionsRequest r)
        {
            return Locked(() => { Views.Check(S, "Metadata", r.ConfigurationToken, r.ProfileToken); return new M2.GetMetadataConfigurationOptionsResponse { Options = new MetadataConfigurationOptions { PTZStatusFilterOptions = new PTZStatusFilterOptions { PanTiltStatusSupported = true, ZoomStatusSupported = true } } }; });
        }

        /// <summary>
        /// The request's Protocol is not read, so the same RTSP URI comes back whatever protocol is
        /// asked for; a Media2 device returns a URI for the requested protocol.
        /// </summary>
        public M2.GetStreamUriResponse GetStreamUri(M2.GetStreamUriRequest r) { return Locked(() => new M2.GetStreamUriResponse { Uri = S.StreamUri(S.Profile(r.ProfileToken).Token) }); }
        public M2.GetSnapshotUriResponse GetSnapshotUri(M2.GetSnapshotUriRequest r) { return Locked(() => new M2.GetSnapshotUriResponse { Uri = S.SnapshotUri(S.Profile(r.ProfileToken).Token) }); }
    }
}
