// Stand-in for Prism.Forms' NavigationParameters.
using Prism.Common;

namespace Prism.Navigation
{
    public class NavigationParameters : ParametersBase, INavigationParameters
    {
    }
}
