// TDR replacement (tsf4g_tdr_csharp): the byte buffers the generated protocol code packs into and
// unpacks from. Pack/unpack use network (big-endian) order; after disableEndian() (the load path,
// resource files) a read buffer uses host (little-endian) order. Every call reports a TdrError
// code instead of throwing.
using System;
using System.Text;

namespace tsf4g_tdr_csharp
{
    public class TdrReadBuf
    {
        private byte[] beginPtr;
        private int position;
        private int length;
        private bool isNetEndian = true;

        public TdrReadBuf(ref byte[] ptr, int len)
        {
            beginPtr = ptr;
            position = 0;
            length = (ptr == null) ? 0 : Math.Min(len, ptr.Length);
        }

        public void disableEndian()
        {
            isNetEndian = false;
        }

        public int getUsedSize()
        {
            return position;
        }

        public int getLeftSize()
        {
            return length - position;
        }

        public byte[] getBeginPtr()
        {
            return beginPtr;
        }

        // Reads count bytes at pos into a value, in the buffer's byte order.
        private TdrError.ErrorType peek(int pos, int count, out ulong value)
        {
            value = 0;
            if (pos < 0 || pos + count > length)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            for (int i = 0; i < count; i++)
            {
                int idx = isNetEndian ? pos + i : pos + count - 1 - i;
                value = (value << 8) | beginPtr[idx];
            }
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        private TdrError.ErrorType read(int count, out ulong value)
        {
            TdrError.ErrorType ret = peek(position, count, out value);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                position += count;
            }
            return ret;
        }

        public TdrError.ErrorType readInt8(ref sbyte dest)
        {
            ulong v;
            TdrError.ErrorType ret = read(1, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (sbyte)v;
            return ret;
        }

        public TdrError.ErrorType readUInt8(ref byte dest)
        {
            ulong v;
            TdrError.ErrorType ret = read(1, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (byte)v;
            return ret;
        }

        public TdrError.ErrorType readInt16(ref short dest)
        {
            ulong v;
            TdrError.ErrorType ret = read(2, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (short)v;
            return ret;
        }

        public TdrError.ErrorType readUInt16(ref ushort dest)
        {
            ulong v;
            TdrError.ErrorType ret = read(2, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (ushort)v;
            return ret;
        }

        // Reads at an absolute offset; the cursor does not move.
        public TdrError.ErrorType readUInt16(ref ushort dest, int pos)
        {
            ulong v;
            TdrError.ErrorType ret = peek(pos, 2, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (ushort)v;
            return ret;
        }

        public TdrError.ErrorType readInt32(ref int dest)
        {
            ulong v;
            TdrError.ErrorType ret = read(4, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (int)v;
            return ret;
        }

        public TdrError.ErrorType readUInt32(ref uint dest)
        {
            ulong v;
            TdrError.ErrorType ret = read(4, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (uint)v;
            return ret;
        }

        public TdrError.ErrorType readInt64(ref long dest)
        {
            ulong v;
            TdrError.ErrorType ret = read(8, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (long)v;
            return ret;
        }

        public TdrError.ErrorType readUInt64(ref ulong dest)
        {
            ulong v;
            TdrError.ErrorType ret = read(8, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = v;
            return ret;
        }

        public TdrError.ErrorType readFloat(ref float dest)
        {
            ulong v;
            TdrError.ErrorType ret = read(4, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = BitConverter.Int32BitsToSingle((int)(uint)v);
            return ret;
        }

        public TdrError.ErrorType readDouble(ref double dest)
        {
            ulong v;
            TdrError.ErrorType ret = read(8, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = BitConverter.Int64BitsToDouble((long)v);
            return ret;
        }

        // Copies count raw bytes into dest (a string's bytes, NUL included when counted).
        public TdrError.ErrorType readCString(ref byte[] dest, int count)
        {
            if (dest == null)
            {
                return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            }
            if (count < 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            if (count > dest.Length)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (count > length - position)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            Array.Copy(beginPtr, position, dest, 0, count);
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
    }

    public class TdrWriteBuf
    {
        private byte[] beginPtr;
        private int position;
        private int length;

        public TdrWriteBuf(ref byte[] ptr, int len)
        {
            beginPtr = ptr;
            position = 0;
            length = (ptr == null) ? 0 : Math.Min(len, ptr.Length);
        }

        public int getUsedSize()
        {
            return position;
        }

        public byte[] getBeginPtr()
        {
            return beginPtr;
        }

        // Writes value's low count bytes at pos, big-endian.
        private TdrError.ErrorType put(int pos, int count, ulong value)
        {
            if (pos < 0 || pos + count > length)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            }
            for (int i = count - 1; i >= 0; i--)
            {
                beginPtr[pos + i] = (byte)value;
                value >>= 8;
            }
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        private TdrError.ErrorType write(int count, ulong value)
        {
            TdrError.ErrorType ret = put(position, count, value);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                position += count;
            }
            return ret;
        }

        public TdrError.ErrorType writeInt8(sbyte src) { return write(1, (byte)src); }
        public TdrError.ErrorType writeUInt8(byte src) { return write(1, src); }
        public TdrError.ErrorType writeInt16(short src) { return write(2, (ushort)src); }
        public TdrError.ErrorType writeUInt16(ushort src) { return write(2, src); }
        public TdrError.ErrorType writeInt32(int src) { return write(4, (uint)src); }
        public TdrError.ErrorType writeUInt32(uint src) { return write(4, src); }
        public TdrError.ErrorType writeInt64(long src) { return write(8, (ulong)src); }
        public TdrError.ErrorType writeUInt64(ulong src) { return write(8, src); }
        public TdrError.ErrorType writeFloat(float src) { return write(4, (uint)BitConverter.SingleToInt32Bits(src)); }
        public TdrError.ErrorType writeDouble(double src) { return write(8, (ulong)BitConverter.DoubleToInt64Bits(src)); }

        // Back-fills a value at an absolute offset (a length written after its bytes); the cursor
        // does not move.
        public TdrError.ErrorType writeUInt16(ushort src, int pos) { return put(pos, 2, src); }
        public TdrError.ErrorType writeUInt32(uint src, int pos) { return put(pos, 4, src); }

        // Writes the first count bytes of src.
        public TdrError.ErrorType writeCString(byte[] src, int count)
        {
            if (src == null)
            {
                return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            }
            if (count < 0 || count > src.Length)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (count > length - position)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            }
            Array.Copy(src, 0, beginPtr, position, count);
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        // Skips count bytes (room for a length that is back-filled later).
        public TdrError.ErrorType reserve(int count)
        {
            if (count < 0 || count > length - position)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            }
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
    }

    public class TdrVisualBuf
    {
        private StringBuilder visualBuf = new StringBuilder();

        public TdrVisualBuf()
        {
        }

        public TdrError.ErrorType sprintf(string format, params object[] args)
        {
            if (format == null)
            {
                return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            }
            visualBuf.AppendFormat(format, args);
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public string getVisualBuf()
        {
            return visualBuf.ToString();
        }
    }
}
