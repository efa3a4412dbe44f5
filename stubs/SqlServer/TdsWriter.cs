// Part of the SQL Server stand-in: encodes the TDS 7.4 tokens of a response and sends them in packets.
namespace SqlServer
{
    using System;
    using System.IO;
    using System.Net.Sockets;
    using System.Text;

    public class TdsWriter
    {
        public const ushort DoneMore = 0x0001;
        public const ushort DoneError = 0x0002;
        public const ushort DoneCount = 0x0010;

        private const int PacketSize = 4096;
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        private readonly MemoryStream _buffer = new MemoryStream();

        public void Byte(int value)
        {
            this._buffer.WriteByte((byte)value);
        }

        public void Bytes(byte[] value)
        {
            this._buffer.Write(value, 0, value.Length);
        }

        public void UShort(int value)
        {
            this.Bytes(BitConverter.GetBytes((ushort)value));
        }

        public void UInt(uint value)
        {
            this.Bytes(BitConverter.GetBytes(value));
        }

        public void Long(long value)
        {
            this.Bytes(BitConverter.GetBytes(value));
        }

        public void BVarChar(string value)
        {
            this.Byte(value.Length);
            this.Bytes(Encoding.Unicode.GetBytes(value));
        }

        public void UsVarChar(string value)
        {
            this.UShort(value.Length);
            this.Bytes(Encoding.Unicode.GetBytes(value));
        }

        public void LoginAck(string database)
        {
            this.LengthPrefixed(0xE3, w => { w.Byte(1); w.BVarChar(database); w.BVarChar(string.Empty); });
            this.LengthPrefixed(0xE3, w => { w.Byte(7); w.Byte(Collation.Length); w.Bytes(Collation); w.Byte(0); });
            this.LengthPrefixed(0xE3, w => { w.Byte(4); w.BVarChar(PacketSize.ToString()); w.BVarChar(PacketSize.ToString()); });
            this.LengthPrefixed(0xAD, w =>
            {
                w.Byte(1);
                w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                w.BVarChar("SqlServer stand-in");
                w.Bytes(new byte[] { 12, 0, 0, 0 });
            });
            this.Done(0xFD, 0, 0, 0);
        }

        public void ColumnMetadata(StatementResult result, bool browse)
        {
            this.Byte(0x81);
            this.UShort(result.Columns.Count);
            foreach (Column column in result.Columns)
            {
                this.UInt(0);
                this.UShort(0x0009);
                if (column.IsGuid)
                {
                    this.Byte(0x24);
                    this.Byte(16);
                }
                else
                {
                    // Every column that is not a GUID is described as nvarchar(max) with one fixed
                    // collation, unlike a real server, which reports each column's own type.
                    this.Byte(0xE7);
                    this.UShort(0xFFFF);
                    this.Bytes(Collation);
                }
                this.BVarChar(column.Name);
            }
            if (!browse || result.Table == null)
            {
                return;
            }
            this.LengthPrefixed(0xA4, w => { w.Byte(1); w.UsVarChar(result.Table); });
            this.Byte(0xA5);
            this.UShort(result.Columns.Count * 3);
            for (int i = 0; i < result.Columns.Count; i++)
            {
                this.Byte(i + 1);
                this.Byte(1);
                this.Byte(result.Columns[i].IsKey ? 0x08 : 0x00);
            }
        }

        public void Row(StatementResult result, object[] row)
        {
            this.Byte(0xD1);
            for (int i = 0; i < row.Length; i++)
            {
                if (!result.Columns[i].IsGuid)
                {
                    this.PartiallyLengthPrefixed((string)row[i]);
                }
                else if (row[i] == null)
                {
                    this.Byte(0);
                }
                else
                {
                    this.Byte(16);
                    this.Bytes(((Guid)row[i]).ToByteArray());
                }
            }
        }

        public void Error(string message)
        {
            this.LengthPrefixed(0xAA, w =>
            {
                w.UInt(50000);
                w.Byte(1);
                w.Byte(16);
                w.UsVarChar(message);
                w.BVarChar("SqlServer stand-in");
                w.BVarChar(string.Empty);
                w.UInt(1);
            });
        }

        public void ReturnStatus(int value)
        {
            this.Byte(0x79);
            this.UInt((uint)value);
        }

        public void Done(int token, int status, int command, long count)
        {
            this.Byte(token);
            this.UShort(status);
            this.UShort(command);
            this.Long(count);
        }

        public void Send(NetworkStream stream, byte type)
        {
            byte[] payload = this._buffer.ToArray();
            this._buffer.SetLength(0);
            int offset = 0;
            byte packetId = 1;
            do
            {
                int length = Math.Min(PacketSize - 8, payload.Length - offset);
                bool last = offset + length == payload.Length;
                byte[] header = { type, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 51, packetId++, 0 };
                stream.Write(header, 0, header.Length);
                stream.Write(payload, offset, length);
                offset += length;
            }
            while (offset < payload.Length);
            stream.Flush();
        }

        private void PartiallyLengthPrefixed(string value)
        {
            if (value == null)
            {
                this.Long(-1);
                return;
            }
            byte[] data = Encoding.Unicode.GetBytes(value);
            this.Long(data.Length);
            if (data.Length > 0)
            {
                this.UInt((uint)data.Length);
                this.Bytes(data);
            }
            this.UInt(0);
        }

        private void LengthPrefixed(int token, Action<TdsWriter> write)
        {
            TdsWriter writer = new TdsWriter();
            write(writer);
            this.Byte(token);
            this.UShort((int)writer._buffer.Length);
            this.Bytes(writer._buffer.ToArray());
        }
    }
}
