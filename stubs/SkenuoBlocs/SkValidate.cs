// Stand-in for SkenuoBlocs.SkValidate, the text checks of the maker's absent helper library: the called
// members do their real work.
using System.Globalization;
using System.Text.RegularExpressions;

namespace SkenuoBlocs
{
    public class SkValidate
    {
        /// <summary>Whether the text is a number of zero or more, with or without decimals (a price).</summary>
        public bool Contains(string 文本)
        {
            decimal value;
            return decimal.TryParse(文本, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>Whether the text is a whole number above zero (a count of days).</summary>
        public bool 匹配正整数(string 文本)
        {
            return 文本 != null && Regex.IsMatch(文本, "^[0-9]*[1-9][0-9]*$");
        }
    }
}
