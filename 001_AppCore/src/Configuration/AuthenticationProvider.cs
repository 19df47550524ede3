namespace AppCore.Configuration
{
    /// <summary>
    /// Ways a user can sign in; Native is the ordering API's own account.
    /// </summary>
    public enum AuthenticationProvider
    {
        Native
    }
}
