/*
 * Xamarin.Forms page whose controls come from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Numerology.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SeventhPart : ContentPage
    {
        public SeventhPart()
        {
            // Loads the controls declared in the page's XAML.
            InitializeComponent();
        }
    }
}
