/*
 * Holds one AudioEncoding value as a list entry whose display text is the enum member's name. The
 * field defaults to G726, but the only constructor always replaces that default with its argument.
 */
using ONVIF;
using ONVIF.ONVIF_Schema;
using System.Text;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// 音声圧縮方式リストアイテム
    /// </summary>
    public class AudioEncodingItem
    {
        /// <summary>
        /// 音声圧縮方式
        /// </summary>
        public AudioEncoding Encoding
        {
            get { return _encoding; }
            set { _encoding = value; }
        }
        private AudioEncoding _encoding = AudioEncoding.G726;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AudioEncodingItem(AudioEncoding encoding)
        {
            _encoding = encoding;
        }

        /// <summary>
        /// ListViewItemのメソッド
        /// </summary>
        public override string ToString()
        {
            string str = string.Empty;
            // Enum ToString gives the member name, or the number as text when the value matches no
            // named member.
            str = _encoding.ToString();
            return str;
        }
    }
}
