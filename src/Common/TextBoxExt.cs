namespace ONVIFConfigurationTool.Common
{
    /// <summary>
    /// TextBoxExtクラスのカスタマイズクラス
    /// </summary>
    public class TextBoxExt : System.Windows.Forms.TextBox
    {
        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public TextBoxExt()
        {
        }
        #endregion
    }
}
