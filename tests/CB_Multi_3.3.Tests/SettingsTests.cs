/*
 * Tests the settings round trip of the export connector, how older or unreadable records load, the
 * page-list parser and the connector's identity. Load and Record are the shared helpers: Load
 * feeds bytes to a fresh connector's DeserializeSettings and pulls the resulting private settings
 * back out by reflection. Record writes settings to bytes, so a test can chain Record then Load
 * and compare what came back. The stream tests reuse both helpers to hand settings to a connector.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Kofax.Eclipse.Base;
using GALRANIA.Common;
using Xunit;

namespace CB_Multi_3._3.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Connector guid written into each stream of the hand-built older record; the older-record
        /// test also expects it on the last padded slot.
        /// </summary>
        private static readonly Guid FileExport = new Guid("{9AC3FD0C-5753-42fc-907A-587948AC9585}");

        internal static MultiSettings Load(byte[] record)
        {
            var connector = new ExportConnector();
            connector.DeserializeSettings(new MemoryStream(record));
            // Reflection ties this helper to the private m_Settings field's name and type: a
            // rename makes GetField return null and this line throw, and a retype makes the cast
            // fail.
            return (MultiSettings)typeof(ExportConnector).GetField("m_Settings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(connector);
        }

        internal static byte[] Record(MultiSettings settings)
        {
            var output = new MemoryStream();
            // Serialize writes into the caller's stream; ToArray then copies out everything
            // written, whatever the stream position.
            settings.Serialize("Multi Export", output);
            return output.ToArray();
        }

        [Fact]
        public void SerializeThenDeserializeGivesBackEveryField()
        {
            // An empty record starts from whatever defaults Load gives; indexing slot 3 below
            // needs those defaults to hold at least four slots.
            var settings = Load(new byte[0]);
            settings.UseList = true;
            settings.ListField = "Stream";
            settings.Parallel = true;
            settings.ProgressSettings = new ProgressSettings { Enabled = true, Location = ProgressSettings.PopupLocation.TopLeft, TopMargin = 1, LeftMargin = 2, BottomMargin = 3, RightMargin = 4, MaxLines = 7 };
            var stream = settings.Connector[3];
            stream.Enabled = true;
            // A quoted literal followed by a token, the same form the older-record test expects
            // after conversion, so it must come back unchanged.
            stream.Description = "\"Stream \"<BatchName>";
            stream.SplitBatch = true;
            stream.SplitBatchField = "Customer";
            stream.DocumentSelection = Selection.Field;
            stream.DocumentsList = "1,3";
            stream.DocumentsField = "Docs";
            stream.ImageSelection = Selection.List;
            stream.OfSize = true;
            stream.ImageList = "1, -1";
            // Fractional sizes check that the floats come back exactly.
            stream.MinimumCm = new SizeF(1.5F, 2.5F);
            stream.MaximumCm = new SizeF(30F, 40F);
            stream.OfResolution = true;
            stream.Resolution = 300;
            stream.Rescale = true;
            stream.Scale = 3;
            stream.Quality = 60;
            stream.ConvertToBw = true;
            stream.FaintText = 2;
            stream.Connector = new Connector(Guid.NewGuid());
            // ConnectorSettings is keyed by the connector's own guid while ExporterSettings gets
            // an unrelated guid, so both dictionaries are exercised with different keys.
            stream.Connector.ConnectorSettings[stream.Connector.Guid] = new byte[] { 1, 2, 3 };
            stream.Connector.ExporterSettings[Guid.NewGuid()] = new byte[] { 4 };

            var record = Record(settings);
            var copy = Load(record);

            // Byte equality of the two records shows that reading and writing again changes
            // nothing, which also covers fields not asserted one by one below.
            Assert.Equal(record, Record(copy));
            Assert.True(copy.UseList && copy.Parallel);
            Assert.Equal("Stream", copy.ListField);
            // Compared through ToString, so this only catches differences that ToString prints.
            Assert.Equal(settings.ProgressSettings.ToString(), copy.ProgressSettings.ToString());
            var read = copy.Connector[3];
            // One array comparison covers the scalar stream fields in a fixed order, so a mismatch
            // is reported by its position.
            Assert.Equal(new object[] { true, stream.Description, true, "Customer", Selection.Field, "1,3", "Docs", Selection.List, true, "1, -1", stream.MinimumCm, stream.MaximumCm, true, 300, true, 3, 60, true, 2, stream.Connector.Guid },
                new object[] { read.Enabled, read.Description, read.SplitBatch, read.SplitBatchField, read.DocumentSelection, read.DocumentsList, read.DocumentsField, read.ImageSelection, read.OfSize, read.ImageList, read.MinimumCm, read.MaximumCm, read.OfResolution, read.Resolution, read.Rescale, read.Scale, read.Quality, read.ConvertToBw, read.FaintText, read.Connector.Guid });
            Assert.Equal(stream.Connector.ConnectorSettings, read.Connector.ConnectorSettings);
            Assert.Equal(stream.Connector.ExporterSettings, read.Connector.ExporterSettings);
        }

        [Fact]
        public void OlderRecordLoadsTenSlotsAndQuotesTheDescription()
        {
            var output = new MemoryStream();
            var writer = new Serializer(output);
            // Hand-writes a record in an older layout: a leading 4, then booleans and a string,
            // the popup location and five ints whose last, 9, is expected back as MaxLines.
            writer.Write(4);
            writer.Write(true);
            writer.Write("Route");
            writer.Write(false);
            writer.Write(true);
            writer.Write((int)ProgressSettings.PopupLocation.TopRight);
            foreach (var value in new[] { 5, 6, 7, 8, 9 })
                writer.Write(value);
            // Only two streams follow this count of 2, yet the loaded settings must still hold ten
            // slots.
            writer.Write(2);
            for (var i = 0; i < 2; i++)
            {
                // Each stream entry starts with its own leading 3, then the stream fields, then
                // the serialized Connector.
                writer.Write(3);
                writer.Write(true);
                // The embedded double quote tests conversion of an older plain description: ab"c
                // must come back as "ab"<Quote>"c", each literal piece quoted and the inner quote
                // turned into a token.
                writer.Write("ab\"c");
                writer.Write((int)Selection.List);
                writer.Write("2");
                writer.Write(string.Empty);
                writer.Write((int)Selection.All);
                writer.Write(false);
                writer.Write(string.Empty);
                foreach (var value in new[] { 20F, 28F, 23F, 32F })
                    writer.Write(value);
                writer.Write(false);
                writer.Write(200);
                writer.Write(false);
                writer.Write(1);
                new Connector(FileExport).Serialize(writer);
            }

            var settings = Load(output.ToArray());

            Assert.Equal(10, settings.Connector.Length);
            Assert.Equal(9, settings.ProgressSettings.MaxLines);
            Assert.Equal(ProgressSettings.PopupLocation.TopRight, settings.ProgressSettings.Location);
            Assert.Equal("\"ab\"<Quote>\"c\"", settings.Connector[1].Description);
            Assert.Equal(Selection.List, settings.Connector[1].DocumentSelection);
            // Slot 2 lies past the two written streams, so it must be disabled padding.
            Assert.False(settings.Connector[2].Enabled);
            // Slot 9 is padding too, yet it must still carry the same connector guid.
            Assert.Equal(FileExport, settings.Connector[9].Connector.Guid);
        }

        [Fact]
        public void BytesThatAreNoRecordLoadTheFallback()
        {
            // Two bytes that are no record must make Load fall back instead of throwing: ten slots
            // with only the first enabled.
            var settings = Load(new byte[] { 9, 9 });

            Assert.Equal(10, settings.Connector.Length);
            Assert.True(settings.Connector[0].Enabled);
            Assert.All(settings.Connector.Skip(1), stream => Assert.False(stream.Enabled));
        }

        [Fact]
        public void NumberListSelectsRangesAndCountsNegativesFromTheEnd()
        {
            // Negative numbers count back from the given count of 10, so -1 is 10; 5-7 expands to
            // 5, 6 and 7.
            Assert.Equal(new List<int> { 1, 3, 5, 6, 7, 10 }, NumberList.Evaluate("1, 3, 5-7, -1", 10));
            Assert.Equal(new List<int> { 7, 8, 9, 10 }, NumberList.Evaluate("-4--1", 10));
            // With a count of 3, the range 2-12 is clipped to 2 and 3, and 15 is out of range and
            // dropped.
            Assert.Equal(new List<int> { 2, 3 }, NumberList.Evaluate("2-12, 15", 3));
            foreach (var bad in new[] { "1,,3", "a", "3-", "" })
            {
                // Malformed text (a doubled comma, a letter, an open-ended range) must throw from
                // both Evaluate and the count-free Validate.
                Assert.Throws<InvalidListException>(() => NumberList.Evaluate(bad, 10));
                Assert.Throws<InvalidListException>(() => NumberList.Validate(bad));
            }
        }

        [Fact]
        public void IdentityComesFromTheAssembly()
        {
            IReleaseScript2 connector = new ExportConnector();
            var assembly = typeof(ExportConnector).Assembly;

            // Id must equal the assembly's GuidAttribute value, so changing that attribute changes
            // the connector identity.
            Assert.Equal(new Guid(((GuidAttribute)assembly.GetCustomAttributes(typeof(GuidAttribute), false)[0]).Value), connector.Id);
            Assert.Equal("Multi Export", connector.Name);
            Assert.True(connector.IsSupported(ReleaseMode.kReleaseMultiPage));
            Assert.False(connector.IsSupported(ReleaseMode.kReleaseSinglePage));
            var infos = new ExportConnector().ProductInfos(new Dictionary<string, string[]>());
            // Key order matters, because Assert.Equal compares the two sequences element by
            // element.
            Assert.Equal(new[] { "GALRANIA.Id", "GALRANIA.Exp.Bin", "GALRANIA.Exp.Bin.DelIfLast" }, infos.Keys);
            // Element 4 of the identification entry must match the version string.
            Assert.Equal("3.3.0.0", infos["GALRANIA.Id"][4]);
        }
    }
}
