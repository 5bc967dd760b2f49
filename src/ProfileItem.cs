using ONVIF.ONVIF_Schema;
using ONVIF.Media2Service;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// プロファイル情報リストアイテム. It holds either a Media profile (Profile) or a Media2
    /// profile (MediaProfile); the other one is null.
    /// </summary>
    public class ProfileItem
    {
        private Profile _profile;
        private MediaProfile _mediaprofile;
        private DeviceInfo _deviceinfo;

        /// <summary>
        /// The device the profile belongs to.
        /// </summary>
        public DeviceInfo DeviceInfo
        {
            get { return _deviceinfo; }
            set { _deviceinfo = value; }
        }
        /// <summary>
        /// Media プロファイル情報 (null for a Media2 item)
        /// </summary>
        public Profile Profile
        {
            get { return _profile; }
        }
        /// <summary>
        /// Media2 プロファイル情報 (null for a Media item)
        /// </summary>
        public MediaProfile MediaProfile
        {
            get { return _mediaprofile; }
        }
        /// <summary>
        /// トークン of whichever profile is held; an empty string, never null, when none.
        /// </summary>
        public string token
        {
            get
            {
                string str = string.Empty;
                if (_profile != null)
                {
                    str = _profile.token;
                }
                else if (_mediaprofile != null)
                {
                    str = _mediaprofile.token;
                }
                return str;
            }
        }

        /// <summary>
        /// コンストラクタ (Media)
        /// </summary>
        public ProfileItem(Profile profile)
        {
            _profile = profile;
        }

        /// <summary>
        /// コンストラクタ (Media2)
        /// </summary>
        public ProfileItem(MediaProfile mediaprofile)
        {
            _mediaprofile = mediaprofile;
        }

        /// <summary>
        /// The text the profile combo boxes show: the profile name, or the "none" word when no
        /// profile is held.
        /// </summary>
        public override string ToString()
        {
            string str = string.Empty;
            if (_profile != null || _mediaprofile != null)
            {
                string name = (_profile != null) ? _profile.Name : _mediaprofile.Name;
                if (!string.IsNullOrEmpty(name))
                {
                    str = name;
                }
            }
            else
            {
                str = GlobalSettings.WordCtrl.GetWord(WordId.None);
            }
            return str;
        }
    }
}
