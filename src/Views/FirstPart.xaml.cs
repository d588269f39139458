/*
 * Xamarin.Forms page whose constructor only builds the layout declared in its XAML.
 */
using Xamarin.Forms;

namespace Numerology.Views
{
    public partial class FirstPart : ContentPage
    {
        public FirstPart()
        {
            InitializeComponent();
        }
    }
}
