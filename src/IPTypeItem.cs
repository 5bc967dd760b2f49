/*
 * Wraps an IPType value for list display; ToString returns the enum member name as the shown text.
 */
using System;
using ONVIF.ONVIF_Schema;

namespace ONVIFConfigurationTool
{
    public class IPTypeItem
    {
        ONVIF.ONVIF_Schema.IPType _iptype;

        public ONVIF.ONVIF_Schema.IPType IPType
        {
            get { return _iptype; }
            set { _iptype = value; }
        }

        public IPTypeItem(ONVIF.ONVIF_Schema.IPType iptype)
        {
            this._iptype = iptype;
        }

        /// <summary>
        /// オブジェクトの文字列を返します
        /// </summary>
        /// <returns>オブジェクトを表す文字列</returns>
        public override string ToString()
        {
            String ret = String.Empty;
            // The enum's own ToString yields the member name, or the number when the value has no
            // named member.
            ret = this._iptype.ToString();
            return ret;
        }
    }
}
