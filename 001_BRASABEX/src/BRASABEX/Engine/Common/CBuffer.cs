/*
 * Keeps a growable byte array used as a linear buffer for writing and parsing binary data. The
 * bytes between m_Head and m_Tail are unread; writes append at m_Tail and Skip consumes from
 * m_Head. Writes go through CanWrite, which compacts the unread bytes to the front and then grows
 * the array by the shortfall, never past the maximum size; a write that still cannot fit returns
 * 0. Numbers use BitConverter's machine byte order, and strings and byte arrays carry a 1-, 2- or
 * 4-byte length prefix. Readers take an offset relative to m_Head and never consume, so a caller
 * parses a whole message and then calls Skip.
 */
using System;
using System.Text;

namespace BRASABEX.Engine.Common
{
    public class CBuffer
    {
        public const int DEFAULT_BUFFER_SIZE = 1024;
        public const int MAX_BUFFER_SIZE = 512 * 1024;

        /// <summary>
        /// Replaced by a new array whenever Resize runs, so an array taken from Data or an index
        /// from Offset goes stale after any write that compacts or grows.
        /// </summary>
        private byte[] m_Buffer ;
        private int m_BufferLen ;
        /// <summary>
        /// Limit that Resize may not push m_BufferLen past.
        /// </summary>
        private int m_MaxBufferLen;
        /// <summary>
        /// m_Head is the first unread byte and m_Tail the first free byte; the indices never wrap
        /// around the array end.
        /// </summary>
        private int m_Head = 0;
        private int m_Tail = 0;
        public static Encoding DefaultEncoding = Encoding.UTF8;

       

        public CBuffer(int BufferLen= DEFAULT_BUFFER_SIZE, int MaxBufferLen= MAX_BUFFER_SIZE)
        {
            m_BufferLen = BufferLen;
            m_MaxBufferLen = MaxBufferLen;
            m_Head = 0;
            m_Tail = 0;
            m_Buffer = new byte[BufferLen];
        }
        /// <summary>
        /// Uses the caller's array itself as both capacity and limit, with nothing marked unread;
        /// moveWriteIndex must be called before any of its contents can be read.
        /// </summary>
        public CBuffer(byte[] data)
        {
            m_Buffer = data;
            m_MaxBufferLen = data.Length;
            m_Head = 0;
            m_Tail = 0;
            m_BufferLen = data.Length;
        }


        /// <summary>
        /// XORs every unread byte with a key, then adds the original byte to the key, wrapping at
        /// 256; cipher is ref so the key carries into the next call. With key 05 and bytes 10 20
        /// (hex): 10^05 gives 15 and the key becomes 15, then 20^15 gives 35 and the key becomes
        /// 35.
        /// </summary>
        public void Encrypt(ref byte cipher)
        {
            int start = m_Head;
            int end = m_Tail;
            for (int i = start; i < end; ++i)
            {
                byte c = m_Buffer[i];
                m_Buffer[i] = (byte)(c ^ cipher);
                cipher += c;
            }
        }
        /// <summary>
        /// Reverses Encrypt over the last size bytes before m_Tail, adding each recovered byte to
        /// the key so both sides evolve the key alike. With key 05, the bytes 15 35 give back 10
        /// 20.
        /// </summary>
        public void Decrypt(int size, ref byte cipher)
        {
            int end = m_Tail;
            int start = end - size;
            for (int i = start; i < end; ++i)
            {
                byte c = (byte)(m_Buffer[i] ^ cipher);
                m_Buffer[i] = c;
                cipher += c;
            }
        }
        /// <summary>
        /// Together with Data and moveWriteIndex, this lets outside code fill the free area
        /// directly and then mark those bytes written. moveWriteIndex does no bounds check, so len
        /// must fit the capacity.
        /// </summary>
        public int writeIndex()
        {
            return m_Tail;
        }
        public void moveWriteIndex(int len)
        {
            m_Tail += len;
        }
        public int writeableBytes()
        {
            // Keeps one byte in reserve: capacity 1024 with m_Tail 1000 reports 23. CanWrite, by
            // contrast, lets writes fill the array completely.
            return m_BufferLen - m_Tail - 1;
        }

        /// <summary>
        /// Returns true once strictly more than target bytes are free after m_Tail: first checked
        /// as is, then after compaction, and finally after growing by twice target. With capacity
        /// 1024, head 600, tail 1000 and target 100, there are 23 free bytes, then 623 after
        /// compaction, so no growth is needed. False means the maximum size blocked the growth.
        /// </summary>
        public bool optimizeAndResize(int target)
        {
            if (writeableBytes() > target)
            {
                return true;
            }
            //先整理一次,回收缓冲区头部已读取的空闲区域
            this.Resize();
            if (writeableBytes() > target)
            {
                return true;
            }

            return this.Resize(target*2);
        }


        public byte[] Data
        {
            get
            {
                return m_Buffer;
            }
        }
        public int Offset
        {
            get
            {
                return m_Head;
            }
        }
        /// <summary>
        /// Only resets the indices; the old bytes and any grown capacity remain.
        /// </summary>
        public void CleanUp()
        {
            m_Head = 0;
            m_Tail = 0;
        }
        /// <summary>
        /// Copies the unread bytes to the start of a new array of capacity plus size and sets
        /// m_Head to 0; size 0 is a plain compaction. Returns false, changing nothing, when the new
        /// capacity would pass m_MaxBufferLen.
        /// </summary>
        private bool Resize(int size = 0)
        {
            if (size + m_BufferLen > m_MaxBufferLen)
            {
                return false;
            }
            int newsize = size + m_BufferLen;
            int length = DataLength;

            byte[] newbuff = new byte[newsize];
            Array.Copy(m_Buffer, m_Head , newbuff, 0, length);
            m_Head = 0;
            m_Tail = length;
            m_Buffer = newbuff;
            m_BufferLen = newsize;

            return true;
        }
        public int DataLength
        {
            get
            {
                // Reports 0 rather than a negative length if the indices ever cross.
                if (m_Tail > m_Head)
                {
                    return m_Tail - m_Head;
                }
                return 0;
            }
        }
        /// <summary>
        /// Copies buf.Length bytes starting fromIndex bytes past m_Head, without consuming them.
        /// </summary>
        public bool Peek(byte[] buf,int fromIndex = 0)
        {
            if (DataLength - fromIndex < buf.Length)
            {
                return false;
            }
            else
            {
                Array.Copy(m_Buffer,m_Head + fromIndex,buf,0,buf.Length);
                return true;
            }
            
        }
        /// <summary>
        /// Only checks that at least len unread bytes exist; nothing is copied.
        /// </summary>
        public bool Peek(int len)
        {
            int length = DataLength;
            if (length < len)
            {
                return false;
            }
            return true;
        }
        public bool Skip(int len)
        {
            // A zero length returns false. The head is not moved back when the buffer empties;
            // reclaiming that space waits for the next CanWrite.
            if (len == 0)
            {
                return false;
            }
            if (len > DataLength)
            {
                return false;
            }
            m_Head = m_Head + len;

            return true;
        }

        /// <summary>
        /// Buffer.BlockCopy counts bytes, not elements, so len is a byte count whatever the element
        /// type of src. The result is either len or 0, never a partial write.
        /// </summary>
        public int Write(Array src, int len)
        {
            if (CanWrite(len))
            {
                Buffer.BlockCopy(src, 0, m_Buffer, m_Tail, len);
                m_Tail += len;
                return len;
            }
            return 0;
        }
        public int Write(byte[] buf)
        {
            int len = buf.Length;
            return Write(buf, len);
        }
        public int Write(byte data)
        {
            if (CanWrite(1))
            {
                m_Buffer[m_Tail] = data;
                ++m_Tail;
                return 1;
            }
            return 0;
        }
        public int Write(bool data)
        {
            // BitConverter gives one byte for a bool and two for a char.
            return Write(BitConverter.GetBytes(data));
        }
        public int Write(char data)
        {
            return Write(BitConverter.GetBytes(data));
        }

        /// <summary>
        /// The numeric overloads write BitConverter bytes in machine order: 2, 4 and 8 bytes for
        /// ushort, uint and ulong, and the matching TryGet reads them back the same way.
        /// </summary>
        public int Write(ushort data)
        {
            return Write(BitConverter.GetBytes(data));
        }
        public int Write(uint data)
        {
            return Write(BitConverter.GetBytes(data));
        }
        public int Write(ulong data)
        {
            return Write(BitConverter.GetBytes(data));
        }

        public int Write(double data)
        {
            return Write(BitConverter.GetBytes(data));
        }
        public int Write(float data)
        {
            return Write(BitConverter.GetBytes(data));
        }
        public int Write(int data)
        {
            return Write(BitConverter.GetBytes(data));
        }
        public int Write(long data)
        {
            return Write(BitConverter.GetBytes(data));
        }
        public int Write(short data)
        {
            return Write(BitConverter.GetBytes(data));
        }
        public int Write(string data, Encoding encoding = null)
        {
            if (encoding == null)
            {
                encoding = CBuffer.DefaultEncoding;
            }

            // The prefix counts encoded bytes, not characters: "abc" in UTF-8 is written as 03 61
            // 62 63 and the method returns 4. Text over 255 bytes throws before anything is
            // written.
            int len = encoding.GetByteCount(data);
            if (len > 255)
            {
                throw new Exception("Write:data length is over max length:" + len);
            }
            Write((byte)len);
            return Write(encoding.GetBytes(data)) + 1 ;
                 
        }

        public int WriteWString(string data, Encoding encoding = null)
        {
            if (encoding == null)
            {
                encoding = CBuffer.DefaultEncoding;
            }

            // Same layout with a 2-byte prefix, allowing up to 65535 encoded bytes; the return
            // adds the 2 prefix bytes.
            int len = encoding.GetByteCount(data);
            if (len > UInt16.MaxValue)
            {
                throw new Exception("WriteWString:data length is over max length:" + len);
            }
            Write((UInt16)len);
            return Write(encoding.GetBytes(data)) + 2;

        }
        /// <summary>
        /// 2-byte length, then the raw bytes; TryGetUBytes reads this layout.
        /// </summary>
        public int WriteUBytes(byte[] buf)
        {
            int len = buf.Length;
            if (len > UInt16.MaxValue)
            {
                throw new Exception("WriteUBytes:data length is over max length:" + len);
            }
            Write((UInt16)len);
            return Write(buf,len) + 2;
        }
        /// <summary>
        /// 1-byte length, up to 255 bytes; TryGetBytes reads this layout.
        /// </summary>
        public int WriteuBytes(byte[] buf)
        {
            int len = buf.Length;
            if (len > byte.MaxValue)
            {
                throw new Exception("WriteuBytes:data length is over max length:" + len);
            }
            Write((byte)len);
            return Write(buf, len) + 1;
        }

        /// <summary>
        /// May compact or replace the array. The free total is the space after m_Tail plus the
        /// consumed bytes before m_Head, both taken before compaction, which equals the free space
        /// after it. With capacity 1024, head 300 and tail 1000, len 100 compacts to tail 700 and
        /// fits; len 400 is 76 short of 324, so the array grows to 1100.
        /// </summary>
        public bool CanWrite(int len)
        {
            int leftspace = m_BufferLen - m_Tail;
            int head_empty = m_Head;
            // 整理缓存
            if (len > leftspace && m_Head > 0)
            {
                Resize();
            }
            int canusesize = leftspace + head_empty;
            if (len > canusesize)
            {
                //扩展缓存
                if (!Resize(len - canusesize))
                {
                    return false;
                }
            }
            return true;
        }

        public int Write(byte[] buf, int len)
        {
            
            if (CanWrite(len))
            {
                Array.Copy(buf, 0,m_Buffer, m_Tail, len);
                m_Tail += len;
                return len;
            }

            return 0;
        }

        /// <summary>
        /// Reads a ushort at fromIndex without advancing anything; the 2-byte-prefixed readers use
        /// it to check a length before moving start.
        /// </summary>
        public bool TryGet(out UInt16 ret, int fromIndex = 0)
        {
            //读取时考虑到交叉情况所以需要将m_Head>m_Tail的条件加入判定
            if (m_Head + fromIndex + 2 > m_Tail)
            {
                ret = 0;
                return false;
            }
            try
            {
                ret = BitConverter.ToUInt16(m_Buffer, m_Head + fromIndex);
                return true;
            }
            catch(Exception ex)
            {
                ret = 0;
                throw ex;
            }
        }
        /// <summary>
        /// Each ref overload checks that the whole value lies before m_Tail, reads it at m_Head +
        /// start and advances start by its size. On failure ret is 0 and start is unchanged.
        /// Exceptions are rethrown to the caller.
        /// </summary>
        public bool TryGet(out Int16 ret,ref int start)
        {
            //读取时考虑到交叉情况所以需要将m_Head>m_Tail的条件加入判定
            if (m_Head + start + 2 > m_Tail)
            {
                ret = 0;
                return false;
            }
            try
            {
                ret = BitConverter.ToInt16(m_Buffer, m_Head + start);
                start += 2;
                return true;
            }
            catch(Exception ex)
            {
                ret = 0;
                throw ex;
            }
        }
        public bool TryGet(out UInt16 ret, ref int start)
        {
            //读取时考虑到交叉情况所以需要将m_Head>m_Tail的条件加入判定
            if (m_Head + start + 2 > m_Tail)
            {
                ret = 0;
                return false;
            }
            try
            {
                ret = BitConverter.ToUInt16(m_Buffer, m_Head + start);
                start += 2;
                return true;
            }
            catch (Exception ex)
            {
                ret = 0;
                throw ex;
            }
        }
        public bool TryGet(out byte ret, ref int start)
        {
            //读取时考虑到交叉情况所以需要将m_Head>m_Tail的条件加入判定
            if (m_Head + start + 1 > m_Tail)
            {
                ret = 0;
                return false;
            }
            try
            {
                ret = m_Buffer[m_Head + start];
                start += 1;
                return true;
            }
            catch (Exception ex)
            {
                ret = 0;
                throw ex;
            }
        }
        public bool TryGet(out UInt32 ret, ref int start)
        {
            //读取时考虑到交叉情况所以需要将m_Head>m_Tail的条件加入判定
            if (m_Head + start + 4 > m_Tail)
            {
                ret = 0;
                return false;
            }
            try
            {
                ret = BitConverter.ToUInt32(m_Buffer, m_Head + start);
                start += 4;
                return true;
            }
            catch (Exception ex)
            {
                ret = 0;
                throw ex;
            }
        }
        public bool TryGet(out UInt64 ret, ref int start)
        {
            //读取时考虑到交叉情况所以需要将m_Head>m_Tail的条件加入判定
            if (m_Head + start + 8 > m_Tail)
            {
                ret = 0;
                return false;
            }
            try
            {
                ret = BitConverter.ToUInt64(m_Buffer, m_Head + start);
                start += 8;
                return true;
            }
            catch (Exception ex)
            {
                ret = 0;
                throw ex;
            }
        }
        public bool TryGet(out Int32 ret, ref int start)
        {
            //读取时考虑到交叉情况所以需要将m_Head>m_Tail的条件加入判定
            if (m_Head + start + 4 > m_Tail)
            {
                ret = 0;
                return false;
            }
            try
            {
                ret = BitConverter.ToInt32(m_Buffer, m_Head + start);
                start += 4;
                return true;
            }
            catch(Exception ex)
            {
                ret = 0;
                throw ex;
            }  
        }
        public bool TryGet(out Int64 ret, ref int start)
        {
            //读取时考虑到交叉情况所以需要将m_Head>m_Tail的条件加入判定
            if (m_Head + start + 8 > m_Tail)
            {
                ret = 0;
                return false;
            }
            try
            {
                ret = BitConverter.ToInt64(m_Buffer, m_Head + start);
                start += 8;
                return true;
            }
            catch(Exception ex)
            {
                ret = 0;
                throw ex;
            }
        }

        public bool TryGet(out Double ret, ref int start)
        {
            //读取时考虑到交叉情况所以需要将m_Head>m_Tail的条件加入判定
            if (m_Head + start + 8 > m_Tail)
            {
                ret = 0;
                return false;
            }
            try
            {
                ret = BitConverter.ToDouble(m_Buffer, m_Head + start);
                start += 8;
                return true;
            }
            catch(Exception ex)
            {
                ret = 0;
                throw ex;
            }
        }
        public bool TryGet(out float ret, ref int start)
        {
            //读取时考虑到交叉情况所以需要将m_Head>m_Tail的条件加入判定
            if (m_Head + start + 4 > m_Tail)
            {
                ret = 0;
                return false;
            }
            try
            {
                ret = BitConverter.ToSingle(m_Buffer, m_Head + start);
                start += 4;
                return true;
            }
            catch (Exception ex)
            {
                ret = 0;
                throw ex;
            }
        }

        public bool TryGet(out string ret, ref int start, Encoding encoding = null)
        {
            if (encoding == null)
            {
                encoding = CBuffer.DefaultEncoding;
            }
            //读取时考虑到交叉情况所以需要将m_Head>m_Tail的条件加入判定
            if (m_Head + start + 1 > m_Tail)
            {
                ret = null;
                return false;
            }
            try
            {

                // The first byte is the length. When the body is not fully unread, this returns
                // false with start unchanged. For example, 03 61 62 63 at start 0 yields "abc" and
                // start 4.
                byte len = m_Buffer[m_Head + start];
                if (len > DataLength - (start + 1))
                {
                    ret = null;
                    return false;
                }
                start += 1;
                ret = encoding.GetString(m_Buffer, m_Head + start, len);
                start += len;

                return true;
            }
            catch (Exception ex)
            {
                ret = string.Empty;
                throw ex;
            }
        }

        public bool TryGetWString(out string ret, ref int start, Encoding encoding = null)
        {
            if (encoding == null)
            {
                encoding = CBuffer.DefaultEncoding;
            }
            //读取时考虑到交叉情况所以需要将m_Head>m_Tail的条件加入判定
            if (m_Head + start + 2 > m_Tail)
            {
                ret = null;
                return false;
            }
            try
            {
                UInt16 len = 0;
                // Reads the length without moving start, so an incomplete body also leaves start
                // unchanged.
                bool result = TryGet(out len,start);
                if (!result)
                {
                    ret = null;
                    return false;
                }                
                if (len > DataLength - (start + 2))
                {
                    ret = null;
                    return false;
                }

                start += 2;
                ret = encoding.GetString(m_Buffer, m_Head + start, len);
                start += len;

                return true;
            }
            catch (Exception ex)
            {
                ret = string.Empty;
                throw ex;
            }
        }

        public bool TryGetAString(out string ret, ref int start, Encoding encoding = null)
        {
            if (encoding == null)
            {
                encoding = CBuffer.DefaultEncoding;
            }
            //读取时考虑到交叉情况所以需要将m_Head>m_Tail的条件加入判定
            if (m_Head + start + 4 > m_Tail)
            {
                ret = null;
                return false;
            }
            try
            {
                int len = 0;
                // The 4-byte length is read through the ref overload, so when the body is
                // incomplete this returns false with start already advanced by 4.
                bool result = TryGet(out len, ref start);
                if (!result)
                {
                    ret = null;
                    return false;
                }
                if (len > DataLength - start)
                {
                    ret = null;
                    return false;
                }

                ret = encoding.GetString(m_Buffer, m_Head + start, len);
                start += len;

                return true;
            }
            catch (Exception ex)
            {
                ret = string.Empty;
                throw ex;
            }
        }

        public bool TryGetBytes(out byte[] ret, ref int start)
        {
            //读取时考虑到交叉情况所以需要将m_Head>m_Tail的条件加入判定
            if (m_Head + start + 1 > m_Tail)
            {
                ret = null;
                return false;
            }
            try
            {

                // Copies the bytes into a new array; the 1-byte-prefix layout written by
                // WriteuBytes.
                byte len = m_Buffer[m_Head + start];
                if (len > DataLength - (start + 1))
                {
                    ret = null;
                    return false;
                }
                start += 1;
                ret = new byte[len];
                Array.Copy(m_Buffer, m_Head + start, ret, 0, len);
                start += len;

                return true;
            }
            catch (Exception ex)
            {
                ret = null;
                throw ex;
            }
        }

        public bool TryGetUBytes(out byte[] ret, ref int start)
        {

            //读取时考虑到交叉情况所以需要将m_Head>m_Tail的条件加入判定
            if (m_Head + start + 2 > m_Tail)
            {
                ret = null;
                return false;
            }
            try
            {
                UInt16 len = 0;
                // Reads the 2-byte length without moving start, matching what WriteUBytes
                // produces.
                bool result = TryGet(out len, start);
                if (!result)
                {
                    ret = null;
                    return false;
                }
                if (len > DataLength - (start + 2))
                {
                    ret = null;
                    return false;
                }

                start += 2;
                ret = new byte[len];
                Array.Copy(m_Buffer, m_Head + start, ret, 0, len);
                start += len;

                return true;
            }
            catch (Exception ex)
            {
                ret = null;
                throw ex;
            }
        }

        public bool TryGetABytes(out byte[] ret, ref int start)
        {

            //读取时考虑到交叉情况所以需要将m_Head>m_Tail的条件加入判定
            if (m_Head + start + 4 > m_Tail)
            {
                ret = null;
                return false;
            }
            try
            {
                int len = 0;
                // As in TryGetAString, a failed body check leaves start advanced past the 4-byte
                // length.
                bool result = TryGet(out len,ref start);
                if (!result)
                {
                    ret = null;
                    return false;
                }
                if (len > DataLength - start)
                {
                    ret = null;
                    return false;
                }

                ret = new byte[len];
                Array.Copy(m_Buffer, m_Head + start, ret, 0, len);
                start += len;

                return true;
            }
            catch (Exception ex)
            {
                ret = null;
                throw ex;
            }
        }
        public bool TryGet(out bool ret, ref int start)
        {

            //读取时考虑到交叉情况所以需要将m_Head>m_Tail的条件加入判定
            if (m_Head + start + 1 > m_Tail)
            {
                ret = false;
                return false;
            }
            try
            {
                // Any nonzero byte reads as true.
                ret = BitConverter.ToBoolean(m_Buffer, m_Head + start);
                start += 1;
                return true;
            }
            catch (Exception ex)
            {
                ret = false;
                throw ex;
            }
        }
        /// <summary>
        /// Copies len bytes from offset past m_Head, with no length prefix and no change to any
        /// index.
        /// </summary>
        public bool CopyBytes(out byte[] ret, int offset, int len)
        {
            try
            {
                if (len > DataLength - offset)
                {
                    ret = null;
                    return false;
                }

                ret = new byte[len];
                Array.Copy(m_Buffer, m_Head + offset, ret, 0, len);
                return true;
            }
            catch (Exception ex)
            {
                ret = null;
                throw ex;
            }
        }

        public string printdata()
        {
            string str = string.Empty;
            for (int i = m_Head; i < m_Tail; ++i)
            {
                // Writes hex without zero padding, each byte preceded by a space: bytes 0A FF
                // print as " a ff".
                str = str + " " + Convert.ToString(this.Data[i], 16);
            }

            return str;
        }
    }
}
