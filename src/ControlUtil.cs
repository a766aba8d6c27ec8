/*
 * Defines the input kinds and the two conversions text boxes apply: money gets thousands
 * separators, and dates get a fixed yyyy/MM/dd form. All other kinds pass through unchanged.
 */
using System;
using System.Globalization;

namespace torrelio
{
    /// <summary>
    /// 入力項目の種類と、その表示・値の変換
    /// </summary>
    public static class ControlUtil
    {
        public enum TextKinds
        {
            DEFAULT,
            NUMBER,
            HANDLYINTEGER,
            JAMONEY,
            マイナス可金額,
            DATE,
            日付YYMMDD,
            ZENKAKU,
            全角,
            全角カナ,
            カナ,
            SHIMEIKANA
        }

        public static bool isMoney(TextKinds kind)
        {
            // Only these two kinds count as money.
            return kind == TextKinds.JAMONEY || kind == TextKinds.マイナス可金額;
        }

        public static bool isDate(TextKinds kind)
        {
            return kind == TextKinds.DATE || kind == TextKinds.日付YYMMDD;
        }

        /// <summary>金額：値 1234 を 1,234 と表示する（数値でなければそのまま）</summary>
        public static string formatMoney(string value)
        {
            decimal d;
            if (decimal.TryParse(value.Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out d))
            {
                // Keeps at most two decimals and uses the invariant culture. For example, "1234.5"
                // becomes "1,234.5", and "1234.567" becomes "1,234.57".
                return d.ToString("#,0.##", CultureInfo.InvariantCulture);
            }
            return value;
        }

        /// <summary>日付：20261214、261214 や 2026-12-14 を固定長の 2026/12/14 にする</summary>
        public static string formatDate(string value)
        {
            DateTime d;
            // The formats are tried in this order. Month and day may have one or two digits only
            // in the separated forms.
            string[] formats = { "yyyyMMdd", "yyMMdd", "yyyy/M/d", "yyyy-M-d" };
            // Surrounding spaces are ignored when parsing, but unparsed text is returned
            // untrimmed.
            if (DateTime.TryParseExact(value.Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
            {
                return d.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            }
            return value;
        }
    }
}
