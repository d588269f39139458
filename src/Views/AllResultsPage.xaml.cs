using Xamarin.Forms;

namespace Numerology.Views
{
    /// <summary>
    /// All results from analysis of person.
    /// </summary>
    public partial class AllResultsPage : ContentPage
    {
        /// <summary>
        /// Constructor of AllResultsPage.
        /// </summary>
        public AllResultsPage()
        {
        // Loads the XAML, where Prism's AutowireViewModel attaches the page's view model.
        InitializeComponent();
        }
    }
}
