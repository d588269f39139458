/*
 * Serves SQLite connections through the Xamarin.Forms DependencyService, registered by the
 * assembly attribute, to code that resolves ISqliteDBConnection.
 */
using System;
using System.IO;
using Numerology.Interface;
using SQLite;
using Xamarin.Forms;

[assembly: Dependency(typeof(Numerology.Sqlite.SqliteDBConnection))]

namespace Numerology.Sqlite
{
    /// <summary>
    /// Opens the app's SQLite file, Constants.DB_NAME, in the LocalApplicationData folder.
    /// </summary>
    public class SqliteDBConnection : ISqliteDBConnection
    {
        public SQLiteConnection CreateConnection()
        {
            // SpecialFolderOption.Create makes the folder if it is missing, so the first open
            // doesn't fail.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            return new SQLiteConnection(Path.Combine(folder, Constants.Constants.DB_NAME));
        }
    }
}
