using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GALRANIA.Common
{
    /// <summary>
    /// Writes settings records to a stream, which stays open. Deserializer reads them back.
    /// </summary>
    public class Serializer
    {
        private readonly BinaryWriter m_Writer;

        public Serializer(Stream output)
        {
            m_Writer = new BinaryWriter(output, Encoding.UTF8, true);
        }

        public void Write(int value) { m_Writer.Write(value); }

        public void Write(bool value) { m_Writer.Write(value); }

        public void Write(string value) { m_Writer.Write(value ?? string.Empty); }

        public void Write(float value) { m_Writer.Write(value); }

        public void Write(Guid value) { m_Writer.Write(value.ToByteArray()); }

        public void Write(byte[] value)
        {
            m_Writer.Write(value.Length);
            m_Writer.Write(value);
        }

        /// <summary>
        /// A count, then each key and its blob.
        /// </summary>
        public void Write(IDictionary<Guid, byte[]> value)
        {
            m_Writer.Write(value.Count);
            foreach (var pair in value)
            {
                Write(pair.Key);
                Write(pair.Value);
            }
        }
    }
}
