/*
 * Declares one factory method that returns a SQLite.SQLiteConnection.
 */
using SQLite;

namespace Numerology.Interface
{
    public interface ISqliteDBConnection
    {
        SQLiteConnection CreateConnection();
    }
}
