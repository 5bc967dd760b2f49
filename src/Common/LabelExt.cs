namespace ONVIFConfigurationTool.Common
{
    /// <summary>
    /// Labelクラスのカスタマイズクラス
    /// </summary>
    public class LabelExt : System.Windows.Forms.Label
    {
        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public LabelExt()
        {
        }

        #endregion
    }
}
