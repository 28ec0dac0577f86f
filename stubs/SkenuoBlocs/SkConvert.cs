// Stand-in for SkenuoBlocs.SkConvert, the text conversions of the maker's absent helper library: the
// called members do their real work.
using System;

namespace SkenuoBlocs
{
    public class SkConvert
    {
        /// <summary>The weekday of the date, as 星期一 … 星期日.</summary>
        public string 获取星期几(DateTime 日期)
        {
            return "星期" + "日一二三四五六"[(int)日期.DayOfWeek];
        }

        /// <summary>An amount as it is spoken, to two places: 37.5 → 三十七点五元, 10005 → 一万零五元, -2 → 负二元.</summary>
        public string 金额转语音文本(string 金额)
        {
            decimal 值 = Math.Round(Convert.ToDecimal(金额), 2);
            string 整数 = decimal.Truncate(Math.Abs(值)).ToString();
            string 小数 = (Math.Abs(值) % 1).ToString("0.##").Substring(1);
            string 文本 = "";
            int 零 = 0;
            bool 组内有数 = false;
            for (int i = 0; i < 整数.Length; i++)
            {
                int 数字 = 整数[i] - '0', 位 = 整数.Length - 1 - i;
                if (数字 == 0) 零++;
                else
                {
                    文本 += (零 > 0 && 文本 != "" ? "零" : "") + "零一二三四五六七八九"[数字] + new[] { "", "十", "百", "千" }[位 % 4];
                    零 = 0;
                    组内有数 = true;
                }
                if (位 % 4 == 0 && 位 > 0 && 组内有数) 文本 += new[] { "", "万", "亿", "万亿" }[位 / 4];
                if (位 % 4 == 0) 组内有数 = false;
            }
            if (文本 == "") 文本 = "零";
            if (文本.StartsWith("一十")) 文本 = 文本.Substring(1);
            if (小数 != "") 文本 += "点" + string.Concat(Array.ConvertAll(小数.Substring(1).ToCharArray(), c => "零一二三四五六七八九"[c - '0'].ToString()));
            return (值 < 0 ? "负" : "") + 文本 + "元";
        }
    }
}
