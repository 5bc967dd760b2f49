/*
 * Holds the application-wide settings and display words as static state, built once by the static
 * constructor on first use of the class. The constructor starts with defaults, then tries Decode,
 * which reads the settings file beside the executable. That file holds an initialization vector
 * followed by AES-CBC data, which is Deflate-decompressed and parsed as XML. If a configuration is
 * read, LoadAppConfig installs it and clamps each value into its allowed range. LoadWordConfig
 * then loads display words, falling back to built-in words when loading fails. Every failure
 * during this start-up is absorbed, so the class always comes up usable.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.IO.Compression;
using System.Windows.Forms;
using System;
using ONVIF.MediaService;
using ONVIF.DeviceService;
using ONVIFConfigurationTool.Common;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// アプリ内で共通的に使用するための設定情報。
    /// </summary>
    public class GlobalSettings
    {
        /// <summary>
        /// アプリケーション設定情報への参照。
        /// </summary>
        private static AppConfig _appConfig;
        /// <summary>
        /// 表示文字設定情報への参照。
        /// </summary>
        private static WordCtrl _wordCtrl;

        /// <summary>
        /// アプリケーション設定情報。
        /// </summary>
        public static AppConfig AppConfig
        {
            // Values assigned through this setter are not range-checked; only LoadAppConfig
            // clamps.
            get
            {
                return _appConfig;
            }
            set
            {
                _appConfig = value;
            }
        }

        /// <summary>
        /// 表示文字設定情報。
        /// </summary>
        public static WordCtrl WordCtrl
        {
            // Read-only, so the word table is always the instance created in the static
            // constructor.
            get
            {
                return _wordCtrl;
            }
        }

        /// <summary>
        /// インスタンス生成を禁止する。
        /// </summary>
        private GlobalSettings()
        {
        }

        /// <summary>
        /// 静的コンストラクタです。
        /// </summary>
        static GlobalSettings()
        {
            // Defaults are created first so both properties are non-null even if every later step
            // fails.
            _appConfig = new AppConfig();
            _wordCtrl = new WordCtrl();

            AppConfig read_appConfig = null;
            // Decode throws if the file is missing or unreadable. The exception is caught here so
            // that the defaults stay in use.
            try
            {
                // A missing file, a wrong key or malformed XML all throw here.
                Decode(out read_appConfig);
            }
            catch
            {
                // Any exception leaves read_appConfig null, which LoadAppConfig treats as "keep
                // defaults".
                read_appConfig = null;
            }
            // 設定情報を読み込む。
            LoadAppConfig(read_appConfig);
            // 表示文字設定情報を読み込む。
            LoadWordConfig();
        }

        /// <summary>
        /// 読み込んだ設定情報を範囲補正して設定する。
        /// </summary>
        /// <param name="appConfig">読み込んだ設定情報</param>
        private static void LoadAppConfig(AppConfig appConfig)
        {
            // An exception anywhere below is discarded, keeping whatever values were already
            // assigned or clamped.
            try
            {
                if (appConfig != null)
                {
                    // The read object replaces the defaults before clamping, so the clamps below
                    // change it in place.
                    AppConfig = appConfig;

                    // Only 1 and 2 are accepted; any other value, such as 0 or 3, becomes 1.
                    if (!((AppConfig.LanguageNo == 1) ||
                        (AppConfig.LanguageNo == 2)))
                    {
                        AppConfig.LanguageNo = 1;
                    }

                    // Clamped to 1–60. Example: 0 becomes 1, 75 becomes 60, and 30 is kept.
                    if (AppConfig.ProbeTimeSec <= 0)
                    {
                        AppConfig.ProbeTimeSec = 1;
                    }
                    else if (AppConfig.ProbeTimeSec > 60)
                    {
                        AppConfig.ProbeTimeSec = 60;
                    }

                    if (AppConfig.ProbeMaxResults <= 0)
                    {
                        AppConfig.ProbeMaxResults = 1;
                    }
                    else if (AppConfig.ProbeMaxResults > 256)
                    {
                        AppConfig.ProbeMaxResults = 256;
                    }

                    if (AppConfig.ManualAddDeviceMax <= 0)
                    {
                        AppConfig.ManualAddDeviceMax = 1;
                    }
                    else if (AppConfig.ManualAddDeviceMax > 256)
                    {
                        AppConfig.ManualAddDeviceMax = 256;
                    }

                    if (AppConfig.MaxSelectProfiles <= 0)
                    {
                        AppConfig.MaxSelectProfiles = 1;
                    }
                    else if (AppConfig.MaxSelectProfiles > 32)
                    {
                        AppConfig.MaxSelectProfiles = 32;
                    }

                    // Clamped to 100 ms through 3,600,000 ms, which is 60 × 1000 × 60, one hour.
                    // Example: 50 becomes 100.
                    if (AppConfig.SnapShotUpdateMsecTimer<=100)
                    {
                        AppConfig.SnapShotUpdateMsecTimer = 100;
                    }
                    else if (AppConfig.SnapShotUpdateMsecTimer >= 60 * 1000 * 60)
                    {
                        AppConfig.SnapShotUpdateMsecTimer = 60 * 1000 * 60;
                    }

                    // The timeouts are clamped to at least 1 second; open and close are capped at
                    // 60, while receive and send are capped at 3600.
                    if (AppConfig.OpenTimeoutSec <= 1)
                    {
                        AppConfig.OpenTimeoutSec = 1;
                    }
                    else if (AppConfig.OpenTimeoutSec >= 60)
                    {
                        AppConfig.OpenTimeoutSec = 60;
                    }

                    if (AppConfig.ReceiveTimeoutSec <= 1)
                    {
                        AppConfig.ReceiveTimeoutSec = 1;
                    }
                    else if (AppConfig.ReceiveTimeoutSec >= 60*60)
                    {
                        AppConfig.ReceiveTimeoutSec = 60 * 60;
                    }

                    if (AppConfig.SendTimeoutSec <= 1)
                    {
                        AppConfig.SendTimeoutSec = 1;
                    }
                    else if (AppConfig.SendTimeoutSec >= 60 * 60)
                    {
                        AppConfig.SendTimeoutSec = 60 * 60;
                    }

                    if (AppConfig.CloseTimeoutSec <= 1)
                    {
                        AppConfig.CloseTimeoutSec = 1;
                    }
                    else if (AppConfig.CloseTimeoutSec >= 60)
                    {
                        AppConfig.CloseTimeoutSec = 60;
                    }

                    // Like LanguageNo, only 1 or 2 survive; anything else becomes 1.
                    if (!((AppConfig.AuthenticationMethod == 1) ||
                        (AppConfig.AuthenticationMethod == 2)))
                    {
                        AppConfig.AuthenticationMethod = 1;
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 表示文字設定情報をロードし設定する。
        /// </summary>
        private static void LoadWordConfig()
        {
            // Stays false if LoadWord throws, which also routes to the fallback.
            bool result = false;

            try
            {
                result = WordCtrl.LoadWord();
            }
            catch
            {
            }

            if (!result)
            {
                try
                {
                    // Built-in words are used when the word file cannot be loaded or reports
                    // failure.
                    WordCtrl.LoadStaticWord();
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Decode resolves this name against Application.StartupPath, not the current directory.
        /// </summary>
        public const string APPCONFIG_FILENAME = "ONVIFConfigurationTool.dat";
        private const string AES_KEY = "PLACEHOLDER_KEY!";
        /// <summary>
        /// Size of each decompressed chunk handed to the XML parser.
        /// </summary>
        private const int BUFFER_SIZE = 4096;
        private const int KEY_SIZE = 128;
        private const int BLOCK_SIZE = 128;
        /// <summary>
        /// 設定ファイルをデコードする。
        /// </summary>
        /// <param name="appConfig">読み込んだ設定情報</param>
        public static void Decode(out AppConfig appConfig)
        {
            // The out value is always assigned first, so the caller receives an AppConfig even if
            // the file is empty.
            appConfig = new AppConfig();
            // Opening this path throws FileNotFoundException when the file is absent, which the
            // static constructor catches.
            string inputFilePath = Path.Combine(Application.StartupPath, APPCONFIG_FILENAME);

            // Create an AesManaged object.
            using (AesManaged aesMgr = new AesManaged())
            {
                // Set common properties
                aesMgr.KeySize = KEY_SIZE;
                // A 128-bit block also makes aesMgr.IV 16 bytes, which sets how many leading file
                // bytes are taken as the IV.
                aesMgr.BlockSize = BLOCK_SIZE;
                aesMgr.Mode = CipherMode.CBC;
                aesMgr.Key = Encoding.UTF8.GetBytes(AES_KEY);

                // Create an input stream.
                using (FileStream fs = new FileStream(inputFilePath, FileMode.Open, FileAccess.Read))
                {
                    // Create a byte array to store the IV values.
                    byte[] iv = new byte[aesMgr.IV.Length];

                    // Copy the IV values from stream.
                    fs.Read(iv, 0, iv.Length);

                    // Save the IV into Aes object.
                    aesMgr.IV = iv;

                    // Create a decrytor to perform the stream transform.
                    ICryptoTransform encryptor = aesMgr.CreateDecryptor(aesMgr.Key, aesMgr.IV);
                    // Create crypto stream and decompress stream using the encryptor.
                    using (CryptoStream cs = new CryptoStream(fs, encryptor, CryptoStreamMode.Read))
                    using (DeflateStream decompressionStream = new DeflateStream(cs, CompressionMode.Decompress))
                    {
                        // Read compressed data and decrypt.
                        byte[] buffer = new byte[BUFFER_SIZE];
                        // Reading stops when Read returns 0 at end of stream; each loop pass reads
                        // another chunk.
                        int len = decompressionStream.Read(buffer, 0, buffer.Length);
                        while (len > 0)
                        {
                            // The stream covers only the bytes read, up to len.
                            MemoryStream ms = new MemoryStream(buffer, 0, len, true);
                            // Each chunk is parsed as a complete XML document; a chunk that is not
                            // well-formed makes Load throw, and the exception leaves Decode.
                            XmlDocument xmldoc = new XmlDocument();
                            // With a null resolver, no external resources such as DTDs are fetched
                            // while loading.
                            xmldoc.XmlResolver = null;
                            xmldoc.Load(ms);
                            // Elements are taken by position, not by name, so the file must list
                            // its twelve children in exactly this order, from LanguageNo to
                            // AuthenticationMethod.
                            XmlElement node_LanguageNo = (XmlElement)xmldoc.DocumentElement.FirstChild;
                            XmlElement node_ProbeTimeSec = (XmlElement)node_LanguageNo.NextSibling;
                            XmlElement node_ProbeMaxResults = (XmlElement)node_ProbeTimeSec.NextSibling;
                            XmlElement node_ManualAddDeviceMax = (XmlElement)node_ProbeMaxResults.NextSibling;
                            XmlElement node_MaxSelectProfiles = (XmlElement)node_ManualAddDeviceMax.NextSibling;
                            XmlElement node_AppStartWithProbe = (XmlElement)node_MaxSelectProfiles.NextSibling;
                            XmlElement node_SnapShotUpdateMsecTimer = (XmlElement)node_AppStartWithProbe.NextSibling;
                            XmlElement node_OpenTimeoutSec = (XmlElement)node_SnapShotUpdateMsecTimer.NextSibling;
                            XmlElement node_ReceiveTimeoutSec = (XmlElement)node_OpenTimeoutSec.NextSibling;
                            XmlElement node_SendTimeoutSec = (XmlElement)node_ReceiveTimeoutSec.NextSibling;
                            XmlElement node_CloseTimeoutSec = (XmlElement)node_SendTimeoutSec.NextSibling;
                            XmlElement node_AuthenticationMethod = (XmlElement)node_CloseTimeoutSec.NextSibling;

                            // int.Parse throws FormatException on non-numeric text, and a missing
                            // text child gives a NullReferenceException; both abort Decode.
                            appConfig.LanguageNo = int.Parse(node_LanguageNo.FirstChild.Value);
                            appConfig.ProbeTimeSec = int.Parse(node_ProbeTimeSec.FirstChild.Value);
                            appConfig.ProbeMaxResults = int.Parse(node_ProbeMaxResults.FirstChild.Value);
                            appConfig.ManualAddDeviceMax = int.Parse(node_ManualAddDeviceMax.FirstChild.Value);
                            appConfig.MaxSelectProfiles = int.Parse(node_MaxSelectProfiles.FirstChild.Value);
                            // Convert.ToBoolean accepts "True" or "False" in any letter case and
                            // throws for other text.
                            appConfig.AppStartWithProbe = Convert.ToBoolean(node_AppStartWithProbe.FirstChild.Value);
                            appConfig.SnapShotUpdateMsecTimer = int.Parse(node_SnapShotUpdateMsecTimer.FirstChild.Value);
                            appConfig.OpenTimeoutSec = int.Parse(node_OpenTimeoutSec.FirstChild.Value);
                            appConfig.ReceiveTimeoutSec = int.Parse(node_ReceiveTimeoutSec.FirstChild.Value);
                            appConfig.SendTimeoutSec = int.Parse(node_SendTimeoutSec.FirstChild.Value);
                            appConfig.CloseTimeoutSec = int.Parse(node_CloseTimeoutSec.FirstChild.Value);
                            appConfig.AuthenticationMethod = int.Parse(node_AuthenticationMethod.FirstChild.Value);
                            // Each later chunk, if any, overwrites the fields set from the
                            // previous one.
                            len = decompressionStream.Read(buffer, 0, buffer.Length);
                        }
                    }
                }
            }
        }
    }
}
