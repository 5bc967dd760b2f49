namespace ONVIFConfigurationTool.Common
{
    /// <summary>
    /// Base class of every form of the tool.
    /// </summary>
    public class CommonForm : System.Windows.Forms.Form
    {
        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CommonForm()
        {
        }

        #endregion
    }
}
