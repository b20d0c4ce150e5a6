// Stand-in for Microsoft.Azure.Mobile.Client (the game's online score server, not served): each
// table lives in this process's memory, one per item type. Items are stored as JSON copies, an
// insert gives the item a new id, and queries filter and order for real.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Microsoft.WindowsAzure.MobileServices
{
    /// <summary>
    /// Keeps one in-memory table per item type in a static dictionary shared by every client, and
    /// ignores the address given to the client, where the real client sends each call to the
    /// server. Queries compile their expressions and run them over fresh JSON copies of the stored
    /// rows, and an insert always overwrites the item's id with a new GUID.
    /// </summary>
    public class MobileServiceInvalidOperationException : InvalidOperationException
    {
        public MobileServiceInvalidOperationException(string message) : base(message)
        {
        }
    }

    public class MobileServiceClient
    {
        static readonly Dictionary<Type, object> Tables = new Dictionary<Type, object>();

        public MobileServiceClient(string mobileAppUri)
        {
        }

        public IMobileServiceTable<T> GetTable<T>()
        {
            lock (Tables)
            {
                if (!Tables.TryGetValue(typeof(T), out var table))
                {
                    Tables[typeof(T)] = table = new MobileServiceTable<T>();
                }
                return (IMobileServiceTable<T>)table;
            }
        }
    }

    public interface IMobileServiceTableQuery<T>
    {
        IMobileServiceTableQuery<T> Where(Expression<Func<T, bool>> predicate);

        IMobileServiceTableQuery<T> OrderByDescending<TKey>(Expression<Func<T, TKey>> keySelector);

        Task<List<T>> ToListAsync();
    }

    public interface IMobileServiceTable<T> : IMobileServiceTableQuery<T>
    {
        Task InsertAsync(T instance);

        Task UpdateAsync(T instance);
    }

    class MobileServiceTableQuery<T> : IMobileServiceTableQuery<T>
    {
        readonly Func<IEnumerable<T>> _items;

        public MobileServiceTableQuery(Func<IEnumerable<T>> items)
        {
            _items = items;
        }

        public IMobileServiceTableQuery<T> Where(Expression<Func<T, bool>> predicate)
        {
            var filter = predicate.Compile();
            return new MobileServiceTableQuery<T>(() => _items().Where(filter));
        }

        public IMobileServiceTableQuery<T> OrderByDescending<TKey>(Expression<Func<T, TKey>> keySelector)
        {
            var key = keySelector.Compile();
            return new MobileServiceTableQuery<T>(() => _items().OrderByDescending(key));
        }

        public Task<List<T>> ToListAsync()
        {
            return Task.FromResult(_items().ToList());
        }
    }

    class MobileServiceTable<T> : MobileServiceTableQuery<T>, IMobileServiceTable<T>
    {
        static readonly PropertyInfo IdProperty = typeof(T).GetProperties().First(p => string.Equals(p.Name, "id", StringComparison.OrdinalIgnoreCase));

        readonly Dictionary<string, string> _rows;

        public MobileServiceTable() : this(new Dictionary<string, string>())
        {
        }

        MobileServiceTable(Dictionary<string, string> rows) : base(() => Snapshot(rows))
        {
            _rows = rows;
        }

        static IEnumerable<T> Snapshot(Dictionary<string, string> rows)
        {
            lock (rows)
            {
                return rows.Values.Select(JsonConvert.DeserializeObject<T>).ToList();
            }
        }

        public Task InsertAsync(T instance)
        {
            var id = Guid.NewGuid().ToString("N");
            IdProperty.SetValue(instance, id);
            lock (_rows)
            {
                _rows[id] = JsonConvert.SerializeObject(instance);
            }
            return Task.CompletedTask;
        }

        public Task UpdateAsync(T instance)
        {
            var id = (string)IdProperty.GetValue(instance);
            lock (_rows)
            {
                if (id == null || !_rows.ContainsKey(id))
                {
                    throw new MobileServiceInvalidOperationException("The item to update does not exist.");
                }
                _rows[id] = JsonConvert.SerializeObject(instance);
            }
            return Task.CompletedTask;
        }
    }
}
