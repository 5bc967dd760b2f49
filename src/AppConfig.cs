using ONVIF;
using ONVIF.Discovery;
#if WindowsForms
using System.Windows.Forms;
#endif

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// アプリケーション特有の設定を行うクラス
    /// </summary>
    public class AppConfig
    {
        public const string APPCONFIG_FILENAME = "ONVIFConfigurationTool.xml";
        // XMLファイルに保存する設定情報
        //
        // 表示言語
        public int LanguageNo
        {
            get { return _languageNo; }
            set { _languageNo = value; }
        }  // 表示言語
        private int _languageNo = 1;    // 表示言語 (初期値:日本語)
        // 探索開始時の待機時間 [sec]
        public int ProbeTimeSec
        {
            get { return _probeTimeSec; }
            set { _probeTimeSec = value; }
        }  // 探索開始時の待機時間 [sec]
        private int _probeTimeSec = 3;		// 探索開始時の待機時間 [sec]
		// 探索で探しだす最大機器数
		public int ProbeMaxResults
        {
            get { return _probeMaxResults; }
            set { _probeMaxResults = value; }
        }  // 探索で探しだす最大機器数
        private int _probeMaxResults = 64;	// 探索で探しだす最大機器数
		// 手動で登録できる機器数
		public int ManualAddDeviceMax
        {
            get { return _manualAddDeviceMax; }
            set { _manualAddDeviceMax = value; }
        }  // 手動で登録できる機器数
        private int _manualAddDeviceMax = 64;	// 手動で登録できる機器数
		// 指定できるコンフィグレーションの数
		public int MaxSelectProfiles
        {
            get { return _maxSelectProfiles; }
            set { _maxSelectProfiles = value; }
        }  // 指定できるコンフィグレーションの数
        private int _maxSelectProfiles = 16;	// 指定できるコンフィグレーションの数
		// アプリケーション起動時に自動で探索を実行するか
		public bool AppStartWithProbe
        {
            get { return _appStartWithProbe; }
            set { _appStartWithProbe = value; }
        }  // アプリケーション起動時に自動で探索を実行するか
        private bool _appStartWithProbe = true;	// アプリケーション起動時に自動で探索を実行するか
		// スナップショット更新のタイマ値 [msec]
		public int SnapShotUpdateMsecTimer
        {
            get { return _SnapShotUpdateMsecTimer; }
            set { _SnapShotUpdateMsecTimer = value; }
        }  // スナップショット更新のタイマ値 [msec]
        private int _SnapShotUpdateMsecTimer = 10000;   // スナップショット更新のタイマ値 [msec]
        // TCP接続開始のための待機時間 [sec]
        public int OpenTimeoutSec
        {
            get { return _OpenTimeoutSec; }
            set { _OpenTimeoutSec = value; }
        }  // TCP接続開始のための待機時間 [sec]
        private int _OpenTimeoutSec = 3;  
        // 通信相手からのデータを処理開始のための待機時間 [sec]
        public int ReceiveTimeoutSec
        {
            get { return _ReceiveTimeoutSec; }
            set { _ReceiveTimeoutSec = value; }
        }  // 通信相手からのデータを処理開始のための待機時間 [sec]
        private int _ReceiveTimeoutSec = 10;
        // 通信相手へのデータを送信完了のための待機時間 [sec]
        public int SendTimeoutSec
        {
            get { return _SendTimeoutSec; }
            set { _SendTimeoutSec = value; }
        }  // 通信相手へのデータを送信完了のための待機時間 [sec]
        private int _SendTimeoutSec = 10;
        // 通信接続解除のための待機時間 [sec]
        public int CloseTimeoutSec
        {
            get { return _CloseTimeoutSec; }
            set { _CloseTimeoutSec = value; }
        }  // 通信接続解除のための待機時間 [sec]
        private int _CloseTimeoutSec = 3;
        // 認証方式 0:Urlトークン, 1:Httpヘッダ
        public int AuthenticationMethod
        {
            get { return _AuthenticationMethod; }
            set { _AuthenticationMethod = value; }
        }  // 認証方式
        private int _AuthenticationMethod = 1;  // 認証方式 (初期値:Httpヘッダ)
    }
}
