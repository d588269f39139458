/*
 * Code-behind for a Xamarin.Forms page that loads its layout from XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Numerology.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThirdPart : ContentPage
    {
        public ThirdPart()
        {
            // Loads the compiled XAML; named elements stay null until it runs.
            InitializeComponent();
        }
    }
}
