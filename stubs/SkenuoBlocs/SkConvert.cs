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
    }
}
