/*
 * Holds the settings of one export stream and reads and writes them in a versioned binary layout.
 * Deserialize reads a leading version number, then exactly the fields that version stored, and
 * fills fields added later with defaults. Serialize always writes the newest layout, version 7, in
 * the same order that case 7 reads it. The constructor with arguments and the catch block in
 * Deserialize apply the same defaults, including page size bounds chosen by whether the current
 * region is metric. Most fields match the filtering and conversion parameters of the
 * SelectionDocument constructor.
 */
using System;
using System.Drawing;
using System.Globalization;

using GALRANIA.Common;


namespace CB_Multi_3._3
{
    internal class KonnectorSettings : ISerializable
    {
        /// <summary>
        /// Fixed identifier this type reports through ISerializable; it is a constant, so every
        /// instance reports the same value.
        /// </summary>
        public Guid TypeId => new("{FF055EDB-6A02-4598-97A6-3BD94E6B7163}");
        public string Label => "Multi - Stream";
        /// <summary>
        /// Whether this stream is active; version 0 data has no such field and is read as enabled,
        /// while the catch block and MultiSettings' filler slots set it false.
        /// </summary>
        internal bool Enabled;
        internal string Description = string.Empty;
        internal bool SplitBatch;
        internal string SplitBatchField = string.Empty;
        /// <summary>
        /// Stored as its integer value; versions before 3 did not store it, nor DocumentsList or
        /// DocumentsField, so they read back as Selection.All and empty strings.
        /// </summary>
        internal Selection DocumentSelection;
        internal string DocumentsList = string.Empty;
        internal string DocumentsField = string.Empty;
        internal Selection ImageSelection;
        internal bool OfSize;
        /// <summary>
        /// Page number list text; SelectionDocument evaluates it against the page count, and an
        /// invalid list there yields no pages at all.
        /// </summary>
        internal string ImageList = string.Empty;
        /// <summary>
        /// Inclusive lower and upper page size bounds in centimetres, width then height; when
        /// OfSize is set, SelectionDocument accepts a page only if both dimensions lie within them.
        /// </summary>
        internal SizeF MinimumCm;
        internal SizeF MaximumCm;
        internal bool OfResolution;
        /// <summary>
        /// Compared for exact equality with the image resolution when OfResolution is set.
        /// </summary>
        internal int Resolution = 200;
        internal bool Rescale;
        /// <summary>
        /// Passed to BitmapExt.Resize when Rescale is set, while Quality is the value given to
        /// Tiff.Save for the rescaled file.
        /// </summary>
        internal int Scale;
        internal int Quality = 82;
        internal bool ConvertToBw;
        /// <summary>
        /// SelectionDocument uses this as the second index into its shared black-and-white file
        /// cache and passes it to BwTiffFile, so it must lie within that array's second dimension.
        /// </summary>
        internal int FaintText = 1;
        /// <summary>
        /// Holds an empty Guid until a constructor or Deserialize assigns a connector.
        /// </summary>
        internal Connector Connector = new(Guid.Empty);

        /// <summary>
        /// Leaves fields at their initialisers; MultiSettings creates instances this way and calls
        /// Deserialize on them at once, and until then DocumentSelection, ImageSelection and both
        /// size bounds keep their zero defaults.
        /// </summary>
        internal KonnectorSettings() { }

        /// <summary>
        /// Builds default settings around the given connector; the values match those the catch
        /// block in Deserialize applies, except that the caller chooses Enabled and the connector.
        /// </summary>
        internal KonnectorSettings(Connector connector, bool enabled)
        {
            Enabled = enabled;
            Description = string.Empty;
            SplitBatch = false;
            SplitBatchField = string.Empty;
            DocumentSelection = Selection.All;
            DocumentsList = string.Empty;
            DocumentsField = string.Empty;
            ImageSelection = Selection.All;
            OfSize = false;
            ImageList = string.Empty;
            // Metric regions get bounds given directly in centimetres; others get whole inches
            // times 2.54, so 8 by 10 to 9 by 12 inches becomes 20.32 by 25.4 to 22.86 by 30.48 cm.
            if (RegionInfo.CurrentRegion.IsMetric)
            {
                MinimumCm = new SizeF(20.0F, 28.0F);
                MaximumCm = new SizeF(23.0F, 32.0F);
            }
            else
            {
                MinimumCm = new SizeF(8.0F * 2.54F, 10.0F * 2.54F);
                MaximumCm = new SizeF(9.0F * 2.54F, 12.0F * 2.54F);
            }
            OfResolution = false;
            Resolution = 200;
            Rescale = false;
            Scale = 0;
            Quality = 82;
            ConvertToBw = false;
            FaintText = 1;
            Connector = connector;
        }

        public ISerializable Deserialize(Deserializer reader)
        {
            try
            {
                // added SplitBatch, SplitBatchField, Rescale, Scale, Quality
                SplitBatch = false;
                SplitBatchField = string.Empty;
                Rescale = false;
                Scale = 0;
                Quality = 82;

                // The version number comes first and selects the layout, and every case must read
                // the fields in exactly the order Serialize wrote them for that version. A value
                // outside 0 to 7 matches no case, so nothing more is read and the fields not
                // preset above keep whatever they held.
                int version = reader.ReadInt32();
                switch (version)
                {
                    // Version 0 has no Enabled field, so the stream is treated as enabled;
                    // otherwise it matches version 1.
                    case 0:
                        Enabled = true;
                        // Descriptions from versions 0 to 3 pass through Convert before use, while
                        // from version 4 on they are taken as read.
                        Description = Convert(reader.ReadString());
                        DocumentSelection = Selection.All;
                        DocumentsList = string.Empty;
                        DocumentsField = string.Empty;
                        ImageSelection = (Selection)reader.ReadInt32();
                        OfSize = reader.ReadBoolean();
                        ImageList = reader.ReadString();
                        MinimumCm = new SizeF(reader.ReadSingle(), reader.ReadSingle());
                        MaximumCm = new SizeF(reader.ReadSingle(), reader.ReadSingle());
                        OfResolution = reader.ReadBoolean();
                        Resolution = reader.ReadInt32();
                        // ConvertToBw and FaintText were first stored in version 2, so versions 0
                        // and 1 get the defaults.
                        ConvertToBw = false;
                        FaintText = 1;
                        // The connector's own data comes last and is read by the Connector
                        // constructor, matching the Connector.Serialize call at the end of
                        // Serialize.
                        Connector = new Connector(reader);
                        break;
                    case 1:
                        Enabled = reader.ReadBoolean();
                        Description = Convert(reader.ReadString());
                        DocumentSelection = Selection.All;
                        DocumentsList = string.Empty;
                        DocumentsField = string.Empty;
                        ImageSelection = (Selection)reader.ReadInt32();
                        OfSize = reader.ReadBoolean();
                        ImageList = reader.ReadString();
                        MinimumCm = new SizeF(reader.ReadSingle(), reader.ReadSingle());
                        MaximumCm = new SizeF(reader.ReadSingle(), reader.ReadSingle());
                        OfResolution = reader.ReadBoolean();
                        Resolution = reader.ReadInt32();
                        ConvertToBw = false;
                        FaintText = 1;
                        Connector = new Connector(reader);
                        break;
                    case 2:
                        Enabled = reader.ReadBoolean();
                        Description = Convert(reader.ReadString());
                        DocumentSelection = Selection.All;
                        DocumentsList = string.Empty;
                        DocumentsField = string.Empty;
                        ImageSelection = (Selection)reader.ReadInt32();
                        OfSize = reader.ReadBoolean();
                        ImageList = reader.ReadString();
                        MinimumCm = new SizeF(reader.ReadSingle(), reader.ReadSingle());
                        MaximumCm = new SizeF(reader.ReadSingle(), reader.ReadSingle());
                        OfResolution = reader.ReadBoolean();
                        Resolution = reader.ReadInt32();
                        ConvertToBw = reader.ReadBoolean();
                        FaintText = reader.ReadInt32();
                        Connector = new Connector(reader);
                        break;
                    // Version 3 is the first to store the document selection fields, placed
                    // between Description and ImageSelection.
                    case 3:
                        Enabled = reader.ReadBoolean();
                        Description = Convert(reader.ReadString());
                        DocumentSelection = (Selection)reader.ReadInt32();
                        DocumentsList = reader.ReadString();
                        DocumentsField = reader.ReadString();
                        ImageSelection = (Selection)reader.ReadInt32();
                        OfSize = reader.ReadBoolean();
                        ImageList = reader.ReadString();
                        MinimumCm = new SizeF(reader.ReadSingle(), reader.ReadSingle());
                        MaximumCm = new SizeF(reader.ReadSingle(), reader.ReadSingle());
                        OfResolution = reader.ReadBoolean();
                        Resolution = reader.ReadInt32();
                        ConvertToBw = reader.ReadBoolean();
                        FaintText = reader.ReadInt32();
                        Connector = new Connector(reader);
                        break;
                    case 4:
                        Enabled = reader.ReadBoolean();
                        Description = reader.ReadString();
                        DocumentSelection = (Selection)reader.ReadInt32();
                        DocumentsList = reader.ReadString();
                        DocumentsField = reader.ReadString();
                        ImageSelection = (Selection)reader.ReadInt32();
                        OfSize = reader.ReadBoolean();
                        ImageList = reader.ReadString();
                        MinimumCm = new SizeF(reader.ReadSingle(), reader.ReadSingle());
                        MaximumCm = new SizeF(reader.ReadSingle(), reader.ReadSingle());
                        OfResolution = reader.ReadBoolean();
                        Resolution = reader.ReadInt32();
                        ConvertToBw = reader.ReadBoolean();
                        FaintText = reader.ReadInt32();
                        Connector = new Connector(reader);
                        break;
                    // Version 5 adds SplitBatch and SplitBatchField directly after Description.
                    case 5:
                        Enabled = reader.ReadBoolean();
                        Description = reader.ReadString();
                        SplitBatch = reader.ReadBoolean();
                        SplitBatchField = reader.ReadString();
                        DocumentSelection = (Selection)reader.ReadInt32();
                        DocumentsList = reader.ReadString();
                        DocumentsField = reader.ReadString();
                        ImageSelection = (Selection)reader.ReadInt32();
                        OfSize = reader.ReadBoolean();
                        ImageList = reader.ReadString();
                        MinimumCm = new SizeF(reader.ReadSingle(), reader.ReadSingle());
                        MaximumCm = new SizeF(reader.ReadSingle(), reader.ReadSingle());
                        OfResolution = reader.ReadBoolean();
                        Resolution = reader.ReadInt32();
                        ConvertToBw = reader.ReadBoolean();
                        FaintText = reader.ReadInt32();
                        Connector = new Connector(reader);
                        break;
                    case 6:
                        Enabled = reader.ReadBoolean();
                        Description = reader.ReadString();
                        SplitBatch = reader.ReadBoolean();
                        SplitBatchField = reader.ReadString();
                        DocumentSelection = (Selection)reader.ReadInt32();
                        DocumentsList = reader.ReadString();
                        DocumentsField = reader.ReadString();
                        ImageSelection = (Selection)reader.ReadInt32();
                        OfSize = reader.ReadBoolean();
                        ImageList = reader.ReadString();
                        MinimumCm = new SizeF(reader.ReadSingle(), reader.ReadSingle());
                        MaximumCm = new SizeF(reader.ReadSingle(), reader.ReadSingle());
                        OfResolution = reader.ReadBoolean();
                        Resolution = reader.ReadInt32();
                        // Version 6 stores Scale and Quality but not Rescale, which therefore
                        // stays false from the preset above.
                        Scale = reader.ReadInt32();
                        Quality = reader.ReadInt32();
                        ConvertToBw = reader.ReadBoolean();
                        FaintText = reader.ReadInt32();
                        Connector = new Connector(reader);
                        break;
                    case 7:
                        Enabled = reader.ReadBoolean();
                        Description = reader.ReadString();
                        SplitBatch = reader.ReadBoolean();
                        SplitBatchField = reader.ReadString();
                        DocumentSelection = (Selection)reader.ReadInt32();
                        DocumentsList = reader.ReadString();
                        DocumentsField = reader.ReadString();
                        ImageSelection = (Selection)reader.ReadInt32();
                        OfSize = reader.ReadBoolean();
                        ImageList = reader.ReadString();
                        MinimumCm = new SizeF(reader.ReadSingle(), reader.ReadSingle());
                        MaximumCm = new SizeF(reader.ReadSingle(), reader.ReadSingle());
                        OfResolution = reader.ReadBoolean();
                        Resolution = reader.ReadInt32();
                        // Version 7 adds Rescale before Scale; this is the layout Serialize
                        // writes.
                        Rescale = reader.ReadBoolean();
                        Scale = reader.ReadInt32();
                        Quality = reader.ReadInt32();
                        ConvertToBw = reader.ReadBoolean();
                        FaintText = reader.ReadInt32();
                        Connector = new Connector(reader);
                        break;
                }
            }
            catch (System.Exception)
            {
                // Any failure while reading, including inside Connector, resets every field to
                // defaults with the stream disabled and a connector built from a fixed identifier.
                // The exception is not rethrown, so the caller gets this default object back and
                // the reader stays wherever reading stopped.
                Enabled = false;
                Description = string.Empty;
                SplitBatch = false;
                SplitBatchField = string.Empty;
                DocumentSelection = Selection.All;
                DocumentsList = string.Empty;
                DocumentsField = string.Empty;
                ImageSelection = Selection.All;
                OfSize = false;
                ImageList = string.Empty;
                if (RegionInfo.CurrentRegion.IsMetric)
                {
                    MinimumCm = new SizeF(20.0F, 28.0F);
                    MaximumCm = new SizeF(23.0F, 32.0F);
                }
                else
                {
                    MinimumCm = new SizeF(8.0F * 2.54F, 10.0F * 2.54F);
                    MaximumCm = new SizeF(9.0F * 2.54F, 12.0F * 2.54F);
                }
                OfResolution = false;
                Resolution = 200;
                Rescale = false;
                Scale = 0;
                Quality = 82;
                ConvertToBw = false;
                FaintText = 1;
                Connector = new Connector(new Guid("{9AC3FD0C-5753-42fc-907A-587948AC9585}"));
            }
            return this;
        }

        /// <summary>
        /// Wraps the text in double quotes and turns each inner quote into a closing quote, the
        /// marker &lt;Quote&gt; and an opening quote; for example a"b becomes "a"&lt;Quote&gt;"b",
        /// and an empty string becomes two quotes.
        /// </summary>
        private string Convert(string value)
        {
            return "\"" + value.Replace("\"", "\"<Quote>\"") + "\"";
        }

        public void Serialize(Serializer writer)
        {
            // Writes version 7, the layout case 7 in Deserialize reads; a new field needs a new
            // case there and a higher number here, with the existing cases left unchanged so older
            // data still loads.
            writer.Write(7);
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write(SplitBatch);
            writer.Write(SplitBatchField);
            writer.Write((int)DocumentSelection);
            writer.Write(DocumentsList);
            writer.Write(DocumentsField);
            writer.Write((int)ImageSelection);
            writer.Write(OfSize);
            writer.Write(ImageList);
            // Each size is written as two singles, width before height, matching the SizeF
            // construction on read.
            writer.Write(MinimumCm.Width);
            writer.Write(MinimumCm.Height);
            writer.Write(MaximumCm.Width);
            writer.Write(MaximumCm.Height);
            writer.Write(OfResolution);
            writer.Write(Resolution);
            writer.Write(Rescale);
            writer.Write(Scale);
            writer.Write(Quality);
            writer.Write(ConvertToBw);
            writer.Write(FaintText);
            Connector.Serialize(writer);
        }
    }
}
