/*
 * Wraps a Firebase Realtime Database client for the app. LoginAnonymously signs in through the
 * platform IFirebaseAuthentication service and, on success, builds the client and makes sure the
 * local AnalysisModel table exists. Until that login succeeds the firebase field is null, so
 * IsFirebaseConnectionDone reports false and every read or write fails inside its try block. Reads
 * fetch one ResultContents/category/itemKey node, and writes post new children under UsersInfo and
 * AppErrors. Each failure is reported by posting a LogModel through SendLogData, whose own errors
 * are swallowed.
 */
using Firebase.Database;
using Firebase.Database.Query;
using Numerology.Constants;
using Numerology.Interface;
using Numerology.Model;
using Numerology.Sqlite;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Numerology.Services
{
    public class FirebaseService : IFirebaseService
    {
        const string FirebaseDBURL = "https://sample-rtdb.example/";

        /// <summary>
        /// Stays null until MakeFirebaseConnection runs, and each later successful login replaces
        /// it with a new client.
        /// </summary>
        public FirebaseClient firebase;
        SqliteDatabaseManager _sqliteDb;

        private void MakeFirebaseConnection()
        {
            // The factory asks the signed-in user for a token on every request, so a token that
            // has expired since sign-in is not sent.
            firebase = new FirebaseClient(FirebaseDBURL, new FirebaseOptions { AuthTokenAsyncFactory = () => DependencyService.Get<IFirebaseAuthentication>().LoginWithAnonymous() });

            _sqliteDb = new SqliteDatabaseManager();

            // The table is created only when missing, and the creation is queued onto the main
            // thread, so it may not have happened yet when this method returns.
            if (!_sqliteDb.IsTableExists("AnalysisModel"))
            {
                Device.BeginInvokeOnMainThread(async () => await CreateTable());
            }
        }

        async Task CreateTable()
		{
            // Any error from table creation is discarded.
            try { _sqliteDb.CreateTable<AnalysisModel>(); }
            catch { }
        }

        public bool IsCurrentUserValid()
        {
            return DependencyService.Get<IFirebaseAuthentication>().IsCurrentUserValid();
        }

        public bool IsFirebaseConnectionDone()
        {
            if (firebase == null)
                return false;
            else
                return true;
        }

        public async Task<bool> LoginAnonymously()
        {
            bool isSuccess = true;
            // Without internet access no sign-in is tried and the result is false.
            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                try
                {
                    string fbToken = await DependencyService.Get<IFirebaseAuthentication>().LoginWithAnonymous();
                    // A null or empty token counts as a failed login, and the existing connection
                    // is left as it was.
                    if (!string.IsNullOrEmpty(fbToken))
                    {
                        await SecureStorage.SetAsync("LOGINTYPE", "Anonymous");
                        MakeFirebaseConnection();
                    }
                    else
                    {
                        isSuccess = false;
                    }
                }
                catch
                {
                    SendLogData("LoginError", "Anonymous");
                    isSuccess = false;
                }
            }
            else
            {
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads the node once and returns its Result as text through ToLinedString. Any exception,
        /// including one from a missing connection, is logged with the category and item key and
        /// gives null.
        /// </summary>
        public async Task<string> GetMeans(string itemKey, string category)
        {
            try
            {
                return (await firebase.Child("ResultContents").Child(category).Child(itemKey).OnceSingleAsync<ResultContentModel>()).Result.ToLinedString();
            }
            catch
            {
                SendLogData(category, itemKey);
                return null;
            }
        }

        /// <summary>
        /// Declared async void, so callers cannot await it or see its errors. A failed post is
        /// logged with the name and birth date.
        /// </summary>
        public async void SendUserDataToFB(string name, string bDate)
        {
            try
            {
                UserModel model = new UserModel(name, bDate);
                await firebase.Child("UsersInfo").PostAsync(model, true);
            }
            catch
            {
                SendLogData(name, bDate);
            }
        }

        /// <summary>
        /// Fire-and-forget error report whose exceptions are swallowed, so it can be called from
        /// other catch blocks without throwing again.
        /// </summary>
        public async void SendLogData(string type, string place)
        {
            try
            {
                await firebase.Child("AppErrors").PostAsync(new LogModel(type, place), true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes the same path as GetMeans but returns the whole model, or null on failure.
        /// </summary>
        public async Task<ResultContentModel> GetMeansAsAll(string itemKey, string category)
        {
            try
            {
                return await firebase.Child("ResultContents").Child(category).Child(itemKey).OnceSingleAsync<ResultContentModel>();
            }
            catch
            {
                SendLogData(category, itemKey);
                return null;
            }
        }
    }
}
