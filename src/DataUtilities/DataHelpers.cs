/*
 * Provides independent helpers: two pattern checks, list normalization, a numeric key check and
 * two SQLite calls. Patterns, separator, SQL text, a default value and a parameter name all come
 * from StringTable.MessageStrings by index, so how these methods behave depends on those stored
 * strings. Only NormalizeList is an instance method; the others are static, and none of them share
 * state. The two database helpers go through SQLiteHelper and need no call order between them.
 */
using System;
using System.Collections;
using System.Data.SQLite;
using System.Text;
using System.Text.RegularExpressions;
using ZENLARIX.Common;

namespace DataUtilities
{
    /// <summary>
    /// Validation, text and database helpers.
    /// </summary>
    internal class DataHelpers
    {
        /// <summary>
        /// Checks the value against the stored format pattern.
        /// </summary>
        public static bool HasValidFormat(object value)
        {
            bool valid = false;

            // The cast throws for a non-string value. The match is unanchored unless the stored
            // pattern anchors itself, so a match anywhere in the text counts.
            if (Regex.IsMatch((string)value, StringTable.MessageStrings.GetString(2388)))
            {
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// Checks the value against the stored well-formed pattern.
        /// </summary>
        public static bool IsWellFormed(object value)
        {
            bool valid = false;

            if (Regex.IsMatch((string)value, StringTable.MessageStrings.GetString(2592)))
            {
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// Extracts the matching entries from the text, removes duplicates
        /// and joins them again.
        /// </summary>
        public string NormalizeList(string text)
        {
            string result = string.Empty;
            string trimmed = text.Trim();

            if (trimmed.Length < 1)
            {
                return result;
            }

            string pattern = StringTable.MessageStrings.GetString(2622);
            string separator = StringTable.MessageStrings.GetString(2714);

            // Collect every non-empty match.
            StringBuilder matched = new StringBuilder();
            Match firstMatch = Regex.Match(trimmed, pattern);

            // When the pattern finds nothing, firstMatch.Value is empty and this block is skipped,
            // so the method ends up returning an empty string.
            if (trimmed.Contains(firstMatch.Value) && firstMatch.Value.Length > 0)
            {
                MatchCollection matches = Regex.Matches(trimmed, pattern);

                for (int index = 0; index < matches.Count; index++)
                {
                    string entry = matches[index].ToString().Trim();

                    if (entry.Length > 0)
                    {
                        matched.Append(entry);
                        matched.Append(separator);
                    }
                }
            }

            // Remove duplicates.
            string[] items = matched.ToString().Trim().Split(new char[] { ';' });
            ArrayList unique = new ArrayList();

            for (int index = 0; index < items.Length; index++)
            {
                string item = items[index].Trim();

                // Contains compares with string equality, so case variants both stay and the first
                // occurrence order is kept; with a ';' separator, entries a;b;a become a and b.
                if (!unique.Contains(item))
                {
                    unique.Add(item);
                }
            }

            // Join the remaining entries.
            string[] uniqueItems = (string[])unique.ToArray(typeof(string));
            StringBuilder joined = new StringBuilder();

            for (int index = 0; index < uniqueItems.Length; index++)
            {
                string item = uniqueItems[index].Trim();

                // Empty items are dropped here, such as the one left after the final separator
                // when that separator is ';'.
                if (item.Length > 0)
                {
                    joined.Append(item);
                    joined.Append(separator);
                }
            }

            // Trim strips the trailing separator only if it is whitespace; otherwise the result
            // still ends with the separator.
            result = joined.ToString().Trim();

            return result;
        }

        /// <summary>
        /// Checks a 15 digit key: its three 5 digit parts must be
        /// multiples of 63, 64 and 69.
        /// </summary>
        public static bool ValidateChecksum(object key)
        {
            string text = (string)key;

            // Without this length check, Substring would throw on shorter input.
            if (text.Length != 15)
            {
                return false;
            }

            string first = text.Substring(0, 5);
            string second = text.Substring(5, 5);
            string third = text.Substring(10, 5);

            // Convert.ToInt32 throws FormatException on a non-digit part, and leading zeros are
            // accepted. For example, 000630012800069 splits into 63, 128 and 69, each an exact
            // multiple of its divisor, so the key passes.
            if (Convert.ToInt32(first) % 63 != 0)
            {
                return false;
            }

            if (Convert.ToInt32(second) % 64 != 0)
            {
                return false;
            }

            if (Convert.ToInt32(third) % 69 != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the stored value from the database.
        /// </summary>
        public static string QueryFirstString()
        {
            // The stored default is returned when the query yields no rows.
            string result = StringTable.MessageStrings.GetString(2720);
            string sql = StringTable.MessageStrings.GetString(2788);

            SQLiteDataReader reader = SQLiteHelper.ExecuteDataReader(sql, new SQLiteParameter[0]);

            while (reader.Read())
            {
                // Each row overwrites result, so with several rows the first column of the last
                // row is returned.
                result = reader.GetValue(0).ToString().Trim();
            }

            reader.Close();

            return result;
        }

        /// <summary>
        /// Writes the value to the database.
        /// </summary>
        public static int ExecuteUpdate(object value)
        {
            string sql = StringTable.MessageStrings.GetString(2862);

            SQLiteParameter[] parameters = new SQLiteParameter[1];
            parameters[0] = new SQLiteParameter(StringTable.MessageStrings.GetString(2952));
            // The value is bound as text through ToString, so a null value throws here before any
            // SQL runs. The method returns whatever SQLiteHelper.ExecuteNonQuery reports.
            parameters[0].Value = value.ToString();

            return SQLiteHelper.ExecuteNonQuery(sql, parameters);
        }
    }
}
