/*
 * Xamarin.Forms page whose content comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Numerology.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThirdPartChakraDetail : ContentPage
    {
        public ThirdPartChakraDetail()
        {
            // Creates the controls declared in XAML; without this call the page stays empty.
            InitializeComponent();
        }
    }
}
