namespace AppCore.Configuration
{
    /// <summary>
    /// LevelUp loyalty settings.
    /// </summary>
    public class LevelUpConfiguration
    {
        public LevelUpConfiguration(string appId, string apiKey, string clientSecret, bool enabled)
        {
        }
    }
}
