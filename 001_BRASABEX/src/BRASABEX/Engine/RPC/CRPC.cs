/*
 * Packs and unpacks RPC arguments by a format string. Each letter is one argument and a decimal
 * prefix repeats it ("3ib" is three ints and a bool). All numbers are little-endian.
 *   b bool (1)      c byte (1)       h short (2)     H ushort (2)
 *   i int (4)       I uint (4)       l long (8)      L ulong (8)
 *   f float (4)     d double (8)
 *   s string, u8 length + UTF-8      w string, u16 length     a string, i32 length
 *   y bytes, u8 length               u bytes, u16 length      x bytes, i32 length
 */
using System;
using System.Collections.Generic;
using BRASABEX.Engine.Common;

namespace BRASABEX.Engine.RPC
{
    public static class CRPC
    {
        public static bool isdigit_fast(char c)
        {
            return c >= '0' && c <= '9';
        }

        // The format expanded to one letter per argument.
        public static List<char> ExpandFormat(string format)
        {
            List<char> result = new List<char>();
            int repeat = 0;
            foreach (char c in format ?? string.Empty)
            {
                if (isdigit_fast(c))
                {
                    repeat = repeat * 10 + c - '0';
                    continue;
                }
                for (int n = Math.Max(repeat, 1); n > 0; --n)
                    result.Add(c);
                repeat = 0;
            }
            return result;
        }

        // Throws on a wrong argument count, an unknown letter or a value that does not convert.
        public static void Pack(CBuffer buf, string format, object[] args)
        {
            List<char> types = ExpandFormat(format);
            int count = args == null ? 0 : args.Length;
            if (types.Count != count)
                throw new RPCException(string.Format("RPC format {0} wants {1} args, got {2}", format, types.Count, count));
            for (int i = 0; i < count; ++i)
            {
                object v = args[i];
                switch (types[i])
                {
                    case 'b': buf.Write(Convert.ToBoolean(v)); break;
                    case 'c': buf.Write(Convert.ToByte(v)); break;
                    case 'h': buf.Write(Convert.ToInt16(v)); break;
                    case 'H': buf.Write(Convert.ToUInt16(v)); break;
                    case 'i': buf.Write(Convert.ToInt32(v)); break;
                    case 'I': buf.Write(Convert.ToUInt32(v)); break;
                    case 'l': buf.Write(Convert.ToInt64(v)); break;
                    case 'L': buf.Write(Convert.ToUInt64(v)); break;
                    case 'f': buf.Write(Convert.ToSingle(v)); break;
                    case 'd': buf.Write(Convert.ToDouble(v)); break;
                    case 's': buf.Write(Convert.ToString(v)); break;
                    case 'w': buf.WriteWString(Convert.ToString(v)); break;
                    case 'a': WriteABytes(buf, ToBytes(v)); break;
                    case 'y': buf.WriteuBytes(ToBytes(v)); break;
                    case 'u': buf.WriteUBytes(ToBytes(v)); break;
                    case 'x': WriteABytes(buf, ToBytes(v)); break;
                    default: throw new RPCException("RPC format has unknown type " + types[i]);
                }
            }
        }

        // Reads the arguments from start on; null when the data is short or a letter is unknown.
        public static object[] Unpack(CBuffer buf, ref int start, string format)
        {
            List<char> types = ExpandFormat(format);
            object[] result = new object[types.Count];
            for (int i = 0; i < result.Length; ++i)
            {
                bool ok;
                switch (types[i])
                {
                    case 'b': { bool v; ok = buf.TryGet(out v, ref start); result[i] = v; break; }
                    case 'c': { byte v; ok = buf.TryGet(out v, ref start); result[i] = v; break; }
                    case 'h': { short v; ok = buf.TryGet(out v, ref start); result[i] = v; break; }
                    case 'H': { ushort v; ok = buf.TryGet(out v, ref start); result[i] = v; break; }
                    case 'i': { int v; ok = buf.TryGet(out v, ref start); result[i] = v; break; }
                    case 'I': { uint v; ok = buf.TryGet(out v, ref start); result[i] = v; break; }
                    case 'l': { long v; ok = buf.TryGet(out v, ref start); result[i] = v; break; }
                    case 'L': { ulong v; ok = buf.TryGet(out v, ref start); result[i] = v; break; }
                    case 'f': { float v; ok = buf.TryGet(out v, ref start); result[i] = v; break; }
                    case 'd': { double v; ok = buf.TryGet(out v, ref start); result[i] = v; break; }
                    case 's': { string v; ok = buf.TryGet(out v, ref start); result[i] = v; break; }
                    case 'w': { string v; ok = buf.TryGetWString(out v, ref start); result[i] = v; break; }
                    case 'a': { string v; ok = buf.TryGetAString(out v, ref start); result[i] = v; break; }
                    case 'y': { byte[] v; ok = buf.TryGetBytes(out v, ref start); result[i] = v; break; }
                    case 'u': { byte[] v; ok = buf.TryGetUBytes(out v, ref start); result[i] = v; break; }
                    case 'x': { byte[] v; ok = buf.TryGetABytes(out v, ref start); result[i] = v; break; }
                    default: ok = false; break;
                }
                if (!ok)
                    return null;
            }
            return result;
        }

        private static byte[] ToBytes(object v)
        {
            byte[] bytes = v as byte[];
            return bytes ?? CBuffer.DefaultEncoding.GetBytes(Convert.ToString(v));
        }

        private static void WriteABytes(CBuffer buf, byte[] bytes)
        {
            buf.Write(bytes.Length);
            buf.Write(bytes);
        }
    }
}
