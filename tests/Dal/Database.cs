using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security;
using SYLAREL.DataAccess;
using Xunit;

namespace Tests.Dal
{
    /// <summary>
    /// A fresh SQLite file in a temp folder, made from the site's schema and Data/Database/rows.sql;
    /// like ./start, it writes the ODBCConString and AccessDbPath settings (the stand-in driver and the file) into
    /// the appSettings file App.config names.
    /// </summary>
    public sealed class Database : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "priterex-" + Guid.NewGuid().ToString("N"));
        private readonly string settings;

        public Database()
        {
            string bin = Path.GetDirectoryName(typeof(Database).Assembly.Location);
            string root = Path.GetFullPath(Path.Combine(bin, "../../../.."));
            string file = Path.Combine(folder, "site.db");
            Directory.CreateDirectory(folder);
            Process sqlite = Process.Start(new ProcessStartInfo("sqlite3", "-bail \"" + file + "\"") { UseShellExecute = false, RedirectStandardInput = true });
            sqlite.StandardInput.Write(File.ReadAllText(Path.Combine(root, "WebApplication/src/App_Data/schema.sql")));
            sqlite.StandardInput.Write(File.ReadAllText(Path.Combine(bin, "Data/Database/rows.sql")));
            sqlite.StandardInput.Close();
            sqlite.WaitForExit();
            Assert.Equal(0, sqlite.ExitCode);

            string connect = "Driver=" + Path.Combine(root, "stubs/jet-odbc/libjetodbc.so") + ";Database=" + file + ";Timeout=5000";
            settings = Path.Combine(bin, "Database.config");
            File.WriteAllText(settings, "<appSettings><add key=\"ODBCConString\" value=\"" + SecurityElement.Escape(connect) + "\" />"
                + "<add key=\"AccessDbPath\" value=\"" + SecurityElement.Escape(file) + "\" /></appSettings>");
            // Mono's RefreshSection reads nothing again; a fresh configuration system reads the files.
            FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            system.SetValue(null, Activator.CreateInstance(system.GetValue(null).GetType(), true));
        }

        public void Dispose()
        {
            File.Delete(settings);
            Directory.Delete(folder, true);
        }
    }

    /// <summary>Runs an insert, update or delete that a test writes itself, with the values for its ?s.</summary>
    internal class Sql : DalUdiFetch
    {
        private readonly string sql_;
        private readonly object[] values_;

        public Sql(string sql, params object[] values)
        {
            sql_ = sql;
            values_ = values;
        }

        public override void SetUDICommand(FetchProcessParam param)
        {
            UDICommand = sql_;
            Parameters = values_;
        }
    }

    /// <summary>The tests that use the database: one file, one test at a time.</summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<Database>
    {
    }
}
