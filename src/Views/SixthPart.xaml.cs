/*
 * Code-behind for a Xamarin.Forms page whose layout is built from its XAML markup.
 */
using Xamarin.Forms;

namespace Numerology.Views
{
    public partial class SixthPart : ContentPage
    {
        public SixthPart()
        {
            InitializeComponent();
        }
    }
}
