using System.Drawing;
using System.IO;

namespace ONVIFConfigurationTool.Properties
{
    /// <summary>
    /// The program's embedded resources.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Manifest name of the embedded icon (LogicalName in the project file).
        /// </summary>
        private const string ICON_RESOURCE = "ONVIFConfigurationTool.Properties.ONVIF.ico";

        /// <summary>
        /// The main window's icon.
        /// </summary>
        internal static Icon ONVIF
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream(ICON_RESOURCE))
                {
                    return new Icon(stream);
                }
            }
        }
    }
}
