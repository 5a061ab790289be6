/*
 * Shared settings for the scan, clear and rule-adding code. These are the rules-file path, the
 * GB2312 encoding that file is read and written in, the fixed title and prompt strings, and the
 * test that skips comment lines in the rules file.
 */
using System.Text;

namespace RalveFen.ClearTrojan
{
    public class Global
    {
        /// <summary>
        /// A relative name, so it is resolved against the process's current directory on each file
        /// access.
        /// </summary>
        private string _ConfigPath = "Rules.config";

        public string ConfigPath
        {
            get { return _ConfigPath; }
        }

        //程序标题
        public const string FormTitle = "网站木马辅助查找器 v1.0";

        //文件后初始化后缀类型
        public const string initFileExt = ".htm|.html|.asp|.php|.jsp|.aspx|.cgi|.cer|.asa|.cdx|.js|.css";

        #region 查找
        //提示语
        public const string NotFound = "没有找到匹配的文件";
        public const string StartFind = "开始查找";
        public const string StartFinding = "查找中...";
        public const string Finding = "查找木马中，请稍等...";
        public const string FindResult = "查找完成，日志已输出到查找结果...";
        #endregion

        #region 清除
        //提示语
        public const string StartReplace = "开始清除";
        public const string Replace = "清除中...";
        public const string Replacing = "清除木马中，请稍等...";
        public const string ReplaceResult = "清除完成，日志已输出到查找结果...";
        #endregion

        //读取规则文件的编码格式
        private string _GB2312="GB2312";
        public Encoding GB2312
        {
            get { return Encoding.GetEncoding(_GB2312); }
        }

        /// <summary>
        /// 判断规则文件中的规则是否为注释语句
        /// </summary>
        /// <param name="sRule">规则文件中的一行规则</param>
        /// <returns>true:为注释;false:不为注释</returns>
        public bool isComment(string sRule)
        {
            bool comment = false;
            // A line counts as a comment if it starts with "<!--" or ends with "-->". Either mark
            // is enough, so "abc -->" is skipped. An empty line is not a comment and is kept as a
            // rule.
            if (!sRule.StartsWith("<!--") && !sRule.EndsWith("-->"))//不是注释返回false
            {
                comment = false;
            }
            else
            {
                comment = true;//是注释返回true
            }
            return comment;
        }
    }
}
