/*
 * Moves between adjacent dispatch steps: prepare to pickup, pickup to delivery.
 */
namespace AppCore.Converters
{
    public enum DispatchStepTransition
    {
        PrepareToPickup,
        PickupToDelivery
    }
}
