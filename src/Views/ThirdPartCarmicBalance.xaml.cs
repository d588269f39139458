/*
 * Xamarin.Forms page whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Numerology.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThirdPartCarmicBalance : ContentPage
    {
        public ThirdPartCarmicBalance()
        {
            // Builds the XAML-defined controls; they don't exist until this runs.
            InitializeComponent();
        }
    }
}
