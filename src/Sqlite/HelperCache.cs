/*
 * Stores string settings by key in a SQLite file, opening a fresh connection for each load or save
 * through the one shared Instance.
 */
using System.IO;
using Microsoft.Data.Sqlite;
using Wormhole.Util;

namespace Wormhole.Sqlite
{
    /// <summary>
    /// The program's key/value settings, kept in the config table of a SQLite file in ENV.datRoot.
    /// </summary>
    public class HelperCache
    {
        public static readonly HelperCache Instance = new HelperCache();

        private HelperCache()
        {
        }

        private SqliteConnection Open()
        {
            // Every call makes sure the config table exists, so the first load on a new, empty
            // cache.db returns "" instead of failing.
            var con = new SqliteConnection("Data Source=" + Path.Combine(ENV.datRoot, "cache.db"));
            con.Open();
            var cmd = con.CreateCommand();
            cmd.CommandText = "CREATE TABLE IF NOT EXISTS config (key TEXT PRIMARY KEY, value TEXT)";
            cmd.ExecuteNonQuery();
            return con;
        }

        /// <summary>
        /// The stored value of the key, or "" when it has none.
        /// </summary>
        public string configLoad(string key)
        {
            using (var con = Open())
            {
                var cmd = con.CreateCommand();
                cmd.CommandText = "SELECT value FROM config WHERE key = $key";
                cmd.Parameters.AddWithValue("$key", key);
                // ExecuteScalar gives null when no row has the key, and NullFilter turns that into
                // "".
                return UtilString.NullFilter(cmd.ExecuteScalar(), "");
            }
        }

        public void configSave(string key, string value)
        {
            using (var con = Open())
            {
                var cmd = con.CreateCommand();
                // key is the primary key, so saving an existing key replaces its row rather than
                // adding a second.
                cmd.CommandText = "INSERT OR REPLACE INTO config (key, value) VALUES ($key, $value)";
                cmd.Parameters.AddWithValue("$key", key);
                cmd.Parameters.AddWithValue("$value", value);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
