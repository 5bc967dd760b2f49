/*
 * Wraps an H264Profile value so a list control can show it, with ToString supplying the enum name
 * as the display text.
 */
using System;
using ONVIF.ONVIF_Schema;

namespace ONVIFConfigurationTool
{
    public class H264ProfileItem
    {
        /// <summary>
        /// Defaults to High, although the only constructor always overwrites it.
        /// </summary>
        H264Profile _h264profile = H264Profile.High;

        public H264Profile H264profile
        {
            get { return _h264profile; }
            set { _h264profile = value; }
        }

        public H264ProfileItem(H264Profile h264profile)
        {
            this._h264profile = h264profile;
        }

        /// <summary>
        /// オブジェクトの文字列を返します
        /// </summary>
        /// <returns>オブジェクトを表す文字列</returns>
        public override string ToString()
        {
            String ret = String.Empty;
            // Example: H264Profile.Main displays as "Main".
            ret = _h264profile.ToString();
            return ret;
        }
    }
}
