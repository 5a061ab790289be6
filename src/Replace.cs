/*
 * Removes a signature from every file with a listed extension in a folder, optionally including
 * subfolders. ForeachClearFile lists the files, filters them by exact extension, and calls
 * ReplaceFile on each. ReplaceFile strips the signature as plain text or as a pattern, and
 * rewrites only the files where it was found. Matched names build up in the shared sResult field,
 * which is rendered into the result box after each handled file.
 */
using Microsoft.VisualBasic;
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RalveFen.ClearTrojan
{
    public class Replace
    {
        private Global global = new Global();
        /// <summary>
        /// The names of every file cleaned in the current pass, one per line. ForeachClearFile must
        /// set it to "" first, because ReplaceFile reads its Length before anything else.
        /// </summary>
        string sResult = null;//清除后保存文件名

        /// <summary>
        /// 清除网站木马
        /// </summary>
        /// <param name="fileName">文件</param>
        /// <param name="badString">木马</param>
        /// <param name="isRegex">是否是正则</param>
        /// <param name="isIgnoreCase">是否忽略大小写</param>
        /// <returns>清除掉特征木马的文件</returns>
        private string ReplaceFile(string fileName, string badString, bool isRegex, bool isIgnoreCase)
        {
            string strContents = null;//文件内容
            Encoding encoding = null;//读取文件时的编码
            // Comparing against this length later shows whether this call added a name. For
            // example, "a.htm\n" is 6 characters long, and it grows past 6 only if this file
            // matched.
            int iListed = sResult.Length;//此前已列出的文件名长度
            try
            {
                using (var sr = new StreamReader(fileName, Encoding.Default))
                {
                    strContents = sr.ReadToEnd();//文件全部取出
                    encoding = sr.CurrentEncoding;
                    if (isRegex)//替换(正则表达式)
                    {
                        Regex regex;
                        if (isIgnoreCase)//忽略大小写
                        {
                            regex = new Regex(badString, RegexOptions.IgnoreCase);
                        }
                        else//不忽略大小写
                        {
                            regex = new Regex(badString);
                        }
                        if (regex.IsMatch(strContents))
                        {
                            sResult += fileName + "\n";
                            strContents = regex.Replace(strContents, "");
                        }
                    }
                    else//替换(不是正则表达式)
                    {
                        if (isIgnoreCase)//忽略大小写
                        {
                            // InStr returns a 1-based position, or 0 when the text is absent.
                            // CompareMethod.Text makes the search ignore case.
                            if (Strings.InStr(strContents, badString, CompareMethod.Text) > 0)
                                sResult += fileName + "\n";
                            // Start 1 with count -1 removes every occurrence, ignoring case. This
                            // runs even when InStr found nothing, but then the write step below
                            // skips the file.
                            strContents = Strings.Replace(strContents, badString, "", 1, -1, CompareMethod.Text);//替换(忽略大小写)
                        }
                        else if (strContents.IndexOf(badString) > -1)//如果取出来的全部文件内容中有木马
                        {
                            sResult += fileName + "\n";
                            strContents = strContents.Replace(badString, "");//替换木马
                        }
                    }
                }
                // Only a file listed above, where the signature was found, is rewritten, in the
                // encoding it was read with (a byte order mark, if any, decides it).
                if (sResult.Length > iListed)
                    using (var sw = new StreamWriter(fileName, false, encoding))//写入
                        sw.Write(strContents);
            }
            catch
            {
                // A pattern that fails to compile, or a read or write error, shows this message.
                // The names gathered so far are still returned.
                MessageBox.Show("清理网页木马操作出现异常！", Global.FormTitle);
            }
            // The return value is the whole list built up in this pass, not just this file's name.
            return sResult;
        }

        /// <summary>
        /// 遍历一个目录下的所有相应文件类型，并查找清除木马
        /// </summary>
        /// <param name="dirName">目录名</param>
        /// <param name="isGetSubDir">是否子目录</param>
        /// <param name="fileExt">文件类型</param>
        /// <param name="badString">替换的木马内容</param>
        /// <param name="isRegex">是否为正则表达式</param>
        /// <param name="isIgnoreCase">是否忽略大小写</param>
        public void ForeachClearFile(string dirName, bool isGetSubDir, string fileExt, string badString, bool isRegex, bool isIgnoreCase, RichTextBox rtBox)
        {
            // Starting from "" rather than null keeps ReplaceFile's Length read valid, and lets an
            // empty result mean no match yet.
            sResult = "";//初始化
            FileInfo[] fileInfos = ThisIO.GetFiles(dirName, isGetSubDir);
            for (int i = 0; i < fileInfos.Length; i++)
            {
                FileInfo fs = fileInfos[i];
                foreach (string ext in ThisIO.SplitExt(fileExt))//分割的文件类型
                {
                    // An exact, case-sensitive match with FileInfo.Extension, including the dot. A
                    // ".HTM" file is not picked up by ".htm", and an extension listed twice
                    // processes the file twice.
                    if (ext == fs.Extension)//分割的文件类型是需要替换的文件类型
                    {
                        // The box is reset to the heading for every matching-extension file. The
                        // full list is then appended, so the box always shows every name cleaned
                        // so far.
                        ThisIO.Invoke(rtBox, () => rtBox.Text = "清除结果：\n\n");
                        string fileName = ReplaceFile(fs.FullName, badString, isRegex, isIgnoreCase);//各类型文件写入木马
                        if (null != fileName && "" != fileName)
                        {
                            ThisIO.Invoke(rtBox, () => rtBox.Text += fileName);
                        }
                        else
                        {
                            // This shows only while no file has matched in the pass so far.
                            ThisIO.Invoke(rtBox, () => rtBox.Text += Global.NotFound);
                        }
                    }
                }
            }
        }
    }
}
