/*
 * Runs a fixed series of ONVIF queries against one device on a background thread, gathers the
 * answers into a ReportInfo and writes it as XML to a chosen file, while a small dialog shows
 * progress. The caller must set DeviceInfo, Binding and ReportFileName before showing the form,
 * because the Shown event starts the worker at once. The worker goes through the device, Media,
 * Media2, PTZ, recording, search, replay and event services in that order, and skips any service
 * other than the device service whose address is empty. Each successful call raises WSProcEvent
 * with a step number, and the handler moves the label and bar on the UI thread. The Cancel button
 * or closing the form sets a shared flag, which is checked before every call, and aborts the
 * thread; at the end the worker shows an error box if the run failed and then closes the form.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using ONVIFConfigurationTool.Common;
using ONVIF;
using ONVIF.DeviceService;
using ONVIF.MediaService;
using ONVIF.Media2Service;
using ONVIF.PTZ;
using ONVIF.RecordingService;
using ONVIF.SearchService;
using ONVIF.ReplayService;
using ONVIF.EventService;
using ONVIF_WSLIB.ONVIF;
using ONVIF.ONVIF_Schema;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// Progress dialog that owns the report worker thread. One instance gathers one report, because
    /// _report is created once in the constructor and is filled in place.
    /// </summary>
    public class Proc_GetReportForm : CommonForm
    {
        /// <summary>
        /// Carries a step number between 0 and MAXCOMMANDNUM. The worker raises it from its own
        /// thread, so any handler that touches controls has to marshal to the UI thread, as
        /// UpdateProgress does.
        /// </summary>
        public delegate void WSProcEventHandler(int num);
        public event WSProcEventHandler WSProcEvent;
        /// <summary>
        /// Copied into ReportInfo.ReportVersion in InitMyComponent, so it ends up in every saved
        /// XML file.
        /// </summary>
        public const string REPORT_VERSION = "1.0";

        /// <summary>
        /// Number of progress steps. It is the bar's Maximum and the denominator in the status
        /// label, and the worker's section offsets (21, 40, 43, 45, 46, 47) are laid out so that
        /// the event call lands exactly on it.
        /// </summary>
        public const int MAXCOMMANDNUM = 47;

        /// <summary>
        /// Set by CancelGetReport on the UI thread and read by the worker before each web-service
        /// call, so cancelling takes effect at the next call boundary rather than in the middle of
        /// a request.
        /// </summary>
        private bool _isCanceled;
        private Thread _workthread;
        /// <summary>
        /// Filled field by field by the worker. A call that fails leaves its field at whatever
        /// ReportInfo's constructor gave it, so a saved report can be partial.
        /// </summary>
        private ReportInfo _report;
        private DeviceInfo _deviceinfo;
        private ONVIFBinding _binding;

        private System.ComponentModel.IContainer components = null;
        private LabelExt labelExt_Count;
        private ProgressBar progressBar1;
        private Button button_Cancel;

        private string _reportfilename = String.Empty;

        /// <summary>
        /// Last step number shown in the label. It starts at 1, so before the worker reports
        /// anything the label reads "1 / 47".
        /// </summary>
        private int _commandnum = 1;

        /// <summary>
        /// Path of the XML file. It must be non-empty before the form is shown, or StartGetReport
        /// throws. The file is opened with FileMode.Create only after all queries finish.
        /// </summary>
        public string ReportFileName
        {
            get{ return _reportfilename; }
            set{ _reportfilename = value; }
        }

        /// <summary>
        /// Read-only view of the collected data. It is complete only after the worker has finished
        /// and the form has closed.
        /// </summary>
        public ReportInfo Report{get{ return _report; }}

        public DeviceInfo DeviceInfo
        {
            get{ return _deviceinfo; }
            set{ _deviceinfo = value; }
        }

        /// <summary>
        /// The same binding object is handed to every service client. The event section changes its
        /// MessageVersion, so the object the caller passed in is modified by a run.
        /// </summary>
        public ONVIFBinding Binding
        {
            get { return _binding; }
            set { _binding = value; }
        }

        /// <summary>
        /// Raises WSProcEvent on whatever thread calls it, which in practice is the worker. The
        /// copy of the event is not taken first, so a handler removed between the null check and
        /// the call is not guarded against.
        /// </summary>
        private void OnWSProcEvent(int num)
        {
            if (WSProcEvent != null)
            {
                WSProcEvent(num);
            }
        }

        /// <summary>
        /// The button's DialogResult is Cancel, so on a modal dialog the click also closes the
        /// form, and FormClosed calls CancelGetReport a second time. The second call only sets the
        /// flag again and retries Abort inside its try.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            CancelGetReport();
        }

        /// <summary>
        /// Starting here rather than in the constructor means the dialog is already visible when
        /// the first progress update is marshalled to it.
        /// </summary>
        private void Proc_GetReportForm_Shown(object sender, EventArgs e)
        {
            StartGetReport();
        }

        /// <summary>
        /// Closing by any route, including the worker's own Close at the end, runs CancelGetReport,
        /// so the flag is set and Abort is attempted whenever the form goes away.
        /// </summary>
        private void Proc_GetReportForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            CancelGetReport();
        }
        #region Class Para
        #region Constructor, Loadform Action, FormClosed Action
        /// <summary>
        /// InitializeComponent must run first, because InitMyComponent writes to the label, the bar
        /// and the button it creates.
        /// </summary>
        public Proc_GetReportForm()
        {
            InitializeComponent();
            InitMyComponent();
        }

        private void InitMyComponent()
        {
            // A fresh ReportInfo per form. Nothing else assigns _report, so reusing the form would
            // add to the same object.
            this._report = new ReportInfo();
            this._report.ReportVersion = REPORT_VERSION;
            this._reportfilename = string.Empty;
            this._isCanceled = false;
            this._workthread = null;
            this._deviceinfo = null;
            // Replaces the designer's placeholder texts ("Getting Report", "Status : XX / 62",
            // "Cancel") with localized words and the real step count.
            this.InitWord();
            this.progressBar1.Minimum = 0;
            this.progressBar1.Value = 0;
            // A Maximum of 47 equals the last step number reported. UpdateProgress clamps anything
            // above it, so the bar never receives a value it would reject.
            this.progressBar1.Maximum = MAXCOMMANDNUM;
            // The form subscribes to its own event. This is the only link from the worker's step
            // numbers to the controls.
            this.WSProcEvent += this.Proc_GetReportForm_WSProcEvent;
        }

        /// <summary>
        /// Builds the localized status word followed by "n / 47". For example, after the Media
        /// profiles call in a fully successful run, _commandnum is 24 and the text ends in "24 /
        /// 47".
        /// </summary>
        private string GetStatusLabelString()
        {
            string ret = string.Empty;
            ret = TextFormatMgr.GetLabelWord(WordId.Status) + this._commandnum.ToString() + " / " + MAXCOMMANDNUM.ToString();
            return ret;
        }

        private void InitWord()
        {
            this.Text = TextFormatMgr.GetWord(WordId.Form_CancelReport);
            this.labelExt_Count.Text = GetStatusLabelString();
            this.button_Cancel.Text = TextFormatMgr.GetWord(WordId.Button_Cancel);
        }

        #endregion
        #region About GetReportThread

        /// <summary>
        /// Checks that the device service address, report path and binding are present, then starts
        /// the worker. A missing value throws ArgumentNullException from the Shown handler before
        /// any thread exists. IsBackground lets the process exit even if a web-service call is
        /// still blocking.
        /// </summary>
        private void StartGetReport()
        {
            if (this._deviceinfo == null || String.IsNullOrEmpty(this._deviceinfo.DeviceServiceURI) || String.IsNullOrEmpty(this._reportfilename) || this._binding == null)
            {
                throw new ArgumentNullException();
            }

            this._workthread = new Thread(new ThreadStart(this.GetReportThread));
            this._workthread.IsBackground = true;
            this._workthread.Start();
        }

        /// <summary>
        /// Runs on the worker thread. It queries each service in a fixed order, records each answer
        /// in _report, reports a step number after each success, writes the XML file unless an
        /// exception reached the outer catch, and finally shows any error and closes the form
        /// through the UI thread.
        /// </summary>
        private void GetReportThread()
        {
            if (this._deviceinfo == null || String.IsNullOrEmpty(this._deviceinfo.DeviceServiceURI) || String.IsNullOrEmpty(this._reportfilename) || this._binding == null)
            {
                throw new ArgumentNullException();
            }
            // Step counter. Each section sets it to a fixed start, so a failed call in one section
            // cannot shift the numbers of later sections.
            int commnum = 0;

            // Receives the extra XML elements that GetEndpointReference returns through its out
            // parameter.
            XmlElement[] xel = null;
            // Set only by the outer catch. It decides both whether the file is written and whether
            // an error box appears.
            bool isFailed = false;
            bool isAuthError = false;
            try
            {
                // Reports step 0 and advances the counter to 1. With all 20 device calls
                // succeeding, they report 1 through 20.
                this.OnWSProcEvent(commnum++);

                String deviceServiceURI = this._deviceinfo.DeviceServiceURI;
                String mediaServiceURI = this._deviceinfo.MediaServiceURI;
                String ptzServiceURI = this._deviceinfo.PTZServiceURI;
                String recordingServiceURI = this._deviceinfo.RecordingServiceURI;
                String searchServiceURI = this._deviceinfo.SearchServiceURI;
                String replayServiceURI = this._deviceinfo.ReplayServiceURI;
                String EventServiceURI = this._deviceinfo.EventServiceURI;
                // The device client is always created. Every other client is created only when its
                // address is non-empty, and if its constructor throws it stays null and that whole
                // section is skipped.
                DeviceClient devClient = new DeviceClient(this._binding, new System.ServiceModel.EndpointAddress(deviceServiceURI));
                MediaClient mediaClient = null;
                Media2Client media2Client = null;
                PTZClient ptzClient = null;
                RecordingPortClient recordingClient = null;
                SearchPortClient searchClient = null;
                ReplayPortClient replayClient = null;
                EventPortTypeClient eventClient = null;

                #region Get Commands
                #region Device
                // Each query follows the same pattern: it is skipped when cancelled, and its own
                // catch hands the error to ExceptionMgr, so a device that does not support one
                // call still lets the later calls run. Only an exception that escapes a per-call
                // catch reaches the outer catch and marks the run as failed.
                if (!this._isCanceled)
                {
                    try
                    {
                        _report.WsdlUrl = devClient.GetWsdlUrl();
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }

                if (!this._isCanceled)
                {
                    try
                    {
                        _report.ServiceList = devClient.GetServices(true);
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }

                if (!this._isCanceled)
                {
                    try
                    {
                        // A single-element array holding CapabilityCategory.All asks for every
                        // capability category in one request.
                        var cClist = new CapabilityCategory[1];
                        cClist[0] = CapabilityCategory.All;
                        _report.Capabilities = devClient.GetCapabilities(cClist);
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }

                if (!this._isCanceled)
                {
                    try
                    {
                        _report.HostnameInformation = devClient.GetHostname();
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }

                if (!this._isCanceled)
                {
                    try
                    {
                        _report.DNSInformation = devClient.GetDNS();
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }

                if (!this._isCanceled)
                {
                    try
                    {
                        _report.NTPInformation = devClient.GetNTP();
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }

                if (!this._isCanceled)
                {
                    try
                    {
                        _report.DynamicDNSInformation = devClient.GetDynamicDNS();
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }

                if (!this._isCanceled)
                {
                    try
                    {
                        _report.NetworkInterfaceList = devClient.GetNetworkInterfaces();
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }

                if (!this._isCanceled)
                {
                    try
                    {
                        _report.NetworkProtocolList = devClient.GetNetworkProtocols();
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }

                if (!this._isCanceled)
                {
                    try
                    {
                        _report.NetworkGateway = devClient.GetNetworkDefaultGateway();
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }

                if (!this._isCanceled)
                {
                    try
                    {
                        _report.NetworkZeroConfiguration = devClient.GetZeroConfiguration();
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }

                if (!this._isCanceled)
                {
                    try
                    {
                        _report.Dot11Capabilities = devClient.GetDot11Capabilities(null);
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }

                if (!this._isCanceled)
                {
                    try
                    {
                        string ma;
                        string mod;
                        string fw;
                        string ser;
                        string hw;
                        // GetDeviceInformation returns the manufacturer and passes model,
                        // firmware, serial number and hardware id back through out parameters. All
                        // five are copied only after the call returns without throwing.
                        ma = devClient.GetDeviceInformation(out mod, out fw, out ser, out hw);
                        _report.Manufacturer = ma;
                        _report.Model = mod;
                        _report.FirmwareVersion = fw;
                        _report.SerialNumber = ser;
                        _report.HardwareId = hw;
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }

                if (!this._isCanceled)
                {
                    try
                    {
                        _report.SystemDateTime = devClient.GetSystemDateAndTime();
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }

                if (!this._isCanceled)
                {
                    try
                    {
                        _report.ScopeList = devClient.GetScopes();
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }


                if (!this._isCanceled)
                {
                    try
                    {
                        _report.DiscoveryMode = devClient.GetDiscoveryMode();
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }


                if (!this._isCanceled)
                {
                    try
                    {
                        _report.CertificateList = devClient.GetCertificates();
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }


                if (!this._isCanceled)
                {
                    try
                    {
                        _report.CertificateStatusList = devClient.GetCertificatesStatus();
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }

                if (!this._isCanceled)
                {
                    try
                    {
                        // The endpoint address is stored in the report. The accompanying XML
                        // elements land in xel.
                        _report.EndpointReference = devClient.GetEndpointReference(out xel);
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }

                if (!this._isCanceled)
                {
                    try
                    {
                        _report.RelayOutputList = devClient.GetRelayOutputs();
                        this.OnWSProcEvent(commnum++);
                    }
                    catch (Exception ex)
                    {
                        ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                    }
                }

                #endregion
                #region Media

                // Fixed start of the Media section. Its 11 calls report 21 through 31 when all
                // succeed, and Media2 continues from wherever Media stopped.
                commnum = 21;
                // Both media clients are built inside one try. If the Media address is empty, or
                // the MediaClient constructor throws, the Media2 client is never created and its
                // section is skipped too.
                if (!String.IsNullOrEmpty(mediaServiceURI))
                {
                    try
                    {
                        mediaClient = new MediaClient(this._binding, new System.ServiceModel.EndpointAddress(mediaServiceURI));
                        // The Media2 client uses the Media2 address, or the media address when the
                        // device lists none. A device without Media2 simply fails each Media2 call,
                        // and those failures are caught per call.
                        media2Client = new Media2Client(this._binding, new System.ServiceModel.EndpointAddress(this._deviceinfo.Media2ServiceURI));
                    }
                    catch
                    {
                    }
                }

                // The Media calls run only if the client was constructed. An unreachable device is
                // not caught here, but on each call.
                if (mediaClient != null)
                {

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.VideoSourceList = mediaClient.GetVideoSources();
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.AudioOutputList = mediaClient.GetAudioOutputs();
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.AudioSourceList = mediaClient.GetAudioSources();
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    // ProfileList is used again in the PTZ section to pick a profile token for
                    // GetPresets. If this call fails, the preset query is skipped.
                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.ProfileList = mediaClient.GetProfiles();
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.VideoSourceConfigurationList = mediaClient.GetVideoSourceConfigurations();
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.VideoEncoderConfigurationList = mediaClient.GetVideoEncoderConfigurations();
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.AudioSourceConfigurationList = mediaClient.GetAudioSourceConfigurations();
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.AudioEncoderConfigurationList = mediaClient.GetAudioEncoderConfigurations();
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.AudioOutputConfigurationList = mediaClient.GetAudioOutputConfigurations();
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.AudioDecoderConfigurationList = mediaClient.GetAudioDecoderConfigurations();
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.MetadataConfigurationList = mediaClient.GetMetadataConfigurations();
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }
                }
                // Media2 numbering continues from the Media counter. With all 11 Media calls
                // succeeding, its 8 calls report 32 through 39. If some Media calls failed, these
                // numbers come out lower, and the PTZ section resets the counter to 40 regardless.
                if(media2Client != null)
                {
                    if (!this._isCanceled)
                    {
                        try
                        {
                            // Passes null for the first argument and a one-element type filter of
                            // "All" to request every profile.
                            string[] type = { "All" };
                            _report.ProfileList2 = media2Client.GetProfiles(null, type);
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            // Each Media2 configuration query passes null for both arguments, and
                            // the result is stored in the "2" variant of the report field so Media
                            // and Media2 answers sit side by side.
                            _report.VideoSourceConfigurationList2 = media2Client.GetVideoSourceConfigurations(null, null);
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.VideoEncoderConfigurationList2 = media2Client.GetVideoEncoderConfigurations(null, null);
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.AudioSourceConfigurationList2 = media2Client.GetAudioSourceConfigurations(null, null);
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.AudioEncoderConfigurationList2 = media2Client.GetAudioEncoderConfigurations(null, null);
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.AudioOutputConfigurationList2 = media2Client.GetAudioOutputConfigurations(null, null);
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.AudioDecoderConfigurationList2 = media2Client.GetAudioDecoderConfigurations(null, null);
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.MetadataConfigurationList2 = media2Client.GetMetadataConfigurations(null, null);
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }
                }

                #endregion
                #region PTZ

                // Fixed start of the PTZ section. Its three steps report 40, 41 and 42.
                commnum = 40;
                if (!String.IsNullOrEmpty(ptzServiceURI))
                {
                    try
                    {
                        ptzClient = new PTZClient(this._binding, new System.ServiceModel.EndpointAddress(ptzServiceURI));
                    }
                    catch
                    {
                    }
                }
                if (ptzClient != null)
                {

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.PTZNodeList = ptzClient.GetNodes();
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.PTZConfigurationList = ptzClient.GetConfigurations();
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    // An empty token means no usable profile. This happens when the Media profile
                    // list is missing or empty, or when no profile has a PTZ configuration.
                    String ptzprofile_token = string.Empty;

                    if (_report.ProfileList != null && _report.ProfileList.Length > 0)
                    {
                        // The first profile with a PTZConfiguration wins. For example, with
                        // profiles A (no PTZ) and B (PTZ), presets are read for B.
                        foreach (Profile prof in _report.ProfileList)
                        {
                            if (prof.PTZConfiguration != null)
                            {
                                ptzprofile_token = prof.token;
                                break;
                            }
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            // When no token was found the preset query is skipped, but the step
                            // below is still reported, so the count reaches 42 either way.
                            if (!String.IsNullOrEmpty(ptzprofile_token))
                            {
                                _report.PTZPresetList = ptzClient.GetPresets(ptzprofile_token);
                            }
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }
                }

                #endregion
                #region RECORDING

                // Fixed start of the recording section. Its two calls report 43 and 44.
                commnum = 43;
                if (!String.IsNullOrEmpty(recordingServiceURI))
                {
                    try
                    {
                        recordingClient = new RecordingPortClient(this._binding, new System.ServiceModel.EndpointAddress(recordingServiceURI));
                    }
                    catch
                    {
                    }
                }
                if (recordingClient != null)
                {

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.GetRecordingsResponseItemList = recordingClient.GetRecordings();
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.GetRecordingJobsResponseItemList = recordingClient.GetRecordingJobs();
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                }

                #endregion
                #region SEARCH

                // Fixed start of the search section. Its single call reports 45.
                commnum = 45;
                if (!String.IsNullOrEmpty(searchServiceURI))
                {
                    try
                    {
                        searchClient = new SearchPortClient(this._binding, new System.ServiceModel.EndpointAddress(searchServiceURI));
                    }
                    catch
                    {
                    }
                }

                if (searchClient != null)
                {
                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.RecordingSummary = searchClient.GetRecordingSummary();
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                }

                #endregion
                #region REPLAY

                // Fixed start of the replay section. Its single call reports 46.
                commnum = 46;
                if (!String.IsNullOrEmpty(replayServiceURI))
                {
                    try
                    {
                        replayClient = new ReplayPortClient(this._binding, new System.ServiceModel.EndpointAddress(replayServiceURI));
                    }
                    catch
                    {
                    }
                }

                if (replayClient != null)
                {
                    if (!this._isCanceled)
                    {
                        try
                        {
                            _report.ReplayConfiguration = replayClient.GetReplayConfiguration();
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }

                }
                
                #endregion
                #region EVENT

                // The event section starts at 47 (MAXCOMMANDNUM), so its single call fills the bar
                // and the label reads "47 / 47".
                commnum = Proc_GetReportForm.MAXCOMMANDNUM;
                if (!String.IsNullOrEmpty(EventServiceURI))
                {
                    try
                    {
                        // The event client is created with SOAP 1.2 and WS-Addressing 1.0. This
                        // assignment changes the binding object shared with the other clients and
                        // held by the caller, and it is made after all the other clients have been
                        // constructed.
                        this._binding.MessageVersion = System.ServiceModel.Channels.MessageVersion.Soap12WSAddressing10;
                        eventClient = new EventPortTypeClient(this._binding, new System.ServiceModel.EndpointAddress(EventServiceURI));
                    }
                    catch
                    {
                    }
                }

                if (eventClient != null)
                {
                    if (!this._isCanceled)
                    {
                        try
                        {
                            // An empty GetEventProperties request asks for the device's event
                            // topic set and related properties.
                            _report.EventProperties = eventClient.GetEventProperties(new GetEventProperties());
                            this.OnWSProcEvent(commnum++);
                        }
                        catch (Exception ex)
                        {
                            ExceptionMgr.ChkWSExceptionWithNoLog(ex, false);
                        }
                    }
                }


                #endregion
                #endregion
                commnum = MAXCOMMANDNUM + 1;


            }
            catch(Exception ex)
            {
                // The log is written here only, for exceptions that escaped the per-call handling.
                // An AuthException is singled out so the user can be shown an authentication
                // message instead of the general one.
                ExceptionMgr.WriteLogWSException(ex);
                if (ex is AuthException)
                {
                    isAuthError = true;
                }
                isFailed = true;
            }
            // Reported whether or not the run failed, so the bar shows full just before the form
            // closes.
            this.OnWSProcEvent(MAXCOMMANDNUM);

            // The file is written only when the outer catch was not entered. A run where
            // individual calls failed but were handled still saves whatever was collected.
            if (!isFailed)
            {
                try
                {
                    // XmlSerializer writes the public read/write members of ReportInfo. Any error
                    // while creating the serializer or writing the file is swallowed, and no
                    // message is shown for it.
                    XmlSerializer serializer = new XmlSerializer(typeof(ReportInfo));

                    // FileMode.Create overwrites a file the save dialog let the user confirm.
                    using (FileStream fs = new FileStream(this._reportfilename, FileMode.Create))
                    {
                        serializer.Serialize(fs, this._report);
                        fs.Close();
                    }
                }
                catch
                {
                }
            }
            // Builds the closing step to run on the UI thread. On failure it shows box 13 for an
            // authentication error or box 07 otherwise, and it closes the form in every case.
            MethodInvoker mi = () =>
            {
                if (isFailed)
                {
                    if (isAuthError)
                    {
                        MSGBoxCtrl.ShowMessageBox13();
                    }
                    else
                    {
                        MSGBoxCtrl.ShowMessageBox07();
                    }
                }
                // Close raises FormClosed, whose handler calls CancelGetReport. That sets the
                // cancel flag and calls Abort on this worker thread after the file has been
                // written.
                Close();
            };
            if (this.InvokeRequired)
            {
                this.Invoke(mi); // 他スレッドのUI描画を行います
            }
            else
            {
                mi.Invoke();
            }
        }

        /// <summary>
        /// Stores the step, rebuilds the label and sets the bar. It runs directly when already on
        /// the UI thread and otherwise through the blocking Invoke, so the worker waits until the
        /// controls are updated.
        /// </summary>
        private void UpdateProgress(int num)
        {
            MethodInvoker mi = () =>
            {
                this._commandnum = num;
                this.labelExt_Count.Text = GetStatusLabelString();
                int val = num;
                // ProgressBar.Value throws when given a value outside Minimum..Maximum, so the
                // value is clamped. For example, a step of 48 shows as 47 and a negative step as
                // 0, while the label still shows the raw number.
                if (val <= this.progressBar1.Minimum)
                {
                    val = this.progressBar1.Minimum;
                }
                else if (val >= this.progressBar1.Maximum)
                {
                    val = this.progressBar1.Maximum;
                }
                this.progressBar1.Value = val;
            };
            if (this.InvokeRequired)
            {
                this.Invoke(mi); // 他スレッドのUI描画を行います
            }
            else
            {
                mi.Invoke();
            }
        }

        /// <summary>
        /// The event handler is a thin bridge, so all thread marshalling lives in UpdateProgress.
        /// </summary>
        private void Proc_GetReportForm_WSProcEvent(int num)
        {
            this.UpdateProgress(num);
        }

        /// <summary>
        /// Sets the flag first, so the worker stops before its next call even if Abort fails. Any
        /// exception from Abort is swallowed, including the PlatformNotSupportedException raised on
        /// .NET Core and later, and in that case only the flag stops the work.
        /// </summary>
        private  void CancelGetReport()
        {
            try
            {
                this._isCanceled = true;
                if (this._workthread != null)
                {
                    this._workthread.Abort();
                }
            }
            catch
            {
            }
        }


        #endregion
        #endregion

        #region Designer
        /// <summary>
        /// Disposes designer components when disposing is true. The worker thread and the service
        /// clients are not part of components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The label, form title and button texts set here are placeholders that
        /// InitWord overwrites in the constructor. The Cancel button's DialogResult makes a click
        /// also close a modal dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelExt_Count = new LabelExt();
            this.progressBar1 = new ProgressBar();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            // 
            // labelExt_Count
            // 
            this.labelExt_Count.AutoSize = true;
            this.labelExt_Count.Location = new Point(17, 20);
            this.labelExt_Count.Name = "labelExt_Count";
            this.labelExt_Count.Size = new Size(88, 12);
            this.labelExt_Count.TabIndex = 0;
            this.labelExt_Count.Text = "Status : XX / 62";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(19, 48);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(500, 23);
            this.progressBar1.TabIndex = 1;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new Point(231, 86);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(75, 23);
            this.button_Cancel.TabIndex = 0;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            // 
            // Proc_GetReportForm
            // 
            this.ClientSize = new Size(532, 121);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labelExt_Count);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Proc_GetReportForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Getting Report";
            this.Shown += new EventHandler(this.Proc_GetReportForm_Shown);
            this.FormClosed += new FormClosedEventHandler(this.Proc_GetReportForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
