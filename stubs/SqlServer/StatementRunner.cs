// Part of the SQL Server stand-in: runs each statement with its parameters on SQLite, and says what came back.
namespace SqlServer
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using Mono.Data.Sqlite;

    public class Column
    {
        public string Name;
        public bool IsGuid;
        public bool IsKey;
    }

    public class StatementResult
    {
        public string Verb;
        public string Table;
        public List<Column> Columns = new List<Column>();
        public List<object[]> Rows = new List<object[]>();
        public int Count;
    }

    public class StatementRunner
    {
        private readonly SqliteConnection _database;

        public StatementRunner(SqliteConnection database)
        {
            this._database = database;
        }

        public StatementResult Run(string sql, IList<KeyValuePair<string, object>> parameters, bool formatOnly)
        {
            StatementResult result = new StatementResult();
            Match verb = Regex.Match(sql, @"^\s*(\w+)");
            result.Verb = verb.Success ? verb.Groups[1].Value.ToUpperInvariant() : string.Empty;
            if (formatOnly && result.Verb != "SELECT")
            {
                return result;
            }

            // The text is run on SQLite exactly as sent, so T-SQL syntax or functions that SQLite
            // lacks fail here, where SQL Server would run them.
            lock (this._database)
            {
                Match table = Regex.Match(sql, @"\bFROM\s+\[?(\w+)\]?", RegexOptions.IgnoreCase);
                result.Table = table.Success ? table.Groups[1].Value : null;
                Dictionary<string, Column> declared = this.DeclaredColumns(result.Table);

                using (SqliteCommand command = new SqliteCommand(sql, this._database))
                {
                    foreach (KeyValuePair<string, object> parameter in parameters)
                    {
                        command.Parameters.AddWithValue(parameter.Key, ToSqlite(parameter.Value));
                    }
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            Column column;
                            if (!declared.TryGetValue(reader.GetName(i), out column))
                            {
                                column = new Column { Name = reader.GetName(i) };
                            }
                            result.Columns.Add(column);
                        }
                        while (!formatOnly && reader.FieldCount > 0 && reader.Read())
                        {
                            object[] row = new object[reader.FieldCount];
                            for (int i = 0; i < row.Length; i++)
                            {
                                row[i] = reader.IsDBNull(i) ? null : FromSqlite(reader.GetValue(i), result.Columns[i].IsGuid);
                            }
                            result.Rows.Add(row);
                        }
                        result.Count = reader.FieldCount > 0 ? result.Rows.Count : reader.RecordsAffected;
                    }
                }
            }
            return result;
        }

        private Dictionary<string, Column> DeclaredColumns(string table)
        {
            Dictionary<string, Column> columns = new Dictionary<string, Column>(StringComparer.OrdinalIgnoreCase);
            if (table == null)
            {
                return columns;
            }
            using (SqliteCommand command = new SqliteCommand("PRAGMA table_info(\"" + table + "\")", this._database))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    string name = Convert.ToString(reader["name"]);
                    bool isGuid = Convert.ToString(reader["type"]).Equals("uniqueidentifier", StringComparison.OrdinalIgnoreCase);
                    columns[name] = new Column { Name = name, IsGuid = isGuid, IsKey = Convert.ToInt64(reader["pk"]) > 0 };
                }
            }
            return columns;
        }

        private static object ToSqlite(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            if (value is Guid)
            {
                return ((Guid)value).ToString("D");
            }
            if (value is bool)
            {
                return (bool)value ? 1L : 0L;
            }
            return value;
        }

        private static object FromSqlite(object value, bool isGuid)
        {
            if (!isGuid)
            {
                return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            // Every column that is not a Guid comes back as an invariant-culture string. SQL
            // Server would return numbers, dates and bits in their own types.
            return value is Guid ? value : value is byte[] ? new Guid((byte[])value) : Guid.Parse(Convert.ToString(value));
        }
    }
}
