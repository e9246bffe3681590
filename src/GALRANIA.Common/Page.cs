using System;
using System.Collections.Generic;

using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
    /// <summary>
    /// A page of a selection, whose number and file may differ from the host's page.
    /// </summary>
    public class Page : IPageEx
    {
        public int Number { get; set; }
        public int SheetNumber { get; }
        public DateTime CreationDateTime { get; }
        public string OutputFileName { get; }
        public IDictionary<string, string> Properties { get; }

        public Page(int number, int sheetNumber, DateTime creationDateTime, string outputFileName, IDictionary<string, string> properties)
        {
            Number = number;
            SheetNumber = sheetNumber;
            CreationDateTime = creationDateTime;
            OutputFileName = outputFileName;
            Properties = properties;
        }
    }
}
