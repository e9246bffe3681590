using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using DevExpress.XtraBars;

namespace CB_Multi_3._3
{
    /// <summary>
    /// Descriptions of the streams released stream by stream. Stored, a description is a run of
    /// "literal" parts and &lt;Name&gt; placeholders, &lt;Quote&gt; being a double quote; shown, it
    /// is the literal text as typed with each placeholder in braces, such as {BatchName}.
    /// </summary>
    internal class EvaluateDescriptionBatch
    {
        internal static readonly EvaluateDescriptionBatch Instance = new EvaluateDescriptionBatch();
        private static readonly string[] s_Names = { "BatchName", "Date", "Time" };
        private static readonly Regex s_Part = new Regex("\\G(?:\"([^\"]*)\"|<([A-Za-z][A-Za-z0-9]*)>)");
        private static readonly Regex s_Braces = new Regex("\\{([A-Za-z][A-Za-z0-9]*)\\}");
        private static readonly Regex s_Index = new Regex("^Index([1-9][0-9]{0,8})$");

        /// <summary>
        /// The placeholders in the order of Evaluate's values; IndexN and Quote are not listed.
        /// </summary>
        protected virtual string[] Names => s_Names;

        internal string Evaluate(string description, string batchName, DateTime date, List<string> indexFields)
        {
            return Evaluate(description, indexFields, batchName, date.ToShortDateString(), date.ToLongTimeString());
        }

        /// <summary>
        /// The description with the values (in the order of Names) put in; throws on an unknown
        /// placeholder or a malformed text.
        /// </summary>
        protected string Evaluate(string description, List<string> indexFields, params string[] values)
        {
            var text = new StringBuilder();
            foreach (var (part, name) in Parse(description))
                text.Append(name ? Value(part, indexFields, values) : part);
            return text.ToString();
        }

        private string Value(string name, List<string> indexFields, string[] values)
        {
            var i = Array.IndexOf(Names, name);
            if (i >= 0)
                return values[i];
            var index = s_Index.Match(name);
            if (index.Success && int.Parse(index.Groups[1].Value) <= (indexFields?.Count ?? 0))
                return indexFields[int.Parse(index.Groups[1].Value) - 1];
            throw new FormatException(string.Format("Unknown placeholder <{0}>.", name));
        }

        /// <summary>
        /// The stored form of a displayed description; any {Name} becomes a placeholder.
        /// </summary>
        internal string Normalize(string display)
        {
            // the split keeps the captured names at the odd positions
            return Write(s_Braces.Split(display ?? string.Empty).Select((part, i) => (part, i % 2 == 1)));
        }

        /// <summary>
        /// The displayed form of a stored description, or the stored text unchanged when it is
        /// malformed or its display would not normalize back to it.
        /// </summary>
        internal string Localize(string stored)
        {
            try
            {
                var parts = Parse(stored);
                var display = string.Concat(parts.Select(p => p.Name ? "{" + p.Part + "}" : p.Part));
                return Normalize(display) == Write(parts) ? display : stored;
            }
            catch (FormatException)
            {
                return stored;
            }
        }

        /// <summary>
        /// One menu item per placeholder and per index field; its Tag is the text it inserts.
        /// </summary>
        internal void UpdateMenu(PopupMenu menu, ItemClickEventHandler handler, List<string> indexFieldLabels)
        {
            menu.ItemLinks.Clear();
            var captions = Names.Select(n => Regex.Replace(n, "\\B[A-Z]", m => " " + m.Value.ToLowerInvariant()));
            var items = captions.Zip(Names, (caption, name) => (caption, name))
                .Concat(indexFieldLabels.Select((label, i) => (label, "Index" + (i + 1))));
            foreach (var (caption, name) in items)
            {
                var item = new BarButtonItem { Caption = caption, Tag = "{" + name + "}" };
                item.ItemClick += handler;
                menu.Manager?.Items.Add(item);
                menu.AddItem(item);
            }
        }

        private static List<(string Part, bool Name)> Parse(string stored)
        {
            stored = stored ?? string.Empty;
            var matches = s_Part.Matches(stored).Cast<Match>().ToList();
            if (matches.Sum(match => match.Length) != stored.Length)
                throw new FormatException("Malformed description: " + stored);
            return matches.Select(match => match.Groups[1].Success ? (match.Groups[1].Value, false) :
                match.Groups[2].Value == "Quote" ? ("\"", false) : (match.Groups[2].Value, true)).ToList();
        }

        /// <summary>
        /// The stored form of the parts: quotes become &lt;Quote&gt;, and removing every "" drops
        /// empty literals and joins adjacent ones.
        /// </summary>
        private static string Write(IEnumerable<(string Part, bool Name)> parts)
        {
            return string.Concat(parts.Select(p => p.Name ? "<" + p.Part + ">" : "\"" + p.Part.Replace("\"", "\"<Quote>\"") + "\"")).Replace("\"\"", "");
        }
    }
}
