/*
 * Reads, field by field, the binary layout that Serializer writes, so the calls must follow the
 * order in which the values were written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GALRANIA.Common
{
    /// <summary>
    /// Reads the records that Serializer writes; a short or broken stream throws.
    /// </summary>
    public class Deserializer
    {
        private readonly BinaryReader m_Reader;

        public Deserializer(Stream input)
        {
            // Strings are read with their UTF-8 length prefix, and leaveOpen is true, so the
            // caller's stream stays open.
            m_Reader = new BinaryReader(input, Encoding.UTF8, true);
        }

        public int ReadInt32() { return m_Reader.ReadInt32(); }

        public bool ReadBoolean() { return m_Reader.ReadBoolean(); }

        public string ReadString() { return m_Reader.ReadString(); }

        public float ReadSingle() { return m_Reader.ReadSingle(); }

        public Guid ReadGuid() { return new Guid(ReadExactly(16)); }

        /// <summary>
        /// Reads an Int32 length and then exactly that many bytes.
        /// </summary>
        public byte[] ReadBytes() { return ReadExactly(m_Reader.ReadInt32()); }

        public IDictionary<Guid, byte[]> ReadDictionary()
        {
            // A zero count yields an empty dictionary; if a key appears twice, the later bytes
            // replace the earlier ones.
            var count = m_Reader.ReadInt32();
            var result = new Dictionary<Guid, byte[]>();
            for (var i = 0; i < count; i++)
            {
                var key = ReadGuid();
                result[key] = ReadBytes();
            }
            return result;
        }

        private byte[] ReadExactly(int count)
        {
            // At the end of the stream, BinaryReader.ReadBytes returns fewer bytes instead of
            // throwing, so the length check turns a short read into an exception.
            var bytes = m_Reader.ReadBytes(count);
            if (bytes.Length != count)
                throw new EndOfStreamException();
            return bytes;
        }
    }
}
