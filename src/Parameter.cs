/*
 * Describes the station's 32 parameters by index and converts each one between the raw integer the
 * station uses and the decimal text shown in the grid. Both conversions look up the entry at the
 * given index and use its decimal_point as a power of ten. ConvertToSendText also checks the
 * result against the entry's inclusive minimum and maximum. For in-range values a round trip gives
 * back the same text: "250" becomes "2.50", and "2.50" becomes "250" again. An index outside 0 to
 * 31 throws IndexOutOfRangeException once the table is read, which ConvertToDisplayText skips for
 * empty input.
 */
using System;

namespace iB_Flow_SupportSoft
{
    /// <summary>
    /// ステーションの32パラメータの定義表。値はステーションと同じ生の整数
    /// (表示値 × 10^decimal_point)で持つ。
    /// </summary>
    public class Parameter
    {
        /// <summary>
        /// Limits and the initial value use the same raw scale, so for entry 0 a maximum of 3000
        /// with decimal_point 2 means 30.00 s.
        /// </summary>
        public struct Infomation
        {
            public bool enable;             // 表示・送信の対象か
            public int maximum_value;       // 上限（生の整数）
            public int minimum_value;       // 下限（生の整数）
            public int initial_value;       // 初期値（生の整数）
            public int decimal_point;       // 小数点以下の桁数
            public string units;            // 単位
            public string toolTipText_Jp;
            public string toolTipText_Eng;

            public Infomation(bool enable, int maximum_value, int minimum_value, int initial_value, int decimal_point,
                              string units, string toolTipText_Jp, string toolTipText_Eng)
            {
                this.enable = enable;
                this.maximum_value = maximum_value;
                this.minimum_value = minimum_value;
                this.initial_value = initial_value;
                this.decimal_point = decimal_point;
                this.units = units;
                this.toolTipText_Jp = toolTipText_Jp;
                this.toolTipText_Eng = toolTipText_Eng;
            }
        }

        /// <summary>
        /// The array index is the parameter number, and Move1 and Move2 entries alternate between
        /// even and odd indices. Disabled "Unused" entries have both limits at 0, so
        /// ConvertToSendText accepts only 0 for them.
        /// </summary>
        public Infomation[] infomation =
        {
            new Infomation(true,  3000,   1,  200, 2, "s", "動作1 設定時間",       "Move1 set time"),
            new Infomation(true,  3000,   1,  200, 2, "s", "動作2 設定時間",       "Move2 set time"),
            new Infomation(true,   500,   1,   10, 2, "s", "動作1 精度",           "Move1 accuracy"),
            new Infomation(true,   500,   1,   10, 2, "s", "動作2 精度",           "Move2 accuracy"),
            new Infomation(true,  1000,   0,  500, 1, "%", "動作1 初期開度",       "Move1 initial level"),
            new Infomation(true,  1000,   0,  500, 1, "%", "動作2 初期開度",       "Move2 initial level"),
            new Infomation(true,  1000,   0,  800, 1, "%", "動作1 最大開度",       "Move1 maximum level"),
            new Infomation(true,  1000,   0,  800, 1, "%", "動作2 最大開度",       "Move2 maximum level"),
            new Infomation(true,  1000,   0,  100, 1, "%", "動作1 最小開度",       "Move1 minimum level"),
            new Infomation(true,  1000,   0,  100, 1, "%", "動作2 最小開度",       "Move2 minimum level"),
            new Infomation(true,  1000,   1,  100, 1, "%", "動作1 変化制限",       "Move1 limit of one change"),
            new Infomation(true,  1000,   1,  100, 1, "%", "動作2 変化制限",       "Move2 limit of one change"),
            new Infomation(false, 9000,   0,   90, 0, "",  "動作1 補正パルス最大", "Move1 correction pulse maximum"),
            new Infomation(false, 9000,   0,   90, 0, "",  "動作2 補正パルス最大", "Move2 correction pulse maximum"),
            new Infomation(false,    0,   0,    0, 0, "",  "未使用",               "Unused"),
            new Infomation(false,    0,   0,    0, 0, "",  "未使用",               "Unused"),
            new Infomation(true,  3000,   1,  200, 2, "s", "動作1 補正設定時間",   "Move1 correction set time"),
            new Infomation(true,  3000,   1,  200, 2, "s", "動作2 補正設定時間",   "Move2 correction set time"),
            new Infomation(true,  1000,   0,   10, 2, "s", "動作1 許容範囲",       "Move1 admit zone"),
            new Infomation(true,  1000,   0,   10, 2, "s", "動作2 許容範囲",       "Move2 admit zone"),
            new Infomation(true,  1000,   0,   50, 2, "s", "動作1 エラー範囲",     "Move1 error zone"),
            new Infomation(true,  1000,   0,   50, 2, "s", "動作2 エラー範囲",     "Move2 error zone"),
            new Infomation(true,  9999,   0,    0, 0, "",  "動作1 補正判定回数",   "Move1 judged corrections"),
            new Infomation(true,  9999,   0,    0, 0, "",  "動作2 補正判定回数",   "Move2 judged corrections"),
            new Infomation(true,  9999,   0,    0, 0, "",  "動作1 補正実行回数",   "Move1 executed corrections"),
            new Infomation(true,  9999,   0,    0, 0, "",  "動作2 補正実行回数",   "Move2 executed corrections"),
            new Infomation(false,    0,   0,    0, 0, "",  "未使用",               "Unused"),
            new Infomation(false,    0,   0,    0, 0, "",  "未使用",               "Unused"),
            new Infomation(false,    0,   0,    0, 0, "",  "未使用",               "Unused"),
            new Infomation(false,    0,   0,    0, 0, "",  "未使用",               "Unused"),
            new Infomation(false,    0,   0,    0, 0, "",  "未使用",               "Unused"),
            new Infomation(false,    0,   0,    0, 0, "",  "未使用",               "Unused"),
        };

        /// <summary>
        /// 生の整数文字列を表示用の小数文字列にする（"250" → "2.50"）。空なら空を返す。
        /// </summary>
        public string ConvertToDisplayText(string raw, int index)
        {
            // An empty or null raw value gives "" so that empty cells stay empty. Any other
            // non-integer text, such as "2.5", makes Convert.ToInt64 throw a FormatException.
            if (string.IsNullOrEmpty(raw))
            {
                return "";
            }
            // The division is done in decimal, not double. Math.Pow returns a double, but 1, 10
            // and 100 convert to decimal exactly. For example, "250" with decimal_point 2 gives
            // 250 / 100 = 2.5.
            decimal value = Convert.ToInt64(raw) / (decimal)Math.Pow(10, infomation[index].decimal_point);
            // "F" plus decimal_point pads to a fixed number of digits, so 2.5 becomes "2.50" and
            // 90 with decimal_point 0 becomes "90". Formatting here and parsing in
            // ConvertToSendText both use the current culture's decimal separator.
            return value.ToString("F" + infomation[index].decimal_point);
        }

        /// <summary>
        /// 表示用の文字列を送信用の生の整数文字列にする（"2.50" → "250"）。
        /// 数値でない、または範囲外なら null を返す。
        /// </summary>
        public string ConvertToSendText(string text, int index)
        {
            decimal value;
            // Null, empty or non-numeric text such as "abc" returns null before the table is read.
            if (!decimal.TryParse(text, out value))
            {
                return null;
            }
            // Rounding happens before the range check, and halves are rounded away from zero. For
            // example, "2.505" gives 250.5, which becomes 251, and "30.004" gives 3000.4, which
            // becomes 3000 and is still accepted.
            decimal raw = Math.Round(value * (decimal)Math.Pow(10, infomation[index].decimal_point), MidpointRounding.AwayFromZero);
            // Both limits are inclusive. For example, "30.01" for entry 0 gives 3001, which is
            // above 3000, so the method returns null; "0.01" gives 1, which equals the minimum and
            // is accepted.
            if (raw > infomation[index].maximum_value || raw < infomation[index].minimum_value)
            {
                return null;
            }
            // Casting to long gives plain integer text with no decimal point, such as "250".
            return Convert.ToString((long)raw);
        }
    }
}
