// Stand-in for the Plugin.Permissions abstractions: the permission kinds and answers the app asks about.
namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Unknown,
        Location
    }

    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Granted
    }
}

namespace Plugin.Permissions.Abstractions
{
    public interface IPermissions
    {
    }
}
