// Stand-in for Acr.UserDialogs' debug log: it writes to standard error.
using System;

namespace Acr.UserDialogs.Infrastructure
{
    public static class Log
    {
        public static void Debug(string tag, string message)
        {
            Console.Error.WriteLine($"[{tag}] {message}");
        }
    }
}
