// Stand-in for the phone that hosts the app: what its head project does to start Xamarin.Forms,
// and the push service that hands the app a token once it has started.
using System;
using System.Security.Cryptography;
using System.Threading;
using Xamarin.Forms;

namespace Phone
{
    public static class Handset
    {
        static MainThread _mainThread;

        /// <summary>
        /// Makes the calling thread the phone's main thread and gives Xamarin.Forms its platform
        /// services. Call it before the application is created.
        /// </summary>
        public static void Init()
        {
            _mainThread = new MainThread();
            SynchronizationContext.SetSynchronizationContext(_mainThread);
            Device.PlatformServices = new PlatformServices(_mainThread);
        }

        /// <summary>
        /// Starts the application, sends it a fresh push token the way the phone's push service
        /// does, and returns the screen once the main thread is idle.
        /// </summary>
        public static Screen LoadApplication(Application application)
        {
            application.SendStart();
            string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
            Device.BeginInvokeOnMainThread(() => MessagingCenter.Send<string, string>("NotificationToken", "Token", token));
            _mainThread.RunUntilIdle();
            return new Screen(application, _mainThread);
        }
    }
}
