/*
 * Wraps one audio decoder configuration as a list entry whose ToString supplies the text shown for
 * it. The wrapped object may be null, so one list can also offer a "none" choice: token then
 * returns an empty string, and ToString returns the word that GlobalSettings.WordCtrl gives for
 * WordId.None.
 */
using ONVIF;
using ONVIF.ONVIF_Schema;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// オーディオデコーダコンフィグレーション情報リストアイテム
    /// </summary>
    public class AudioDecoderConfigurationItem
    {
        private AudioDecoderConfiguration _conf;
        /// <summary>
        /// オーディオデコーダコンフィグレーション情報
        /// </summary>
        public AudioDecoderConfiguration AudioDecoderConfiguration
        {
            get { return _conf; }
            set { _conf = value; }
        }
        /// <summary>
        /// トークン
        /// </summary>
        public string token
        {
            get
            {
                // Starting from an empty string means a null configuration yields "" instead of
                // throwing.
                string str = string.Empty;
                if (_conf != null)
                {
                    str = _conf.token;
                }
                return str;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AudioDecoderConfigurationItem(AudioDecoderConfiguration conf)
        {
            _conf = conf;
        }

        /// <summary>
        /// ListViewItemのメソッド
        /// </summary>
        public override string ToString()
        {
            string str = string.Empty;
            if (_conf != null)
            {
                // A configuration with a null or empty Name displays as "", not as the "none"
                // word, which only a null configuration gets.
                if (!string.IsNullOrEmpty(_conf.Name))
                {
                    str = _conf.Name;
                }
            }
            else
            {
                str = GlobalSettings.WordCtrl.GetWord(WordId.None);
            }
            return str;
        }
    }
}
