using System;
using System.IO;

namespace GALRANIA.Common
{
    /// <summary>
    /// The release's own folder under the temp folder, for the copies of pages it makes. It is
    /// opened once, however often Open is called, and deleted by Close.
    /// </summary>
    public static class TempDirectory
    {
        private static string s_Path;
        private static int s_Count;

        public static void Open(string id, int maximum)
        {
            if (s_Path != null)
                return;
            s_Path = Path.Combine(Path.GetTempPath(), id.Replace(" ", "") + "_" + new Random().Next(maximum));
            Directory.CreateDirectory(s_Path);
        }

        public static string NewShortFileName(string extension)
        {
            s_Count++;
            return Path.Combine(s_Path, s_Count.ToString("X8") + extension);
        }

        public static void Close()
        {
            if (s_Path == null)
                return;
            try
            {
                Directory.Delete(s_Path, true);
            }
            catch (IOException)
            {
                // a file still in use stays until the system empties the temp folder
            }
            s_Path = null;
        }
    }
}
