/*
 * Asynchronous dialog prompts: text input with an optional validation callback, a ButtonType
 * choice, a nullable list index, and a nullable date and time.
 */
using System;
using System.Threading.Tasks;

namespace AppCore.Services
{
    public interface IDialogInputService
    {
        Task<string> GetStringAsync(InputDialogParameters parameters, Func<string, bool> validateHandler = null);
        Task<ButtonType> GetChoiceAsync(DialogParameters parameters);
        Task<int?> GetChoiceListAsync(ChoiceListDialogParameters parameters);
        Task<DateTime?> GetDateTimeAsync(DateTimeDialogParameters parameters);
    }
}
