using System;
using ONVIF.ONVIF_Schema;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// A list item that wraps a video resolution (Media VideoResolution or Media2
    /// VideoResolution2) so a combo box shows it as "W x H".
    /// </summary>
    public class VideoResolutionItem
    {
        VideoResolution _resolution;
        VideoResolution2 _resolution2;

        /// <summary>
        /// Media resolution (null when the item holds a VideoResolution2).
        /// </summary>
        public VideoResolution Resolution
        {
            get { return _resolution; }
        }

        /// <summary>
        /// Media2 resolution (null when the item holds a VideoResolution).
        /// </summary>
        public VideoResolution2 Resolution2
        {
            get { return _resolution2; }
        }

        public VideoResolutionItem(VideoResolution resolution)
        {
            this._resolution = resolution;
        }

        public VideoResolutionItem(VideoResolution2 resolution2)
        {
            this._resolution2 = resolution2;
        }

        /// <summary>
        /// オブジェクトの文字列を返します
        /// </summary>
        /// <returns>オブジェクトを表す文字列</returns>
        public override string ToString()
        {
            String ret = (_resolution2 != null)
                ? TextFormatMgr.GetResolutionWord(_resolution2)
                : TextFormatMgr.GetResolutionWord(_resolution);
            return ret;
        }
    }
}
