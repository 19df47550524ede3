namespace AppCore.Configuration
{
    /// <summary>
    /// LevelUp loyalty settings; Enabled false leaves LevelUp out whatever the keys say.
    /// </summary>
    public class LevelUpConfiguration
    {
        public LevelUpConfiguration(string appId, string apiKey, string clientSecret, bool enabled)
        {
            AppId = appId;
            ApiKey = apiKey;
            ClientSecret = clientSecret;
            Enabled = enabled;
        }

        public string AppId { get; }
        public string ApiKey { get; }
        public string ClientSecret { get; }
        public bool Enabled { get; }
    }
}
