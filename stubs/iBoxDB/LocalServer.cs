// Working replacement for the embedded iBoxDB database, with the members the game calls: each
// DB number is one database kept in one JSON file under the root folder (its tables' rows and its
// id sequences). A box stages inserts until Commit, which writes them and hands them to the
// recycler as one BoxData. Select takes "from <table> [where <field>=?] order by <field> asc".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using iBoxDB.LocalServer.Replication;

namespace iBoxDB.LocalServer
{
    public interface IDatabase : IDisposable { }

    public class DB : IDatabase
    {
        internal static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        static string root;
        readonly string file;
        internal readonly Dictionary<string, string> keys = new Dictionary<string, string>();
        internal Store store;
        internal IBoxRecycler recycler;

        internal class Store
        {
            public Dictionary<string, List<JsonObject>> tables = new Dictionary<string, List<JsonObject>>();
            public Dictionary<string, long> ids = new Dictionary<string, long>();
        }

        public static void Root(string path) { root = path; }

        public DB(long number) { file = Path.Combine(root, "db" + number + ".json"); }

        public Config GetConfig() { return new Config(this); }

        public void SetBoxRecycler(IBoxRecycler recycler) { this.recycler = recycler; }

        public AutoBox Open()
        {
            store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file), options) : new Store();
            return new AutoBox(this);
        }

        public void Dispose() { store = null; }

        internal List<JsonObject> Rows(string table)
        {
            if (store == null) throw new ObjectDisposedException("DB");
            if (!store.tables.TryGetValue(table, out var rows)) store.tables[table] = rows = new List<JsonObject>();
            return rows;
        }

        internal static string Text(JsonNode node) { return node == null ? "null" : node.ToJsonString(); }

        internal JsonObject Find(string table, string key)
        {
            return Rows(table).FirstOrDefault(r => Text(r[keys[table]]) == key);
        }

        // Applies committed or shipped changes and writes the file.
        internal void Apply(IEnumerable<Change> changes)
        {
            foreach (var c in changes)
            {
                var old = Find(c.table, c.key);
                if (old != null) Rows(c.table).Remove(old);
                if (c.row != null) Rows(c.table).Add((JsonObject)JsonNode.Parse(c.row));
            }
            File.WriteAllText(file, JsonSerializer.Serialize(store, options));
        }
    }

    public class Config
    {
        readonly DB db;
        internal Config(DB db) { this.db = db; }

        public Config EnsureTable<T>(string tableName, params string[] keyFields)
        {
            db.keys[tableName] = keyFields[0];
            return this;
        }
    }

    // One insert, update or delete (row null) of the row with this key.
    public class Change
    {
        public string table, key, row;
        public bool insert;
    }

    public class CommitResult
    {
        internal readonly bool ok;
        internal CommitResult(bool ok) { this.ok = ok; }

        public void Assert(string message)
        {
            if (!ok) throw new InvalidOperationException(message + " commit failed: duplicate key");
        }
    }

    public interface IBox : IDisposable
    {
        long NewId(byte sequence, long step);
        Table this[string tableName] { get; }
        CommitResult Commit();
        IEnumerable<T> Select<T>(string query, params object[] args);
    }

    public class Table
    {
        readonly Box box;
        readonly string name;
        internal Table(Box box, string name) { this.box = box; this.name = name; }

        public bool Insert<T>(T row, params object[] unused)
        {
            box.Stage(name, row, true);
            return true;
        }
    }

    internal class Box : IBox
    {
        /// <summary>
        /// Only this one query form is parsed. iBoxDB also takes other comparisons, combined
        /// conditions and descending order.
        /// </summary>
        static readonly Regex query = new Regex(@"^\s*from\s+(\w+)(?:\s+where\s+(\w+)\s*=\s*\?)?\s+order\s+by\s+(\w+)\s+asc\s*$", RegexOptions.IgnoreCase);
        readonly DB db;
        readonly List<Change> changes = new List<Change>();

        internal Box(DB db) { this.db = db; }

        public Table this[string tableName] { get { return new Table(this, tableName); } }

        public long NewId(byte sequence, long step)
        {
            db.store.ids.TryGetValue(sequence.ToString(), out var id);
            return db.store.ids[sequence.ToString()] = id + step;
        }

        internal void Stage(string table, object row, bool insert)
        {
            var node = JsonSerializer.SerializeToNode(row, row.GetType(), DB.options);
            changes.Add(new Change { table = table, key = DB.Text(node[db.keys[table]]), row = node.ToJsonString(), insert = insert });
        }

        internal void StageDelete(string table, object key)
        {
            changes.Add(new Change { table = table, key = JsonSerializer.Serialize(key) });
        }

        // Fails when an insert's key is taken, or an update's or delete's key is absent.
        public CommitResult Commit()
        {
            var present = new HashSet<string>();
            foreach (var c in changes)
            {
                bool exists = present.Contains(c.table + c.key) || db.Find(c.table, c.key) != null;
                if (exists == c.insert) return new CommitResult(false);
                present.Add(c.table + c.key);
            }
            db.Apply(changes);
            if (db.recycler != null) db.recycler.OnReceived(new Socket(), new BoxData(JsonSerializer.SerializeToUtf8Bytes(changes, DB.options)), true);
            changes.Clear();
            return new CommitResult(true);
        }

        public IEnumerable<T> Select<T>(string text, params object[] args)
        {
            var m = query.Match(text);
            IEnumerable<JsonObject> rows = db.Rows(m.Groups[1].Value);
            if (m.Groups[2].Success)
            {
                var value = JsonSerializer.Serialize(args[0]);
                rows = rows.Where(r => DB.Text(r[m.Groups[2].Value]) == value);
            }
            return rows.OrderBy(r => r[m.Groups[3].Value], Comparer<JsonNode>.Create(Compare))
                .Select(r => r.Deserialize<T>(DB.options)).ToList();
        }

        static int Compare(JsonNode a, JsonNode b)
        {
            string x = DB.Text(a), y = DB.Text(b);
            if (double.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out var dx)
                && double.TryParse(y, NumberStyles.Float, CultureInfo.InvariantCulture, out var dy)) return dx.CompareTo(dy);
            return string.CompareOrdinal(x, y);
        }

        public void Dispose() { }
    }

    // A database whose every call commits on its own.
    public class AutoBox
    {
        readonly DB db;
        internal AutoBox(DB db) { this.db = db; }

        public IBox Cube() { return new Box(db); }

        public IDatabase GetDatabase() { return db; }

        public IEnumerable<T> Select<T>(string text, params object[] args) { return Cube().Select<T>(text, args); }

        public T SelectKey<T>(string tableName, object key)
        {
            return Cube().Select<T>("from " + tableName + " where " + db.keys[tableName] + "=? order by " + db.keys[tableName] + " asc", key).FirstOrDefault();
        }

        public bool Update<T>(string tableName, T row)
        {
            var box = new Box(db);
            box.Stage(tableName, row, false);
            return box.Commit().ok;
        }

        public bool Delete(string tableName, object key)
        {
            var box = new Box(db);
            box.StageDelete(tableName, key);
            return box.Commit().ok;
        }
    }
}

namespace iBoxDB.LocalServer.Replication
{
    public interface IBoxRecycler : IDisposable
    {
        void OnReceived(Socket socket, BoxData outBox, bool normal);
    }

    public class Socket { }

    // One commit's changes, as bytes that can be shipped to another database.
    public class BoxData
    {
        readonly byte[] data;

        public BoxData(byte[] data) { this.data = data; }

        public byte[] ToBytes() { return data; }

        public static void SlaveReplicate(IDatabase database, BoxData[] boxes)
        {
            foreach (var box in boxes) ((DB)database).Apply(JsonSerializer.Deserialize<List<Change>>(box.data, DB.options));
        }
    }
}
