/*
 * A Xamarin.Forms page whose content is defined in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Numerology.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NinethPart : ContentPage
    {
        public NinethPart()
        {
            // Loads the XAML layout; its named controls exist only after this call.
            InitializeComponent();
        }
    }
}
