/*
 * xUnit tests that run the scanning and clearing code against a temporary site folder and check
 * what it writes to a RichTextBox, to the rules file and to the files it clears. Each test gets
 * its own folder from the constructor: a PHP file and an ASP file in a subfolder that hold a known
 * snippet, and a .txt copy of the PHP text. The folder is made the working directory so
 * Rules.config is created there. Dispose restores the old directory and deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RalveFen.ClearTrojan;
using Xunit;

// ScanFiles keeps static counters and Rules.config is read from the working directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalveFen.ClearTrojan.Tests
{
    /// <summary>
    /// xUnit makes a new instance for every test, so the constructor and Dispose wrap each test
    /// with a fresh folder.
    /// </summary>
    public class JobTests : IDisposable
    {
        private readonly string root;
        private readonly string site;
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the directory
        /// before it is changed.
        /// </summary>
        private readonly string oldDir = Environment.CurrentDirectory;

        public JobTests()
        {
            // The "N" format gives 32 hex digits without dashes, so parallel or leftover runs
            // never share a folder.
            root = Path.Combine(Path.GetTempPath(), "ClearTrojanTests-" + Guid.NewGuid().ToString("N"));
            site = Path.Combine(root, "site");
            Directory.CreateDirectory(Path.Combine(site, "sub"));
            File.WriteAllText(Path.Combine(site, "a.php"), "<?php @eval($_POST['cmd']);?>\n");
            File.WriteAllText(Path.Combine(site, "sub", "b.asp"), "<%execute(request(\"x\"))%>\n");
            // Same text as a.php under an extension the default list skips; the scan test asserts
            // it is never reported.
            File.WriteAllText(Path.Combine(site, "c.txt"), "<?php @eval($_POST['cmd']);?>\n");
            Environment.CurrentDirectory = root;
            // Must follow the directory change, so the default rules are written under root rather
            // than the caller's directory.
            new Config().EnsureInitialized();
        }

        public void Dispose()
        {
            // Restored first, because Windows will not delete a folder that is a process's current
            // directory.
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(root, true);
        }

        private static T Field<T>(Form1 form, string name)
        {
            // GetField returns null for an unknown name, which turns into a NullReferenceException
            // here; a wrong T throws InvalidCastException.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Closes the next message box from a timer on this thread; the result tells whether one showed.
        private static Func<bool> CloseNextMessageBox()
        {
            bool shown = false;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // ToArray takes a copy, because closing a form changes OpenForms while it is being
                // enumerated.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    shown = true;
                    // Disposed on the first hit so later message boxes are left open.
                    timer.Dispose();
                    box.Close();
                }
            };
            timer.Start();
            return () => shown;
        }

        [Fact]
        public void StartWritesDefaultRulesOnceAndListsThemWithoutComments()
        {
            // The window's designer code reads its art from Form1.resources.
            new Form1().Dispose();
            // The file is read with the same GB2312 encoding the program uses.
            Assert.Contains("<!-- PHP一句话木马 -->", File.ReadAllText("Rules.config", new Global().GB2312));

            var lbox = new ListBox();
            new RulesManaged().Managed(lbox);
            // Only pattern lines are listed, in file order; the comment lines from the file are
            // skipped.
            Assert.Equal(new object[] { "^Eval$", RegexPattern.PHP_ONE_TROJAN, RegexPattern.ASP_ONE_TROJAN }, lbox.Items.Cast<object>());

            // An existing rules file is not overwritten.
            File.WriteAllText("Rules.config", "kept\r\n");
            new Config().EnsureInitialized();
            Assert.Equal("kept\r\n", File.ReadAllText("Rules.config"));
        }

        [Fact]
        public void FindWithRulesListsTrojanFilesWithCountsAndMatches()
        {
            var rtb = new RichTextBox();
            ScanFiles.ScanFile(site, true, Global.initFileExt, rtb);
            string text = rtb.Text;
            // Each hit is the match count, a tab, then the full path.
            Assert.Contains(":匹配:1次\t" + Path.Combine(site, "a.php"), text);
            // Matched text is indented by two spaces and starts at eval, without the @.
            Assert.Contains("  eval($_POST['cmd']);", text);
            Assert.Contains(":匹配:1次\t" + Path.Combine(site, "sub", "b.asp"), text);
            Assert.Contains("  execute(request(\"x\")", text);
            Assert.DoesNotContain("c.txt", text);
            Assert.EndsWith("共找到2匹配文件", text);

            // The box is reused, and the new report replaces the old text: without recursion
            // b.asp, which sits in sub, is not reached.
            ScanFiles.ScanFile(site, false, ".asp", rtb);
            Assert.EndsWith(Global.NotFound, rtb.Text);

            // From the window, with WinForms' cross-thread check on: the scan's thread reaches
            // the controls only through Invoke.
            try
            {
                using (var form = new Form1())
                {
                    form.Show();
                    Control.CheckForIllegalCrossThreadCalls = true;
                    Field<TextBox>(form, "tbSiteDir").Text = site;
                    var tabs = Field<TabControl>(form, "tabControl1");
                    tabs.SelectedIndex = 4; // 查找结果, so the result box has its window
                    Application.DoEvents();
                    tabs.SelectedIndex = 0;
                    var button = Field<Button>(form, "btn_global");
                    button.PerformClick();
                    // A re-enabled button marks the end of the scan; the loop waits at most about
                    // ten seconds (1000 × 10 ms).
                    for (int i = 0; i < 1000 && !button.Enabled; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    Assert.EndsWith("共找到2匹配文件", Field<RichTextBox>(form, "rtbResult").Text);
                }
            }
            finally
            {
                // The flag is static, so it is reset even when an assertion fails.
                Control.CheckForIllegalCrossThreadCalls = false;
            }

            // A missing folder, or a rule that is not a valid pattern, is shown in a message.
            var shown = CloseNextMessageBox();
            // The missing folder gives a message box and an empty result.
            ScanFiles.ScanFile(Path.Combine(root, "missing"), true, Global.initFileExt, rtb);
            Assert.True(shown());
            Assert.EndsWith(Global.NotFound, rtb.Text);

            // An unbalanced parenthesis makes this rule an invalid pattern.
            File.AppendAllText("Rules.config", "eval(\r\n", new Global().GB2312);
            shown = CloseNextMessageBox();
            ScanFiles.ScanFile(site, true, Global.initFileExt, rtb);
            Assert.True(shown());
        }

        [Fact]
        public void CustomFindHonoursRegexAndCaseFlags()
        {
            var rtb = new RichTextBox();
            // Literal search that ignores case, so EXECUTE finds execute in b.asp.
            ScanFiles.ScanFile(site, "EXECUTE(request", true, ".asp|.php", false, true, rtb);
            Assert.Contains("b.asp", rtb.Text);
            Assert.DoesNotContain("a.php", rtb.Text);

            // Same search matching case, so nothing is found.
            ScanFiles.ScanFile(site, "EXECUTE(request", true, ".asp|.php", false, false, rtb);
            Assert.EndsWith(Global.NotFound, rtb.Text);

            // With the regex flag set, the backslashes escape the parenthesis and the dollar sign.
            ScanFiles.ScanFile(site, "EVAL\\(\\$_post", true, ".asp|.php", true, true, rtb);
            Assert.Contains("a.php", rtb.Text);
            Assert.EndsWith("共找到1匹配文件", rtb.Text);

            ScanFiles.ScanFile(site, "EVAL\\(\\$_post", true, ".asp|.php", true, false, rtb);
            Assert.EndsWith(Global.NotFound, rtb.Text);

            // Ignoring case keeps \S meaning a character that is not white space.
            ScanFiles.ScanFile(site, "EVAL\\(\\$_POST\\['\\S", true, ".asp|.php", true, true, rtb);
            Assert.Contains("a.php", rtb.Text);
        }

        [Fact]
        public void ClearRemovesSnippetAndListsTheFile()
        {
            string php = Path.Combine(site, "a.php");
            string htm = Path.Combine(site, "d.htm");
            File.WriteAllText(htm, "<p>没有木马</p>\n");
            byte[] clean = File.ReadAllBytes(htm);
            var rtb = new RichTextBox();
            // The snippet is matched with its exact case here.
            new Replace().ForeachClearFile(site, true, ".php|.htm", "@eval($_POST['cmd']);", false, false, rtb);
            Assert.Equal("清除结果：\n\n" + php + "\n", rtb.Text);
            // Only the snippet is removed, and the text around it stays.
            Assert.Equal("<?php ?>\n", File.ReadAllText(php));
            // A file without the snippet is left as it was.
            Assert.Equal(clean, File.ReadAllBytes(htm));

            // Without 区分大小写 the snippet is removed whatever its case, and the file is listed.
            string asp = Path.Combine(site, "sub", "b.asp");
            new Replace().ForeachClearFile(site, true, ".asp", "<%EXECUTE(request(\"x\"))%>", false, true, rtb);
            Assert.Equal("清除结果：\n\n" + asp + "\n", rtb.Text);
            // The file held nothing but the snippet and its newline, so only the newline is left.
            Assert.Equal("\n", File.ReadAllText(asp));
        }
    }
}
