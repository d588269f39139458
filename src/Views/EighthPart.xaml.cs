/*
 * Xamarin.Forms page whose constructor only builds the layout declared in its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Numerology.Views
{
	public partial class EighthPart : ContentPage
	{
		public EighthPart()
		{

			InitializeComponent();


		}


	}
}
