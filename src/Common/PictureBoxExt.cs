namespace ONVIFConfigurationTool.Common
{
    /// <summary>
    /// PictureBoxクラスのカスタマイズクラス
    /// </summary>
    public class PictureBoxExt : System.Windows.Forms.PictureBox
    {
        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public PictureBoxExt()
        {
        }

        #endregion
    }
}
