/*
 * Page code-behind whose constructor only builds the XAML-defined interface.
 */
namespace Numerology.Views
{
    public partial class MainPage
    {
        public MainPage()
        {
            // Code added here must follow this call.
            InitializeComponent();
        }
    }
}
