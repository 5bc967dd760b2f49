/*
 * A ListView row describing one device, filled from either a discovery ProbeMatchInfo or a
 * manually entered address, name and model. Both constructors first append four subitems, then
 * UpdateSubItem writes number, host, name and model into subitem indexes 0 to 3. The manual path
 * sets IsManual, leaves ProbeMatchInfo null and uses a new GUID string as the endpoint reference.
 * UpdateProbeMatch can be called again later to refresh a discovered row.
 */
using System;
using System.Windows.Forms;
using ONVIF.Discovery;

namespace ONVIFConfigurationTool
{
    public class DeviceListItem : ListViewItem
    {
        private string _no = string.Empty;
        public string No {
            get { return _no; }
            set { _no = value; }
        }
        private string _viewno = string.Empty;
        public string ViewNo
        {
            get { return _viewno; }
            set
            {
                _viewno = value;
                // Keeps the visible number column in step with the property whenever at least one
                // subitem exists.
                if (this.SubItems.Count > 0)
                {
                    this.SubItems[0].Text = _viewno;
                }
            }
        }
        private string _endpointReference = string.Empty;
        public string EndpointReference
        {
            get { return _endpointReference; }
            set { _endpointReference = value; }
        }
        private string _onvifaccessuri = string.Empty;
        public string ONVIFAccessURI
        {
            get { return _onvifaccessuri; }
            set { _onvifaccessuri = value; }
        }
        private ProbeMatchInfo _pminfo;
        public ProbeMatchInfo ProbeMatchInfo
        {
            get { return _pminfo; }
            set { _pminfo = value; }
        }
        private bool _isManual;
        public bool IsManual
        {
            get { return _isManual; }
            set { _isManual = value; }
        }

        // コンストラクタ
        public DeviceListItem(ProbeMatchInfo pminfo)
        {
            // Subitems must exist before UpdateProbeMatch writes their text, or its guarded update
            // would write nothing.
            CreateSubItem();
            _no = string.Empty;
            _isManual = false;
            // Throws ArgumentNullException when pminfo is null.
            UpdateProbeMatch(pminfo);
        }

        // コンストラクタ
        public DeviceListItem(string IPAddress, string Name, string Model)
        {
            // ManualInformation用のダミー値
            _pminfo = null;
            // A manual entry has no discovery endpoint, so a new GUID string serves as its
            // endpoint reference.
            Guid gid = Guid.NewGuid();
            _endpointReference = gid.ToString();
            CreateSubItem();
            _no = string.Empty;
            Uri uri = null;
            // Null or empty input throws ArgumentOutOfRangeException; non-empty input must parse
            // as an absolute URI, otherwise the Uri constructor throws UriFormatException.
            if (!string.IsNullOrEmpty(IPAddress))
            {
                uri = new Uri(IPAddress);
                _onvifaccessuri = IPAddress;
            }
            else
            {
                throw new ArgumentOutOfRangeException("Invalid ProbeMatch Information");
            }
            string nameValue = Name;
            string modelValue = Model;
            _isManual = true;
            // The row shows only the host part of the URI, while ONVIFAccessURI keeps the full
            // string entered.
            UpdateSubItem(_no, uri.Host, nameValue, modelValue);
        }

        // ProbeMatchInformation 情報でアイテムを更新
        public void UpdateProbeMatch(ProbeMatchInfo pminfo)
        {
            if (pminfo == null)
            {
                throw new ArgumentNullException();
            }
            _pminfo = pminfo;
            _endpointReference = pminfo.Endpoint;
            // When no access URI is found, the previous _onvifaccessuri is kept and the host
            // column is cleared.
            Uri uri = pminfo.GetONVIFAccessURI();
            if (uri != null)
            {
                _onvifaccessuri = uri.AbsoluteUri;
            }
            string nameValue = pminfo.GetNameFromScopes();
            string modelValue = pminfo.GetHardwareFromScopes();
            // Passes _viewno rather than _no, so a display number assigned earlier survives a
            // refresh.
            UpdateSubItem(_viewno, uri != null ? uri.Host : string.Empty, nameValue, modelValue);
        }
        // アイテム
        private void CreateSubItem()
        {
            ListViewSubItem no = new ListViewSubItem();
            ListViewSubItem ip = new ListViewSubItem();
            ListViewSubItem service = new ListViewSubItem();
            ListViewSubItem model = new ListViewSubItem();
            this.SubItems.Add(no);
            this.SubItems.Add(ip);
            this.SubItems.Add(service);
            this.SubItems.Add(model);
        }
        private void UpdateSubItem(string No, string IPAddress, string Name, string Model)
        {
            // Writing indexes 0 to 3 needs more than three subitems; with fewer the update is
            // skipped silently.
            if (this.SubItems.Count > 3)
            {
                this.SubItems[0].Text = No;
                this.SubItems[1].Text = IPAddress;
                this.SubItems[2].Text = Name;
                this.SubItems[3].Text = Model;
            }
        }
    }
}
