/*
 * Declares an async anonymous login that returns a string, and a current-user check.
 */
using System.Threading.Tasks;

namespace Numerology.Interface
{
    public interface IFirebaseAuthentication
    {
        Task<string> LoginWithAnonymous();
        bool IsCurrentUserValid();
    }
}
