using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace ServiceHelper
{
    public static class StringExtensions
    {
        /// <summary>A dotted version of numbers, e.g. 1.2.0.15.</summary>
        public static bool IsVersion(this string s)
        {
            return s != null && Regex.IsMatch(s, @"^\d+(\.\d+)*$");
        }

        public static int ToInt(this string s)
        {
            int i;
            return int.TryParse(s, out i) ? i : 0;
        }

        public static long ToLong(this string s)
        {
            long l;
            return long.TryParse(s, out l) ? l : 0L;
        }

        public static bool ToBool(this string s, bool defaultValue)
        {
            bool b;
            return bool.TryParse(s, out b) ? b : defaultValue;
        }

        /// <summary>The date text read with the given culture (invariant when null); DateTime.MinValue when unreadable.</summary>
        public static DateTime ToDateTime(this string s, IFormatProvider provider)
        {
            DateTime d;
            return DateTime.TryParse(s, provider ?? CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
        }

        /// <summary>True when this version is newer than the other, comparing part by part as numbers.</summary>
        public static bool IsNewVersion(this string s, string other)
        {
            return Compare(s, other) > 0;
        }

        /// <summary>True when both name the same version; missing parts count as 0 (1.0 equals 1.0.0.0).</summary>
        public static bool EqualVersion(this string s, string other)
        {
            return Compare(s, other) == 0;
        }

        private static int Compare(string a, string b)
        {
            var x = (a ?? "").Split('.').Select(p => p.ToLong()).ToArray();
            var y = (b ?? "").Split('.').Select(p => p.ToLong()).ToArray();
            for (int i = 0; i < Math.Max(x.Length, y.Length); i++)
            {
                long p = i < x.Length ? x[i] : 0, q = i < y.Length ? y[i] : 0;
                if (p != q) return p.CompareTo(q);
            }
            return 0;
        }
    }
}
