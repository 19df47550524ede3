/*
 * Selects which curbside tracking provider is used, with None as a choice.
 */
namespace AppCore.Configuration
{
    public enum CurbsideTrackingProvider
    {
        None,
        FlyBuy,
        Arrive
    }
}
