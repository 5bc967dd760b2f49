/*
 * Declares the delegate types for log, progress-bar, snapshot and URI-update callbacks, and the
 * WordId enumeration of string identifiers. Controls pass these identifiers to
 * TextFormatMgr.GetWord and GetLabelWord to get display texts. Members are grouped by explicit
 * value: message box texts in the 1000s, message box titles at 1101 and 1102, tool-level strings
 * at 2000 and 2001, and UI captions, form titles, file filters and button texts from 3000 up.
 */
namespace ONVIFConfigurationTool
{
/// <summary>
/// Handlers receive the message text and a flag named isLineLog; each handler decides how the flag
/// is used.
/// </summary>
public delegate void LogEventHandler(string logmsg, bool isLineLog);

/// <summary>
/// Carries a single flag named isMarquee.
/// </summary>
public delegate void ProgressBarUpdateMarqueeEventHandler(bool isMarquee);

/// <summary>
/// Carries the image location as a string.
/// </summary>
public delegate void SnapShotImageUpdatedEventHandler(string imageLocation);

/// <summary>
/// Parameterless and returning nothing, like the next delegate. The two are still distinct types:
/// one method can be wrapped by either, but an instance of one cannot be assigned to a variable of
/// the other.
/// </summary>
public delegate void UpdateSnapshotAndStreamURIEventHandler();

public delegate void UpdateSnapshotAndStreamURIEventHandlerT();

/// <summary>
/// 文字列id
/// </summary>
public enum WordId : int
{
    /// <summary>
    /// Has the value 0, so default(WordId) and an unset WordId field are Dummy.
    /// </summary>
    Dummy = 0,

    /// <summary>
    /// null要素エラー
    /// </summary>    
    MSGBOX_NULLARGS = 1000,

    /// <summary>
    /// 設定値エラー
    /// </summary>    
    MSGBOX_INVALIDARGS = 1001,

    /// <summary>
    /// "削除しますか？"
    /// </summary>    
    MSGBOX_DELETE_DEVICE = 1002,

    /// <summary>
    /// プロファイル更新失敗
    /// </summary>
    MSGBOX_FAILED_UPDATE_PROFILE = 1003,

    /// <summary>
    /// プロファイル削除失敗
    /// </summary>
    MSGBOX_DELETE_PROFILE = 1004,

    /// <summary>
    /// プロファイルリセット失敗
    /// </summary>
    MSGBOX_RESET_PROFILE = 1005,

    /// <summary>
    /// Has no summary; by name and value it belongs with the message box texts from 1000 to 1025.
    /// </summary>
    MSGBOX_FAILED_COMM = 1006,

    MSGBOX_FAILED_UPDATE_CONFIGURATION = 1007,

    MSGBOX_FAILED_CREATE_PROFILE = 1008,

    /// <summary>
    /// プロファイルが選択されていない。
    /// </summary>
    MSGBOX_NEED_SELECT_CONFIGURATION = 1009,

    /// <summary>
    /// 固定プロファイルなので、削除できない。
    /// </summary>
    MSGBOX_CANT_DELETE_FIXEDPROFILE = 1010,

    /// <summary>
    /// Networkインタフェースが存在しない。
    /// </summary>
    MSGBOX_NO_NIC = 1011,

    /// <summary>
    /// 認証が必要。
    /// </summary>
    MSGBOX_NEEDAUTH = 1012,

    /// <summary>
    /// 接続可能デバイス数の上限エラー
    /// </summary>    
    MSGBOX_MAXDEVICE = 1013,

    /// <summary>
    /// 接続不可
    /// </summary>    
    MSGBOX_INCOMPATIBLE = 1014,

    /// <summary>
    /// The nine CONFLICT entries, 1015 to 1023, come in threes for video sources, audio sources and
    /// audio outputs, ahead of the general conflict entry 1024.
    /// </summary>
    MSGBOX_CONFLICT_VIDEOSRC1 = 1015,

    MSGBOX_CONFLICT_VIDEOSRC2 = 1016,

    MSGBOX_CONFLICT_VIDEOSRC3 = 1017,

    MSGBOX_CONFLICT_AUDIOSRC1 = 1018,

    MSGBOX_CONFLICT_AUDIOSRC2 = 1019,

    MSGBOX_CONFLICT_AUDIOSRC3 = 1020,

    MSGBOX_CONFLICT_AUDIOOUT1 = 1021,

    MSGBOX_CONFLICT_AUDIOOUT2 = 1022,

    MSGBOX_CONFLICT_AUDIOOUT3 = 1023,

    /// <summary>
    /// プロファイル競合
    /// </summary>    
    MSGBOX_CONFLICT = 1024,

    /// <summary>
    /// 接続不可
    /// </summary>    
    MSGBOX_INCOMPATIBLE2 = 1025,

    // タイトル
    /// <summary>
    /// エラーを示すタイトル
    /// </summary>    
    MSGBOXTITLE_ERRMSG = 1101,

    /// <summary>
    /// 確認を促すタイトル
    /// </summary>    
    MSGBOXTITLE_CONFIRM = 1102,

	/// <summary>
	/// ツール名
	/// </summary>
	ToolName = 2000,

    LorvolinONVIFURL = 2001,


    /// <summary>
    /// From here the values run in declaration order without gaps up to 3187.
    /// </summary>
    None = 3000,

    All = 3001,

    Profile = 3002,

    VideoSource = 3003,

    AudioSource = 3004,

    AudioOutput = 3005,

    PTZNode = 3006,

    Name = 3007,

    Token = 3008,

    UseCount = 3009,

    /// <summary>
    /// EditControl_MulticastSettings uses this with GetWord as its group box caption. It uses
    /// MulticastIPType through MulticastAutoStart (3011 to 3016) with GetLabelWord for its field
    /// labels.
    /// </summary>
    MulticastSettings = 3010,

    MulticastIPType = 3011,

    MulticastIPv4 = 3012,

    MulticastIPv6 = 3013,

    MulticastPort = 3014,

    MulticastTTL = 3015,
    
    MulticastAutoStart = 3016,

    SourceToken = 3017,

    Framerate = 3018,

    Resolution = 3019,

    Imaging = 3020,

    Bounds = 3021,

    BacklightCompensation = 3022,

    Brightness = 3023,

    ColorSaturation = 3024,

    Contrast = 3025,

    Exposure = 3026,

    Focus = 3027,

    IrCutFilter = 3028,

    Sharpness = 3029,

    WideDynamicRange = 3030,

    WhiteBalance = 3031,

    Mode = 3032,

    Level = 3033,

    Priority = 3034,

    Window = 3035,

    MinExposureTime = 3036,

    MaxExposureTime = 3037,

    MinGain = 3038,

    MaxGain = 3039,

    MinIris = 3040,

    MaxIris = 3041,

    ExposureTime = 3042,

    Gain = 3043,

    Iris = 3044,

    AutoFocusMode = 3045,

    DefaultSpeed = 3046,

    NearLimit = 3047,

    FarLimit = 3048,

    CrGain = 3049,

    CbGain = 3050,

    bottom = 3051,

    top = 3052,

    right = 3053,

    left = 3054,

    Channels = 3055,

    Encoding = 3056,

    EncodingSettings = 3057,

    RateControl = 3058,

    FrameRateLimit = 3059,

    EncodingInterval = 3060,

    BitrateLimit = 3061,

    Quality = 3062,

    Large_MIN = 3063,

    Large_MAX = 3064,

    H264 = 3065,

    GovLength = 3066,

    H264Profile = 3067,

    MPEG4 = 3068,

    Mpeg4Profile = 3069,

    SessionTimeout = 3070,

    Bitrate= 3071,

    SampleRate = 3072,

    SendPrimacy = 3073,

    OutputToken = 3074,

    OutputLevel = 3075,

    Events = 3076,

    TopicExpression = 3077,

    EventTopic = 3078,

    PTZSpaces = 3079,

    AbsolutePositionSpaces = 3080,

    DefaultAbsolutePantTiltPositionSpace = 3081,

    DefaultAbsoluteZoomPositionSpace = 3082,

    RelativeTranslationSpaces = 3083,

    DefaultRelativePanTiltTranslationSpace = 3084,

    DefaultRelativeZoomTranslationSpace = 3085,

    ContinuousVelocitySpaces = 3086,

    DefaultContinuousPanTiltVelocitySpace = 3087,

    DefaultContinuousZoomVelocitySpace = 3088,

    DefaultPTZTimeout = 3089,

    PanTiltLimits = 3090,

    spaceURI = 3091,

    XRange_Min= 3092,

    XRange_Max = 3093,

    YRange_Min = 3094,

    YRange_Max = 3095,

    ZoomLimits = 3096,

    NodeToken = 3097,

    SupportedPTZSpaces = 3098,

    MaximumNumberOfPresets = 3099,

    HomeSupported = 3100,

    AbsolutePanTiltPositionSpace = 3101,

    AbsoluteZoomPositionSpace = 3102,

    RelativePanTiltTranslationSpace = 3103,

    RelativeZoomTranslationSpace = 3104,

    ContinuousPanTiltVelocitySpace = 3105,

    ContinuousZoomVelocitySpace = 3106,

    URI = 3107,

    XRange = 3108,

    YRange = 3109,

    Small_Min = 3110,

    Small_Max = 3111,

    ProfileName = 3112,

    ProfileToken = 3113,

    Profilefixed = 3114,

    VideoSourceConfiguration = 3115,

    VideoEncoderConfiguration = 3116,

    AudioSourceConfiguration = 3117,

    AudioEncoderConfiguration = 3118,

    AudioOutputConfiguration = 3119,

    AudioDecoderConfiguration = 3120,

    MetadataConfiguration = 3121,

    PTZConfiguration = 3122,

    Multicast = 3123,

    Address = 3124,

    Filter = 3125,

    Expression = 3126,

    Range = 3127,

    ONVIFAccessURI = 3128,

    ONVIFAccessURI_Ex = 3129,

    Button_Add = 3130,

    Model = 3131,

    Version = 3132,

    HelpMenu = 3133,

    VersionMenu = 3134,

    DeviceList = 3135,

    NIC = 3136,

    Button_Search = 3137,

    Button_Remove = 3138,

    NoItem = 3139,

    IPAddress = 3140,

    Firmware = 3141,

    WebPage = 3142,

    User = 3143,

    Password = 3144,

    Profiles = 3145,

    ProfilesSTEP1 = 3146,

    Create = 3147,

    Delete = 3148,

    StreamURI = 3149,

    ProfilesSTEP2 = 3150,

    Edit = 3151,

    VideoEncoder = 3152,

    AudioEncoder = 3153,

    AudioDecoder = 3154,

    Metadata = 3155,

    PTZ = 3156,

    Button_Reset = 3157,

    Identification = 3158,

    Location = 3159,

    Manufacture = 3160,

    Hardware = 3161,

    DeviceID = 3162,

    MACAddress = 3163,

    ONVIFVersion = 3164,

    Report = 3165,

    ReportInformation = 3166,

    ReportLabel = 3167,

    Button_GetReport = 3168,

    Log = 3169,

    Button_SaveLog = 3170,

    // フォームのタイトル名

    Form_EditVideoSourceConfiguration = 3171,

    Form_EditVideoEncoderConfiguration = 3172,

    Form_EditAudioSourceConfiguration = 3173,

    Form_EditAudioEncoderConfiguration = 3174,

    Form_EditAudioOutputConfiguration = 3175,

    Form_EditAudioDecoderConfiguration = 3176,

    Form_EditMetadataConfiguration = 3177,

    Form_EditPTZConfiguration = 3178,

    Form_CrateProfile = 3179,

    Form_SaveLog = 3180,

    Form_CancelReport = 3181,

    Form_AddDevice = 3182,

    Form_Version = 3183,

    // ファイルのフィルター設定

    LogFile_Filter = 3184,

    ReportFile_Filter = 3185,

    // ボタン

    Status = 3186,

    Button_OK = 3187,

    /// <summary>
    /// Has the value 3211 although it sits between 3187 and 3189, and 3188 is assigned to no
    /// member. Every member carries an explicit number and the compiler accepts duplicate values
    /// without warning, so a new member must take an unused value.
    /// </summary>
    Button_Update2 = 3211,

    Button_Cancel = 3189,
    
    Button_Create = 3190,
	
	/// <summary>
	/// Used with GetWord as the caption of the multicast enable check box.
	/// </summary>
	CheckBox_enabled = 3191,

    NameGUI = 3192,

    Button_Update = 3193,

    ProfilesT = 3194,

    ViewMode = 3195,

    Rotate = 3196,

    Extension = 3197,

    Degree = 3198,

    LensDescription = 3199,

    FocalLength = 3200,

    Offset = 3201,

    x = 3202,

    y = 3203,

    Projection = 3204,

    Angle = 3205,

    Radius = 3206,

    Transmittance = 3207,

    SceneOrientation = 3208,
    /// <summary>
    /// A member added after this without a value would get 3210, the previous value plus one, and
    /// so duplicate ConstantBitRate.
    /// </summary>
    Orientation = 3209,

    ConstantBitRate = 3210,

    /// <summary>
    /// Has 3215, while the members after it take 3212 to 3214 and then 3216.
    /// </summary>
    Extension2 = 3215,

    ToolTipS = 3212,

    ToolTipT = 3213,

    Save = 3214,
    /// <summary>
    /// Has 3216, the highest value in the enumeration.
    /// </summary>
    Readme = 3216,
}
}
