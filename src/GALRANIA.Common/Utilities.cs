using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.XtraBars;

using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
    public static class Utilities
    {
        /// <summary>
        /// The value stored under the key, or null when there is none.
        /// </summary>
        public static string GetKey(IDictionary<string, string> data, string key)
        {
            return data.TryGetValue(key, out var value) ? value : null;
        }

        /// <summary>
        /// Stores the value under the key; null removes the key, so GetKey gives null again.
        /// </summary>
        public static void SetKey(IDictionary<string, string> data, string key, string value)
        {
            if (value == null)
                data.Remove(key);
            else
                data[key] = value;
        }

        /// <summary>
        /// The value of a public property, found by name, of an object whose type is not known
        /// here.
        /// </summary>
        public static object GetProperty(object source, string name)
        {
            return source.GetType().GetProperty(name).GetValue(source, null);
        }

        /// <summary>
        /// Centimetres to the local unit: centimetres in metric regions, else inches.
        /// </summary>
        public static decimal CmToLocal(float cm)
        {
            return Math.Round((decimal)(RegionInfo.CurrentRegion.IsMetric ? cm : cm / 2.54F), 2);
        }

        public static float LocalToCm(decimal local)
        {
            return RegionInfo.CurrentRegion.IsMetric ? (float)local : (float)local * 2.54F;
        }

        public static string GetAssemblyVersion(Type type)
        {
            return type.Assembly.GetName().Version.ToString();
        }

        public static int BatchPageCount(IBatch batch)
        {
            var count = 0;
            for (var i = batch.FirstDocumentNumber; i <= batch.LastDocumentNumber; i++)
                count += batch.GetDocument(i).PageCount;
            return count;
        }

        /// <summary>
        /// Major and minor version of the host's API assembly, such as "3.1".
        /// </summary>
        public static string ExpressVer()
        {
            var version = typeof(IReleaseScript).Assembly.GetName().Version;
            return version.Major + "." + version.Minor;
        }

        /// <summary>
        /// The host's licence level: 0 while it reports no serial number, else 1.
        /// </summary>
        public static int LicenseLevel(IApplication licenseData)
        {
            return string.IsNullOrEmpty(licenseData.SerialNumber) ? 0 : 1;
        }

        /// <summary>
        /// Every export connector installed in the program's folder, this one included.
        /// </summary>
        public static List<ConnectorInfo> LoadConnectorInfo(string stringId)
        {
            return Installed<IReleaseScript2>().Select(connector => new ConnectorInfo(connector.Id, connector.Name)).ToList();
        }

        /// <summary>
        /// A new instance of the connector, its settings read from its blob (an empty stream when
        /// it has none).
        /// </summary>
        public static IReleaseScript2 DeserializeConnector(Guid id, IDictionary<Guid, byte[]> settings)
        {
            var connector = Installed<IReleaseScript2>().FirstOrDefault(c => c.Id == id);
            if (connector == null)
                throw new Exception(string.Format("The export connector {0} is not installed.", id));
            connector.DeserializeSettings(new MemoryStream(settings != null && settings.TryGetValue(id, out var blob) ? blob : new byte[0]));
            return connector;
        }

        public static void SerializeConnector(IReleaseScript2 connector, ref IDictionary<Guid, byte[]> settings)
        {
            if (settings == null)
                settings = new Dictionary<Guid, byte[]>();
            var output = new MemoryStream();
            connector.SerializeSettings(output);
            settings[connector.Id] = output.ToArray();
        }

        /// <summary>
        /// Every exporter installed in the program's folder, each with the settings of its blob.
        /// </summary>
        public static IList<IExporter> DeserializeExporters(IDictionary<Guid, byte[]> settings)
        {
            var exporters = Installed<IExporter>();
            foreach (var exporter in exporters)
                if (settings.TryGetValue(exporter.Id, out var blob))
                    exporter.DeserializeSettings(new MemoryStream(blob));
            return exporters;
        }

        public static void SerializeExporters(IList<IExporter> exporters, IDictionary<Guid, byte[]> settings)
        {
            foreach (var exporter in exporters)
            {
                var output = new MemoryStream();
                exporter.SerializeSettings(output);
                settings[exporter.Id] = output.ToArray();
            }
        }

        private static List<Type> s_Types;

        /// <summary>
        /// New instances of every public class of the program's folder that implements T.
        /// </summary>
        private static List<T> Installed<T>()
        {
            if (s_Types == null)
            {
                var types = new List<Type>();
                var folder = AppDomain.CurrentDomain.BaseDirectory;
                foreach (var file in Directory.GetFiles(folder, "*.dll").Concat(Directory.GetFiles(folder, "*.exe")))
                {
                    try
                    {
                        types.AddRange(Assembly.LoadFrom(file).GetExportedTypes());
                    }
                    catch (Exception)
                    {
                        // not an assembly, or one whose types cannot be loaded here
                    }
                }
                s_Types = types;
            }
            return s_Types.Where(t => typeof(T).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .Select(t => (T)Activator.CreateInstance(t)).ToList();
        }

        public static void ToClipboard(ISerializable item)
        {
            var output = new MemoryStream();
            item.Serialize(new Serializer(output));
            Clipboard.SetData(item.TypeId.ToString(), Convert.ToBase64String(output.ToArray()));
        }

        /// <summary>
        /// The clipboard's record of the item's type read into the item, or null when the
        /// clipboard holds none.
        /// </summary>
        public static ISerializable FromClipboard(ISerializable item)
        {
            if (!(Clipboard.GetData(item.TypeId.ToString()) is string data))
                return null;
            return item.Deserialize(new Deserializer(new MemoryStream(Convert.FromBase64String(data))));
        }

        /// <summary>
        /// Opens the menu just below the button, at its bottom-left corner.
        /// </summary>
        public static void ShowMenu(Form form, Control button, PopupMenu menu)
        {
            var position = button.Location;
            position.Offset(0, button.Height);
            menu.ShowPopup(form.PointToScreen(position));
        }
    }
}
