// Stand-in for SkenuoBlocs.SkMedia and its speech texts, the maker's absent helper library. Speech
// playback is a device: the stand-in plays nothing.
using System.Collections;

namespace SkenuoBlocs
{
    /// <summary>The fixed phrases an announcement is made of, between which the amounts are spoken.</summary>
    public enum 语音文本 { 欢迎光临, 请付, 收款, 找零, 谢谢光临 }

    public class SkMedia
    {
        public void Speechdw(ArrayList 内容) { }
        public void RunPlayStringAsync(ArrayList 内容) { }

        /// <summary>The clips a text is spoken with, one a character.</summary>
        public ArrayList 文本转语音列表(string 文本) { return new ArrayList(文本.ToCharArray()); }
    }
}
