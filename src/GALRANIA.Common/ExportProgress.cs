using System;

namespace GALRANIA.Common
{
    public static class ExportProgress
    {
        public static void Show(string cmdLine, string text) { throw new NotImplementedException("see issue [descriptions]"); }
        public static void Close() { }
    }
}
