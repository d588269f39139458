/*
 * Xamarin.Forms page whose layout is defined in XAML.
 */
namespace Numerology.Views
{
    using Xamarin.Forms;

    public partial class CreateProfilePage : ContentPage
    {
        public CreateProfilePage()
        {
            // Builds the XAML-declared controls.
            this.InitializeComponent();
        }
    }
}
