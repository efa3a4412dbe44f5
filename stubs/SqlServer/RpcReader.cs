// Part of the SQL Server stand-in: reads the parameters of an RPC request, for the types SqlClient
// sends for Guid, string, int and bool.
namespace SqlServer
{
    using System;
    using System.IO;
    using System.Text;

    public class RpcReader
    {
        private readonly byte[] _data;
        private int _position;

        public RpcReader(byte[] data, int position)
        {
            this._data = data;
            this._position = position;
        }

        public bool AtEnd
        {
            get { return this._position >= this._data.Length; }
        }

        public int Byte()
        {
            return this._data[this._position++];
        }

        public int UShort()
        {
            int value = BitConverter.ToUInt16(this._data, this._position);
            this._position += 2;
            return value;
        }

        public string Unicode(int byteCount)
        {
            return Encoding.Unicode.GetString(this.Take(byteCount));
        }

        /// <summary>
        /// Only Guid, int, bigint, bool and nvarchar parameters are read here. Any other parameter
        /// type throws NotSupportedException, whereas SQL Server accepts many more types.
        /// </summary>
        public object Value()
        {
            int type = this.Byte();
            switch (type)
            {
                case 0x24:
                case 0x26:
                case 0x68:
                    this.Byte();
                    int length = this.Byte();
                    if (length == 0)
                    {
                        return null;
                    }
                    byte[] data = this.Take(length);
                    if (type == 0x24)
                    {
                        return new Guid(data);
                    }
                    if (type == 0x68)
                    {
                        return data[0] != 0;
                    }
                    return length == 4 ? BitConverter.ToInt32(data, 0) : BitConverter.ToInt64(data, 0);
                case 0xE7:
                case 0xEF:
                    int maxLength = this.UShort();
                    this.Take(5);
                    return maxLength == 0xFFFF ? this.PartiallyLengthPrefixed() : this.UShortPrefixed();
                default:
                    throw new NotSupportedException(string.Format("Unsupported parameter type 0x{0:X2}", type));
            }
        }

        private string UShortPrefixed()
        {
            int length = this.UShort();
            return length == 0xFFFF ? null : this.Unicode(length);
        }

        private string PartiallyLengthPrefixed()
        {
            ulong total = BitConverter.ToUInt64(this.Take(8), 0);
            if (total == ulong.MaxValue)
            {
                return null;
            }
            MemoryStream text = new MemoryStream();
            int chunk;
            while ((chunk = (int)BitConverter.ToUInt32(this.Take(4), 0)) != 0)
            {
                text.Write(this.Take(chunk), 0, chunk);
            }
            return Encoding.Unicode.GetString(text.ToArray());
        }

        private byte[] Take(int count)
        {
            byte[] result = new byte[count];
            Array.Copy(this._data, this._position, result, 0, count);
            this._position += count;
            return result;
        }
    }
}
