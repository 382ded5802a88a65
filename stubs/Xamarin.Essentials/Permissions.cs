// Stand-in for Xamarin.Essentials.Permissions: the device grants every permission it is asked for.
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Disabled,
        Granted,
        Restricted
    }

    public static class Permissions
    {
        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new() =>
            new TPermission().CheckStatusAsync();

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new() =>
            new TPermission().RequestAsync();

        public abstract class BasePermission
        {
            public abstract Task<PermissionStatus> CheckStatusAsync();

            public abstract Task<PermissionStatus> RequestAsync();
        }

        public class BasePlatformPermission : BasePermission
        {
            public virtual (string androidPermission, bool isRuntime)[] RequiredPermissions { get; } =
                new (string androidPermission, bool isRuntime)[0];

            /// <summary>
            /// Both calls answer Granted at once, unlike Xamarin.Essentials, which checks the
            /// Android permissions and, on RequestAsync, asks the user.
            /// </summary>
            public override Task<PermissionStatus> CheckStatusAsync() => Task.FromResult(PermissionStatus.Granted);

            public override Task<PermissionStatus> RequestAsync() => Task.FromResult(PermissionStatus.Granted);
        }

        public class Camera : BasePlatformPermission
        {
        }

        public class LocationWhenInUse : BasePlatformPermission
        {
        }
    }
}
