/*
 * Stages of dispatch delivery progress: prepare, pickup and delivery.
 */
namespace AppCore.Converters
{
    public enum DispatchProgressStep
    {
        Prepare,
        Pickup,
        Delivery
    }
}
