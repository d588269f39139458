// Stand-in for the phone's screen and touch input (a renderer, not rebuilt): it prints the current
// page as text and takes taps, typing and the back button as commands.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microcharts.Forms;
using Xamarin.Forms;

namespace Phone
{
    /// <summary>
    /// The page prints as its title, then in layout order its visible labels, entries as
    /// "[n] placeholder: text", buttons as "[n] (text)", tappable elements, spans and list rows as
    /// "[n]" with their text, and charts as their entries. Commands: "tap n", "type n text" and
    /// "back".
    /// </summary>
    public sealed class Screen
    {
        readonly Application _application;
        readonly MainThread _mainThread;
        readonly List<Action<string>> _targets = new List<Action<string>>();

        internal Screen(Application application, MainThread mainThread)
        {
            _application = application;
            _mainThread = mainThread;
        }

        Page CurrentPage =>
            _application.MainPage is NavigationPage navigationPage ? navigationPage.CurrentPage : _application.MainPage;

        /// <summary>
        /// Prints the page, then runs each line of standard input as a command and prints the page
        /// again, until the input ends.
        /// </summary>
        public void Run()
        {
            Console.Write(Render());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Execute(line);
                Console.Write(Render());
            }
        }

        /// <summary>
        /// Runs one command against the numbers of the last Render, then lets the main thread run
        /// until it is idle.
        /// </summary>
        public void Execute(string command)
        {
            string[] words = command.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 1 && words[0] == "back")
            {
                GoBack();
            }
            else if (words.Length >= 2 && (words[0] == "tap" || words[0] == "type")
                && int.TryParse(words[1], out int number) && number >= 1 && number <= _targets.Count)
            {
                _targets[number - 1](words.Length == 3 ? words[2] : "");
            }
            else
            {
                Console.WriteLine("Commands: tap n, type n text, back.");
            }
            _mainThread.RunUntilIdle();
        }

        public string Render()
        {
            _targets.Clear();
            var text = new StringBuilder();
            Page page = CurrentPage;
            text.AppendLine("== " + (string.IsNullOrEmpty(page.Title) ? page.GetType().Name : page.Title) + " ==");
            if (page is ContentPage contentPage)
            {
                Print(contentPage.Content, text);
            }
            return text.ToString();
        }

        /// <summary>
        /// The phone's back button: Prism's go-back from the current page.
        /// </summary>
        async void GoBack()
        {
            await Prism.Navigation.Xaml.Navigation.GetNavigationService(CurrentPage).GoBackAsync();
        }

        void Print(View view, StringBuilder text)
        {
            if (view == null || !view.IsVisible)
            {
                return;
            }
            TapGestureRecognizer tap = view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
            if (tap != null)
            {
                text.AppendLine(Target(_ => tap.SendTapped(view)) + string.Join(" ", Texts(view)));
                return;
            }
            switch (view)
            {
                case Label label:
                    string labelText = LabelText(label, true);
                    if (!string.IsNullOrEmpty(labelText))
                    {
                        text.AppendLine(labelText);
                    }
                    break;
                case Entry entry:
                    text.AppendLine(Target(typed => entry.Text = typed) + entry.Placeholder + ": " + entry.Text);
                    break;
                case Button button:
                    text.AppendLine(Target(_ => { if (button.IsEnabled) button.SendClicked(); }) + "(" + button.Text + ")" + (button.IsEnabled ? "" : " (disabled)"));
                    break;
                case ListView listView:
                    for (int i = 0; i < listView.TemplatedItems.Count; i++)
                    {
                        int row = i;
                        Cell cell = listView.TemplatedItems[row];
                        View cellView = (cell as ViewCell)?.View;
                        text.AppendLine(Target(_ => listView.NotifyRowTapped(row, cell)) + string.Join(" ", Texts(cellView)));
                    }
                    break;
                case ChartView chartView:
                    foreach (var entry in chartView.Chart?.Entries ?? Enumerable.Empty<Microcharts.ChartEntry>())
                    {
                        text.AppendLine(entry.Label + " " + entry.ValueLabel);
                    }
                    break;
                case ScrollView scrollView:
                    Print(scrollView.Content, text);
                    break;
                case ContentView contentView:
                    Print(contentView.Content, text);
                    break;
                case Layout<View> layout:
                    foreach (View child in layout.Children)
                    {
                        Print(child, text);
                    }
                    break;
            }
        }

        /// <summary>
        /// The texts of the visible labels in and below the view, in layout order.
        /// </summary>
        IEnumerable<string> Texts(View view)
        {
            if (view == null || !view.IsVisible)
            {
                return Enumerable.Empty<string>();
            }
            switch (view)
            {
                case Label label:
                    string labelText = LabelText(label, false);
                    return string.IsNullOrEmpty(labelText) ? Enumerable.Empty<string>() : new[] { labelText };
                case ScrollView scrollView:
                    return Texts(scrollView.Content);
                case ContentView contentView:
                    return Texts(contentView.Content);
                case Layout<View> layout:
                    return layout.Children.SelectMany(Texts);
                default:
                    return Enumerable.Empty<string>();
            }
        }

        /// <summary>
        /// A label's text, or its spans; with withTargets a span that can be tapped gets a number.
        /// </summary>
        string LabelText(Label label, bool withTargets)
        {
            if (label.FormattedText == null)
            {
                return Printable(label.Text);
            }
            var text = new StringBuilder();
            foreach (Span span in label.FormattedText.Spans)
            {
                TapGestureRecognizer tap = span.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                if (withTargets && tap != null)
                {
                    text.Append(Target(_ => tap.SendTapped(label)));
                }
                text.Append(Printable(span.Text));
            }
            return text.ToString();
        }

        string Target(Action<string> action)
        {
            _targets.Add(action);
            return "[" + _targets.Count + "] ";
        }

        /// <summary>
        /// A text screen has no icon font: an icon glyph (a private-use character) prints as its
        /// code point.
        /// </summary>
        static string Printable(string text)
        {
            if (text == null)
            {
                return null;
            }
            var printable = new StringBuilder();
            foreach (Rune rune in text.EnumerateRunes())
            {
                printable.Append(Rune.GetUnicodeCategory(rune) == System.Globalization.UnicodeCategory.PrivateUse ? $"<U+{rune.Value:X}>" : rune.ToString());
            }
            return printable.ToString();
        }
    }
}
