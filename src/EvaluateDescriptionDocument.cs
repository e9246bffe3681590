/*
 * Adds three document placeholders to the batch rules for parsing, normalizing and evaluating
 * descriptions, by overriding Names and passing three more values.
 */
using System;
using System.Collections.Generic;

namespace CB_Multi_3._3
{
    /// <summary>
    /// Descriptions of the streams released document by document: the batch placeholders and
    /// &lt;DocumentCount&gt;, &lt;DocumentNumber&gt; and &lt;PageCount&gt;.
    /// </summary>
    internal class EvaluateDescriptionDocument : EvaluateDescriptionBatch
    {
        internal static new readonly EvaluateDescriptionDocument Instance = new EvaluateDescriptionDocument();
        /// <summary>
        /// The position of each name selects the value of the same position in the call below; for
        /// example, &lt;PageCount&gt; is name 5, so it receives pageCount.
        /// </summary>
        private static readonly string[] s_Names = { "BatchName", "Date", "Time", "DocumentCount", "DocumentNumber", "PageCount" };

        protected override string[] Names => s_Names;

        internal string Evaluate(string description, string batchName, int documentCount, DateTime date, int documentNumber, int pageCount, List<string> indexFields)
        {
            return Evaluate(description, indexFields, batchName, date.ToShortDateString(), date.ToLongTimeString(),
                documentCount.ToString(), documentNumber.ToString(), pageCount.ToString());
        }
    }
}
