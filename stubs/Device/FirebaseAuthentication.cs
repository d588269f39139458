// Stand-in for the phone's Firebase sign-in service (a sign-in service, not rebuilt): an anonymous
// sign-in always succeeds with a fresh random token.
using System;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Numerology.Interface;
using Xamarin.Forms;

[assembly: Dependency(typeof(Phone.FirebaseAuthentication))]

namespace Phone
{
    sealed class FirebaseAuthentication : IFirebaseAuthentication
    {
        bool _signedIn;

        public Task<string> LoginWithAnonymous()
        {
            _signedIn = true;
            return Task.FromResult(Convert.ToBase64String(RandomNumberGenerator.GetBytes(32)));
        }

        public bool IsCurrentUserValid()
        {
            return _signedIn;
        }
    }
}
