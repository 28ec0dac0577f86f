// Stand-in for SkenuoBlocs.SkSecurity, the maker's absent helper library. DES解密字符串 only ever gets the
// program's hidden texts (string-table texts and an encrypted literal); like the string table it decodes
// nothing and hands back what it was given.
namespace SkenuoBlocs
{
    public class SkSecurity
    {
        public string DES解密字符串(string text) { return text; }
    }
}
