// Stand-in for Xamarin.CommunityToolkit's Expander: a header that toggles IsExpanded when tapped,
// and, while expanded, content made from ContentTemplate below it.
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.UI.Views")]

namespace Xamarin.CommunityToolkit.UI.Views
{
    /// <summary>
    /// The body comes only from ContentTemplate here and shows or vanishes at once, and a header
    /// tap raises no event or command; the toolkit's Expander also takes a Content view and
    /// animates opening and closing.
    /// </summary>
    public class Expander : StackLayout
    {
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(View), typeof(Expander), propertyChanged: OnHeaderChanged);

        public static readonly BindableProperty ContentTemplateProperty =
            BindableProperty.Create(nameof(ContentTemplate), typeof(DataTemplate), typeof(Expander), propertyChanged: OnContentChanged);

        public static readonly BindableProperty IsExpandedProperty =
            BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false, BindingMode.TwoWay, propertyChanged: OnContentChanged);

        public View Header
        {
            get { return (View)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public DataTemplate ContentTemplate
        {
            get { return (DataTemplate)GetValue(ContentTemplateProperty); }
            set { SetValue(ContentTemplateProperty, value); }
        }

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        static void OnHeaderChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var expander = (Expander)bindable;
            if (oldValue is View oldHeader)
            {
                expander.Children.Remove(oldHeader);
            }
            var header = (View)newValue;
            header.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => expander.IsExpanded = !expander.IsExpanded) });
            expander.Children.Insert(0, header);
        }

        /// <summary>
        /// The content is made anew from the template each time the expander opens.
        /// </summary>
        static void OnContentChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var expander = (Expander)bindable;
            while (expander.Children.Count > (expander.Header == null ? 0 : 1))
            {
                expander.Children.RemoveAt(expander.Children.Count - 1);
            }
            if (expander.IsExpanded && expander.ContentTemplate?.CreateContent() is View content)
            {
                expander.Children.Add(content);
            }
        }
    }
}
