// Stand-in for Xamarin.Essentials' AppInfo: the version of the running program.
using System.Reflection;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        public static string VersionString => Assembly.GetEntryAssembly()?.GetName().Version?.ToString();
    }
}
