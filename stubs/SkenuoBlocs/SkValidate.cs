// Stand-in for SkenuoBlocs.SkValidate, the text checks of the maker's absent helper library: the called
// members do their real work.
using System.Globalization;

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
    }
}
