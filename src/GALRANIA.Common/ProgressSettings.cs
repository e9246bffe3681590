using System;
using System.Globalization;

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
                var fields = value.Split(';');
                Enabled = fields[0] == "1";
                Location = (PopupLocation)int.Parse(fields[1], CultureInfo.InvariantCulture);
                TopMargin = int.Parse(fields[2], CultureInfo.InvariantCulture);
                LeftMargin = int.Parse(fields[3], CultureInfo.InvariantCulture);
                BottomMargin = int.Parse(fields[4], CultureInfo.InvariantCulture);
                RightMargin = int.Parse(fields[5], CultureInfo.InvariantCulture);
                MaxLines = int.Parse(fields[6], CultureInfo.InvariantCulture);
            }
        }

        public override string ToString()
        {
            return string.Join(";", Enabled ? "1" : "0", (int)Location, TopMargin, LeftMargin, BottomMargin, RightMargin, MaxLines);
        }

        /// <summary>
        /// The placement of the popup, as ExportProgress.Show reads it.
        /// </summary>
        public string CmdLine()
        {
            return string.Join(" ", Location, TopMargin, LeftMargin, BottomMargin, RightMargin, MaxLines);
        }
    }
}
