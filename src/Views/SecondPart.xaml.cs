/*
 * Code-behind for a view whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Numerology.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SecondPart
    {
        public SecondPart()
        {
            // Builds the controls declared in the XAML; they don't exist before this call.
            InitializeComponent();
        }
    }
}
