/*
 * Turns wire bytes and database text into values: two buffer bytes into a little-endian ushort,
 * comma lists into strings or ints, and "KEYS:VALUES;..." strings into groups of expanded int
 * ranges. The complex parser splits the groups and sides, the range helper expands each side, and
 * that helper uses the plain list splitter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Server.GlobalVariables;

namespace Server
{
    public static class GlobalFunctions
    {
        #region Conversions

        // Numbers travel little-endian: the low byte comes first.
        public static ushort Convert_byte_array_to_ushort_value(byte[] buffer, int offset)
        {
            return (ushort)(buffer[offset] | (buffer[offset + 1] << 8));
        }

        // "1,2,3" as the database rows hold a list; an empty string is an empty list.
        public static List<string> Convert_db_string_format_to_List(string db_string)
        {
            // Entries are dropped only when they are empty before trimming, so "1,,2" gives
            // ["1","2"].
            return db_string.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(item => item.Trim()).ToList();
        }

        public static List<int> Convert_db_string_format_to_List_int(string db_string)
        {
            return Convert_db_string_format_to_List(db_string).Select(int.Parse).ToList();
        }

        // "KEYS:VALUES;KEYS:VALUES": both sides comma lists in which "a-b" stands for a..b
        // inclusive. A string without a ':' holds no group and gives an empty list.
        public static List<DBComplexStringParse> Convert_db_complex_string_to_list(string db_string)
        {
            List<DBComplexStringParse> groups = new List<DBComplexStringParse>();

            foreach (string group in db_string.Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] sides = group.Split(':');
                // A group with no colon or more than one colon, such as "5" or "1:2:3", is
                // skipped.
                if (sides.Length != 2)
                {
                    continue;
                }

                // For example, "1-3:5;7:8,9" gives two groups, {[1,2,3],[5]} and {[7],[8,9]}.
                groups.Add(new DBComplexStringParse() { range1 = Convert_db_range_to_List_int(sides[0]), range2 = Convert_db_range_to_List_int(sides[1]) });
            }
            return groups;
        }

        private static List<int> Convert_db_range_to_List_int(string db_string)
        {
            List<int> values = new List<int>();

            foreach (string item in Convert_db_string_format_to_List(db_string))
            {
                // The search starts at index 1 so that a leading minus sign is not taken as a
                // dash: "-3" stays a single -3, and "-2-1" splits at index 2 into -2..1.
                int dash = item.IndexOf('-', 1);
                if (dash > 0)
                {
                    int first = int.Parse(item.Substring(0, dash));
                    int last = int.Parse(item.Substring(dash + 1));
                    // The count is last - first + 1, so "2-5" adds 2, 3, 4 and 5. "5-4" adds
                    // nothing, and "5-3" gives a negative count, which makes Enumerable.Range
                    // throw.
                    values.AddRange(Enumerable.Range(first, last - first + 1));
                }
                else
                {
                    values.Add(int.Parse(item));
                }
            }
            return values;
        }

        #endregion
    }
}
