/*
 * Holds the top-level export settings, namely a list option, a parallel flag, progress popup
 * settings and an array of stream settings, and reads and writes them in a versioned layout.
 * Deserialize reads a version number, then that version's fields, then a count followed by that
 * many KonnectorSettings records, and fills the remaining of ten slots with disabled defaults. A
 * failure in that method resets everything to ten default streams with only the first enabled.
 * Serialize writes version 5 with every array slot. Setup prepares the shared connector settings
 * instance before showing the setup dialog for this object.
 */
using System;
using System.IO;

using Kofax.Eclipse.Base;

using GALRANIA.Common;


namespace CB_Multi_3._3
{
    internal class MultiSettings : ISerializable
    {
        /// <summary>
        /// Fixed identifier reported through ISerializable for this type.
        /// </summary>
        public Guid TypeId => new("{5C1A7D36-53B7-49dd-A610-2C1ACCADF014}");
        public string Label => "Multi";
        internal bool UseList;
        internal string ListField;
        internal bool Parallel;
        internal ProgressSettings ProgressSettings;
        /// <summary>
        /// After Deserialize this always holds ten entries, none null, so Serialize can call each
        /// one.
        /// </summary>
        internal KonnectorSettings[] Connector;

        public ISerializable Deserialize(Deserializer reader)
        {
            try
            {
                // added ProgressSettings
                ProgressSettings = new ProgressSettings();
                // Versions 0 to 3 do not store a full ProgressSettings, so an object is created
                // first and only its Enabled flag is set; version 4 also fills in the fields it
                // reads inline.
                ProgressSettings.Enabled = false;
                int version = reader.ReadInt32();
                switch (version)
                {
                    // Version 0 stores only the stream records, so the list and parallel options
                    // and the progress popup default to off.
                    case 0:
                        UseList = false;
                        ListField = string.Empty;
                        Parallel = false;
                        ProgressSettings.Enabled = false;
                        // The array always has ten slots whatever the stored count; a count above
                        // ten makes the first loop index past the end, and the resulting exception
                        // is caught below, replacing all settings with defaults.
                        Connector = new KonnectorSettings[10];
                        int count0 = reader.ReadInt32();
                        for (int i = 0; i < count0; i += 1)
                            Connector[i] = (KonnectorSettings) new KonnectorSettings().Deserialize(reader);
                        // Slots beyond the stored count get disabled streams with a connector
                        // built from a fixed identifier, the same one KonnectorSettings uses after
                        // a failed read; for example a count of 3 leaves slots 3 to 9 as such
                        // defaults.
                        for (int i = count0; i < Connector.Length; i += 1)
                            Connector[i] = new KonnectorSettings(new Connector(new Guid("{9AC3FD0C-5753-42fc-907A-587948AC9585}")), false);
                        break;
                    case 1:
                        UseList = reader.ReadBoolean();
                        ListField = reader.ReadString();
                        Parallel = false;
                        ProgressSettings.Enabled = false;
                        Connector = new KonnectorSettings[10];
                        int count1 = reader.ReadInt32();
                        for (int i = 0; i < count1; i += 1)
                            Connector[i] = (KonnectorSettings) new KonnectorSettings().Deserialize(reader);
                        for (int i = count1; i < Connector.Length; i += 1)
                            Connector[i] = new KonnectorSettings(new Connector(new Guid("{9AC3FD0C-5753-42fc-907A-587948AC9585}")), false);
                        break;
                    case 2:
                        UseList = reader.ReadBoolean();
                        ListField = reader.ReadString();
                        Parallel = reader.ReadBoolean();
                        ProgressSettings.Enabled = false;
                        Connector = new KonnectorSettings[10];
                        int count2 = reader.ReadInt32();
                        for (int i = 0; i < count2; i += 1)
                            Connector[i] = (KonnectorSettings) new KonnectorSettings().Deserialize(reader);
                        for (int i = count2; i < Connector.Length; i += 1)
                            Connector[i] = new KonnectorSettings(new Connector(new Guid("{9AC3FD0C-5753-42fc-907A-587948AC9585}")), false);
                        break;
                    case 3:
                        UseList = reader.ReadBoolean();
                        ListField = reader.ReadString();
                        Parallel = reader.ReadBoolean();
                        ProgressSettings.Enabled = reader.ReadBoolean();
                        Connector = new KonnectorSettings[10];
                        int count3 = reader.ReadInt32();
                        for (int i = 0; i < count3; i += 1)
                            Connector[i] = (KonnectorSettings) new KonnectorSettings().Deserialize(reader);
                        for (int i = count3; i < Connector.Length; i += 1)
                            Connector[i] = new KonnectorSettings(new Connector(new Guid("{9AC3FD0C-5753-42fc-907A-587948AC9585}")), false);
                        break;
                    case 4:
                        UseList = reader.ReadBoolean();
                        ListField = reader.ReadString();
                        Parallel = reader.ReadBoolean();
                        ProgressSettings.Enabled = reader.ReadBoolean();
                        // Version 4 stores the progress popup fields inline in this order, not
                        // through ProgressSettings' own layout.
                        ProgressSettings.Location = (ProgressSettings.PopupLocation) reader.ReadInt32();
                        ProgressSettings.TopMargin = reader.ReadInt32();
                        ProgressSettings.LeftMargin = reader.ReadInt32();
                        ProgressSettings.BottomMargin = reader.ReadInt32();
                        ProgressSettings.RightMargin = reader.ReadInt32();
                        ProgressSettings.MaxLines = reader.ReadInt32();
                        Connector = new KonnectorSettings[10];
                        int count4 = reader.ReadInt32();
                        for (int i = 0; i < count4; i += 1)
                            Connector[i] = (KonnectorSettings) new KonnectorSettings().Deserialize(reader);
                        for (int i = count4; i < Connector.Length; i += 1)
                            Connector[i] = new KonnectorSettings(new Connector(new Guid("{9AC3FD0C-5753-42fc-907A-587948AC9585}")), false);
                        break;
                    case 5:
                        UseList = reader.ReadBoolean();
                        ListField = reader.ReadString();
                        Parallel = reader.ReadBoolean();
                        // From version 5 the progress settings read themselves, matching the
                        // ProgressSettings.Serialize call in Serialize.
                        ProgressSettings = new ProgressSettings(reader);
                        Connector = new KonnectorSettings[10];
                        int count5 = reader.ReadInt32();
                        for (int i = 0; i < count5; i += 1)
                            Connector[i] = (KonnectorSettings) new KonnectorSettings().Deserialize(reader);
                        for (int i = count5; i < Connector.Length; i += 1)
                            Connector[i] = new KonnectorSettings(new Connector(new Guid("{9AC3FD0C-5753-42fc-907A-587948AC9585}")), false);
                        break;
                    default:
                        // Unknown versions throw so that the catch block below applies the
                        // defaults.
                        throw new System.Exception("Deserialization: Unexpected version.");
                }
            }
            catch (System.Exception)
            {
                // A failure in this method, such as an unknown version or a count above ten,
                // discards partial results and leaves ten streams with only the first enabled.
                UseList = false;
                ListField = string.Empty;
                Parallel = false;
                ProgressSettings = new ProgressSettings();
                Connector = new KonnectorSettings[10];
                Connector[0] = new KonnectorSettings(new Connector(new Guid("{9AC3FD0C-5753-42fc-907A-587948AC9585}")), true);
                for (int i = 1; i < Connector.Length; i += 1)
                    Connector[i] = new KonnectorSettings(new Connector(new Guid("{9AC3FD0C-5753-42fc-907A-587948AC9585}")), false);
            }
            return this;
        }

        /// <summary>
        /// Wraps the stream in a Serializer and writes the current layout through the other
        /// overload.
        /// </summary>
        internal void Serialize(string stringId, Stream output)
        {
            Serialize(new Serializer(output));
        }

        public void Serialize(Serializer writer)
        {
            // Writes version 5, the layout case 5 reads; the count written is the array length, so
            // all ten slots are stored.
            writer.Write(5);
            writer.Write(UseList);
            writer.Write(ListField);
            writer.Write(Parallel);
            ProgressSettings.Serialize(writer);
            writer.Write(Connector.Length);
            for (int i = 0; i < Connector.Length; i += 1)
                Connector[i].Serialize(writer);
        }

        /// <summary>
        /// Creates and saves the shared ExportConnectorSettings instance for this id with the
        /// license serial number and level, then opens the setup dialog modally on this object and
        /// disposes it when it closes.
        /// </summary>
        internal void Setup(ExportConnector connector, string stringId, System.Collections.Generic.IList<IExporter> exporters, IJob job, System.Collections.Generic.IDictionary<string, string> releaseData, IApplication licenseData)
        {
            ExportConnectorSettings.CreateInstance(stringId, licenseData.SerialNumber, Utilities.LicenseLevel(licenseData));
            ExportConnectorSettings.Instance.Save();
            using (var form = new Dialogs.SetupDialog(this, connector, job, releaseData, licenseData))
                form.ShowDialog();
        }
    }
}
