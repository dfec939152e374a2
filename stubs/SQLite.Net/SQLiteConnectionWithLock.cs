// Stand-in for SQLite.Net-PCL's connection (the library is not served): keeps a real SQLite
// database file through Microsoft.Data.Sqlite and maps classes to tables from their public
// read-write properties and the SQLite.Net.Attributes on them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Microsoft.Data.Sqlite;
using SQLite.Net.Attributes;
using SQLite.Net.Interop;

namespace SQLite.Net
{
    public class SQLiteConnectionString
    {
        public SQLiteConnectionString(string databasePath, bool storeDateTimeAsTicks)
        {
            DatabasePath = databasePath;
            StoreDateTimeAsTicks = storeDateTimeAsTicks;
        }

        public string DatabasePath { get; private set; }

        public bool StoreDateTimeAsTicks { get; private set; }
    }

    /// <summary>
    /// One open connection; every call holds the connection's lock while it runs.
    /// </summary>
    public class SQLiteConnectionWithLock
    {
        readonly SqliteConnection _connection;
        readonly bool _storeDateTimeAsTicks;

        /// <summary>
        /// The platform argument is ignored, because Microsoft.Data.Sqlite opens the database file
        /// itself.
        /// </summary>
        public SQLiteConnectionWithLock(ISQLitePlatform sqlitePlatform, SQLiteConnectionString connectionString)
        {
            _storeDateTimeAsTicks = connectionString.StoreDateTimeAsTicks;
            _connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = connectionString.DatabasePath }.ToString());
            _connection.Open();
        }

        static PropertyInfo[] Columns(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetCustomAttribute<IgnoreAttribute>() == null)
                .ToArray();
        }

        static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// SQLite.Net-PCL declares float, double and decimal properties as float columns. Here
        /// every type except string, and DateTime stored as text, is declared INTEGER.
        /// </summary>
        string ColumnType(Type type)
        {
            if (type == typeof(string) || (type == typeof(DateTime) && !_storeDateTimeAsTicks))
                return "TEXT";
            return "INTEGER";
        }

        object ToDatabase(object value)
        {
            if (value is DateTime dateTime)
                return _storeDateTimeAsTicks ? (object)dateTime.Ticks : dateTime.ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture);
            if (value is bool flag)
                return flag ? 1 : 0;
            return value ?? DBNull.Value;
        }

        object FromDatabase(object value, Type type)
        {
            if (value is DBNull)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type == typeof(DateTime))
                return _storeDateTimeAsTicks ? new DateTime(Convert.ToInt64(value)) : DateTime.ParseExact((string)value, "yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture);
            if (type == typeof(bool))
                return Convert.ToInt64(value) != 0;
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Creates the table for T unless it exists; existing rows stay.
        /// </summary>
        public int CreateTable<T>()
        {
            lock (this)
            {
                var columns = Columns(typeof(T)).Select(p => Quote(p.Name) + " " + ColumnType(p.PropertyType)
                    + (p.GetCustomAttribute<PrimaryKeyAttribute>() != null ? " PRIMARY KEY" : "")
                    + (p.GetCustomAttribute<NotNullAttribute>() != null ? " NOT NULL" : ""));
                using (var command = _connection.CreateCommand())
                {
                    // SQLite.Net-PCL adds a column to an existing table for each newly mapped
                    // property. Here an existing table is left unchanged, so an insert naming such
                    // a property fails.
                    command.CommandText = "CREATE TABLE IF NOT EXISTS " + Quote(typeof(T).Name) + " (" + string.Join(", ", columns) + ")";
                    return command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Inserts the object's row; a row with the same primary key is replaced.
        /// </summary>
        public int InsertOrReplace(object obj)
        {
            lock (this)
            {
                var columns = Columns(obj.GetType());
                using (var command = _connection.CreateCommand())
                {
                    command.CommandText = "INSERT OR REPLACE INTO " + Quote(obj.GetType().Name)
                        + " (" + string.Join(", ", columns.Select(p => Quote(p.Name))) + ")"
                        + " VALUES (" + string.Join(", ", columns.Select((p, i) => "$p" + i)) + ")";
                    for (int i = 0; i < columns.Length; i++)
                        command.Parameters.AddWithValue("$p" + i, ToDatabase(columns[i].GetValue(obj)));
                    return command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Every row of T's table.
        /// </summary>
        public List<T> Table<T>() where T : new()
        {
            lock (this)
            {
                var columns = Columns(typeof(T));
                var rows = new List<T>();
                using (var command = _connection.CreateCommand())
                {
                    // SQLite.Net-PCL's Table<T> returns a query that can be filtered before it
                    // runs. This one reads the whole table into a list at once.
                    command.CommandText = "SELECT " + string.Join(", ", columns.Select(p => Quote(p.Name))) + " FROM " + Quote(typeof(T).Name);
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var row = new T();
                            for (int i = 0; i < columns.Length; i++)
                                columns[i].SetValue(row, FromDatabase(reader.GetValue(i), columns[i].PropertyType));
                            rows.Add(row);
                        }
                    }
                }
                return rows;
            }
        }
    }
}
