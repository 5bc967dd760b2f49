/*
 * Keeps the display words of the screens in a WordId-keyed dictionary and answers lookups with a
 * three-step fallback. LoadWord reads a UTF-8 word file, chosen by
 * GlobalSettings.AppConfig.LanguageNo, from the program's folder. It fills a fresh dictionary and
 * swaps it in only after the whole file is read. LoadStaticWord instead points the dictionary at
 * the built-in English table. Before either loader runs the dictionary is empty, and GetWord
 * already gives the built-in words. Forms such as VersionForm copy words into their controls when
 * they are constructed, so a loader called after that does not change those screens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// 表示文字設定情報: the words every screen shows, one per WordId.
    /// </summary>
    public class WordCtrl
    {
        /// <summary>
        /// Name of the optional word file beside the program; {0} is AppConfig.LanguageNo. Each
        /// line is "WordIdName=Text" ("\n" in a text stands for a line break); other lines are
        /// ignored.
        /// </summary>
        public const string WORDFILE_NAME = "Word_{0}.txt";

        /// <summary>
        /// The words in use. A word missing from them falls back to the built-in English word.
        /// </summary>
        private Dictionary<WordId, string> _words = new Dictionary<WordId, string>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WordCtrl()
        {
        }

        /// <summary>
        /// The word of id: the loaded word, else the built-in word, else the id's name.
        /// </summary>
        public string GetWord(WordId id)
        {
            // Both TryGetValue calls write this out variable. The second call runs only when the
            // first one fails, because || short-circuits.
            string word;
            // The loaded words are checked first and the built-in table second. A word file that
            // leaves out Button_OK still shows "OK". A line "Button_OK=" stores an empty text, and
            // that empty text wins, because TryGetValue succeeds on it.
            if (_words.TryGetValue(id, out word) || StaticWords.TryGetValue(id, out word))
            {
                return word;
            }
            // Reached only for an id found in neither dictionary. For example, a WordId added to
            // the enum but not to StaticWords shows its enum name. A lookup therefore always gives
            // some text instead of throwing.
            return id.ToString();
        }

        /// <summary>
        /// Loads the word file of AppConfig.LanguageNo from the program's folder. Returns false
        /// when there is no such file.
        /// </summary>
        public bool LoadWord()
        {
            // Application.StartupPath is the folder of the executable. With LanguageNo 1 the file
            // is "Word_1.txt" in that folder. The number is inserted by string.Format, so it
            // appears exactly as LanguageNo's ToString renders it.
            string path = Path.Combine(Application.StartupPath, string.Format(WORDFILE_NAME, GlobalSettings.AppConfig.LanguageNo));
            if (!File.Exists(path))
            {
                // A missing file leaves _words as it was, so the words of an earlier LoadWord or
                // LoadStaticWord call stay in use. The false result leaves the choice of fallback
                // to the caller.
                return false;
            }
            // Lines go into a new dictionary and replace _words only at the end. If ReadAllLines
            // throws, the exception leaves this method and the old words stay. GetWord never sees
            // a half-filled table.
            Dictionary<WordId, string> words = new Dictionary<WordId, string>();
            // The whole file is read at once. A leading UTF-8 byte order mark is not part of the
            // first line. Lines may end in \r\n, \n or \r.
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                // Only the first '=' splits the line, so a text may itself contain '='. For
                // example, "Name=a=b" gives the name "Name" and the text "a=b".
                int pos = line.IndexOf('=');
                WordId id;
                // pos > 0 skips lines without '=' (IndexOf gives -1) and lines that start with '='
                // (their name would be empty). Only the name is trimmed: in "Button_OK = OK" the
                // name matches, but the text keeps its leading space as " OK". The name must match
                // the enum member's exact case, so "button_ok" is ignored.
                if (pos > 0 && Enum.TryParse(line.Substring(0, pos).Trim(), out id))
                {
                    // The two characters backslash and n become Environment.NewLine, so
                    // "Line1\nLine2" in the file shows on two lines. If a name appears twice, the
                    // later line wins, because the indexer overwrites where Add would throw.
                    words[id] = line.Substring(pos + 1).Replace("\\n", Environment.NewLine);
                }
            }
            // The swap happens only after every line has been read, so a failed read never mixes
            // old and new words.
            _words = words;
            // The result is true even when no line matched, for example with an empty file. Then
            // _words is empty and every lookup falls back to the built-in words.
            return true;
        }

        /// <summary>
        /// Uses the built-in English words.
        /// </summary>
        public void LoadStaticWord()
        {
            // This assigns the static table itself, not a copy, so GetWord finds every built-in
            // word in its first lookup. A later LoadWord replaces the reference with a new
            // dictionary instead of writing into this one, so loading a file never alters
            // StaticWords.
            _words = StaticWords;
        }

        /// <summary>
        /// The built-in English words. MSGBOX_DELETE_DEVICE and MSGBOX_DELETE_PROFILE take the
        /// name as {0}.
        /// </summary>
        private static readonly Dictionary<WordId, string> StaticWords = new Dictionary<WordId, string>
        {
            { WordId.Dummy, string.Empty },
            { WordId.MSGBOX_NULLARGS, "A required value is empty." },
            { WordId.MSGBOX_INVALIDARGS, "A value is invalid." },
            { WordId.MSGBOX_DELETE_DEVICE, "Remove the device \"{0}\" from the list?" },
            { WordId.MSGBOX_FAILED_UPDATE_PROFILE, "Failed to update the profile." },
            { WordId.MSGBOX_DELETE_PROFILE, "Delete the profile \"{0}\"?" },
            { WordId.MSGBOX_RESET_PROFILE, "Discard the changes to the profile?" },
            { WordId.MSGBOX_FAILED_COMM, "Communication with the device failed." },
            { WordId.MSGBOX_FAILED_UPDATE_CONFIGURATION, "Failed to update the configuration." },
            { WordId.MSGBOX_FAILED_CREATE_PROFILE, "Failed to create the profile." },
            { WordId.MSGBOX_NEED_SELECT_CONFIGURATION, "Select a configuration first." },
            { WordId.MSGBOX_CANT_DELETE_FIXEDPROFILE, "This profile is fixed and cannot be deleted." },
            { WordId.MSGBOX_NO_NIC, "No usable network interface was found. The tool will exit." },
            { WordId.MSGBOX_NEEDAUTH, "Authentication failed. Check the user name and password." },
            { WordId.MSGBOX_MAXDEVICE, "No more devices can be added." },
            { WordId.MSGBOX_INCOMPATIBLE, "Cannot connect to the device. Check the user name and password, and that the device supports ONVIF." },
            { WordId.MSGBOX_CONFLICT_VIDEOSRC1, "The video source configuration conflicts with the other configurations of the profile." },
            { WordId.MSGBOX_CONFLICT_VIDEOSRC2, "A video encoder configuration cannot stay in a profile without a video source configuration." },
            { WordId.MSGBOX_CONFLICT_VIDEOSRC3, "Select the video source configuration again, set only the video encoder configuration to (None) and update the profile. Then set the video source configuration to (None) and update again." },
            { WordId.MSGBOX_CONFLICT_AUDIOSRC1, "The audio source configuration conflicts with the other configurations of the profile." },
            { WordId.MSGBOX_CONFLICT_AUDIOSRC2, "An audio encoder configuration cannot stay in a profile without an audio source configuration." },
            { WordId.MSGBOX_CONFLICT_AUDIOSRC3, "Select the audio source configuration again, set only the audio encoder configuration to (None) and update the profile. Then set the audio source configuration to (None) and update again." },
            { WordId.MSGBOX_CONFLICT_AUDIOOUT1, "The audio output configuration conflicts with the other configurations of the profile." },
            { WordId.MSGBOX_CONFLICT_AUDIOOUT2, "An audio decoder configuration cannot stay in a profile without an audio output configuration." },
            { WordId.MSGBOX_CONFLICT_AUDIOOUT3, "Select the audio output configuration again, set only the audio decoder configuration to (None) and update the profile. Then set the audio output configuration to (None) and update again." },
            { WordId.MSGBOX_CONFLICT, "The configurations of the profile conflict with each other. The profile was not fully updated." },
            { WordId.MSGBOX_INCOMPATIBLE2, "The device is not compatible with this tool." },
            { WordId.MSGBOXTITLE_ERRMSG, "Error" },
            { WordId.MSGBOXTITLE_CONFIRM, "Confirm" },
            { WordId.ToolName, "Lorvolin ONVIF Configuration Tool" },
            { WordId.LorvolinONVIFURL, string.Empty },
            { WordId.None, "(None)" },
            { WordId.All, "All" },
            { WordId.Profile, "Profile" },
            { WordId.VideoSource, "VideoSource" },
            { WordId.AudioSource, "AudioSource" },
            { WordId.AudioOutput, "AudioOutput" },
            { WordId.PTZNode, "PTZNode" },
            { WordId.Name, "Name" },
            { WordId.Token, "token" },
            { WordId.UseCount, "UseCount" },
            { WordId.MulticastSettings, "Multicast Settings" },
            { WordId.MulticastIPType, "Type" },
            { WordId.MulticastIPv4, "IPv4 Address" },
            { WordId.MulticastIPv6, "IPv6 Address" },
            { WordId.MulticastPort, "Port" },
            { WordId.MulticastTTL, "TTL" },
            { WordId.MulticastAutoStart, "AutoStart" },
            { WordId.SourceToken, "SourceToken" },
            { WordId.Framerate, "Framerate" },
            { WordId.Resolution, "Resolution" },
            { WordId.Imaging, "Imaging" },
            { WordId.Bounds, "Bounds" },
            { WordId.BacklightCompensation, "BacklightCompensation" },
            { WordId.Brightness, "Brightness" },
            { WordId.ColorSaturation, "ColorSaturation" },
            { WordId.Contrast, "Contrast" },
            { WordId.Exposure, "Exposure" },
            { WordId.Focus, "Focus" },
            { WordId.IrCutFilter, "IrCutFilter" },
            { WordId.Sharpness, "Sharpness" },
            { WordId.WideDynamicRange, "WideDynamicRange" },
            { WordId.WhiteBalance, "WhiteBalance" },
            { WordId.Mode, "Mode" },
            { WordId.Level, "Level" },
            { WordId.Priority, "Priority" },
            { WordId.Window, "Window" },
            { WordId.MinExposureTime, "MinExposureTime" },
            { WordId.MaxExposureTime, "MaxExposureTime" },
            { WordId.MinGain, "MinGain" },
            { WordId.MaxGain, "MaxGain" },
            { WordId.MinIris, "MinIris" },
            { WordId.MaxIris, "MaxIris" },
            { WordId.ExposureTime, "ExposureTime" },
            { WordId.Gain, "Gain" },
            { WordId.Iris, "Iris" },
            { WordId.AutoFocusMode, "AutoFocusMode" },
            { WordId.DefaultSpeed, "DefaultSpeed" },
            { WordId.NearLimit, "NearLimit" },
            { WordId.FarLimit, "FarLimit" },
            { WordId.CrGain, "CrGain" },
            { WordId.CbGain, "CbGain" },
            { WordId.bottom, "bottom" },
            { WordId.top, "top" },
            { WordId.right, "right" },
            { WordId.left, "left" },
            { WordId.Channels, "Channels" },
            { WordId.Encoding, "Encoding" },
            { WordId.EncodingSettings, "Encoding Settings" },
            { WordId.RateControl, "RateControl" },
            { WordId.FrameRateLimit, "FrameRateLimit" },
            { WordId.EncodingInterval, "EncodingInterval" },
            { WordId.BitrateLimit, "BitrateLimit" },
            { WordId.Quality, "Quality" },
            { WordId.Large_MIN, "MIN" },
            { WordId.Large_MAX, "MAX" },
            { WordId.H264, "H264" },
            { WordId.GovLength, "GovLength" },
            { WordId.H264Profile, "H264Profile" },
            { WordId.MPEG4, "MPEG4" },
            { WordId.Mpeg4Profile, "Mpeg4Profile" },
            { WordId.SessionTimeout, "SessionTimeout" },
            { WordId.Bitrate, "Bitrate" },
            { WordId.SampleRate, "SampleRate" },
            { WordId.SendPrimacy, "SendPrimacy" },
            { WordId.OutputToken, "OutputToken" },
            { WordId.OutputLevel, "OutputLevel" },
            { WordId.Events, "Events" },
            { WordId.TopicExpression, "TopicExpression" },
            { WordId.EventTopic, "Event Topic" },
            { WordId.PTZSpaces, "PTZ Spaces" },
            { WordId.AbsolutePositionSpaces, "Absolute Position Spaces" },
            { WordId.DefaultAbsolutePantTiltPositionSpace, "DefaultAbsolutePanTiltPositionSpace" },
            { WordId.DefaultAbsoluteZoomPositionSpace, "DefaultAbsoluteZoomPositionSpace" },
            { WordId.RelativeTranslationSpaces, "Relative Translation Spaces" },
            { WordId.DefaultRelativePanTiltTranslationSpace, "DefaultRelativePanTiltTranslationSpace" },
            { WordId.DefaultRelativeZoomTranslationSpace, "DefaultRelativeZoomTranslationSpace" },
            { WordId.ContinuousVelocitySpaces, "Continuous Velocity Spaces" },
            { WordId.DefaultContinuousPanTiltVelocitySpace, "DefaultContinuousPanTiltVelocitySpace" },
            { WordId.DefaultContinuousZoomVelocitySpace, "DefaultContinuousZoomVelocitySpace" },
            { WordId.DefaultPTZTimeout, "DefaultPTZTimeout(Second)" },
            { WordId.PanTiltLimits, "PanTiltLimits" },
            { WordId.spaceURI, "space URI" },
            { WordId.XRange_Min, "XRange(Min)" },
            { WordId.XRange_Max, "XRange(Max)" },
            { WordId.YRange_Min, "YRange(Min)" },
            { WordId.YRange_Max, "YRange(Max)" },
            { WordId.ZoomLimits, "ZoomLimits" },
            { WordId.NodeToken, "NodeToken" },
            { WordId.SupportedPTZSpaces, "SupportedPTZSpaces" },
            { WordId.MaximumNumberOfPresets, "MaximumNumberOfPresets" },
            { WordId.HomeSupported, "HomeSupported" },
            { WordId.AbsolutePanTiltPositionSpace, "AbsolutePanTiltPositionSpace" },
            { WordId.AbsoluteZoomPositionSpace, "AbsoluteZoomPositionSpace" },
            { WordId.RelativePanTiltTranslationSpace, "RelativePanTiltTranslationSpace" },
            { WordId.RelativeZoomTranslationSpace, "RelativeZoomTranslationSpace" },
            { WordId.ContinuousPanTiltVelocitySpace, "ContinuousPanTiltVelocitySpace" },
            { WordId.ContinuousZoomVelocitySpace, "ContinuousZoomVelocitySpace" },
            { WordId.URI, "URI" },
            { WordId.XRange, "XRange" },
            { WordId.YRange, "YRange" },
            { WordId.Small_Min, "Min" },
            { WordId.Small_Max, "Max" },
            { WordId.ProfileName, "Profile Name" },
            { WordId.ProfileToken, "Profile token" },
            { WordId.Profilefixed, "fixed" },
            { WordId.VideoSourceConfiguration, "VideoSourceConfiguration" },
            { WordId.VideoEncoderConfiguration, "VideoEncoderConfiguration" },
            { WordId.AudioSourceConfiguration, "AudioSourceConfiguration" },
            { WordId.AudioEncoderConfiguration, "AudioEncoderConfiguration" },
            { WordId.AudioOutputConfiguration, "AudioOutputConfiguration" },
            { WordId.AudioDecoderConfiguration, "AudioDecoderConfiguration" },
            { WordId.MetadataConfiguration, "MetadataConfiguration" },
            { WordId.PTZConfiguration, "PTZConfiguration" },
            { WordId.Multicast, "Multicast" },
            { WordId.Address, "Address" },
            { WordId.Filter, "Filter" },
            { WordId.Expression, "Expression" },
            { WordId.Range, "Range" },
            { WordId.ONVIFAccessURI, "ONVIF Access URI" },
            { WordId.ONVIFAccessURI_Ex, "(ex. http://192.168.0.10/onvif)" },
            { WordId.Button_Add, "Add" },
            { WordId.Model, "Model" },
            { WordId.Version, "Version" },
            { WordId.HelpMenu, "Help" },
            { WordId.VersionMenu, "Version" },
            { WordId.DeviceList, "Device List" },
            { WordId.NIC, "NIC" },
            { WordId.Button_Search, "Search" },
            { WordId.Button_Remove, "Remove" },
            { WordId.NoItem, "No." },
            { WordId.IPAddress, "IP Address" },
            { WordId.Firmware, "Firmware" },
            { WordId.WebPage, "Web Page" },
            { WordId.User, "User Name" },
            { WordId.Password, "Password" },
            { WordId.Profiles, "Profiles" },
            { WordId.ProfilesSTEP1, "STEP1 : Select Profile" },
            { WordId.Create, "Create" },
            { WordId.Delete, "Delete" },
            { WordId.StreamURI, "Stream URI" },
            { WordId.ProfilesSTEP2, "STEP2 : Connect each configuration to the selected Profile" },
            { WordId.Edit, "Edit" },
            { WordId.VideoEncoder, "VideoEncoder" },
            { WordId.AudioEncoder, "AudioEncoder" },
            { WordId.AudioDecoder, "AudioDecoder" },
            { WordId.Metadata, "Metadata" },
            { WordId.PTZ, "PTZ" },
            { WordId.Button_Reset, "Reset" },
            { WordId.Identification, "Identification" },
            { WordId.Location, "Location" },
            { WordId.Manufacture, "Manufacture" },
            { WordId.Hardware, "Hardware" },
            { WordId.DeviceID, "Device ID" },
            { WordId.MACAddress, "MAC address" },
            { WordId.ONVIFVersion, "ONVIF version" },
            { WordId.Report, "Report" },
            { WordId.ReportInformation, "Report Information" },
            { WordId.ReportLabel, "Get various information of the Device as a report." },
            { WordId.Button_GetReport, "Get Report" },
            { WordId.Log, "Log" },
            { WordId.Button_SaveLog, "Save Log" },
            { WordId.Form_EditVideoSourceConfiguration, "Edit VideoSourceConfiguration" },
            { WordId.Form_EditVideoEncoderConfiguration, "Edit VideoEncoderConfiguration" },
            { WordId.Form_EditAudioSourceConfiguration, "Edit AudioSourceConfiguration" },
            { WordId.Form_EditAudioEncoderConfiguration, "Edit AudioEncoderConfiguration" },
            { WordId.Form_EditAudioOutputConfiguration, "Edit AudioOutputConfiguration" },
            { WordId.Form_EditAudioDecoderConfiguration, "Edit AudioDecoderConfiguration" },
            { WordId.Form_EditMetadataConfiguration, "Edit MetadataConfiguration" },
            { WordId.Form_EditPTZConfiguration, "Edit PTZConfiguration" },
            { WordId.Form_CrateProfile, "Create Profile Form" },
            { WordId.Form_SaveLog, "Save Log" },
            { WordId.Form_CancelReport, "Getting Report" },
            { WordId.Form_AddDevice, "Add Device" },
            { WordId.Form_Version, "Version" },
            { WordId.LogFile_Filter, "Text files (*.txt)|*.txt|All files (*.*)|*.*" },
            { WordId.ReportFile_Filter, "XML files (*.xml)|*.xml|All files (*.*)|*.*" },
            { WordId.Status, "Status" },
            { WordId.Button_OK, "OK" },
            { WordId.Button_Update2, "Update" },
            { WordId.Button_Cancel, "Cancel" },
            { WordId.Button_Create, "Create" },
            { WordId.CheckBox_enabled, "enabled" },
            { WordId.NameGUI, "Name" },
            { WordId.Button_Update, "Update" },
            { WordId.ProfilesT, "ProfilesT" },
            { WordId.ViewMode, "ViewMode" },
            { WordId.Rotate, "Rotate" },
            { WordId.Extension, "Extension" },
            { WordId.Degree, "Degree" },
            { WordId.LensDescription, "LensDescription" },
            { WordId.FocalLength, "FocalLength" },
            { WordId.Offset, "Offset" },
            { WordId.x, "x" },
            { WordId.y, "y" },
            { WordId.Projection, "Projection" },
            { WordId.Angle, "Angle" },
            { WordId.Radius, "Radius" },
            { WordId.Transmittance, "Transmittance" },
            { WordId.SceneOrientation, "SceneOrientation" },
            { WordId.Orientation, "Orientation" },
            { WordId.ConstantBitRate, "ConstantBitRate" },
            { WordId.Extension2, "Extension2" },
            { WordId.ToolTipS, "Profiles of the Media service (ONVIF Profile S)" },
            { WordId.ToolTipT, "Profiles of the Media2 service (ONVIF Profile T)" },
            { WordId.Save, "Save" },
            { WordId.Readme, "Readme" },
        };
    }
}
