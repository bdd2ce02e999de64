// Stand-in for FreeSql, which the package registry here does not serve: only the members that
// the project calls, handing the SQL to Mono.Data.Sqlite on the system SQLite.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace FreeSql
{
    public interface IFreeSql
    {
        /// <summary>A query on the table named after <typeparamref name="T1"/>.</summary>
        ISelect<T1> Select<T1>() where T1 : class;

        /// <summary>Plain SQL with @Name parameters taken from an anonymous object.</summary>
        IAdo Ado { get; }
    }

    public interface IAdo
    {
        int ExecuteNonQuery(string sql, object parms = null);

        object ExecuteScalar(string sql, object parms = null);
    }

    public interface ISelect<T1> where T1 : class
    {
        /// <summary>Comparisons joined by &amp;&amp;; values are read from the closure and written as SQL literals.</summary>
        ISelect<T1> Where(Expression<Func<T1, bool>> exp);

        /// <summary>Queries this SQL instead of the table; several calls are joined by UNION ALL.</summary>
        ISelect<T1> WithSql(string sql, object parms = null);

        string ToSql();

        List<T1> ToList();

        List<T1> ToList(string fields);

        List<TReturn> ToList<TReturn>(string fields);
    }
}
