// Stand-in for Entity Framework 6 and its database server, with only the members this site calls:
// each DbSet<T> is kept in the PostgreSQL table of its property's name, reached through Npgsql.
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Npgsql;

namespace System.Data.Entity
{
    public class DbContext : IDisposable
    {
        internal readonly NpgsqlConnection Connection;
        internal readonly List<Action> Saves = new List<Action>();

        public DbContext()
        {
            Connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings[GetType().Name].ConnectionString);
            Connection.Open();
            foreach (var property in GetType().GetProperties().Where(p => p.PropertyType.Name == "DbSet`1"))
                property.SetValue(this, Activator.CreateInstance(property.PropertyType, this, property.Name));
        }

        /// <summary>
        /// Returns nothing in this stub, where Entity Framework returns the number of entries
        /// written.
        /// </summary>
        public void SaveChanges()
        {
            Saves.ForEach(save => save());
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    /// <summary>
    /// Only IEnumerable here, not IQueryable as in Entity Framework, so LINQ filters run in memory
    /// over every row.
    /// </summary>
    public class DbSet<TEntity> : IEnumerable<TEntity> where TEntity : new()
    {
        readonly DbContext context;
        readonly string table;
        readonly List<TEntity> added = new List<TEntity>();
        // Code First's key: the class name followed by Id.
        readonly string[] columns = typeof(TEntity).GetProperties().Select(p => p.Name).Where(n => n != typeof(TEntity).Name + "Id").ToArray();
        // As Code First, the table is made once per run, not once per context.
        static bool created;

        public DbSet(DbContext context, string table)
        {
            this.context = context;
            this.table = table;
            context.Saves.Add(Save);
            if (!created)
                new NpgsqlCommand(string.Format("CREATE TABLE IF NOT EXISTS \"{0}\" (\"{1}Id\" serial PRIMARY KEY, \"{2}\" text)",
                    table, typeof(TEntity).Name, string.Join("\" text, \"", columns)), context.Connection).ExecuteNonQuery();
            created = true;
        }

        public void Add(TEntity entity)
        {
            added.Add(entity);
        }

        /// <summary>
        /// The serial key the database generates is not written back to the entity, unlike Entity
        /// Framework.
        /// </summary>
        void Save()
        {
            var sql = string.Format("INSERT INTO \"{0}\" (\"{1}\") VALUES (@{2})", table, string.Join("\", \"", columns), string.Join(", @", columns));
            foreach (var entity in added)
            {
                var command = new NpgsqlCommand(sql, context.Connection);
                foreach (var column in columns)
                    command.Parameters.AddWithValue(column, typeof(TEntity).GetProperty(column).GetValue(entity));
                command.ExecuteNonQuery();
            }
            added.Clear();
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            using (var reader = new NpgsqlCommand("SELECT * FROM \"" + table + "\"", context.Connection).ExecuteReader())
                while (reader.Read())
                {
                    var entity = new TEntity();
                    for (int i = 0; i < reader.FieldCount; i++)
                        typeof(TEntity).GetProperty(reader.GetName(i)).SetValue(entity, reader.GetValue(i));
                    yield return entity;
                }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
