namespace ONVIFConfigurationTool
{
    /// <summary>
    /// Checks of the values the user types.
    /// </summary>
    public static class ValueCheckMgr
    {
        /// <summary>
        /// Longest profile name or token (the ONVIF Name and ReferenceToken limit, and the text
        /// boxes' MaxLength).
        /// </summary>
        private const int MAX_PROFILE_LENGTH = 64;

        /// <summary>
        /// A profile name is valid when it is not blank and has at most 64 characters.
        /// </summary>
        public static bool ChkProfileName(string name)
        {
            return !string.IsNullOrWhiteSpace(name) && name.Length <= MAX_PROFILE_LENGTH;
        }

        /// <summary>
        /// A profile token is valid when it has at most 64 characters (an empty token lets the
        /// device choose one).
        /// </summary>
        public static bool ChkProfileToken(string token)
        {
            return token == null || token.Length <= MAX_PROFILE_LENGTH;
        }
    }
}
