namespace AppCore.Data.Entities
{
    /// <summary>
    /// The entries of the key/value store, by key.
    /// </summary>
    public class KeyValuePair
    {
        public enum StoreKey
        {
            MostRecentOrder,
            OrderIdsPendingCheckIn,
            FlyBuyCustomerToken
        }
    }
}
