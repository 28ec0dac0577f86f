// Stand-in for SkenuoBlocs.SkDateTime, the date ranges of the maker's absent helper library: the called
// members do their real work. Each answer is a date at midnight; weeks run Monday to Sunday.
using System;

namespace SkenuoBlocs
{
    public class SkDateTime
    {
        public DateTime 取今天() { return DateTime.Today; }
        public DateTime 取昨天() { return DateTime.Today.AddDays(-1); }
        public DateTime 取前天() { return DateTime.Today.AddDays(-2); }
        public DateTime 取本周第一天() { return DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7)); }
        public DateTime 取本周最后一天() { return 取本周第一天().AddDays(6); }
        public DateTime 取上周第一天() { return 取本周第一天().AddDays(-7); }
        public DateTime 取上周最后一天() { return 取本周第一天().AddDays(-1); }
        public DateTime 取本月第一天() { return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1); }
        public DateTime 取本月最后一天() { return 取本月第一天().AddMonths(1).AddDays(-1); }
        public DateTime 取本月第一天(DateTime 日期) { return new DateTime(日期.Year, 日期.Month, 1); }
        public DateTime 取本月最后一天(DateTime 日期) { return 取本月第一天(日期).AddMonths(1).AddDays(-1); }
        public DateTime 取上月第一天() { return 取本月第一天().AddMonths(-1); }
        public DateTime 取上月最后一天() { return 取本月第一天().AddDays(-1); }
        public DateTime 取本季度第一天() { return new DateTime(DateTime.Today.Year, (DateTime.Today.Month - 1) / 3 * 3 + 1, 1); }
        public DateTime 取本季度最后一天() { return 取本季度第一天().AddMonths(3).AddDays(-1); }
        public DateTime 取本年第一天() { return new DateTime(DateTime.Today.Year, 1, 1); }
        public DateTime 取本年最后一天() { return new DateTime(DateTime.Today.Year, 12, 31); }
    }
}
