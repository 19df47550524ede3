using System.Threading.Tasks;
using AppCore.Services;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

namespace AppCoreUI.Droid.Services
{
    /// <summary>
    /// Runtime permissions through the permissions plugin of the current activity.
    /// </summary>
    public class PermissionsService : IPermissionsService
    {
        public Task<PermissionStatus> GetPermissionStatusAsync(Permission permission)
        {
            return PermissionsImplementation.Current.CheckPermissionStatusAsync(permission);
        }

        public async Task<bool> PermissionGrantedAsync(Permission permission)
        {
            return await GetPermissionStatusAsync(permission) == PermissionStatus.Granted;
        }

        public async Task<bool> PermissionDeniedAsync(Permission permission)
        {
            return await GetPermissionStatusAsync(permission) == PermissionStatus.Denied;
        }

        /// <summary>
        /// Asks only when not granted yet; true when granted afterwards.
        /// </summary>
        public async Task<bool> RequestPermissionAsync(Permission permission, string permissionRationaleTitle = null, string permissionRationaleMessage = null)
        {
            if (await PermissionGrantedAsync(permission))
            {
                return true;
            }

            var results = await PermissionsImplementation.Current.RequestPermissionsAsync(permission);
            return results.TryGetValue(permission, out var status) && status == PermissionStatus.Granted;
        }

        /// <summary>
        /// Opens the app's settings so the user can grant a permission asked for before.
        /// </summary>
        public Task<bool> DisplayAppSettingsPromptAsync(Permission permission, string promptTitle, string promptMessage)
        {
            return Task.FromResult(PermissionsImplementation.Current.OpenAppSettings());
        }

        public Task<bool> ShouldRequestPermissionAsync(Permission permission)
        {
            return PermissionsImplementation.Current.ShouldShowRequestPermissionRationaleAsync(permission);
        }
    }
}
