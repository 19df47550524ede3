/*
 * Curbside service contract: claim a redemption code for a customer token, fetch that customer's
 * orders, and pass in incoming push messages and new push tokens of any type.
 */
using System.Threading.Tasks;
using AppCore.Data.Entities;

namespace AppCore.Services
{
    public interface IFlyBuyService
    {
        Task<FlyBuyOrderRedemptionPayload> ClaimRedemptionCodeAsync(string redemptionCode, string customerToken);

        void OnMessageReceived<T>(T data);
        void OnNewPushToken<T>(T token);
        Task FetchOrdersAsync(string customerToken);
    }
}
