/*
 * Xamarin.Forms page code-behind that only loads its XAML-defined layout when constructed.
 */
using Numerology.ViewModels;
using Xamarin.Forms;

namespace Numerology.Views
{
    public partial class SavedAnalysisPage : ContentPage
    {
        public SavedAnalysisPage()
        {
            InitializeComponent();
        }
    }
}
