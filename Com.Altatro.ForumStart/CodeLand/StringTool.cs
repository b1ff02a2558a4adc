/*
 * Shortens text to a display width where characters above code 255 count as two units and all
 * others as one, adding "..." whenever anything was cut.
 */
using System;

namespace Com.Altatro.ForumStart.CodeLand
{
    public sealed class StringTool
    {
        private StringTool()
        {
        }

        public static string Truncation(string src/*源串*/, int maxChars/*截取结果的一半最大字符数*/)
        {
            // 根据每个字串的ascii码判断是否大于255，再确定截取长度
            if(String.IsNullOrEmpty(src)) return null;
            
            int index = 0;
            int half = 0;
            string rs = "";
            // For example, "ab中文cd" with maxChars 4 takes a(1), b(2), 中(4), stops, and returns
            // "ab中..."; a wide last character can push the width one past maxChars.
            while(index < src.Length && half < maxChars)
            {
                char c = src[index];
                rs += c;
                half += Convert.ToInt32(c) > 255 ? 2 : 1;
                index++;
            }
            if(src.Length > index) rs += "...";

            return rs;
        }
    }
}
