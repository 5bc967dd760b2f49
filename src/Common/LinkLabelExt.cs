namespace ONVIFConfigurationTool.Common
{
    #region 参照

    using System.Windows.Forms;
    using System.Runtime.Serialization.Json;
    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// LinkLabelクラスのカスタマイズクラス
    /// </summary>
    public class LinkLabelExt : System.Windows.Forms.LinkLabel
    {
        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public LinkLabelExt()
        {
        }

        #endregion
    }
}
