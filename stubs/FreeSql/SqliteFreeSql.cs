// Stand-in for FreeSql, which the package registry here does not serve: the IFreeSql of the
// project on a SQLite file, through Mono.Data.Sqlite with one connection per call.
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;

namespace FreeSql
{
    /// <summary>IFreeSql on a SQLite database, e.g. "Data Source=/path/Garretor.db".</summary>
    public class SqliteFreeSql : IFreeSql
    {
        public SqliteFreeSql(string connectionString)
        {
            Ado = new SqliteAdo(connectionString);
        }

        public IAdo Ado { get; }

        public ISelect<T1> Select<T1>() where T1 : class
        {
            return new SqliteSelect<T1>((SqliteAdo)Ado);
        }
    }

    /// <summary>Runs SQL with @Name parameters taken from an anonymous object.</summary>
    internal class SqliteAdo : IAdo
    {
        private readonly string _connectionString;

        public SqliteAdo(string connectionString)
        {
            _connectionString = connectionString;
        }

        public int ExecuteNonQuery(string sql, object parms = null)
        {
            using (var connection = Open())
            using (var command = CreateCommand(connection, sql, parms))
            {
                return command.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar(string sql, object parms = null)
        {
            using (var connection = Open())
            using (var command = CreateCommand(connection, sql, parms))
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>Reads every row into a new <typeparamref name="TReturn"/>, columns to properties by name.</summary>
        public List<TReturn> Query<TReturn>(string sql, IEnumerable<KeyValuePair<string, object>> parms)
        {
            var list = new List<TReturn>();
            using (var connection = Open())
            using (var command = CreateCommand(connection, sql, null))
            {
                foreach (var parm in parms)
                {
                    command.Parameters.Add(new SqliteParameter("@" + parm.Key, SqliteValues.ToParameter(parm.Value)));
                }
                using (var reader = command.ExecuteReader())
                {
                    var properties = new System.Reflection.PropertyInfo[reader.FieldCount];
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        var property = typeof(TReturn).GetProperty(reader.GetName(i),
                            System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
                        properties[i] = property != null && property.CanWrite ? property : null;
                    }
                    while (reader.Read())
                    {
                        var item = Activator.CreateInstance<TReturn>();
                        for (int i = 0; i < properties.Length; i++)
                        {
                            if (properties[i] != null)
                            {
                                properties[i].SetValue(item, SqliteValues.FromColumn(reader.GetValue(i), properties[i].PropertyType));
                            }
                        }
                        list.Add(item);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Every call opens and disposes its own connection, so nothing tied to a connection lasts
        /// into the next call, such as a transaction or a ":memory:" database. FreeSql instead
        /// takes its connections from a pool.
        /// </summary>
        private SqliteConnection Open()
        {
            var connection = new SqliteConnection(_connectionString);
            connection.Open();
            return connection;
        }

        private static SqliteCommand CreateCommand(SqliteConnection connection, string sql, object parms)
        {
            var command = new SqliteCommand(sql, connection);
            foreach (var parm in SqliteValues.PropertiesOf(parms))
            {
                command.Parameters.Add(new SqliteParameter("@" + parm.Key, SqliteValues.ToParameter(parm.Value)));
            }
            return command;
        }
    }
}
