/*
 * Code-behind for a XAML page compiled at build time, adding no logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Numerology.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FifthPart : ContentPage
    {
        /// <summary>
        /// Builds the controls declared in the page's XAML markup.
        /// </summary>
        public FifthPart() => InitializeComponent();
    }
}
