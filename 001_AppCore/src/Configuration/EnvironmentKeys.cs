namespace AppCore.Configuration
{
    /// <summary>
    /// The key that identifies the app to the ordering API of the current environment.
    /// </summary>
    public class EnvironmentKeys
    {
        public EnvironmentKeys(string key)
        {
            Key = key;
        }

        public string Key { get; }
    }
}
