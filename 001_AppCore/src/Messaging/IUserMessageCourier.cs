/*
 * Delivers error text with an optional close callback that takes an int, or delivers an info
 * payload.
 */
using System;
using AppCore.Data.Entities;

namespace AppCore.Messaging
{
    public interface IUserMessageCourier
    {
        void DeliverError(string message, Action<int> onClose = null, bool usePresentingViewControllerForAlerts = false);
        void DeliverInfo(UserMessagePayload payload);
    }
}
