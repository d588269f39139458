/*
 * Stores profiles as AnalysisModel rows in the local SQLite database and turns database exceptions
 * into false or null results for callers.
 */
using Acr.UserDialogs.Infrastructure;
using Numerology.Model;
using Numerology.Sqlite;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Numerology.Services
{
    public class LocalDatabaseService : ILocalDatabaseService
    {
        SqliteDatabaseManager _sqliteDb;
        public LocalDatabaseService()
        {
            // Each service opens its own connection through a new SqliteDatabaseManager. If the
            // AnalysisModel table is missing, it is created later on the main thread, not before
            // the constructor returns.
            _sqliteDb = new SqliteDatabaseManager();

            if (!_sqliteDb.IsTableExists("AnalysisModel"))
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(async () => await CreateTable());
            }
        }

        async Task<bool> CreateTable()
        {
            try
            {
                _sqliteDb.CreateTable<AnalysisModel>();
                return true;
            }
            catch (Exception ex)
            {
                Log.Debug("LocalDatabaseService", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns false when the insert fails, after writing the exception message to the debug
        /// log.
        /// </summary>
        public bool SaveProfileToLocal(AnalysisModel profile)
        {
            try
            {
                _sqliteDb.Insert(profile);
                return true;
            }
            catch(Exception ex)
            {
                Log.Debug("LocalDatabaseService", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// A failure gives false without any log entry.
        /// </summary>
        public bool DeleteProfile(AnalysisModel profile)
        {
            try
            {
                _sqliteDb.Delete(profile);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Not wrapped in try, so database errors reach the caller.
        /// </summary>
        public bool IsRecordExists(AnalysisModel profile)
        {
            return _sqliteDb.IsRecordExists(profile);
        }

        public ObservableCollection<AnalysisModel> GetProfiles()
        {
            try
            {
                return _sqliteDb.GetAll<AnalysisModel>();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// GetProfile throws when no row has this name, so null means either no match or a database
        /// error.
        /// </summary>
        public AnalysisModel GetMyProfile(string name)
        {
            try
            {
                return _sqliteDb.GetProfile(name);
            }
            catch
            {
                return null;
            }
        }
    }
}
