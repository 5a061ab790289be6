/*
 * Reads the rule file line by line in GB2312 and adds to a ListBox each line that global.isComment
 * rejects.
 */
using System.Windows.Forms;
using System.IO;


namespace RalveFen.ClearTrojan 
{
    /// <summary>
    /// 规则管理
    /// </summary>
    public class RulesManaged
    {
        private Global global = new Global();

        //查询规则文件读入规则列表框
        public void Managed(ListBox lbox)
        {
            using (StreamReader reader = new StreamReader(global.ConfigPath, global.GB2312))
            {
                string text; 
                // Peek returns -1 at end of stream, and also 0 before a NUL character, which would
                // end the loop early.
                while (reader.Peek() > 0)
                {
                    text = reader.ReadLine();
                    if (!global.isComment(text))
                    {
                        // Items are appended without clearing, so repeated calls duplicate
                        // entries.
                        lbox.Items.Add(text);
                    }
                }
            }
        }

        public void Del()
        {
 
        }
    }
}
