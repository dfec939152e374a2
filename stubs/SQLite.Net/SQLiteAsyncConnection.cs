// Stand-in for SQLite.Net-PCL's async connection (the library is not served): runs each call on
// the thread pool, one at a time in the order the calls are made, on the locked connection.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SQLite.Net.Async
{
    public class SQLiteAsyncConnection
    {
        readonly Func<SQLiteConnectionWithLock> _connectionFunction;
        readonly object _queueLock = new object();
        SQLiteConnectionWithLock _connection;
        Task _lastCall = Task.FromResult(0);

        public SQLiteAsyncConnection(Func<SQLiteConnectionWithLock> connectionFunction)
        {
            _connectionFunction = connectionFunction;
        }

        internal Task<TResult> Run<TResult>(Func<SQLiteConnectionWithLock, TResult> call)
        {
            lock (_queueLock)
            {
                var task = _lastCall.ContinueWith(previous =>
                {
                    if (_connection == null)
                        _connection = _connectionFunction();
                    return call(_connection);
                }, TaskScheduler.Default);
                _lastCall = task;
                return task;
            }
        }

        public Task<int> CreateTableAsync<T>() where T : new()
        {
            return Run(connection => connection.CreateTable<T>());
        }

        public Task<int> InsertOrReplaceAsync(object obj)
        {
            return Run(connection => connection.InsertOrReplace(obj));
        }

        public AsyncTableQuery<T> Table<T>() where T : new()
        {
            return new AsyncTableQuery<T>(this);
        }
    }

    /// <summary>
    /// SQLite.Net-PCL's AsyncTableQuery offers Where, OrderBy and other filtering. This one has
    /// none, so ToListAsync always returns every row of the table.
    /// </summary>
    public class AsyncTableQuery<T> where T : new()
    {
        readonly SQLiteAsyncConnection _asyncConnection;

        public AsyncTableQuery(SQLiteAsyncConnection asyncConnection)
        {
            _asyncConnection = asyncConnection;
        }

        public Task<List<T>> ToListAsync()
        {
            return _asyncConnection.Run(connection => connection.Table<T>());
        }
    }
}
