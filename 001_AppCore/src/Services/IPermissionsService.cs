/*
 * Runtime permission contract using the Permission and PermissionStatus types from the Permissions
 * plugin. It reads status, tests whether a permission is granted or denied, and requests a
 * permission with an optional rationale title and message. It can also prompt the user to open the
 * app settings, and say whether a request should be made. Every call is asynchronous.
 */
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace AppCore.Services
{
    public interface IPermissionsService
    {
        Task<PermissionStatus> GetPermissionStatusAsync(Permission permission);

        Task<bool> PermissionGrantedAsync(Permission permission);

        Task<bool> PermissionDeniedAsync(Permission permission);

        Task<bool> RequestPermissionAsync(Permission permission, string permissionRationaleTitle = null, string permissionRationaleMessage = null);

        Task<bool> DisplayAppSettingsPromptAsync(Permission permission, string promptTitle, string promptMessage);

        Task<bool> ShouldRequestPermissionAsync(Permission permission);
    }
}
