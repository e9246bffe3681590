using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace GALRANIA.Common
{
    /// <summary>
    /// A list of numbers such as "1, 3, 5-12, -7, -4--1": single numbers and ranges separated by
    /// commas. A negative number counts from the end, -1 being the last one.
    /// </summary>
    public static class NumberList
    {
        private static readonly Regex Item = new Regex(@"^\s*(-?\d{1,9})\s*(?:-\s*(-?\d{1,9})\s*)?$");

        /// <summary>
        /// The numbers from 1 to count that the list selects, each once, in the list's order;
        /// numbers beyond the count are left out.
        /// </summary>
        public static List<int> Evaluate(string list, int count)
        {
            var result = new List<int>();
            foreach (var range in Parse(list))
            {
                var first = Resolve(range[0], count);
                var last = Resolve(range[1], count);
                for (var number = Math.Max(first, 1); number <= Math.Min(last, count); number++)
                {
                    if (!result.Contains(number))
                        result.Add(number);
                }
            }
            return result;
        }

        public static void Validate(string list)
        {
            Parse(list);
        }

        private static IEnumerable<int[]> Parse(string list)
        {
            var ranges = new List<int[]>();
            foreach (var text in (list ?? string.Empty).Split(','))
            {
                var match = Item.Match(text);
                if (!match.Success)
                    throw new InvalidListException(string.Format("Invalid list of numbers: \"{0}\".", list));
                var first = int.Parse(match.Groups[1].Value);
                ranges.Add(new[] { first, match.Groups[2].Success ? int.Parse(match.Groups[2].Value) : first });
            }
            return ranges;
        }

        private static int Resolve(int number, int count)
        {
            return number < 0 ? count + 1 + number : number;
        }
    }

    public class InvalidListException : Exception
    {
        public InvalidListException(string message) : base(message) { }
    }
}
