/*
 * Fills four expanders on the page with templates from one factory that differ only in the label's
 * binding path, so each expander's text comes from the binding context. The label style is looked
 * up by key each time a template is built.
 */
using System.Collections.Generic;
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
            // Must run first: it creates the named expanders from the markup, and they are null
            // until then.
            InitializeComponent();
            PersonalDayExpander.ContentTemplate = CreatePersonalDayTemplate();
            PersonalMonthExpander.ContentTemplate = CreatePersonalMonthTemplate();
            PersonalYearExpander.ContentTemplate = CreatePersonalYearTemplate();
            UniversalYearExpander.ContentTemplate = CreateUniversalYearTemplate();
        }

        DataTemplate CreatePersonalDayTemplate() {
            return CreateResultsTemplate("SpecialTimes.PersonalDayExp");
        }

        DataTemplate CreatePersonalMonthTemplate() {
            return CreateResultsTemplate("SpecialTimes.PersonalMonthExp");
        }

        DataTemplate CreatePersonalYearTemplate() {
            return CreateResultsTemplate("SpecialTimes.PersonalYearExp");
        }

        DataTemplate CreateUniversalYearTemplate() {
            return CreateResultsTemplate("SpecialTimes.UniversalYearExp");
        }

        DataTemplate CreateResultsTemplate(string path) {
            // This factory runs whenever the template is instantiated, so each instance gets a
            // fresh layout and a fresh style lookup.
            return new DataTemplate(() => {
                var layout = new StackLayout {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                var label = new Label {
                    Padding = new Thickness(10.0),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Style = FindStaticStyle("ResultsContent")
                };
                // The path resolves against the inherited binding context:
                // "SpecialTimes.PersonalDayExp" reads SpecialTimes, then its PersonalDayExp.
                label.SetBinding(Label.TextProperty, path);
                layout.Children.Add(label);
                return layout;
            });
        }

        /// <summary>
        /// Page resources win over application resources; a non-Style value fails the cast.
        /// </summary>
        Style FindStaticStyle(string key) {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (Style)value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return (Style)value;
            throw new KeyNotFoundException("StaticResource not found for key " + key);
        }
    }
}
