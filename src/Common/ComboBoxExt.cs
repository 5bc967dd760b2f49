namespace ONVIFConfigurationTool.Common
{
    /// <summary>
    /// ComboBoxクラスのカスタマイズクラス
    /// </summary>
    public class ComboBoxExt : System.Windows.Forms.ComboBox
    {
        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ComboBoxExt()
        {
        }

        #endregion
    }
}
