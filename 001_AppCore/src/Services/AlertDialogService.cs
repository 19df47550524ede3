/*
 * Declares the dialog button kinds and the alert contract. One family of ShowAsync overloads takes
 * a message and a completion callback that receives an int. The other family takes a
 * UserMessagePayload. Each family drops the title and then the OK-button text in turn. Only the
 * message overloads take usePresentingViewControllerForAlerts, which defaults to false.
 */
using System;
using System.Threading.Tasks;
using AppCore.Data.Entities;

namespace AppCore.Services
{
    public enum ButtonType
    {
        Positive,
        Negative,
        Neutral
    }

    public interface IAlertDialogService
    {
        Task ShowAsync(string message, Action<int> onComplete, string title, string okButton, bool usePresentingViewControllerForAlerts = false);
        Task ShowAsync(string message, Action<int> onComplete, string title, bool usePresentingViewControllerForAlerts = false);
        Task ShowAsync(string message, Action<int> onComplete, bool usePresentingViewControllerForAlerts = false);

        Task ShowAsync(UserMessagePayload payload, string title, string okButton);
        Task ShowAsync(UserMessagePayload payload, string title);
        Task ShowAsync(UserMessagePayload payload);
    }
}
