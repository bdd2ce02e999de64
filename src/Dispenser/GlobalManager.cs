/*
 * Lazily built singleton. On first access it loads DispConfig.json from the program directory,
 * opens the SQLite database there through FreeSql and runs Schema.sql, then shares both objects
 * with all callers through Instance.
 */
using FreeSql;
using Garretor.Dispenser.Entities.Settings;
using Newtonsoft.Json;
using System;
using System.IO;

namespace Garretor.Dispenser
{
    /// <summary>
    /// 全局管理：数据库与设定
    /// </summary>
    public class GlobalManager
    {
        /// <summary>
        /// Lazy&lt;T&gt; runs the constructor once, even with concurrent first calls; an exception
        /// thrown there is cached and rethrown on each later access.
        /// </summary>
        private static readonly Lazy<GlobalManager> _instance = new Lazy<GlobalManager>(() => new GlobalManager());

        public static GlobalManager Instance => _instance.Value;

        /// <summary>
        /// 程序目录下的SQLite数据库
        /// </summary>
        public IFreeSql FreeSql { get; }

        /// <summary>
        /// 程序目录下DispConfig.json的设定
        /// </summary>
        public DispConfig DispConfig { get; }

        private GlobalManager()
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // A missing or unreadable file throws here, before the database is opened.
            DispConfig = JsonConvert.DeserializeObject<DispConfig>(File.ReadAllText(Path.Combine(baseDirectory, "DispConfig.json")));
            FreeSql = new SqliteFreeSql($"Data Source={Path.Combine(baseDirectory, "Garretor.db")}");
            // 表不存在时按Schema.sql建表
            FreeSql.Ado.ExecuteNonQuery(File.ReadAllText(Path.Combine(baseDirectory, "Schema.sql")));
        }
    }
}
