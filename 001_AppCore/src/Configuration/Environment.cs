/*
 * Deployment environments the app can target: dev, staging, live, or on-demand.
 */
namespace AppCore.Configuration
{
    public enum Environment
    {
        Dev,
        Staging,
        Live,
        OnDemand
    }
}
