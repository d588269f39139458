using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Numerology;
using Phone;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Numerology.Tests
{
    /// <summary>
    /// The app started on the phone stand-in, with its files in a folder of its own, driven as the
    /// text screen drives it.
    /// </summary>
    sealed class RunningApp : IDisposable
    {
        readonly StringWriter _console = new StringWriter();
        readonly TextWriter _standardOutput = Console.Out;
        readonly TextReader _standardInput = Console.In;

        /// <summary>
        /// A folder left by an earlier start makes this one a later start of the same install.
        /// </summary>
        public RunningApp(string folder = null)
        {
            Folder = folder ?? Directory.CreateTempSubdirectory("numerology-").FullName;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Folder);
            Console.SetOut(_console);
            Handset.Init();
            Screen = Handset.LoadApplication(new App());
        }

        public string Folder { get; }

        public Screen Screen { get; }

        /// <summary>
        /// What the dialogs printed so far.
        /// </summary>
        public string Dialogs => _console.ToString();

        public string Render()
        {
            return Screen.Render();
        }

        /// <summary>
        /// Taps the first numbered element whose line holds text; answers a confirm dialog with
        /// answer, when given.
        /// </summary>
        public string Tap(string text, string answer = null)
        {
            Console.SetIn(new StringReader(answer == null ? "" : answer + "\n"));
            Screen.Execute("tap " + Number(text));
            return Render();
        }

        public void Type(string placeholder, string text)
        {
            Screen.Execute($"type {Number(placeholder + ":")} {text}");
        }

        public string Back()
        {
            Screen.Execute("back");
            return Render();
        }

        /// <summary>
        /// Fills the analysis or profile form and confirms it.
        /// </summary>
        public string Calculate(string button, string name, string day, string month, string year, string answer = "Evet")
        {
            Type("İsminizi Soyadınızla Beraber Giriniz", name);
            Type("Gün", day);
            Type("Ay", month);
            Type("Yıl", year);
            return Tap(button, answer);
        }

        string Number(string text)
        {
            string screen = Render();
            Match target = Regex.Matches(screen, @"\[(\d+)\] ([^\[\n]*)").FirstOrDefault(m => m.Groups[2].Value.Contains(text));
            Assert.True(target != null, $"'{text}' is not on the screen:\n{screen}");
            return target.Groups[1].Value;
        }

        public void Dispose()
        {
            Console.SetOut(_standardOutput);
            Console.SetIn(_standardInput);
            SynchronizationContext.SetSynchronizationContext(null);
        }
    }
}
