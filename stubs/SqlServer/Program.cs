// Stand-in for the clinic's SQL Server: a small TDS server over SQLite, on 127.0.0.1, for the library's
// SqlClient calls. Usage: mono SqlServer.exe PORT DATABASE_FILE SCHEMA_SQL (port 0: a free one, which it prints)
namespace SqlServer
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text.RegularExpressions;
    using System.Threading;
    using Mono.Data.Sqlite;

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: SqlServer.exe PORT DATABASE_FILE SCHEMA_SQL");
                return 2;
            }

            bool isNew = !File.Exists(args[1]);
            SqliteConnection database = new SqliteConnection("Data Source=" + args[1]);
            database.Open();
            if (isNew)
            {
                // SQLite takes the T-SQL types by name, all but the "(max)" length.
                string schema = Regex.Replace(File.ReadAllText(args[2]), @"\(\s*max\s*\)", string.Empty, RegexOptions.IgnoreCase);
                using (SqliteCommand command = new SqliteCommand(schema, database))
                {
                    command.ExecuteNonQuery();
                }
            }

            StatementRunner runner = new StatementRunner(database);
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread thread = new Thread(() => new TdsSession(client, runner).Run());
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }
}
