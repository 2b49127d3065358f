namespace BRATEVEL.XMLClientSettings
{
    /// <summary>
    /// The user's own client settings, saved in the XML settings file. This is a value type like
    /// ClientNetworkSettings, so assigning or passing it copies all fields.
    /// </summary>
    public struct ClientUserSettings
    {
        public bool AutoAdministratorEnabled;
        public string AdminPasswordHash;
        public string Language;

        public bool LocalWarningEnabled;
        public int LocalWarningSoundIndex;
        public int LocalWarningSnoozeTime;
        public bool LocalAlertEnabled;
        public int LocalAlertSoundIndex;
        public int LocalAlertSnoozeTime;
        public bool JumpToFrontEnabled;
        public int FlashDisplayTime;
        public int DistanceUnitIndex;
        public bool AutoStartEnabled;
        public bool AutoStartMinimised;

        public bool DownloadMaps;
        public string MapLanguageCode;
        public string MapType;
    }
}
