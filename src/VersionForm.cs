using ONVIFConfigurationTool.Common;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// Help > Version: shows the tool's name and the program's version.
    /// </summary>
    public partial class VersionForm : CommonForm
    {
        public VersionForm()
        {
            InitializeComponent();
            InitMyComponent();
        }

        private void InitMyComponent()
        {
            InitWord();
        }

        private void InitWord()
        {
            Text = TextFormatMgr.GetWord(WordId.Form_Version);
            labelExt_ToolName.Text = TextFormatMgr.GetWord(WordId.ToolName);
            // The version is the program assembly's version.
            labelExt_Version.Text = TextFormatMgr.GetSepWord(WordId.Version, typeof(VersionForm).Assembly.GetName().Version.ToString());
            button_OK.Text = TextFormatMgr.GetWord(WordId.Button_OK);
        }
    }
}
