/*
 * Keeps what the tool has learned about one ONVIF device: the address of each service, flags for
 * PTZ and audio support, identity strings, and arrays of profiles, sources, configurations and
 * their options. The constructor stores only the device service address, and every other member
 * starts as an empty string, null or false until its setter is used. UpdateCapabilities derives
 * the other service addresses and the support flags. It reads ServiceList when that is set and
 * Capabilities only when it is null, so one of them must be assigned before that call.
 * Media2ServiceURI falls back to the Media address whenever no Media2 entry was found.
 */
using ONVIF;
using ONVIF.DeviceService;
using ONVIF.ONVIF_Schema;
using System;
using System.Security.Policy;
using ONVIF.EventService;
using ONVIF.Media2Service;
using ONVIF.MediaService;
using System.ServiceModel.Channels;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// A plain state holder. Apart from the Media2ServiceURI fallback and UpdateCapabilities, every
    /// property reads and writes its backing field directly with no checks, so assigning a value
    /// never refreshes any dependent member.
    /// </summary>
    public class DeviceInfo
    {
        /// <summary>
        /// Held only for callers; no method here reads it, and it stays null until assigned through
        /// SelectedItem.
        /// </summary>
        DeviceListItem _selectedItem = null;

        /// <summary>
        /// Empty until UpdateCapabilities finds a PTZ entry, either the ver20 ptz namespace in
        /// ServiceList or Capabilities.PTZ, so an empty value means no PTZ address is known yet.
        /// The public setter also lets other code overwrite it directly.
        /// </summary>
        string _PTZServiceURI = string.Empty;
        public string PTZServiceURI
        {
            get { return _PTZServiceURI; }
            set { _PTZServiceURI = value; }
        }

        string _MediaServiceURI = string.Empty;
        public string MediaServiceURI
        {
            get { return _MediaServiceURI; }
            set { _MediaServiceURI = value; }
        }

        // Empty when the device lists no Media2 service; Media2 calls then go to the Media address.
        string _Media2ServiceURI = string.Empty;
        /// <summary>
        /// Read-only. _Media2ServiceURI is set only by the ServiceList branch of
        /// UpdateCapabilities, never by the Capabilities branch. Example: with ServiceList null and
        /// Capabilities.Media.XAddr equal to M, this returns M. With a ver20 media entry at N in
        /// ServiceList, it returns N whatever the Media address is.
        /// </summary>
        public string Media2ServiceURI
        {
            get { return string.IsNullOrEmpty(_Media2ServiceURI) ? _MediaServiceURI : _Media2ServiceURI; }
        }

        /// <summary>
        /// Set by the constructor and never touched by UpdateCapabilities, so it keeps the address
        /// the object was created with unless the setter replaces it.
        /// </summary>
        string _DeviceServiceURI = string.Empty;
        public string DeviceServiceURI
        {
            get { return _DeviceServiceURI; }
            set { _DeviceServiceURI = value; }
        }

        /// <summary>
        /// This field and the imaging, recording, search and replay addresses below follow the same
        /// rule. UpdateCapabilities overwrites a field only when it finds a matching entry, so an
        /// address found in an earlier call survives a later call whose source lacks it.
        /// </summary>
        string _EventServiceURI = string.Empty;
        public string EventServiceURI
        {
            get { return _EventServiceURI; }
            set { _EventServiceURI = value; }
        }

        string _ImagingServiceURI = string.Empty;
        public string ImagingServiceURI
        {
            get { return _ImagingServiceURI; }
            set { _ImagingServiceURI = value; }
        }

        string _RecordingServiceURI = string.Empty;
        public string RecordingServiceURI
        {
            get { return _RecordingServiceURI; }
            set { _RecordingServiceURI = value; }
        }

        string _SearchServiceURI = string.Empty;
        public string SearchServiceURI
        {
            get { return _SearchServiceURI; }
            set { _SearchServiceURI = value; }
        }

        string _ReplayServiceURI = string.Empty;
        public string ReplayServiceURI
        {
            get { return _ReplayServiceURI; }
            set { _ReplayServiceURI = value; }
        }


        public DeviceListItem SelectedItem
        {
            get { return _selectedItem; }
            set { _selectedItem = value; }
        }

        /// <summary>
        /// UpdateCapabilities only ever sets this to true and never back to false, so once a PTZ
        /// service has been seen the flag stays on across later calls unless the setter clears it.
        /// </summary>
        bool _isSupportPTZ = false;

        public bool IsSupportPTZ
        {
            get { return _isSupportPTZ; }
            set { _isSupportPTZ = value; }
        }

        /// <summary>
        /// Set true when the reported count of audio sources is above zero. A count of 0 leaves the
        /// current value untouched rather than clearing it.
        /// </summary>
        bool _isSupportAudio = false;

        public bool IsSupportAudio
        {
            get { return _isSupportAudio; }
            set { _isSupportAudio = value; }
        }

        /// <summary>
        /// Set true by UpdateCapabilities when the reported AudioOutputs count is above zero; like
        /// the other flags, it is never cleared there.
        /// </summary>
        bool _isSupportABC = false;

        public bool IsSupportABC
        {
            get { return _isSupportABC; }
            set { _isSupportABC = value; }
        }

        /// <summary>
        /// Not read or written by UpdateCapabilities; it holds only what callers assign.
        /// </summary>
        bool _isHTTPS = false;

        public bool IsHTTPS
        {
            get { return _isHTTPS; }
            set { _isHTTPS = value; }
        }


        /// <summary>
        /// When this is non-null, UpdateCapabilities reads addresses from this list alone and
        /// ignores Capabilities, even if the list lacks entries that Capabilities has. An empty
        /// array still counts as non-null: the loop runs zero times and nothing changes.
        /// </summary>
        Service[] _ServiceList = null;

        public Service[] ServiceList
        {
            get { return _ServiceList; }
            set { _ServiceList = value; }
        }

        /// <summary>
        /// Used only as the fallback source when ServiceList is null. Its Media path cannot supply
        /// a separate Media2 address.
        /// </summary>
        Capabilities _Capabilities = null;

        public Capabilities Capabilities
        {
            get { return _Capabilities; }
            set { _Capabilities = value; }
        }

        /// <summary>
        /// Identity strings start as empty strings, not null. Nothing in this class fills them, so
        /// they keep whatever the setters were last given.
        /// </summary>
        string _Manufacturer = string.Empty;
        string _Model = string.Empty;
        string _FirmwareVersion = string.Empty;
        string _SerialNumber = string.Empty;
        string _HardwareId = string.Empty;


        public string Manufacturer
        {
            get { return _Manufacturer; }
            set { _Manufacturer = value; }
        }


        public string Model
        {
            get { return _Model; }
            set { _Model = value; }
        }


        public string FirmwareVersion
        {
            get { return _FirmwareVersion; }
            set { _FirmwareVersion = value; }
        }


        public string SerialNumber
        {
            get { return _SerialNumber; }
            set { _SerialNumber = value; }
        }


        public string HardwareId
        {
            get { return _HardwareId; }
            set { _HardwareId = value; }
        }

        /// <summary>
        /// This and the collection properties below start as null rather than as empty arrays. Code
        /// reading them must therefore handle null for anything not yet fetched, as a separate case
        /// from a fetched but empty list.
        /// </summary>
        NetworkInterface[] _NetworkInterfaceList = null;
        public NetworkInterface[] NetworkInterfaceList
        {
            get { return _NetworkInterfaceList; }
            set { _NetworkInterfaceList = value; }
        }

        Profile[] _ProfileList = null;
        public Profile[] ProfileList
        {
            get { return _ProfileList; }
            set { _ProfileList = value; }
        }

        MediaProfile[] _MediaProfileList = null;
        public MediaProfile[] MediaProfileList
        {
            get { return _MediaProfileList; }
            set { _MediaProfileList = value; }
        }

        VideoSourceConfiguration[] _VideoSourceConfigurationList = null;
        public VideoSourceConfiguration[] VideoSourceConfigurationList
        {
            get { return _VideoSourceConfigurationList; }
            set { _VideoSourceConfigurationList = value; }
        }

        /// <summary>
        /// Kept apart from VideoSourceConfigurationList although both hold the same element type.
        /// Nothing in this class copies between any List and ListT pair, so each side must be
        /// filled on its own.
        /// </summary>
        VideoSourceConfiguration[] _VideoSourceConfigurationListT = null;
        public VideoSourceConfiguration[] VideoSourceConfigurationListT
        {
            get { return _VideoSourceConfigurationListT; }
            set { _VideoSourceConfigurationListT = value; }
        }

        VideoSource[] _VideoSourceList = null;

        public VideoSource[] VideoSourceList
        {
            get { return _VideoSourceList; }
            set { _VideoSourceList = value; }
        }

        VideoEncoderConfiguration[] _VideoEncoderConfigurationList = null;
        public VideoEncoderConfiguration[] VideoEncoderConfigurationList
        {
            get { return _VideoEncoderConfigurationList; }
            set { _VideoEncoderConfigurationList = value; }
        }

        /// <summary>
        /// Unlike the source, output, decoder, metadata and PTZ ListT properties, this one uses a
        /// different element type from its non-T partner, as AudioEncoderConfigurationListT also
        /// does below.
        /// </summary>
        VideoEncoder2Configuration[] _VideoEncoderConfigurationListT = null;
        public VideoEncoder2Configuration[] VideoEncoderConfigurationListT
        {
            get { return _VideoEncoderConfigurationListT; }
            set { _VideoEncoderConfigurationListT = value; }
        }

        AudioSourceConfiguration[] _AudioSourceConfigurationList = null;
        public AudioSourceConfiguration[] AudioSourceConfigurationList
        {
            get { return _AudioSourceConfigurationList; }
            set { _AudioSourceConfigurationList = value; }
        }


        AudioSourceConfiguration[] _AudioSourceConfigurationListT = null;
        public AudioSourceConfiguration[] AudioSourceConfigurationListT
        {
            get { return _AudioSourceConfigurationListT; }
            set { _AudioSourceConfigurationListT = value; }
        }

        AudioSource[] _AudioSourceList = null;
        public AudioSource[] AudioSourceList
        {
            get { return _AudioSourceList; }
            set { _AudioSourceList = value; }
        }

        AudioEncoderConfiguration[] _AudioEncoderConfigurationList = null;
        public AudioEncoderConfiguration[] AudioEncoderConfigurationList
        {
            get { return _AudioEncoderConfigurationList; }
            set { _AudioEncoderConfigurationList = value; }
        }

        AudioEncoder2Configuration[] _AudioEncoderConfigurationListT = null;
        public AudioEncoder2Configuration[] AudioEncoderConfigurationListT
        {
            get { return _AudioEncoderConfigurationListT; }
            set { _AudioEncoderConfigurationListT = value; }
        }

        AudioOutputConfiguration[] _AudioOutputConfigurationList = null;
        public AudioOutputConfiguration[] AudioOutputConfigurationList
        {
            get { return _AudioOutputConfigurationList; }
            set { _AudioOutputConfigurationList = value; }
        }


        AudioOutputConfiguration[] _AudioOutputConfigurationListT = null;
        public AudioOutputConfiguration[] AudioOutputConfigurationListT
        {
            get { return _AudioOutputConfigurationListT; }
            set { _AudioOutputConfigurationListT = value; }
        }

        /// <summary>
        /// Has no initializer, but as a reference-type field it still starts as null like its
        /// neighbours.
        /// </summary>
        AudioOutput[] _AudioOutputList;

        public AudioOutput[] AudioOutputList
        {
            get { return _AudioOutputList; }
            set { _AudioOutputList = value; }
        }

        AudioDecoderConfiguration[] _AudioDecoderConfigurationList = null;
        public AudioDecoderConfiguration[] AudioDecoderConfigurationList
        {
            get { return _AudioDecoderConfigurationList; }
            set { _AudioDecoderConfigurationList = value; }
        }


        AudioDecoderConfiguration[] _AudioDecoderConfigurationListT = null;
        public AudioDecoderConfiguration[] AudioDecoderConfigurationListT
        {
            get { return _AudioDecoderConfigurationListT; }
            set { _AudioDecoderConfigurationListT = value; }
        }

        MetadataConfiguration[] _MetadataConfigurationList = null;
        public MetadataConfiguration[] MetadataConfigurationList
        {
            get { return _MetadataConfigurationList; }
            set { _MetadataConfigurationList = value; }
        }


        MetadataConfiguration[] _MetadataConfigurationListT = null;
        public MetadataConfiguration[] MetadataConfigurationListT
        {
            get { return _MetadataConfigurationListT; }
            set { _MetadataConfigurationListT = value; }
        }


        PTZConfiguration[] _PTZConfigurationList = null;
        public PTZConfiguration[] PTZConfigurationList
        {
            get { return _PTZConfigurationList; }
            set { _PTZConfigurationList = value; }
        }

        PTZConfiguration[] _PTZConfigurationListT = null;
        public PTZConfiguration[] PTZConfigurationListT
        {
            get { return _PTZConfigurationListT; }
            set { _PTZConfigurationListT = value; }
        }

        PTZNode[] _PTZNodeList = null;
        public PTZNode[] PTZNodeList
        {
            get { return _PTZNodeList; }
            set { _PTZNodeList = value; }
        }

        /// <summary>
        /// Holds the MediaUri object, while StreamUriM2 below holds only a string. The two are
        /// independent and neither is derived from the other.
        /// </summary>
        MediaUri _StreamUri = null;

        public MediaUri StreamUri
        {
            get { return _StreamUri; }
            set { _StreamUri = value; }
        }

        /// <summary>
        /// With no initializer this starts as null, unlike the service address fields, which start
        /// as empty strings; string.IsNullOrEmpty covers both cases.
        /// </summary>
        string _StreamUriM2;

        public string StreamUriM2
        {
            get { return _StreamUriM2; }
            set { _StreamUriM2 = value; }
        }
        VideoSourceConfigurationOptions _VideoSourceConfigurationOptions = null;

        public VideoSourceConfigurationOptions VideoSourceConfigurationOptions
        {
            get { return _VideoSourceConfigurationOptions; }
            set { _VideoSourceConfigurationOptions = value; }
        }

        VideoEncoderConfigurationOptions _VideoEncoderConfigurationOptions = null;
        public VideoEncoderConfigurationOptions VideoEncoderConfigurationOptions
        {
            get { return _VideoEncoderConfigurationOptions; }
            set { _VideoEncoderConfigurationOptions = value; }
        }

        VideoEncoder2ConfigurationOptions _VideoEncoder2ConfigurationOptions = null;
        public VideoEncoder2ConfigurationOptions VideoEncoder2ConfigurationOptions
        {
            get { return _VideoEncoder2ConfigurationOptions; }
            set { _VideoEncoder2ConfigurationOptions = value; }
        }

        /// <summary>
        /// Holds an array of options, whereas each neighbouring options property holds a single
        /// object.
        /// </summary>
        AudioEncoder2ConfigurationOptions[] _AudioEncoder2ConfigurationOptions = null;
        public AudioEncoder2ConfigurationOptions[] AudioEncoder2ConfigurationOptions
        {
            get { return _AudioEncoder2ConfigurationOptions; }
            set { _AudioEncoder2ConfigurationOptions = value; }
        }

        AudioSourceConfigurationOptions _AudioSourceConfigurationOptions = null;

        public AudioSourceConfigurationOptions AudioSourceConfigurationOptions
        {
            get { return _AudioSourceConfigurationOptions; }
            set { _AudioSourceConfigurationOptions = value; }
        }

        AudioEncoderConfigurationOptions _AudioEncoderConfigurationOptions = null;
        public AudioEncoderConfigurationOptions AudioEncoderConfigurationOptions
        {
            get { return _AudioEncoderConfigurationOptions; }
            set { _AudioEncoderConfigurationOptions = value; }
        }

        AudioOutputConfigurationOptions _AudioOutputConfigurationOptions = null;
        public AudioOutputConfigurationOptions AudioOutputConfigurationOptions
        {
            get { return _AudioOutputConfigurationOptions; }
            set { _AudioOutputConfigurationOptions = value; }
        }

        AudioDecoderConfigurationOptions _AudioDecoderConfigurationOptions = null;
        public AudioDecoderConfigurationOptions AudioDecoderConfigurationOptions
        {
            get { return _AudioDecoderConfigurationOptions; }
            set { _AudioDecoderConfigurationOptions = value; }
        }

        AudioEncoder2ConfigurationOptions _AudioDecoderConfigurationOptions2 = null;
        public AudioEncoder2ConfigurationOptions AudioDecoderConfigurationOptions2
        {
            get { return _AudioDecoderConfigurationOptions2; }
            set { _AudioDecoderConfigurationOptions2 = value; }
        }

        MetadataConfigurationOptions _MetadataConfigurationOptions = null;
        public MetadataConfigurationOptions MetadataConfigurationOptions
        {
            get { return _MetadataConfigurationOptions; }
            set { _MetadataConfigurationOptions = value; }
        }

        PTZConfigurationOptions _PTZConfigurationOptions = null;

        public PTZConfigurationOptions PTZConfigurationOptions
        {
            get { return _PTZConfigurationOptions; }
            set { _PTZConfigurationOptions = value; }
        }

        /// <summary>
        /// Same split as StreamUri: a MediaUri object here, and a plain string in _SnapshotUriT,
        /// which starts as null.
        /// </summary>
        MediaUri _SnapshotUri = null;

        public MediaUri SnapshotUri
        {
            get { return _SnapshotUri; }
            set { _SnapshotUri = value; }
        }

        string _SnapshotUriT;

        public string SnapshotUriT
        {
            get { return _SnapshotUriT; }
            set { _SnapshotUriT = value; }
        }

        /// <summary>
        /// Stores the whole GetEventPropertiesResponse rather than fields taken from it; it is null
        /// until assigned.
        /// </summary>
        GetEventPropertiesResponse _EventProperties;

        public GetEventPropertiesResponse EventProperties
        {
            get { return _EventProperties; }
            set { _EventProperties = value; }
        }

        /// <summary>
        /// Only the device service address is stored here. The caller must then assign ServiceList
        /// or Capabilities and call UpdateCapabilities before the other service addresses and
        /// support flags hold anything.
        /// </summary>
        public DeviceInfo(string DeviceServiceURI)
        {
            _DeviceServiceURI = DeviceServiceURI;


        }

        /// <summary>
        /// Fills service addresses and support flags from one of two sources, chosen by whether
        /// ServiceList is null. Fields are only ever overwritten with values that were found, never
        /// cleared, so calling this again after changing the source merges the new results with the
        /// earlier ones. If both sources are null, nothing changes.
        /// </summary>
        public void UpdateCapabilities()
        {
            if (ServiceList != null)
            {
                // If the list holds two entries with the same namespace, the later one wins. For
                // example, entries at A and then B for the ver10 media namespace leave
                // _MediaServiceURI as B.
                for (int i = 0; i < ServiceList.Length; i++)
                {
                    Service serObj = ServiceList[i];

                    // String.Compare here is case-sensitive and needs the whole namespace to
                    // match, so a namespace that differs in case or has an extra trailing slash is
                    // skipped. A null Namespace compares unequal to every constant and matches no
                    // branch, and entries with other namespaces are also passed over.
                    if (String.Compare("http://www.onvif.org/ver20/ptz/wsdl",serObj.Namespace) == 0)
                    {
                        _PTZServiceURI = serObj.XAddr;
                        _isSupportPTZ = true;
                    }
                    else if (String.Compare("http://www.onvif.org/ver10/media/wsdl", serObj.Namespace) == 0)
                    {
                        _MediaServiceURI = serObj.XAddr;
                    }
                    else if (String.Compare("http://www.onvif.org/ver20/media/wsdl", serObj.Namespace) == 0)
                    {
                        _Media2ServiceURI = serObj.XAddr;
                    }
                    else if (String.Compare("http://www.onvif.org/ver10/deviceIO/wsdl", serObj.Namespace) == 0)
                    {
                        // The deviceIO entry contributes no address; only its capability counts
                        // are read. When the nested Capabilities object is missing or is not a
                        // Capabilities1, the as-cast gives null and both audio flags keep their
                        // current values.
                        if (serObj.Capabilities != null && serObj.Capabilities.Capabilities != null)
                        {
                            Capabilities1 capability = serObj.Capabilities.Capabilities as Capabilities1;

                            if (capability != null)
                            {
                              
                                // Example: AudioSources of 2 sets the flag. A count of 0 leaves it
                                // as it was, so a device that reports zero after an earlier
                                // positive count still shows support.
                                if (capability.AudioSources > 0)
                                {
                                    _isSupportAudio = true;
                                }

                                if (capability.AudioOutputs > 0)
                                {
                                    _isSupportABC = true;
                                }
                            }
                        }
                    }
                    else if (String.Compare("http://www.onvif.org/ver10/events/wsdl", serObj.Namespace) == 0)
                    {
                        _EventServiceURI = serObj.XAddr;
                    }
                    else if (String.Compare("http://www.onvif.org/ver20/imaging/wsdl", serObj.Namespace) == 0)
                    {
                        _ImagingServiceURI = serObj.XAddr;
                    }
                    else if (String.Compare("http://www.onvif.org/ver10/recording/wsdl", serObj.Namespace) == 0)
                    {
                        _RecordingServiceURI = serObj.XAddr;
                    }
                    else if (String.Compare("http://www.onvif.org/ver10/search/wsdl", serObj.Namespace) == 0)
                    {
                        _SearchServiceURI = serObj.XAddr;
                    }
                    else if (String.Compare("http://www.onvif.org/ver10/replay/wsdl", serObj.Namespace) == 0)
                    {
                        _ReplayServiceURI = serObj.XAddr;
                    }
                }
            }
            else
            {
                // Fallback when no service list is available. If Capabilities is also null, the
                // method returns with every field unchanged.
                if (Capabilities!=null)
                {
                    if (Capabilities.PTZ!=null)
                    {
                        _PTZServiceURI = Capabilities.PTZ.XAddr;
                        _isSupportPTZ = true;
                    }

                    // This path sets only the ver10 Media address, and Media2ServiceURI then
                    // returns that address through its fallback.
                    if (Capabilities.Media!=null)
                    {
                        _MediaServiceURI = Capabilities.Media.XAddr;
                    }

                    // Here the DeviceIO counts live under Extension, matching the deviceIO service
                    // entry in the other branch. A null Extension or DeviceIO leaves both audio
                    // flags unchanged.
                    if (Capabilities.Extension!=null)
                    {
                        if (Capabilities.Extension.DeviceIO!=null)
                        {
                          
                            if (Capabilities.Extension.DeviceIO.AudioSources>0)
                            {
                                _isSupportAudio = true;
                            }

                            if (Capabilities.Extension.DeviceIO.AudioOutputs > 0)
                            {
                                _isSupportABC = true;
                            }
                        }
                    }

                    if (Capabilities.Events!=null)
                    {
                        _EventServiceURI = Capabilities.Events.XAddr;
                    }

                    if (Capabilities.Imaging!=null)
                    {
                        _ImagingServiceURI = Capabilities.Imaging.XAddr;
                    }

                    // Extension is checked a second time for the recording, search and replay
                    // addresses, and each address is taken only when its own element is present.
                    if (Capabilities.Extension != null)
                    {
                        if (Capabilities.Extension.Recording != null)
                        {
                            _RecordingServiceURI = Capabilities.Extension.Recording.XAddr;
                        }

                        if (Capabilities.Extension.Search != null)
                        {
                            _SearchServiceURI = Capabilities.Extension.Search.XAddr;
                        }

                        if (Capabilities.Extension.Replay != null)
                        {
                            _ReplayServiceURI = Capabilities.Extension.Replay.XAddr;
                        }
                    }
                }
            }
        }
    }
}
