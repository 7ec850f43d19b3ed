// Extension helpers, strings, formula variables and (de)serialization helpers of the report module.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using ZKTimeNet.Entities.Paysystem;
using ZKTimeNet.Global.Core;

namespace ZKTimeNet.Global.Utilities
{
    public static class UtilityExtensions
    {
        /// <summary>
        /// A null value is written as DBNull.Value, the marker a DataRow keeps for an empty cell;
        /// value-type columns refuse a plain null.
        /// </summary>
        public static void SetDataRowValue(this DataRow row, string column, object value)
        {
            row[column] = value ?? DBNull.Value;
        }

        /// <summary>
        /// A null format falls back to the shared report date format in GlobaVaribles.
        /// </summary>
        public static string GetReportDateString(this DateTime dt, string format = null)
        {
            return dt.ToString(format ?? GlobaVaribles.DateFormatStr);
        }

        public static string GetReportTimeString(this DateTime dt)
        {
            return dt.ToString(GlobaVaribles.TimeFormatStr);
        }

        public static string GetReportDateTimeString(this DateTime dt)
        {
            // The date and time formats are joined with one space, date first.
            return dt.ToString(GlobaVaribles.DateFormatStr + " " + GlobaVaribles.TimeFormatStr);
        }

        // "hh" takes the whole hours and "mm" the minutes left over; without "hh", "mm" takes all minutes.
        public static string ConvertMinutes(this decimal minutes, string format)
        {
            // Math.Round on a decimal rounds halves to even, so 89.5 gives 90 and 90.5 also gives
            // 90. A null format throws at Contains.
            var m = (long)Math.Round(minutes);
            // With "hh:mm", 125 gives "02:05" and -75 gives "-01:15", since the hour part keeps
            // the sign and the minutes use the absolute remainder. With "mm min", 125 gives "125
            // min".
            return format.Contains("hh") ? format.Replace("hh", (m / 60).ToString("00")).Replace("mm", Math.Abs(m % 60).ToString("00")) : format.Replace("mm", m.ToString());
        }

        /// <summary>
        /// A null source gives a new empty list instead of throwing; otherwise ToList builds a new
        /// list.
        /// </summary>
        public static List<T> ToListExt<T>(this IEnumerable<T> source)
        {
            return source == null ? new List<T>() : source.ToList();
        }

        public static int CountExt<T>(this IEnumerable<T> source)
        {
            return source == null ? 0 : source.Count();
        }
    }
}

namespace ZKTimeNet.Language
{
    // The texts of the embedded strings file (key=value lines; '#' starts a comment line).
    public class ResourcesManagement
    {
        readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public ResourcesManagement()
        {
            // GetManifestResourceStream gives null when the resource is missing, and StreamReader
            // then throws, so the constructor fails.
            using (var reader = new StreamReader(typeof(ResourcesManagement).Assembly.GetManifestResourceStream("ZKTimeNet.Strings.txt"), Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var i = line.IndexOf('=');
                    // Keys are trimmed but values are kept as written, so "Title = Report" stores
                    // " Report". Lines without '=' or starting with it are skipped, and a later
                    // duplicate key overwrites the earlier one.
                    if (i > 0 && !line.StartsWith("#")) texts[line.Substring(0, i).Trim()] = line.Substring(i + 1);
                }
            }
        }

        public string GetString(string key, string defaultValue)
        {
            string text;
            // A null key yields the default rather than an exception from TryGetValue.
            return key != null && texts.TryGetValue(key, out text) ? text : defaultValue;
        }

        public string GetString(string key)
        {
            return GetString(key, "");
        }
    }

    public static class Language
    {
        static ResourcesManagement res;

        public static ResourcesManagement GetLanguageRes()
        {
            // The instance is created on the first call and shared afterwards, so the strings file
            // is read once.
            return res ?? (res = new ResourcesManagement());
        }
    }
}

namespace ZKTimeNet.UI.PayAlgorithm.DynamicCompiler
{
    public class Variable
    {
        public string type, name, paraName, sign, Text;
        public object expression;
    }

    public class VariableCollection : List<Variable>
    {
        // Each variable's sign and parameter name become its Text, in one pass (longest match first),
        // so a text put in is never replaced again.
        public string ToText(string expression)
        {
            if (string.IsNullOrEmpty(expression)) return expression ?? "";
            var map = new Dictionary<string, string>();
            foreach (var v in this)
                foreach (var token in new[] { v.sign, v.paraName })
                    if (!string.IsNullOrEmpty(token)) map[token] = v.Text;
            if (map.Count == 0) return expression;
            // The tokens are escaped and ordered longest first. With tokens "a" and "ab", the text
            // "ab" becomes the Text of "ab", not that of "a" followed by "b".
            var pattern = string.Join("|", map.Keys.OrderByDescending(k => k.Length).Select(Regex.Escape));
            return Regex.Replace(expression, pattern, m => map[m.Value]);
        }
    }
}

namespace ZKTimeNet.Utils
{
    public static class SerializationHelper
    {
        // The stored bytes are the UTF-8 JSON of a list of other earnings or deductions.
        public static object DeserializeFromBytes(byte[] bytes)
        {
            return JsonConvert.DeserializeObject<List<OtherComponent>>(Encoding.UTF8.GetString(bytes));
        }
    }
}

namespace Utils
{
    public static class JsonHelper
    {
        public static List<T> DeserializeJsonToList<T>(string json)
        {
            return JsonConvert.DeserializeObject<List<T>>(json);
        }
    }
}
