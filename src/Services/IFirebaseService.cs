/*
 * Declares the Firebase contract: anonymous sign-in, user validity checks, lookups of meaning text
 * by item key and category, and void-returning sending of log and user data.
 */
namespace Numerology.Services
{

    using Model;
    using System.Threading.Tasks;

    public interface IFirebaseService
    {
        // Returns whether The Firebase connection exists.
        bool IsFirebaseConnectionDone();

        Task<bool> LoginAnonymously();
        Task<string> GetMeans(string itemKey, string category);
        Task<ResultContentModel> GetMeansAsAll(string itemKey, string category);
        void SendLogData(string type, string place);
        void SendUserDataToFB(string name, string bDate);
        bool IsCurrentUserValid();
    }
}
