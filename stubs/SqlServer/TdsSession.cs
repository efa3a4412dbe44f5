// Part of the SQL Server stand-in: one client connection, the part of TDS 7.4 that SqlClient uses for
// the library's calls: PRELOGIN without encryption, LOGIN7, SQL batches and RPC sp_executesql.
namespace SqlServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Sockets;
    using System.Text;
    using System.Text.RegularExpressions;

    public class TdsSession
    {
        private const int ExecuteSqlProcId = 10;
        private static readonly Regex SetOption = new Regex(@"^\s*SET\s+(\w+)\s+(ON|OFF)\s*;?", RegexOptions.IgnoreCase);

        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly StatementRunner _runner;
        private readonly TdsWriter _writer = new TdsWriter();
        private bool _formatOnly;
        private bool _noBrowseTable;

        public TdsSession(TcpClient client, StatementRunner runner)
        {
            this._client = client;
            this._stream = client.GetStream();
            this._runner = runner;
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] message;
                while (this.ReadMessage(out type, out message))
                {
                    switch (type)
                    {
                        case 0x12: this.PreLogin(); break;
                        // Only the database name is read from LOGIN7. No user name or password is
                        // checked before the login is acknowledged, unlike SQL Server, which
                        // checks the credentials.
                        case 0x10: this._writer.LoginAck(LoginDatabase(message)); break;
                        case 0x01:
                            string sql = Encoding.Unicode.GetString(message, SkipHeaders(message), message.Length - SkipHeaders(message));
                            this.Execute(sql, new List<KeyValuePair<string, object>>(), false);
                            break;
                        case 0x03: this.RemoteProcedureCall(message); break;
                        default:
                            // Attention, transaction manager and other message types get an error
                            // reply here, whereas SQL Server handles them.
                            this._writer.Error("Unsupported TDS message type " + type);
                            this._writer.Done(0xFD, TdsWriter.DoneError, 0, 0);
                            break;
                    }
                    this._writer.Send(this._stream, 0x04);
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                this._client.Close();
            }
        }

        private bool ReadMessage(out byte type, out byte[] message)
        {
            MemoryStream payload = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            do
            {
                if (!this.ReadExactly(header))
                {
                    message = null;
                    return false;
                }
                type = header[0];
                byte[] body = new byte[((header[2] << 8) | header[3]) - 8];
                if (!this.ReadExactly(body))
                {
                    throw new IOException("Connection closed inside a packet.");
                }
                payload.Write(body, 0, body.Length);
            }
            while ((header[1] & 0x01) == 0);
            message = payload.ToArray();
            return true;
        }

        private bool ReadExactly(byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int count = this._stream.Read(buffer, read, buffer.Length - read);
                if (count == 0)
                {
                    return false;
                }
                read += count;
            }
            return true;
        }

        private void PreLogin()
        {
            // Options VERSION, ENCRYPTION (NOT_SUP), INSTOPT and MARS, offsets and lengths high byte first.
            this._writer.Bytes(new byte[]
            {
                0x00, 0, 21, 0, 6,
                0x01, 0, 27, 0, 1,
                0x02, 0, 28, 0, 1,
                0x04, 0, 29, 0, 1,
                0xFF,
                12, 0, 0, 0, 0, 0,
                0x02,
                0x00,
                0x00
            });
        }

        private static string LoginDatabase(byte[] login)
        {
            int offset = BitConverter.ToUInt16(login, 68);
            int length = BitConverter.ToUInt16(login, 70);
            return Encoding.Unicode.GetString(login, offset, length * 2);
        }

        private static int SkipHeaders(byte[] message)
        {
            return (int)BitConverter.ToUInt32(message, 0);
        }

        /// <summary>
        /// Only SET statements at the very start of a batch are read, and only FMTONLY and
        /// NO_BROWSETABLE change anything. Any other leading SET option is stripped and has no
        /// effect, whereas SQL Server would apply it to the session.
        /// </summary>
        private string ApplyLeadingSetOptions(string sql)
        {
            Match option;
            while ((option = SetOption.Match(sql)).Success)
            {
                bool on = option.Groups[2].Value.Equals("ON", StringComparison.OrdinalIgnoreCase);
                switch (option.Groups[1].Value.ToUpperInvariant())
                {
                    case "FMTONLY": this._formatOnly = on; break;
                    case "NO_BROWSETABLE": this._noBrowseTable = on; break;
                }
                sql = sql.Substring(option.Length);
            }
            return sql;
        }

        private void RemoteProcedureCall(byte[] message)
        {
            List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
            try
            {
                RpcReader reader = new RpcReader(message, SkipHeaders(message));
                int nameLength = reader.UShort();
                string procedure = nameLength == 0xFFFF ? (reader.UShort() == ExecuteSqlProcId ? "sp_executesql" : "?") : reader.Unicode(nameLength * 2);
                reader.UShort();
                if (procedure != "sp_executesql")
                {
                    throw new NotSupportedException("Only sp_executesql is supported, not " + procedure);
                }
                while (!reader.AtEnd)
                {
                    string name = reader.Unicode(reader.Byte() * 2);
                    reader.Byte();
                    parameters.Add(new KeyValuePair<string, object>(name, reader.Value()));
                }
            }
            catch (Exception ex)
            {
                this._writer.Error(ex.Message);
                this._writer.Done(0xFE, TdsWriter.DoneError, 0xE0, 0);
                return;
            }
            string sql = (string)parameters[0].Value;
            this.Execute(sql, parameters.GetRange(Math.Min(2, parameters.Count), Math.Max(0, parameters.Count - 2)), true);
        }

        private void Execute(string sql, List<KeyValuePair<string, object>> parameters, bool inProcedure)
        {
            // SET options inside sp_executesql last only for that call, as on SQL Server.
            bool formatOnly = this._formatOnly;
            bool noBrowseTable = this._noBrowseTable;
            try
            {
                sql = this.ApplyLeadingSetOptions(sql);
                if (sql.Trim().Length == 0)
                {
                    this._writer.Done(inProcedure ? 0xFE : 0xFD, 0, 0, 0);
                    return;
                }
                StatementResult result = this._runner.Run(sql, parameters, this._formatOnly);
                if (result.Columns.Count > 0)
                {
                    this._writer.ColumnMetadata(result, this._noBrowseTable);
                    foreach (object[] row in result.Rows)
                    {
                        this._writer.Row(result, row);
                    }
                }
                int command = result.Verb == "SELECT" ? 0xC1 : result.Verb == "INSERT" ? 0xC3 : result.Verb == "DELETE" ? 0xC4 : result.Verb == "UPDATE" ? 0xC5 : 0;
                if (!inProcedure)
                {
                    this._writer.Done(0xFD, TdsWriter.DoneCount, command, result.Count);
                    return;
                }
                this._writer.Done(0xFF, TdsWriter.DoneCount | TdsWriter.DoneMore, command, result.Count);
                this._writer.ReturnStatus(0);
                this._writer.Done(0xFE, 0, 0xE0, 0);
            }
            catch (Exception ex)
            {
                this._writer.Error(ex.Message);
                this._writer.Done(inProcedure ? 0xFE : 0xFD, TdsWriter.DoneError, 0, 0);
            }
            finally
            {
                if (inProcedure)
                {
                    this._formatOnly = formatOnly;
                    this._noBrowseTable = noBrowseTable;
                }
            }
        }
    }
}
