/*
 * Wraps one audio encoder configuration as a list entry whose display text comes from ToString.
 * Passing null to the constructor is allowed and gives a "none" entry: token becomes an empty
 * string and ToString returns the word GlobalSettings.WordCtrl gives for WordId.None.
 */
using ONVIF;
using ONVIF.ONVIF_Schema;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// オーディオエンコーダコンフィグレーション情報リストアイテム
    /// </summary>
    public class AudioEncoderConfigurationItem
    {
        private AudioEncoderConfiguration _conf;
        /// <summary>
        /// オーディオエンコーダコンフィグレーション情報
        /// </summary>
        public AudioEncoderConfiguration AudioEncoderConfiguration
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
                // The empty-string start covers a null configuration without a null check at each
                // caller.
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
        public AudioEncoderConfigurationItem(AudioEncoderConfiguration conf)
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
                // Null or empty Name leaves the text as "", so such an entry is blank rather than
                // labelled with the "none" word.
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
