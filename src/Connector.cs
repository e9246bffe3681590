using System;
using System.Collections.Generic;

using GALRANIA.Common;


namespace CB_Multi_3._3
{
    /// <summary>
    /// The export connector of a stream: its id, and the settings blobs of that connector and of
    /// its exporters, each keyed by the id of its owner.
    /// </summary>
    internal class Connector
    {
        internal Guid Guid { get; set; }
        internal IDictionary<Guid, byte[]> ConnectorSettings { get; set; }
        internal IDictionary<Guid, byte[]> ExporterSettings { get; set; }

        internal Connector(Guid guid)
        {
            Guid = guid;
            ConnectorSettings = new Dictionary<Guid, byte[]>();
            ExporterSettings = new Dictionary<Guid, byte[]>();
        }

        internal Connector(Deserializer reader)
        {
            Guid = reader.ReadGuid();
            ConnectorSettings = reader.ReadDictionary();
            ExporterSettings = reader.ReadDictionary();
        }

        internal void Serialize(Serializer writer)
        {
            writer.Write(Guid);
            writer.Write(ConnectorSettings);
            writer.Write(ExporterSettings);
        }
    }
}
