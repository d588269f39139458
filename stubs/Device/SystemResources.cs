// Stand-in for the phone's system resources, which Xamarin.Forms' Application asks for.
using Xamarin.Forms;
using Xamarin.Forms.Internals;

[assembly: Dependency(typeof(Phone.SystemResources))]

namespace Phone
{
    sealed class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            return new ResourceDictionary();
        }
    }
}
