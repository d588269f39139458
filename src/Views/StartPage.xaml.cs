using Xamarin.Forms;
using Numerology.Constants;
using Prism.Navigation;
using Numerology.ViewModels;

namespace Numerology.Views
{
    public partial class StartPage : ContentPage
    {
        public StartPage()
        {
            InitializeComponent();
        }
    }
}
