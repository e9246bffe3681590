using System;
using System.Collections.Generic;

using DevExpress.XtraBars;

namespace CB_Multi_3._3
{
    internal class EvaluateDescriptionBatch
    {
        internal static readonly EvaluateDescriptionBatch Instance = new EvaluateDescriptionBatch();
        internal string Evaluate(string description, string batchName, DateTime date, List<string> indexFields) { throw new NotImplementedException("see issue [descriptions]"); }
        internal string Normalize(string display) { throw new NotImplementedException("see issue [descriptions]"); }
        internal string Localize(string stored) { throw new NotImplementedException("see issue [descriptions]"); }
        internal void UpdateMenu(PopupMenu menu, ItemClickEventHandler handler, List<string> indexFieldLabels) { throw new NotImplementedException("see issue [descriptions]"); }
    }
}
