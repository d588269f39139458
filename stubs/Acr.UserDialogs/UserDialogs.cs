// Stand-in for Acr.UserDialogs: its dialogs print on the console, and a confirm reads its answer
// from standard input.
using System;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public class UserDialogs
    {
        public static UserDialogs Instance { get; } = new UserDialogs();

        public void ShowLoading(string title)
        {
            Console.WriteLine("[loading] " + title);
        }

        public void HideLoading()
        {
            Console.WriteLine("[loading closed]");
        }

        public void Toast(string title, TimeSpan? dismissTimer = null)
        {
            Console.WriteLine("[toast] " + title);
        }

        public void Alert(string message, string title, string okText)
        {
            Console.WriteLine($"[alert] {title}: {message} ({okText})");
        }

        public Task AlertAsync(string message, string title, string okText)
        {
            Alert(message, title, okText);
            return Task.CompletedTask;
        }

        /// <summary>
        /// The OK text or its first letter, in any case, means yes; anything else, or the end of
        /// the input, means no.
        /// </summary>
        public Task<bool> ConfirmAsync(string message, string title, string okText, string cancelText)
        {
            Console.WriteLine($"[confirm] {title}: {message} ({okText}/{cancelText})");
            string answer = Console.In.ReadLine()?.Trim();
            bool yes = answer != null
                && (answer.Equals(okText, StringComparison.OrdinalIgnoreCase)
                    || answer.Equals(okText.Substring(0, 1), StringComparison.OrdinalIgnoreCase));
            return Task.FromResult(yes);
        }
    }
}
