using System;
using System.IO;
using System.Windows.Forms;

namespace RalveFen.ClearTrojan
{
    /// <summary>
    /// File helpers shared by the scan and clear passes, and the call that lets their threads use
    /// the controls.
    /// </summary>
    public class ThisIO
    {
        /// <summary>
        /// 将指定文本写入到文件中。
        /// </summary>
        /// <param name="absolutePath">文件绝对路径。</param>
        /// <param name="fileText">将要写入的文本。</param>
        public static void WriteToFile(string absolutePath, string fileText)
        {
            // Overwrites the file; with no encoding given, StreamWriter writes UTF-8.
            using (StreamWriter sw = new StreamWriter(absolutePath, false))
            {
                sw.Write(fileText);
            }
        }

        /// <summary>
        /// 在控件所属的界面线程上执行 method 并返回其结果，查找、清除线程由此读写控件。
        /// </summary>
        /// <param name="control">要读写的控件</param>
        /// <param name="method">读写控件的代码</param>
        public static T Invoke<T>(Control control, Func<T> method)
        {
            // Without a window handle on it or its parents, as in a control made on its own, the
            // control is used in place.
            return control.InvokeRequired ? (T)control.Invoke(method) : method();
        }

        /// <summary>
        /// 根据指定的路径，获取该路径下文件列表。
        /// </summary>
        /// <param name="dirName">目录名</param>
        /// <param name="isGetSubDir">是否子目录</param>
        /// <returns>指定路径下文件列表（FileInfo格式）。</returns>
        public static FileInfo[] GetFiles(string dirName, bool isGetSubDir)
        {
            FileInfo[] fileInfos = null;
            DirectoryInfo directoryInfo = new DirectoryInfo(dirName);
            try
            {
                if (isGetSubDir)
                {
                    // "*.*" lists every file; filtering by type happens later against fileExt.
                    fileInfos = directoryInfo.GetFiles("*.*", SearchOption.AllDirectories);
                }
                else
                {
                    fileInfos = directoryInfo.GetFiles("*.*");
                }
            }
            catch (Exception exception)
            {
                // A folder that is missing or cannot be read is shown, and no file is listed.
                MessageBox.Show(exception.Message, Global.FormTitle);
                fileInfos = new FileInfo[0];
            }
            return fileInfos;
        }

        /// <summary>
        /// 将文件名后缀分割成字符串数组
        /// </summary>
        /// <param name="fileExt">文件名后缀字符串数组</param> 
        public static string[] SplitExt(string fileExt)
        {
            string[] sArray = null;
            try
            {
                // Splits on '|', e.g. ".asp|.php" gives ".asp" and ".php"; if the split fails, as
                // with null, the message shows and null is returned.
                sArray = fileExt.Split('|');
            }
            catch
            {
                MessageBox.Show("后缀名分割失败");
            }
            return sArray;
        }
    }
}
