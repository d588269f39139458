// Stand-in for Xamarin.Essentials' Browser: there is no browser, so it prints the address it
// would open.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Browser
    {
        public static Task OpenAsync(Uri uri)
        {
            Console.WriteLine("[browser] " + uri);
            return Task.CompletedTask;
        }
    }
}
