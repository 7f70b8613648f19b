// Stand-in for Microsoft SQL Server (no SQL Server can run here): a small server that speaks the TDS protocol
// that Mono's System.Data.SqlClient uses, on 127.0.0.1, and hands the work on to PostgreSQL, translating the
// T-SQL that the program sends (see TSql/). Every result comes from PostgreSQL. One PostgreSQL database stands
// for each SQL Server database; "master" is made at the first start. Settings: SqlServer.conf (the path is the
// first argument), read by start.sh too.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Npgsql;

namespace SqlServerStandIn
{
    public sealed class Settings
    {
        public int Port = 1433;
        public int PgPort = 5432;
        public string PgUser = "postgres", PgPassword = "";
        public readonly Dictionary<string, string> Logins = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static Settings Load(string path)
        {
            var s = new Settings();
            foreach (var raw in File.ReadAllLines(path))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                int eq = line.IndexOf('=');
                if (eq < 0) continue;
                string key = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
                switch (key)
                {
                    case "port": s.Port = int.Parse(value); break;
                    case "pg_port": s.PgPort = int.Parse(value); break;
                    case "pg_user": s.PgUser = value; break;
                    case "pg_password": s.PgPassword = value; break;
                    case "login":
                        int colon = value.IndexOf(':');
                        s.Logins[value.Substring(0, colon)] = value.Substring(colon + 1);
                        break;
                }
            }
            return s;
        }

        public string PostgresConnection(string database) => new NpgsqlConnectionStringBuilder
        {
            Host = "127.0.0.1", Port = PgPort, Username = PgUser, Password = PgPassword, Database = database,
            SearchPath = "dbo,tsql,public", IncludeErrorDetail = true, Enlist = false, CommandTimeout = 0
        }.ConnectionString;
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            var path = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "../../stubs/SqlServer/SqlServer.conf");
            var settings = Settings.Load(path);
            Prepare(settings);
            var listener = new TcpListener(IPAddress.Loopback, settings.Port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + settings.Port + ", PostgreSQL on port " + settings.PgPort);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => new Session(client, settings).Run()) { IsBackground = true }.Start();
            }
        }

        /// <summary>Puts the helpers into template1 (so every new database has them) and into the databases made
        /// before this version of them, and makes "master".</summary>
        private static void Prepare(Settings settings)
        {
            var databases = new List<string>();
            using (var c = new NpgsqlConnection(settings.PostgresConnection("postgres")))
            {
                c.Open();
                using var list = new NpgsqlCommand("SELECT datname FROM pg_database WHERE datallowconn AND datname NOT IN ('postgres', 'template0') ORDER BY datname <> 'template1'", c);
                using (var r = list.ExecuteReader()) while (r.Read()) databases.Add(r.GetString(0));
            }
            foreach (var db in databases)
            {
                using var c = new NpgsqlConnection(settings.PostgresConnection(db) + ";Pooling=false");
                c.Open();
                using var check = new NpgsqlCommand("SELECT obj_description(to_regclass('tds.names'))", c);
                if (check.ExecuteScalar() as string == Postgres.Setup.Version) continue;
                using var setup = new NpgsqlCommand(Postgres.Setup.Sql + "COMMENT ON TABLE tds.names IS '" + Postgres.Setup.Version + "';", c);
                setup.ExecuteNonQuery();
            }
            if (!databases.Contains("master"))
            {
                using var c = new NpgsqlConnection(settings.PostgresConnection("postgres") + ";Pooling=false");
                c.Open();
                using var create = new NpgsqlCommand("CREATE DATABASE master TEMPLATE template1", c);
                create.ExecuteNonQuery();
            }
        }
    }
}
