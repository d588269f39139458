/*
 * Code-behind for a content view whose XAML, compiled at build time, loads in the constructor.
 */
using Numerology;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

using Xamarin.Forms.Internals;




namespace Numerology.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Footer : ContentView
	{

       public Footer()
        {
            // Builds the XAML's elements; any named element fields stay null until this runs.
            InitializeComponent();
        }
	}
}
