/*
 * Scans a folder, optionally including subfolders, for files whose extension is in a "|"-separated
 * list, and reports the hits in a RichTextBox. All box updates go through ThisIO.Invoke. One
 * overload tests every rule in the rules file and prints each matched text. The other tests a
 * single string or pattern supplied by the caller. Both overloads share static counters, reset the
 * count at the start, and end with either a total or a not-found note.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RalveFen.ClearTrojan
{
    public class ScanFiles
    {
        /// <summary>
        /// The static fields are shared by both overloads and by every caller, so two scans running
        /// at once would overwrite each other's values. Control.Invoke runs the lambdas before
        /// returning, so each lambda reads the values of the current file.
        /// </summary>
        static int count = 0;//计数
        static int intMatch = 0;
        static string strMatch = null;

        /// <summary>
        /// 遍历目录中符合超些文件类型的文件，并进行木马查找，使用规则文件中的规则
        /// </summary>
        /// <param name="fileExt">需要查找的文件类型</param>
        public static void ScanFile(string dirName, bool isGetSubDir, string fileExt, RichTextBox rtBox)
        {
            // Only count is reset. intMatch and strMatch are overwritten for each file that is
            // checked.
            count = 0;//每次查找是对count初始化
            ThisIO.Invoke(rtBox, () => rtBox.Text = "查找结果：\n\n");
            FileInfo[] fileInfos = ThisIO.GetFiles(dirName, isGetSubDir);
            for (int i = 0; i < fileInfos.Length; i++)
            {
                FileInfo fs = fileInfos[i];
                foreach (string ext in ThisIO.SplitExt(fileExt))
                {
                    if (ext == fs.Extension)
                    {
                        try
                        {
                            Find.FindFiles(fs.FullName, out intMatch, out strMatch);//查找
                        }
                        catch (Exception exception)
                        {
                            // A rule that is not a valid pattern, or a file that cannot be read,
                            // ends the scan with its message.
                            MessageBox.Show(exception.Message, Global.FormTitle);
                            return;
                        }
                        if (intMatch > 0)//比对返回的int变量>0，表明所选文件类型中含有木马
                        {
                            count++;
                            // count numbers the matching files, while intMatch is the total number
                            // of rule hits in this file. For example, two rules each matching once
                            // gives "1:匹配:2次" for the first such file.
                            ThisIO.Invoke(rtBox, () => rtBox.Text += count + ":匹配:" + intMatch + "次\t" + fs.FullName + "\n");//将含有木马的文件名输出
                            ThisIO.Invoke(rtBox, () => rtBox.Text += strMatch);
                        }
                    }
                }
            }
            // count stays at 0 when no file matched, including when there are no files or none
            // have a listed extension.
            if (count <= 0)//计数0，没有找到木马文件
            {
                ThisIO.Invoke(rtBox, () => rtBox.Text += Global.NotFound);
                return;
            }
            ThisIO.Invoke(rtBox, () => rtBox.Text += "\n共找到" + count + "匹配文件");
            return;
        }

        /// <summary>
        /// 遍历目录中符合超些文件类型的文件，并进行木马查找
        /// </summary>
        /// <param name="dirName">目录名称</param>
        /// <param name="isGetSubDir">是否获取子目录</param>
        /// <param name="fileExt">需要查找的文件类型</param>
        /// <param name="badString">需要查找木马内容</param>
        /// <param name="isRegex">是否是正则表达式</param>
        /// <param name="isIgnoreCase">是否忽略大小写</param>
        public static void ScanFile(string dirName, string badString, bool isGetSubDir, string fileExt, bool isRegex, bool isIgnoreCase, RichTextBox rtBox)
        {
            count = 0;//每次查找是对count初始化
            ThisIO.Invoke(rtBox, () => rtBox.Text = "查找结果：\n\n");
            var fileInfos = ThisIO.GetFiles(dirName, isGetSubDir);
            for (int i = 0; i < fileInfos.Length; i++)
            {
                FileInfo fs = fileInfos[i];
                foreach (string ext in ThisIO.SplitExt(fileExt))
                {
                    if (ext == fs.Extension)
                    {
                        // The single-string search returns only 0 or 1 and swallows its own
                        // errors, so the match column here never shows more than 1.
                        intMatch = Find.FindFiles(fs.FullName, badString, isRegex, isIgnoreCase);
                        if (intMatch > 0)//比对返回的int变量>0，需查找木马存在于所选文件类型的文件中
                        {
                            count++;
                            ThisIO.Invoke(rtBox, () => rtBox.Text += count + ":匹配:" + intMatch + "次\t" + fs.FullName + "\n");
                        }
                    }
                }
            }
            if (count <= 0)//计数0，没有找到木马文件
            {
                ThisIO.Invoke(rtBox, () => rtBox.Text += Global.NotFound);
                return;
            }
            ThisIO.Invoke(rtBox, () => rtBox.Text += "\n共找到" + count + "匹配文件");
            return;
        }

    }
}
