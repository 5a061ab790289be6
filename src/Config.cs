/*
 * Creates the rule file at global.ConfigPath only when it is absent, filling it with default
 * lines: a "^Eval$" pattern, then two labelled patterns from RegexPattern. Lines end in CRLF and
 * the file is written in global.GB2312, the encoding RulesManaged reads it back with.
 */
using System.IO;
using System.Text;

namespace RalveFen.ClearTrojan 
{
    public class Config
    {
        private Global global = new Global();

        /// <summary>
        /// 确保正则配置文件的创建
        /// </summary>
        public void EnsureInitialized()
        {
            // An existing file, even an empty one, is left untouched; only a missing file is
            // reset.
            if (!File.Exists(global.ConfigPath)) 
            {
                //写入默认规则
                ResetConfig(global.ConfigPath);
            }
        }

        /// <summary>
        /// 以默认规则重写配置
        /// </summary>
        /// <param name="absolutePath">规则文件绝对路径</param>
        public void ResetConfig(string absolutePath)
        {
            string newLine = "\r\n";
            StringBuilder stringBuilder = new StringBuilder();
            {
                stringBuilder.Append("^Eval$");
                stringBuilder.Append(newLine);

                // Label lines are written in HTML-comment form, so readers can tell them from
                // pattern lines.
                stringBuilder.Append("<!-- PHP一句话木马 -->");
                stringBuilder.Append(newLine);
                stringBuilder.Append(RegexPattern.PHP_ONE_TROJAN);
                stringBuilder.Append(newLine);

                stringBuilder.Append("<!-- ASP一句话木马 -->");
                stringBuilder.Append(newLine);
                stringBuilder.Append(RegexPattern.ASP_ONE_TROJAN);
                stringBuilder.Append(newLine);
            }
            // WriteAllText replaces existing content, so a direct call discards any edited rules.
            File.WriteAllText(absolutePath, stringBuilder.ToString(), global.GB2312);
        }
    }
}
