/*
 * List entries that hold encoding names as strings rather than enum values: Audio2EncodingItem for
 * audio and Video2EncodingItem for video, each displaying its stored string through ToString.
 * Their field defaults are the names of AudioEncoding.G726 and VideoEncoding.JPEG taken with
 * Enum.GetName, and each constructor replaces the default with its argument, so any string,
 * including names outside those enums, can be stored.
 */
using ONVIF;
using ONVIF.ONVIF_Schema;
using System;
using System.Text;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// 音声圧縮方式リストアイテム
    /// </summary>
    public class Audio2EncodingItem
    {
        /// <summary>
        /// 音声圧縮方式
        /// </summary>
        public string Encoding
        {
            get { return _encoding; }
            set { _encoding = value; }
        }
        private string _encoding = System.Enum.GetName(typeof(AudioEncoding), AudioEncoding.G726);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Audio2EncodingItem(string encoding)
        {
            _encoding = encoding;
        }

        /// <summary>
        /// ListViewItemのメソッド
        /// </summary>
        public override string ToString()
        {
            string str = string.Empty;
            // ToString on a string returns it unchanged; a null encoding given to the constructor
            // makes this throw NullReferenceException.
            str = _encoding.ToString();
            return str;
        }
    }

    /// <summary>
    /// ビデオ画像圧縮方式リストアイテム
    /// </summary>
    public class Video2EncodingItem
    {
        /// <summary>
        /// ビデオ画像圧縮方式
        /// </summary>
        public string Encoding
        {
            get { return _encoding; }
            set { _encoding = value; }
        }
        /// <summary>
        /// Enum.GetName turns VideoEncoding.JPEG into its member name, so the default is the text
        /// "JPEG".
        /// </summary>
        private string _encoding = System.Enum.GetName(typeof(VideoEncoding), VideoEncoding.JPEG);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Video2EncodingItem(string encoding)
        {
            _encoding = encoding;
        }

        /// <summary>
        /// ListViewItemのメソッド
        /// </summary>
        public override string ToString()
        {
            string str = string.Empty;
            // Returns the stored name as is; null input throws here as in the audio item.
            str = _encoding.ToString();
            return str;
        }
    }
}
