using System;

namespace GALRANIA.Common
{
    /// <summary>
    /// An installed export connector as the connector combo lists it: by its name.
    /// </summary>
    public class ConnectorInfo
    {
        public Guid Guid { get; }
        public string Name { get; }

        public ConnectorInfo(Guid guid, string name)
        {
            Guid = guid;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
