/*
 * Pairs a network interface with one of its unicast addresses and renders the pair as display
 * text; the object only holds the two references passed to its constructor.
 */
namespace ONVIFConfigurationTool.DataClass
{
    #region 参照


    using System.Net.Sockets;
    using System.Net.NetworkInformation;

    #endregion

    public class NICData
    {
        #region メンバ変数

        private NetworkInterface _nic;
        private UnicastIPAddressInformation _ipaddrInfo;

        #endregion

        #region プロパティ

        public NetworkInterface NIC
        {
            get
            {
                return this._nic;
            }
        }

        public UnicastIPAddressInformation IPAddrInfo
        {
            get
            {
                return this._ipaddrInfo;
            }
        }

        #endregion

        #region コンストラクタ

        public NICData(NetworkInterface nic, UnicastIPAddressInformation ipaddrInfo)
        {
            this._nic = nic;
            this._ipaddrInfo = ipaddrInfo;
        }

        #endregion

        #region パブリックメソッド

        public override string ToString()
        {
            return this._ipaddrInfo.Address.ToString() + " (" + this._nic.Name + ")";
        }
        #endregion
    }
}
