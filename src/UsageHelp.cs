/*
 * Builds the help text shown to users: a title line, a blank line, then one entry per
 * regular-expression construct, each with its meaning and usually a worked example. The result is
 * a single CRLF-separated string assembled in a StringBuilder and produced fresh on every call;
 * nothing is cached or read from disk.
 */
using System.Text;

namespace RalveFen.ClearTrojan 
{
    /// <summary>
    /// 帮助描述
    /// </summary>
    public class UsageHelp
    {
        private Global global = new Global();

        /// <summary>
        /// Static, so callers get the text without creating an instance; the instance field above
        /// plays no part in it.
        /// </summary>
        public static string HelpDoc()
        {
            // CRLF is the same separator Config.ResetConfig writes into the rule file.
            string newLine = "\r\n";
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("                          网站木马辅助查找器 v1.0  使用帮助");
            // Two separators after the title leave one empty line before the first entry.
            stringBuilder.Append(newLine+newLine);
            // Inside these C# literals \\ yields one backslash and \" one quote, so the source
            // \"\\\\\" prints as "\\" and \"\\n\" prints as "\n" for the reader.
            stringBuilder.Append("    字符描述： \\：将下一个字符标记为特殊字符或字面值。例如\"n\"与字符\"n\"匹配。\"\\n\"与换行符匹配。序列\"\\\\\"与\"\\\"匹配，\"\\(\"与\"(\"匹配。" + newLine);
            stringBuilder.Append("    ^ ：匹配输入的开始位置。" + newLine);
            stringBuilder.Append("    $ ：匹配输入的结尾。" + newLine);
            stringBuilder.Append("    * ：匹配前一个字符零次或几次。例如，\"zo*\"可以匹配\"z\"、\"zoo\"。" + newLine);
            stringBuilder.Append("    + ：匹配前一个字符一次或多次。例如，\"zo+\"可以匹配\"zoo\",但不匹配\"z\"。" + newLine);
            stringBuilder.Append("    ? ：匹配前一个字符零次或一次。例如，\"a?ve?\"可以匹配\"never\"中的\"ve\"。" + newLine);
            stringBuilder.Append("    . ：匹配换行符以外的任何字符。" + newLine);
            stringBuilder.Append("    \\b ：与单词的边界匹配，即单词与空格之间的位置。例如，\"er\\b\" 与\"never\"中的\"er\"匹配，但是不匹配\"verb\"中的\"er\"。" + newLine);
            stringBuilder.Append("    \\B ：与非单词边界匹配。\"ea*r\\B\"与\"never early\"中的\"ear\"匹配。" + newLine);
            stringBuilder.Append("    \\d ：与一个数字字符匹配。等价于[0-9]。" + newLine);
            stringBuilder.Append("    \\D ：与非数字的字符匹配。等价于[^0-9]。" + newLine);
            stringBuilder.Append("    \\f ：与分页符匹配。" + newLine);
            stringBuilder.Append("    \\n ：与换行符字符匹配。" + newLine);
            stringBuilder.Append("    \\r ：与回车字符匹配。" + newLine);
            stringBuilder.Append("    \\s ：与任何白字符匹配，包括空格、制表符、分页符等。等价于\"[\\f\\n\\r\\t\\v]\"。" + newLine);
            stringBuilder.Append("    \\S ：与任何非空白的字符匹配。等价于\"[^\\f\\n\\r\\t\\v]\"。" + newLine);
            stringBuilder.Append("    \\t ：与制表符匹配。" + newLine);
            stringBuilder.Append("    \\v ：与垂直制表符匹配。" + newLine);
            stringBuilder.Append("    \\w ：与任何单词字符匹配，包括下划线。等价于\"[A-Za-z0-9_]\"。" + newLine);
            stringBuilder.Append("    \\W ：与任何非单词字符匹配。等价于\"[^A-Za-z0-9_]\"。" + newLine);
            // Every entry appends its own newLine, so the returned text ends with a CRLF after the
            // last entry.
            stringBuilder.Append("    \\num ：匹配 num个，其中 num 为一个正整数。引用回到记住的匹配。例如，\"(.)\\1\"匹配两个连续的相同的字符。" + newLine);
            stringBuilder.Append("    \\n：匹配 n，其中n 是一个八进制换码值。" + newLine);
            stringBuilder.Append("    (pattern) 与模式匹配并记住匹配。匹配的子字符串可以从作为结果的 Matches 集合中使用 Item [0]...[n]取得。如果要匹配括号字符(和 )，可使用\"\\(\" 或 \"\\)\"。" + newLine);
            stringBuilder.Append("    x|y：匹配 x 或 y。例如 \"z|food\" 可匹配 \"z\" 或 \"food\"。\"(z|f)ood\" 匹配 \"zood\" 或 \"food\"。" + newLine);
            stringBuilder.Append("    {n}：n 为非负的整数。匹配恰好n次。例如，\"o{2}\" 不能与 \"Bob\" 中的 \"o\" 匹配，但是可以与\"foooood\"中的前两个o匹配。" + newLine);
            stringBuilder.Append("    {n,} ：n 为非负的整数。匹配至少n次。例如，\"o{2,}\"不匹配\"Bob\"中的\"o\"，但是匹配\"foooood\"中所有的o。\"o{1,}\"等价于\"o+\"。\"o{0,}\"等价于\"o*\"。" + newLine);
            stringBuilder.Append("    {n,m} ：m 和 n 为非负的整数。匹配至少 n 次，至多 m 次。例如，\"o{1,3}\" 匹配\"fooooood\"中前三个o。\"o{0,1}\"等价于\"o?\"。" + newLine);
            stringBuilder.Append("    [xyz] ：一个字符集。与括号中字符的其中之一匹配。例如，\"[abc]\" 匹配\"plain\"中的\"a\"。" + newLine);
            stringBuilder.Append("    [^xyz] ：一个否定的字符集。匹配不在此括号中的任何字符。例如，\"[^abc]\" 可以匹配\"plain\"中的\"p\". " + newLine);
            stringBuilder.Append("    [a-z] ：表示某个范围内的字符。与指定区间内的任何字符匹配。例如，\"[a-z]\"匹配\"a\"与\"z\"之间的任何一个小写字母字符。" + newLine);
            stringBuilder.Append("    [^a-z] ：否定的字符区间。与不在指定区间内的字符匹配。例如，\"[a-z]\"与不在\"a\"到\"z\"之间的任何字符匹配。" + newLine);

            // The whole help text comes back as one string for the caller to display.
            return stringBuilder.ToString() ;
        }
    }
}
