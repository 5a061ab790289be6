/*
 * Provides a Windows Forms window that scans a website directory for trojan code and removes it.
 * Three start buttons each launch a worker thread. Default find passes the directory, the
 * subdirectory flag and an extension list to ScanFiles.ScanFile. Custom find also passes a user
 * pattern with regex and case flags. Clear hands a snippet to Replace.ForeachClearFile. All three
 * write into one shared result box, which the user can empty or save as a plain-text log. Each
 * start button is disabled while its thread runs, and Invoke re-enables it and sets the status
 * text afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace RalveFen.ClearTrojan
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage FindTrojan;
		private System.Windows.Forms.TabPage CustomizeFind;
		private System.Windows.Forms.TabPage ClearTrojan;
		private System.Windows.Forms.TabPage Result;
		private System.Windows.Forms.TabPage FeaturesCode;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Directory text box that SiteDir, IsSiteDirEmpty and every worker thread read, so the
		/// path shown here is the one each operation uses.
		/// </summary>
		private System.Windows.Forms.TextBox tbSiteDir;
		private System.Windows.Forms.Label lbSiteDir;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Pattern text passed as the search term to the custom-find overload of
		/// ScanFiles.ScanFile.
		/// </summary>
		private System.Windows.Forms.TextBox tb_Customize;
		private System.Windows.Forms.Label lbCusFileExt;
		private System.Windows.Forms.TextBox tbFileExt;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btn_cusFind;
		private System.Windows.Forms.GroupBox groupBox3;
		/// <summary>
		/// Snippet text handed to Replace.ForeachClearFile as the code to remove.
		/// </summary>
		private System.Windows.Forms.TextBox tb_Trojan;
		private System.Windows.Forms.TextBox tbClearExt;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btn_Clear;
		private System.Windows.Forms.Label lbInitFileExt;
		/// <summary>
		/// Extension list for the default find; Form1_Load fills it and the two other extension
		/// boxes with the same initial value.
		/// </summary>
		private System.Windows.Forms.TextBox tbAllFileExt;
		private System.Windows.Forms.Button btn_global;
		private System.Windows.Forms.Button btn_saveResult;
		/// <summary>
		/// Shared output box: all three worker operations receive it, ClearResult empties it, and
		/// SaveResult exports it.
		/// </summary>
		private System.Windows.Forms.RichTextBox rtbResult;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		//默认网站目录路径
		private string _SiteDir = null;
		//配置文件
		Config config = new Config();
		//文件查找替换
		private Global global = new Global();
		/// <summary>
		/// One dialog instance is kept and shown modally on each add-rules click.
		/// </summary>
		private AddRules add = new AddRules();
		/// <summary>
		/// Used only by BeginClear.
		/// </summary>
		private Replace replace =new Replace();
		//特征码管理器
		RulesManaged RM = new RulesManaged();
		//正则表达式查找（清除与自定义查找的线程各有一份）
		[ThreadStatic]
		private static bool _IsRegex;
		//忽略大小写（同上）
		[ThreadStatic]
		private static bool _IsIgnoreCase;
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Returns the directory with a trailing backslash; for example F:\Web becomes F:\Web\
		/// while C:\ stays as it is.
		/// </summary>
		private string SiteDir
		{
			get
			{
				// The getter re-reads the text box on each access and overwrites the backing
				// field, so a value given to the setter is replaced at the next read.
				_SiteDir = ThisIO.Invoke(this, () => tbSiteDir.Text);
				if (!_SiteDir.EndsWith(@"\"))
				{
					_SiteDir += @"\";
				}
				return _SiteDir;
			}
			set
			{
				_SiteDir = value;
			}
		}
		/// <summary>
		/// Backed by a thread-static field, so the value is per thread and a new worker thread sees
		/// false until it sets it.
		/// </summary>
		private bool IsRegex
		{
			get{ return _IsRegex;}
			set{ _IsRegex = value;}

		}
		private bool IsIgnoreCase
		{
			get{ return _IsIgnoreCase;}
			set{ _IsIgnoreCase = value;}
		}
		//是否查找子目录
		private bool IsGetSubDir
		{
			get
			{
				// This is read on the worker thread, so the check box is read on the UI thread.
				if (ThisIO.Invoke(this, () => chbSubDir.Checked))
					return true;
				else
					return false;
			}
		}

		//网站目录是否为空（查找、清除、自定义查找共用）
		private bool IsSiteDirEmpty
		{
			// True for null, empty or whitespace-only text; for example "   " trims to an empty
			// string and counts as empty.
			get { return ThisIO.Invoke(this, () => tbSiteDir.Text == null || tbSiteDir.Text.Trim()==""); }
		}

		private System.Windows.Forms.Button btn_SelectDir;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.Label lbMsg;
		private System.Windows.Forms.SaveFileDialog saveResultDialog1;
		private System.Windows.Forms.Button btn_ClearResult;
		private System.Windows.Forms.ListBox lbRules;
		private System.Windows.Forms.Button btn_AddRules;
		private System.Windows.Forms.Label lbSuggest;
		private System.Windows.Forms.TabPage Help;
		private System.Windows.Forms.CheckBox chbSubDir;
		private System.Windows.Forms.CheckBox chbIgnoreCase;
		private System.Windows.Forms.CheckBox chbRegex;
		private System.Windows.Forms.CheckBox chb_ClearIgnoreCase;
		private System.Windows.Forms.CheckBox chb_ClearRegex;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RichTextBox rtbUsageHelp;
		private System.Windows.Forms.Label lbAbout;
		private System.Windows.Forms.Label lbBug;

		//在 Load 阶段加载特征码库
		private void Form1_Load(object sender, System.EventArgs e)
		{
			//初始化配置文件
			config.EnsureInitialized();
			//设置窗口标题信息
			this.Text = Global.FormTitle;
			//配置默认查找清理文件类型信息
			tbAllFileExt.Text = tbFileExt.Text = tbClearExt.Text = Global.initFileExt;
			//加载特征码..放在 form1..Load 阶段加载。 2009年10月22日
			RM.Managed(lbRules);

			//加载使用帮助
			this.rtbUsageHelp.Text = UsageHelp.HelpDoc();
		}
		//获取网站目录
		private void btn_SelectDir_Click(object sender, System.EventArgs e)
		{
			// ShowDialog blocks until the dialog closes, and any result other than OK leaves the
			// current path untouched.
			DialogResult r = this.folderBrowserDialog1.ShowDialog();
			if (r== DialogResult.OK)
			{
				this.tbSiteDir.Text = this.folderBrowserDialog1.SelectedPath;
				
			}
		}
		//查找木马-开始查找按钮
		private void btn_global_Click(object sender, System.EventArgs e)
		{
			//用线程的方式 刷新 UI 并且查找木马文件 
			btn_global.Enabled = false;
			// The button stays disabled until BeginFind re-enables it on the UI thread, which
			// keeps a second find from starting while one runs.
			btn_global.Text=Global.StartFinding;
			lbMsg.Text=Global.Finding;
			System.Threading.ThreadStart ts = new System.Threading.ThreadStart(BeginFind);
			System.Threading.Thread thread = new System.Threading.Thread(ts);
			thread.Name="Find All";
			
			// A new thread is a foreground thread by default, so the process keeps running until
			// the scan returns.
			thread.Start();
		}
		//保存查找结果
		private void btn_saveResult_Click(object sender, System.EventArgs e)
		{
			SaveResult(rtbResult);
		}
		//清空查找结果
		private void btn_ClearResult_Click(object sender, System.EventArgs e)
		{
			ClearResult();
		}
		//添加特征码
		private void btn_AddRules_Click(object sender, System.EventArgs e)
		{
			add.ShowDialog();
		}
		//删除特征码..暂不提供删除特征码的功能
		private void btn_DelRules_Click(object sender, System.EventArgs e)
		{
	
		}
		//清除木马-清除按钮
		private void btn_Clear_Click(object sender, System.EventArgs e)
		{
			//用线程的方式 刷新 UI 并且清除木马 
			btn_Clear.Enabled = false;
			btn_Clear.Text=Global.Replace;
			lbMsg.Text=Global.Replacing;
			// BeginClear runs on its own thread, so its thread-static regex and case flags do not
			// mix with those of a custom find.
			System.Threading.ThreadStart ts = new System.Threading.ThreadStart(BeginClear);
			System.Threading.Thread thread = new System.Threading.Thread(ts);
			thread.Name="ForeachClearFile";
			thread.Start();
		}
		//自定义查找-开始查找
		private void btn_cusFind_Click(object sender, System.EventArgs e)
		{
			//用线程的方式 刷新 UI 并且查找木马文件 
			btn_cusFind.Enabled = false;
			btn_cusFind.Text=Global.StartFinding;
			lbMsg.Text=Global.Finding;
			System.Threading.ThreadStart ts = new System.Threading.ThreadStart(BeginCusFind);
			System.Threading.Thread thread = new System.Threading.Thread(ts);
			thread.Name="CustomizeFind";
			thread.Start();

		}
		//开始查找
		private void BeginFind()
		{
			// This runs on a worker thread, so every control is read and written through Invoke.
			//清除查找结果
			Invoke(new MethodInvoker(ClearResult));
			//获取网站目录
			SiteDir = ThisIO.Invoke(this, () => tbSiteDir.Text);
			// An empty directory only shows a message; the button reset below runs after either
			// branch.
			if(IsSiteDirEmpty)
			{
				MessageBox.Show("网站目录不能为空！");
			}
			else
			{
				// Default find passes no pattern or flags, only the directory, the subdirectory
				// choice and the find tab's extension list.
				ScanFiles.ScanFile(SiteDir,IsGetSubDir,ThisIO.Invoke(this, () => tbAllFileExt.Text),rtbResult);
			}
			// Invoke marshals the reset back to the UI thread and waits for it to finish before
			// the thread ends.
			Invoke((MethodInvoker)delegate
			{
				btn_global.Enabled = true;
				btn_global.Text = Global.StartFind;
				lbMsg.Text = Global.FindResult;
			});
		}
		//开始清除
		private void BeginClear()
		{
			// IsRegex and IsIgnoreCase are thread-static, so a custom find running at the same
			// time keeps its own flags. Controls are read and written through Invoke.
			IsRegex = ThisIO.Invoke(this, () => chb_ClearRegex.Checked);
			//未勾选区分大小写时忽略大小写
			IsIgnoreCase = !ThisIO.Invoke(this, () => chb_ClearIgnoreCase.Checked);
			// Like BeginFind, an empty directory is refused; an empty snippet is passed on.
			if(IsSiteDirEmpty)
			{
				MessageBox.Show("网站目录不能为空！");
			}
			else
			{
				// All inputs come from the clear tab except the directory and subdirectory flag,
				// which are read from the find tab's controls.
				replace.ForeachClearFile(SiteDir,IsGetSubDir,ThisIO.Invoke(this, () => tbClearExt.Text),ThisIO.Invoke(this, () => tb_Trojan.Text),IsRegex,IsIgnoreCase,rtbResult);
			}
			Invoke((MethodInvoker)delegate
			{
				btn_Clear.Enabled = true;
				btn_Clear.Text = Global.StartReplace;
				lbMsg.Text = Global.ReplaceResult;
			});
		}
		//清空查找结果
		private void ClearResult()
		{
			// BeginFind calls this through Invoke, so it runs on the UI thread.
			this.rtbResult.Text = "";
		}
		//自定义查找
		private void BeginCusFind()
		{
			//检查是否使用正则表达式查找
			IsRegex = ThisIO.Invoke(this, () => chbRegex.Checked);
			//检查查找方式，未勾选区分大小写时忽略大小写
			IsIgnoreCase = !ThisIO.Invoke(this, () => chbIgnoreCase.Checked);
			// This overload takes the user pattern and the case and regex flags. Like BeginClear,
			// it refuses an empty directory.
			if(IsSiteDirEmpty)
			{
				MessageBox.Show("网站目录不能为空！");
			}
			else
			{
				// Custom find reads its extension list from tbFileExt rather than tbAllFileExt.
				ScanFiles.ScanFile(SiteDir,ThisIO.Invoke(this, () => tb_Customize.Text),IsGetSubDir,ThisIO.Invoke(this, () => tbFileExt.Text),
					               IsRegex,IsIgnoreCase,rtbResult);
			}
			Invoke((MethodInvoker)delegate
			{
				btn_cusFind.Enabled = true;
				btn_cusFind.Text = Global.StartFind;
				lbMsg.Text = Global.FindResult;
			});
		}
		/// <summary>
		/// Writes the result box's plain text to a log file the user picks.
		/// </summary>
		private void SaveResult(RichTextBox rtBox)
		{
			//将Result(RichTextBox)中的数据转存到[内存中]stream(MemoryStream)
			MemoryStream stream =new MemoryStream();
			// The text is copied into memory before the dialog opens, so the saved log is a
			// snapshot of the box at click time.
			rtBox.SaveFile(stream,RichTextBoxStreamType.PlainText);

			//Prompts the user if file doesn't exists and creates file if required. 
			saveResultDialog1.CreatePrompt = true; 
			//Prompt for overwriting. 
			saveResultDialog1.OverwritePrompt = true; 
			//File name，查找结果日志文件名
			saveResultDialog1.FileName = "网站木马清理器操作日志"; 
			//Default extension
			saveResultDialog1.DefaultExt = "log";
			//File extension filter. 
			saveResultDialog1.Filter = "Log files (*.log)|*.log"; 
			//Default folder to open SaveAs. 
			saveResultDialog1.InitialDirectory = @"c:\" ;

			// Any result other than OK, such as Cancel, writes nothing.
			DialogResult r = saveResultDialog1.ShowDialog();
			if(r == DialogResult.OK)
			{
				//根据打开文件名称创建文件流并赋予写的权限
				using (Stream objStream = saveResultDialog1.OpenFile())
				{
					stream.Position = 0;
					// WriteTo copies the buffered text into the chosen file, and the using block
					// closes that file afterwards.
					stream.WriteTo(objStream);
				}
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not during finalization;
			// the base class call runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.FindTrojan = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.chbSubDir = new System.Windows.Forms.CheckBox();
			this.btn_SelectDir = new System.Windows.Forms.Button();
			this.btn_global = new System.Windows.Forms.Button();
			this.tbAllFileExt = new System.Windows.Forms.TextBox();
			this.lbInitFileExt = new System.Windows.Forms.Label();
			this.tbSiteDir = new System.Windows.Forms.TextBox();
			this.lbSiteDir = new System.Windows.Forms.Label();
			this.CustomizeFind = new System.Windows.Forms.TabPage();
			this.chbIgnoreCase = new System.Windows.Forms.CheckBox();
			this.chbRegex = new System.Windows.Forms.CheckBox();
			this.btn_cusFind = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.tbFileExt = new System.Windows.Forms.TextBox();
			this.lbCusFileExt = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tb_Customize = new System.Windows.Forms.TextBox();
			this.ClearTrojan = new System.Windows.Forms.TabPage();
			this.chb_ClearIgnoreCase = new System.Windows.Forms.CheckBox();
			this.chb_ClearRegex = new System.Windows.Forms.CheckBox();
			this.lbSuggest = new System.Windows.Forms.Label();
			this.btn_Clear = new System.Windows.Forms.Button();
			this.tbClearExt = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.tb_Trojan = new System.Windows.Forms.TextBox();
			this.FeaturesCode = new System.Windows.Forms.TabPage();
			this.btn_AddRules = new System.Windows.Forms.Button();
			this.lbRules = new System.Windows.Forms.ListBox();
			this.Result = new System.Windows.Forms.TabPage();
			this.btn_ClearResult = new System.Windows.Forms.Button();
			this.btn_saveResult = new System.Windows.Forms.Button();
			this.rtbResult = new System.Windows.Forms.RichTextBox();
			this.Help = new System.Windows.Forms.TabPage();
			this.lbAbout = new System.Windows.Forms.Label();
			this.rtbUsageHelp = new System.Windows.Forms.RichTextBox();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.lbMsg = new System.Windows.Forms.Label();
			this.saveResultDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.lbBug = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.FindTrojan.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.CustomizeFind.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.ClearTrojan.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.FeaturesCode.SuspendLayout();
			this.Result.SuspendLayout();
			this.Help.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, -1);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(526, 75);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.FindTrojan);
			this.tabControl1.Controls.Add(this.CustomizeFind);
			this.tabControl1.Controls.Add(this.ClearTrojan);
			this.tabControl1.Controls.Add(this.FeaturesCode);
			this.tabControl1.Controls.Add(this.Result);
			this.tabControl1.Controls.Add(this.Help);
			this.tabControl1.Location = new System.Drawing.Point(0, 76);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(530, 297);
			this.tabControl1.TabIndex = 1;
			// 
			// FindTrojan
			// 
			this.FindTrojan.Controls.Add(this.groupBox1);
			this.FindTrojan.Location = new System.Drawing.Point(4, 21);
			this.FindTrojan.Name = "FindTrojan";
			this.FindTrojan.Padding = new System.Windows.Forms.Padding(3);
			this.FindTrojan.Size = new System.Drawing.Size(522, 272);
			this.FindTrojan.TabIndex = 0;
			this.FindTrojan.Text = "查找木马";
			this.FindTrojan.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.chbSubDir);
			this.groupBox1.Controls.Add(this.btn_SelectDir);
			this.groupBox1.Controls.Add(this.btn_global);
			this.groupBox1.Controls.Add(this.tbAllFileExt);
			this.groupBox1.Controls.Add(this.lbInitFileExt);
			this.groupBox1.Controls.Add(this.tbSiteDir);
			this.groupBox1.Controls.Add(this.lbSiteDir);
			this.groupBox1.Location = new System.Drawing.Point(30, 17);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(458, 235);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "全局设置";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(11, 202);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(293, 12);
			this.label6.TabIndex = 11;
			this.label6.Text = "友情提示：默认查找，采用特征码库对文件进行分析。";
			// 
			// chbSubDir
			// 
			this.chbSubDir.AutoSize = true;
			this.chbSubDir.Checked = true;
			this.chbSubDir.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chbSubDir.Location = new System.Drawing.Point(13, 107);
			this.chbSubDir.Name = "chbSubDir";
			this.chbSubDir.Size = new System.Drawing.Size(204, 16);
			this.chbSubDir.TabIndex = 10;
			this.chbSubDir.Text = "是否对子目录下所有文件进行操作";
			this.chbSubDir.UseVisualStyleBackColor = true;
			// 
			// btn_SelectDir
			// 
			this.btn_SelectDir.Location = new System.Drawing.Point(315, 30);
			this.btn_SelectDir.Name = "btn_SelectDir";
			this.btn_SelectDir.Size = new System.Drawing.Size(85, 23);
			this.btn_SelectDir.TabIndex = 7;
			this.btn_SelectDir.Text = "选择目录...";
			this.btn_SelectDir.UseVisualStyleBackColor = true;
			this.btn_SelectDir.Click += new System.EventHandler(this.btn_SelectDir_Click);
			// 
			// btn_global
			// 
			this.btn_global.Location = new System.Drawing.Point(13, 140);
			this.btn_global.Name = "btn_global";
			this.btn_global.Size = new System.Drawing.Size(75, 23);
			this.btn_global.TabIndex = 6;
			this.btn_global.Text = "开始查找";
			this.btn_global.UseVisualStyleBackColor = true;
			this.btn_global.Click += new System.EventHandler(this.btn_global_Click);
			// 
			// tbAllFileExt
			// 
			this.tbAllFileExt.Location = new System.Drawing.Point(78, 69);
			this.tbAllFileExt.Name = "tbAllFileExt";
			this.tbAllFileExt.Size = new System.Drawing.Size(367, 21);
			this.tbAllFileExt.TabIndex = 5;
			// 
			// lbInitFileExt
			// 
			this.lbInitFileExt.AutoSize = true;
			this.lbInitFileExt.Location = new System.Drawing.Point(11, 72);
			this.lbInitFileExt.Name = "lbInitFileExt";
			this.lbInitFileExt.Size = new System.Drawing.Size(65, 12);
			this.lbInitFileExt.TabIndex = 4;
			this.lbInitFileExt.Text = "文件类型：";
			// 
			// tbSiteDir
			// 
			this.tbSiteDir.Location = new System.Drawing.Point(78, 31);
			this.tbSiteDir.Name = "tbSiteDir";
			this.tbSiteDir.Size = new System.Drawing.Size(230, 21);
			this.tbSiteDir.TabIndex = 3;
			this.tbSiteDir.Text = "F:\\Web";
			// 
			// lbSiteDir
			// 
			this.lbSiteDir.AutoSize = true;
			this.lbSiteDir.Location = new System.Drawing.Point(11, 36);
			this.lbSiteDir.Name = "lbSiteDir";
			this.lbSiteDir.Size = new System.Drawing.Size(65, 12);
			this.lbSiteDir.TabIndex = 2;
			this.lbSiteDir.Text = "网站目录：";
			// 
			// CustomizeFind
			// 
			this.CustomizeFind.Controls.Add(this.chbIgnoreCase);
			this.CustomizeFind.Controls.Add(this.chbRegex);
			this.CustomizeFind.Controls.Add(this.btn_cusFind);
			this.CustomizeFind.Controls.Add(this.label3);
			this.CustomizeFind.Controls.Add(this.tbFileExt);
			this.CustomizeFind.Controls.Add(this.lbCusFileExt);
			this.CustomizeFind.Controls.Add(this.groupBox2);
			this.CustomizeFind.Location = new System.Drawing.Point(4, 21);
			this.CustomizeFind.Name = "CustomizeFind";
			this.CustomizeFind.Padding = new System.Windows.Forms.Padding(3);
			this.CustomizeFind.Size = new System.Drawing.Size(522, 272);
			this.CustomizeFind.TabIndex = 1;
			this.CustomizeFind.Text = "自定义查找";
			this.CustomizeFind.UseVisualStyleBackColor = true;
			// 
			// chbIgnoreCase
			// 
			this.chbIgnoreCase.AutoSize = true;
			this.chbIgnoreCase.Location = new System.Drawing.Point(34, 187);
			this.chbIgnoreCase.Name = "chbIgnoreCase";
			this.chbIgnoreCase.Size = new System.Drawing.Size(84, 16);
			this.chbIgnoreCase.TabIndex = 10;
			this.chbIgnoreCase.Text = "区分大小写";
			this.chbIgnoreCase.UseVisualStyleBackColor = true;
			// 
			// chbRegex
			// 
			this.chbRegex.AutoSize = true;
			this.chbRegex.Location = new System.Drawing.Point(34, 162);
			this.chbRegex.Name = "chbRegex";
			this.chbRegex.Size = new System.Drawing.Size(108, 16);
			this.chbRegex.TabIndex = 9;
			this.chbRegex.Text = "使用正则表达式";
			this.chbRegex.UseVisualStyleBackColor = true;
			// 
			// btn_cusFind
			// 
			this.btn_cusFind.Location = new System.Drawing.Point(34, 212);
			this.btn_cusFind.Name = "btn_cusFind";
			this.btn_cusFind.Size = new System.Drawing.Size(75, 23);
			this.btn_cusFind.TabIndex = 7;
			this.btn_cusFind.Text = "开始查找";
			this.btn_cusFind.UseVisualStyleBackColor = true;
			this.btn_cusFind.Click += new System.EventHandler(this.btn_cusFind_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(186, 166);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(0, 12);
			this.label3.TabIndex = 6;
			// 
			// tbFileExt
			// 
			this.tbFileExt.Location = new System.Drawing.Point(100, 126);
			this.tbFileExt.Name = "tbFileExt";
			this.tbFileExt.Size = new System.Drawing.Size(368, 21);
			this.tbFileExt.TabIndex = 2;
			// 
			// lbCusFileExt
			// 
			this.lbCusFileExt.AutoSize = true;
			this.lbCusFileExt.Location = new System.Drawing.Point(32, 131);
			this.lbCusFileExt.Name = "lbCusFileExt";
			this.lbCusFileExt.Size = new System.Drawing.Size(65, 12);
			this.lbCusFileExt.TabIndex = 1;
			this.lbCusFileExt.Text = "文件类型：";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.tb_Customize);
			this.groupBox2.Location = new System.Drawing.Point(32, 17);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(458, 95);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "网页木马特征码";
			// 
			// tb_Customize
			// 
			this.tb_Customize.Location = new System.Drawing.Point(22, 22);
			this.tb_Customize.Multiline = true;
			this.tb_Customize.Name = "tb_Customize";
			this.tb_Customize.Size = new System.Drawing.Size(414, 58);
			this.tb_Customize.TabIndex = 0;
			// 
			// ClearTrojan
			// 
			this.ClearTrojan.Controls.Add(this.chb_ClearIgnoreCase);
			this.ClearTrojan.Controls.Add(this.chb_ClearRegex);
			this.ClearTrojan.Controls.Add(this.lbSuggest);
			this.ClearTrojan.Controls.Add(this.btn_Clear);
			this.ClearTrojan.Controls.Add(this.tbClearExt);
			this.ClearTrojan.Controls.Add(this.label4);
			this.ClearTrojan.Controls.Add(this.groupBox3);
			this.ClearTrojan.Location = new System.Drawing.Point(4, 21);
			this.ClearTrojan.Name = "ClearTrojan";
			this.ClearTrojan.Size = new System.Drawing.Size(522, 272);
			this.ClearTrojan.TabIndex = 2;
			this.ClearTrojan.Text = "清除挂马";
			this.ClearTrojan.UseVisualStyleBackColor = true;
			// 
			// chb_ClearIgnoreCase
			// 
			this.chb_ClearIgnoreCase.AutoSize = true;
			this.chb_ClearIgnoreCase.Location = new System.Drawing.Point(34, 187);
			this.chb_ClearIgnoreCase.Name = "chb_ClearIgnoreCase";
			this.chb_ClearIgnoreCase.Size = new System.Drawing.Size(84, 16);
			this.chb_ClearIgnoreCase.TabIndex = 11;
			this.chb_ClearIgnoreCase.Text = "区分大小写";
			this.chb_ClearIgnoreCase.UseVisualStyleBackColor = true;
			// 
			// chb_ClearRegex
			// 
			this.chb_ClearRegex.AutoSize = true;
			this.chb_ClearRegex.Location = new System.Drawing.Point(34, 162);
			this.chb_ClearRegex.Name = "chb_ClearRegex";
			this.chb_ClearRegex.Size = new System.Drawing.Size(108, 16);
			this.chb_ClearRegex.TabIndex = 10;
			this.chb_ClearRegex.Text = "使用正则表达式";
			this.chb_ClearRegex.UseVisualStyleBackColor = true;
			// 
			// lbSuggest
			// 
			this.lbSuggest.AutoSize = true;
			this.lbSuggest.Location = new System.Drawing.Point(32, 248);
			this.lbSuggest.Name = "lbSuggest";
			this.lbSuggest.Size = new System.Drawing.Size(245, 12);
			this.lbSuggest.TabIndex = 8;
			this.lbSuggest.Text = "友情提示：清除木马之前，请手工备份文件。";
			// 
			// btn_Clear
			// 
			this.btn_Clear.Location = new System.Drawing.Point(34, 212);
			this.btn_Clear.Name = "btn_Clear";
			this.btn_Clear.Size = new System.Drawing.Size(75, 23);
			this.btn_Clear.TabIndex = 7;
			this.btn_Clear.Text = "开始清除";
			this.btn_Clear.UseVisualStyleBackColor = true;
			this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
			// 
			// tbClearExt
			// 
			this.tbClearExt.Location = new System.Drawing.Point(100, 126);
			this.tbClearExt.Name = "tbClearExt";
			this.tbClearExt.Size = new System.Drawing.Size(368, 21);
			this.tbClearExt.TabIndex = 4;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(32, 131);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(65, 12);
			this.label4.TabIndex = 3;
			this.label4.Text = "文件类型：";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.tb_Trojan);
			this.groupBox3.Location = new System.Drawing.Point(32, 17);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(458, 95);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "要清的马";
			// 
			// tb_Trojan
			// 
			this.tb_Trojan.Location = new System.Drawing.Point(22, 22);
			this.tb_Trojan.Multiline = true;
			this.tb_Trojan.Name = "tb_Trojan";
			this.tb_Trojan.Size = new System.Drawing.Size(414, 58);
			this.tb_Trojan.TabIndex = 1;
			// 
			// FeaturesCode
			// 
			this.FeaturesCode.Controls.Add(this.btn_AddRules);
			this.FeaturesCode.Controls.Add(this.lbRules);
			this.FeaturesCode.Location = new System.Drawing.Point(4, 21);
			this.FeaturesCode.Name = "FeaturesCode";
			this.FeaturesCode.Size = new System.Drawing.Size(522, 272);
			this.FeaturesCode.TabIndex = 4;
			this.FeaturesCode.Text = "特征码管理库";
			this.FeaturesCode.UseVisualStyleBackColor = true;
			// 
			// btn_AddRules
			// 
			this.btn_AddRules.Location = new System.Drawing.Point(28, 238);
			this.btn_AddRules.Name = "btn_AddRules";
			this.btn_AddRules.Size = new System.Drawing.Size(75, 23);
			this.btn_AddRules.TabIndex = 2;
			this.btn_AddRules.Text = "添加特征码";
			this.btn_AddRules.UseVisualStyleBackColor = true;
			this.btn_AddRules.Click += new System.EventHandler(this.btn_AddRules_Click);
			// 
			// lbRules
			// 
			this.lbRules.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbRules.FormattingEnabled = true;
			this.lbRules.ItemHeight = 12;
			this.lbRules.Location = new System.Drawing.Point(28, 12);
			this.lbRules.Name = "lbRules";
			this.lbRules.Size = new System.Drawing.Size(464, 220);
			this.lbRules.TabIndex = 0;
			// 
			// Result
			// 
			this.Result.Controls.Add(this.btn_ClearResult);
			this.Result.Controls.Add(this.btn_saveResult);
			this.Result.Controls.Add(this.rtbResult);
			this.Result.Location = new System.Drawing.Point(4, 21);
			this.Result.Name = "Result";
			this.Result.Size = new System.Drawing.Size(522, 272);
			this.Result.TabIndex = 3;
			this.Result.Text = "查找结果";
			this.Result.UseVisualStyleBackColor = true;
			// 
			// btn_ClearResult
			// 
			this.btn_ClearResult.Location = new System.Drawing.Point(118, 242);
			this.btn_ClearResult.Name = "btn_ClearResult";
			this.btn_ClearResult.Size = new System.Drawing.Size(90, 23);
			this.btn_ClearResult.TabIndex = 2;
			this.btn_ClearResult.Text = "清空查找结果";
			this.btn_ClearResult.UseVisualStyleBackColor = true;
			this.btn_ClearResult.Click += new System.EventHandler(this.btn_ClearResult_Click);
			// 
			// btn_saveResult
			// 
			this.btn_saveResult.Location = new System.Drawing.Point(9, 242);
			this.btn_saveResult.Name = "btn_saveResult";
			this.btn_saveResult.Size = new System.Drawing.Size(90, 23);
			this.btn_saveResult.TabIndex = 1;
			this.btn_saveResult.Text = "保存查找结果";
			this.btn_saveResult.UseVisualStyleBackColor = true;
			this.btn_saveResult.Click += new System.EventHandler(this.btn_saveResult_Click);
			// 
			// rtbResult
			// 
			this.rtbResult.Location = new System.Drawing.Point(9, 12);
			this.rtbResult.Name = "rtbResult";
			this.rtbResult.Size = new System.Drawing.Size(503, 219);
			this.rtbResult.TabIndex = 0;
			this.rtbResult.Text = "";
			// 
			// Help
			// 
			this.Help.Controls.Add(this.lbAbout);
			this.Help.Controls.Add(this.rtbUsageHelp);
			this.Help.Location = new System.Drawing.Point(4, 21);
			this.Help.Name = "Help";
			this.Help.Size = new System.Drawing.Size(522, 272);
			this.Help.TabIndex = 5;
			this.Help.Text = "使用帮助";
			this.Help.UseVisualStyleBackColor = true;
			// 
			// lbAbout
			// 
			this.lbAbout.Location = new System.Drawing.Point(303, 253);
			this.lbAbout.Name = "lbAbout";
			this.lbAbout.Size = new System.Drawing.Size(199, 20);
			this.lbAbout.TabIndex = 1;
			this.lbAbout.Text = "Sample Author 2009年10月20日\n";
			// 
			// rtbUsageHelp
			// 
			this.rtbUsageHelp.Location = new System.Drawing.Point(9, 12);
			this.rtbUsageHelp.Name = "rtbUsageHelp";
			this.rtbUsageHelp.ReadOnly = true;
			this.rtbUsageHelp.Size = new System.Drawing.Size(503, 234);
			this.rtbUsageHelp.TabIndex = 0;
			this.rtbUsageHelp.Text = "";
			// 
			// lbMsg
			// 
			this.lbMsg.Location = new System.Drawing.Point(7, 376);
			this.lbMsg.Name = "lbMsg";
			this.lbMsg.Size = new System.Drawing.Size(385, 12);
			this.lbMsg.TabIndex = 2;
			// 
			// lbBug
			// 
			this.lbBug.AutoSize = true;
			this.lbBug.Location = new System.Drawing.Point(289, 376);
			this.lbBug.Name = "lbBug";
			this.lbBug.Size = new System.Drawing.Size(227, 12);
			this.lbBug.TabIndex = 3;
			this.lbBug.Text = "Bug请发送：bugs@mail.example，谢谢。";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(527, 397);
			this.Controls.Add(this.lbBug);
			this.Controls.Add(this.lbMsg);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.pictureBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "网站木马辅助查找器";
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.FindTrojan.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.CustomizeFind.ResumeLayout(false);
			this.CustomizeFind.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ClearTrojan.ResumeLayout(false);
			this.ClearTrojan.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.FeaturesCode.ResumeLayout(false);
			this.Result.ResumeLayout(false);
			this.Help.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
