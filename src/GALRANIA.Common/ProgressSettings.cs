/*
 * Holds where the progress popup appears and how many lines it shows, in three forms: a versioned
 * binary record (the Deserializer constructor and Serialize), a semicolon string (Settings and
 * ToString) and a space-separated command line (CmdLine). Fresh settings are disabled,
 * bottom-right, with margins of 10 and 10 lines.
 */
using System;
using System.Globalization;
using System.Linq;

namespace GALRANIA.Common
{
    /// <summary>
    /// Where and how the progress popup shows during a release.
    /// </summary>
    public class ProgressSettings
    {
        public enum PopupLocation
        {
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight
        }

        public bool Enabled;
        public PopupLocation Location = PopupLocation.BottomRight;
        public int TopMargin = 10;
        public int LeftMargin = 10;
        public int BottomMargin = 10;
        public int RightMargin = 10;
        public int MaxLines = 10;

        public ProgressSettings() { }

        public ProgressSettings(Deserializer reader)
        {
            // The leading int is a version tag; only 0 is known, and any other value throws before
            // a field is read.
            switch (reader.ReadInt32())
            {
                case 0:
                    Enabled = reader.ReadBoolean();
                    Location = (PopupLocation)reader.ReadInt32();
                    TopMargin = reader.ReadInt32();
                    LeftMargin = reader.ReadInt32();
                    BottomMargin = reader.ReadInt32();
                    RightMargin = reader.ReadInt32();
                    MaxLines = reader.ReadInt32();
                    break;
                default:
                    throw new Exception("Deserialization: Unexpected version.");
            }
        }

        public void Serialize(Serializer writer)
        {
            // Version 0 comes first, then the fields in exactly the order the constructor reads
            // them; changing one order alone misreads every later field.
            writer.Write(0);
            writer.Write(Enabled);
            writer.Write((int)Location);
            writer.Write(TopMargin);
            writer.Write(LeftMargin);
            writer.Write(BottomMargin);
            writer.Write(RightMargin);
            writer.Write(MaxLines);
        }

        /// <summary>
        /// Every field in one string, the form ToString returns; null leaves the settings as they
        /// are.
        /// </summary>
        public string Settings
        {
            get { return ToString(); }
            set
            {
                if (value == null)
                    return;
                // For "1;3;20;10;10;10;5", Enabled is true, Location is BottomRight, TopMargin is
                // 20 and MaxLines is 5; a part that is not a number throws before any field is
                // set, while fewer than seven parts throws only after the earlier fields are set.
                var fields = value.Split(';').Select(text => int.Parse(text, CultureInfo.InvariantCulture)).ToArray();
                // Only 1 enables; any other number disables.
                Enabled = fields[0] == 1;
                Location = (PopupLocation)fields[1];
                TopMargin = fields[2];
                LeftMargin = fields[3];
                BottomMargin = fields[4];
                RightMargin = fields[5];
                MaxLines = fields[6];
            }
        }

        public override string ToString()
        {
            return string.Join(";", Enabled ? "1" : "0", (int)Location, TopMargin, LeftMargin, BottomMargin, RightMargin, MaxLines);
        }

        /// <summary>
        /// What ExportProgress.Show reads: the location, the top, left, bottom and right margins
        /// and the line count, separated by spaces.
        /// </summary>
        public string CmdLine()
        {
            // Location goes by name here, as in "BottomRight 10 10 10 10 10", and Enabled is left
            // out.
            return string.Join(" ", Location, TopMargin, LeftMargin, BottomMargin, RightMargin, MaxLines);
        }
    }
}
