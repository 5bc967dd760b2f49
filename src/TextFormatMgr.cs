using ONVIF.ONVIF_Schema;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// Composes the texts the screens show from the words of GlobalSettings.WordCtrl.
    /// </summary>
    public static class TextFormatMgr
    {
        /// <summary>
        /// Separator between a word and its value, e.g. "Model : value".
        /// </summary>
        private const string SEPARATOR = " : ";

        /// <summary>
        /// The plain word, e.g. "Cancel".
        /// </summary>
        public static string GetWord(WordId id)
        {
            return GlobalSettings.WordCtrl.GetWord(id);
        }

        /// <summary>
        /// The word as a label, e.g. "Model : ". Callers may append a value directly.
        /// </summary>
        public static string GetLabelWord(WordId id)
        {
            return GetWord(id) + SEPARATOR;
        }

        /// <summary>
        /// The word and its value, e.g. "Quality : 5"; a null value gives "Quality : ", which
        /// still differs from the plain word.
        /// </summary>
        public static string GetSepWord(WordId id, string value)
        {
            return GetWord(id) + SEPARATOR + value;
        }

        /// <summary>
        /// The word of a button or menu that opens a window, e.g. "Edit...".
        /// </summary>
        public static string GetOpenWindowWord(WordId id)
        {
            return GetWord(id) + "...";
        }

        /// <summary>
        /// A Media resolution as "W x H"; empty for null.
        /// </summary>
        public static string GetResolutionWord(VideoResolution resolution)
        {
            return (resolution == null) ? string.Empty : resolution.Width + " x " + resolution.Height;
        }

        /// <summary>
        /// A Media2 resolution as "W x H"; empty for null.
        /// </summary>
        public static string GetResolutionWord(VideoResolution2 resolution)
        {
            return (resolution == null) ? string.Empty : resolution.Width + " x " + resolution.Height;
        }

        /// <summary>
        /// A rectangle as "(x, y) W x H"; empty for null.
        /// </summary>
        public static string GetIntRectangleWord(IntRectangle rect)
        {
            return (rect == null) ? string.Empty : "(" + rect.x + ", " + rect.y + ") " + rect.width + " x " + rect.height;
        }
    }
}
