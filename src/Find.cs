using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RalveFen.ClearTrojan
{
    /// <summary>
    /// Signature lookup over a whole file, either against every line of the rules file or against
    /// one given string or pattern.
    /// </summary>
    public class Find
    {
        private static Global global = new Global();

        /// <summary>
        /// 含有木马特征的文件特征字符串查找，结果返回在引用类型参数中。
        /// </summary>
        /// <param name="fileName">全路径文件名</param>
        /// <param name="count">查到特征字符串的次数</param>
        /// <param name="strMatch">含有特征字符串的一行</param>
        public static void FindFiles(string fileName, out int count, out string strMatch)
        {
            count = 0; strMatch = null;//初始化
            // Only a missing file is caught here; other errors, such as a rule that is not a valid
            // pattern, reach the caller.
            try
            {
                using (var sr = new StreamReader(fileName, Encoding.Default))//读取文件
                {
                    string fileText = sr.ReadToEnd();//文件全部内容
                    // The rules file is reopened for each scanned file, so rules added in the
                    // dialog apply from the next file on.
                    using (StreamReader rules_sr = new StreamReader(global.ConfigPath, global.GB2312))//读取规则文件
                    {
                        while (rules_sr.Peek() > 0)//按行读取规则文件
                        {
                            string strLine = rules_sr.ReadLine();//读取一行
                            // Each line that is kept is compiled as a regex with IgnoreCase, so
                            // regex metacharacters in a rule are not taken literally.
                            if (!global.isComment(strLine))//不是注释（<!-- < %answer等 >  -->等）
                            {
                                Regex reRule = new Regex(strLine, RegexOptions.IgnoreCase);//生成特征的正则
                                // Every non-overlapping match is counted and its text recorded, so
                                // one rule can add several hits.
                                for (Match m = reRule.Match(fileText); m.Success; m = m.NextMatch())//比对规则中的每一行是否存在于文件全部内容
                                {
                                    strMatch += "  " + m.Value + "\n";//存在行即保存行
                                    count++;//计数
                                }
                            }
                        }
                    }
                }
            }
            catch (FileNotFoundException)
            {
                //file not exists
                return;
            }
        }

        /// <summary>
        /// 特征字符串查找
        /// </summary>
        /// <param name="fileName">全路径文件名</param>
        /// <param name="badString">查找的字符串</param>
        /// <param name="isRegex">是否是正则表达式</param>
        /// <param name="isIgnoreCase">是否忽略大小写</param>
        /// <returns>返回找到字符串计数</returns>
        public static int FindFiles(string fileName, string badString, bool isRegex, bool isIgnoreCase)
        {
            int iCount = 0;//计数
            try
            {
                using (var sr = new StreamReader(fileName, Encoding.Default))
                {
                    // TrimEnd with an empty array removes trailing white space.
                    string strContents = sr.ReadToEnd().TrimEnd(new char[] { });//文件内容的全部，除去尾部空白字符，以此与查找内容作比较
                    if (isIgnoreCase && !isRegex)
                    {
                        // Both sides of a plain search are lower-cased here. A pattern is not, as
                        // \S, \D, \W and \B would turn into their opposites; it takes IgnoreCase.
                        strContents = strContents.ToLower();
                        badString = badString.ToLower();
                    }
                    if (isRegex)//如果规则是正则表达式，则用以下匹配
                    {
                        Regex regex = new Regex(badString, isIgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
                        if (regex.IsMatch(strContents))//表明查找的字符串在文件内容找到
                        {
                            iCount++;//计数
                        }
                        // Returns 0 or 1, because presence is tested rather than occurrences
                        // counted.
                        return iCount;
                    }
                    //如果不是正则表达式，则精确匹配
                    if (strContents.IndexOf(badString) > -1)//表明查找到
                    {
                        iCount++;//计数
                    }
                }
            }
            catch
            {
                // Any read or pattern error yields 0 for this file.
                return iCount;
            }
            return iCount;
        }
    }
}
