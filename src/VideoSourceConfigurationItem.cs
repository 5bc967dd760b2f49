/*
 * Wraps one Media video source configuration as an entry of a list or combo box. ToString gives
 * the shown text and token gives the key to match the entry against. A null configuration stands
 * for the (None) choice, and both members handle it.
 */
using ONVIF;
using ONVIF.ONVIF_Schema;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// ビデオソースコンフィグレーション情報リストアイテム
    /// </summary>
    public class VideoSourceConfigurationItem
    {
        private VideoSourceConfiguration _conf;
        /// <summary>
        /// ビデオソースコンフィグレーション情報
        /// </summary>
        public VideoSourceConfiguration VideoSourceConfiguration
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
                string str = string.Empty;
                // For the (None) item this gives an empty string; a configuration whose own token
                // is null still returns null.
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
        public VideoSourceConfigurationItem(VideoSourceConfiguration conf)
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
                // A configuration with a null or empty Name shows as an empty string, not as its
                // token.
                if (!string.IsNullOrEmpty(_conf.Name))
                {
                    str = _conf.Name;
                }
            }
            else
            {
                // Only the null configuration shows the None word, which is "(None)" with the
                // built-in words.
                str = GlobalSettings.WordCtrl.GetWord(WordId.None);
            }
            return str;
        }
    }
}
