/*
 * Thin wrapper over one SQLite connection obtained from the platform ISqliteDBConnection service.
 * It offers generic table operations plus AnalysisModel lookups by ID and by name.
 */
using SQLite;
using System.Collections.ObjectModel;
using System.Linq;
using Numerology.Interface;
using Numerology.Model;
using Xamarin.Forms;

namespace Numerology.Sqlite
{
    public class SqliteDatabaseManager
    {
        SQLiteConnection dbConnection;

        public SqliteDatabaseManager()
        {
            dbConnection = DependencyService.Get<ISqliteDBConnection>().CreateConnection();
        }

        public int Count<T>() where T : new()
        {
			return dbConnection.Table<T>().Count();
        }

		public void CreateTable<T>()
		{
			dbConnection.CreateTable<T>();
		}

		public void DeleteAllInTable<T>()
		{
			dbConnection.DeleteAll<T>();
		}

		public void Delete<T>(T data)
		{
			dbConnection.Delete(data);
		}

        /// <summary>
        /// Returns a snapshot, so later inserts or deletes do not change the returned collection.
        /// </summary>
        public ObservableCollection<T> GetAll<T>() where T : new()
		{
            return new ObservableCollection<T>(dbConnection.Table<T>().ToList());
		}

		public void Insert<T>(T data)
		{
			dbConnection.Insert(data);
		}

		public void Update<T>(T data)
		{
			dbConnection.Update(data);
		}

        public bool IsTableExists(string data)
        {
            bool isExist = true;
            // GetTableInfo lists the table's columns, so an empty result means the table does not
            // exist.
            var result = dbConnection.GetTableInfo(data);
            if (!result.Any())
            {
                isExist = false;
            }
            return isExist;

        }

        public bool IsRecordExists(AnalysisModel record)
        {
            // Two records match when their AnalysisID values are equal, and no other field is
            // compared.
            return dbConnection.Table<AnalysisModel>().Any(v => v.AnalysisID == record.AnalysisID);
        }

        public AnalysisModel GetProfile(string name)
        {
            // First returns the earliest matching row when several share a name, and throws when
            // none does.
            return dbConnection.Table<AnalysisModel>().First(v => v.NameOfPerson == name);
        }
    }
}
