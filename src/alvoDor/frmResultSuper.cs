/*
 * Runs a find or replace of one string across the files in a folder, and optionally its
 * subfolders, and shows the progress on a form. _doProcessNow starts two worker threads over the
 * same tree. One only counts files, to size the progress bar. The other reads each file whose
 * extension is listed, guesses its encoding, and either reports a match or rewrites the file after
 * storing its original bytes in a backup ZIP. The workers reach the controls and the log writers
 * only through Invoke, while the counters and done flags are fields both threads share. Each
 * worker ends by calling ShowCompleted, which closes the logs and the archive and shows a summary
 * once both flags are set; closing the form during a run asks before aborting the threads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using alvoDor.Properties;

namespace alvoDor
{
    public class frmResultSuper : Form
    {
        /// <summary>
        /// Signatures for the calls the worker threads pass to Invoke, which runs them on the UI
        /// thread that owns the controls.
        /// </summary>
        private delegate void LogDelegate(string p_strFileName, int p_intResult);
        private delegate void PathDelegate(string p_strCurrentPath);
        private delegate void ProgressMaximumDelegate();
        private delegate void ProgressValueDelegate();
        private delegate void CompletedDelegate();

        private IContainer components;

        private Label lblPath;

        private Label lblOperate;

        private Label lblProgress;

        private Label lblCurrentPath;

        private TextBox txtCurrentPath;

        private TextBox txtPath;

        private TextBox txtOperate;

        private ProgressBar pgrProgress;

        private ImageList iltListView;

        private TextBox txtBackupZipFile;

        private Label lblBackupZipFile;

        private ContextMenuStrip cmsBackupZipFile;

        private ToolStripMenuItem tmiOpenZipFile;

        private ToolStripMenuItem tmiOpenZipFileFolder;

        private ToolStripMenuItem tmiCopyZipFileName;

        private ToolStripSeparator toolStripSeparator2;

        private TextBox txtLogsSuccessFile;

        private Label lblLogsSuccess;

        private TextBox txtLogsFailureFile;

        private Label lblLogsFailure;

        private ContextMenuStrip cmsLogsSuccessFile;

        private ToolStripMenuItem tmiCopyLogsSuccessFileName;

        private ToolStripSeparator toolStripSeparator3;

        private ToolStripMenuItem tmiOpenLogsSuccessFile;

        private ToolStripMenuItem tmiOpenLogsSuccessFileFolder;

        private ContextMenuStrip cmsLogsFailureFile;

        private ToolStripMenuItem tmiCopyLogsFailureFileName;

        private ToolStripSeparator toolStripSeparator4;

        private ToolStripMenuItem tmiOpenLogsFailureFile;

        private ToolStripMenuItem tmiOpenLogsFailureFileFolder;

        /// <summary>
        /// The caller's window; it is shown again when this form closes.
        /// </summary>
        private frmMain mainForm;

        /// <summary>
        /// Walks the tree only to count files; _doProcessNow creates both threads, and FormClosing
        /// checks IsAlive on each.
        /// </summary>
        private Thread countThread;

        private Thread processThread;

        private Stopwatch stopwatch = new Stopwatch();

        /// <summary>
        /// Reused for every backed-up file and reset before each one; only the processing thread
        /// uses it.
        /// </summary>
        private ICSharpCode.SharpZipLib.Checksum.Crc32 crc;

        /// <summary>
        /// Opened only when operate is 1 and isBackupZip is set; otherwise it stays null.
        /// </summary>
        private ICSharpCode.SharpZipLib.Zip.ZipOutputStream zipOutputStream;

        /// <summary>
        /// Each worker sets its own flag when it finishes; ShowCompleted acts only once both are
        /// true.
        /// </summary>
        private bool isCountDone;

        private bool isProcessDone;

        /// <summary>
        /// The counting thread adds every file in each readable folder, whatever its extension, so
        /// this total matches what processedFileCount counts.
        /// </summary>
        private int totalFileCount;

        /// <summary>
        /// Raised for every file the processing thread visits, whether or not its extension is
        /// listed.
        /// </summary>
        private int processedFileCount;

        /// <summary>
        /// Raised for every nonzero ReplaceInFile result and for every find hit.
        /// </summary>
        private int matchedFileCount;

        private int replacedFileCount;

        /// <summary>
        /// Counts both write errors (result 3) and matches refused by the 30-file limit (result 4).
        /// </summary>
        private int failedFileCount;

        private string backupZipFile = "";

        /// <summary>
        /// 1 takes the replace path with optional backup, 2 the find-only path.
        /// </summary>
        private int operate = 1;

        /// <summary>
        /// "0" opens a log with its default application; any other value uses Notepad.
        /// </summary>
        private string openWithDefaultApplication = "0";

        /// <summary>
        /// Only "1" creates the log writers and writes to them; any other value turns logging off.
        /// </summary>
        private string fileLogs = "1";

        /// <summary>
        /// Root folder of the run. The backup archive name is appended to it directly, and it is
        /// cut out of each file's full path to name that file's ZIP entry.
        /// </summary>
        private string path = "";

        /// <summary>
        /// Semicolon-separated extension patterns; _doProcessNow strips the asterisks and
        /// lowercases them.
        /// </summary>
        private string extList = "";

        private string find = "";

        private string replace = "";

        private bool isMatchCase = true;

        private bool isIncSubDir;

        private bool isBackupZip = true;

        /// <summary>
        /// When false, ReplaceInFile stops rewriting files after 30 have been replaced.
        /// </summary>
        private bool isAuthorize;

        /// <summary>
        /// Its _getChineseCharacterCount result decides between GBK and UTF-8 for files that have
        /// no byte order mark.
        /// </summary>
        private CyveZo.wfLibrary.wfCharTable500 charTable = new CyveZo.wfLibrary.wfCharTable500();

        /// <summary>
        /// Both writers are created in the constructor only when fileLogs is "1", and are closed in
        /// ShowCompleted or FormClosing.
        /// </summary>
        private StreamWriter successLogWriter;

        private StreamWriter failureLogWriter;

        // Protected Methods 

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls at fixed positions. Each of the three file-name boxes gets a context
        /// menu to copy the name, open the file, or show it in its folder. The form's Load, Resize,
        /// FormClosing and FormClosed events are also wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmResultSuper));
            this.txtLogsSuccessFile = new TextBox();
            this.lblLogsSuccess = new Label();
            this.txtBackupZipFile = new TextBox();
            this.cmsBackupZipFile = new ContextMenuStrip(this.components);
            this.tmiCopyZipFileName = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tmiOpenZipFile = new ToolStripMenuItem();
            this.tmiOpenZipFileFolder = new ToolStripMenuItem();
            this.lblBackupZipFile = new Label();
            this.pgrProgress = new ProgressBar();
            this.txtCurrentPath = new TextBox();
            this.txtPath = new TextBox();
            this.txtOperate = new TextBox();
            this.lblProgress = new Label();
            this.lblCurrentPath = new Label();
            this.lblPath = new Label();
            this.lblOperate = new Label();
            this.iltListView = new ImageList(this.components);
            this.txtLogsFailureFile = new TextBox();
            this.lblLogsFailure = new Label();
            this.cmsLogsSuccessFile = new ContextMenuStrip(this.components);
            this.tmiCopyLogsSuccessFileName = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tmiOpenLogsSuccessFile = new ToolStripMenuItem();
            this.tmiOpenLogsSuccessFileFolder = new ToolStripMenuItem();
            this.cmsLogsFailureFile = new ContextMenuStrip(this.components);
            this.tmiCopyLogsFailureFileName = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.tmiOpenLogsFailureFile = new ToolStripMenuItem();
            this.tmiOpenLogsFailureFileFolder = new ToolStripMenuItem();
            this.cmsBackupZipFile.SuspendLayout();
            this.cmsLogsSuccessFile.SuspendLayout();
            this.cmsLogsFailureFile.SuspendLayout();
            base.SuspendLayout();
            this.txtLogsSuccessFile.BackColor = Color.FromArgb(230, 230, 230);
            this.txtLogsSuccessFile.ContextMenuStrip = this.cmsLogsSuccessFile;
            this.txtLogsSuccessFile.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.txtLogsSuccessFile.Location = new Point(0x60, 220);
            this.txtLogsSuccessFile.Name = "txtLogsSuccessFile";
            this.txtLogsSuccessFile.ReadOnly = true;
            this.txtLogsSuccessFile.Size = new Size(500, 0x17);
            this.txtLogsSuccessFile.TabIndex = 11;
            this.lblLogsSuccess.AutoSize = true;
            this.lblLogsSuccess.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblLogsSuccess.Location = new Point(0x11, 0xde);
            this.lblLogsSuccess.Name = "lblLogsSuccess";
            this.lblLogsSuccess.Size = new Size(0x4d, 14);
            this.lblLogsSuccess.TabIndex = 10;
            this.lblLogsSuccess.Text = "成功日志：";
            this.txtBackupZipFile.BackColor = Color.FromArgb(230, 230, 230);
            this.txtBackupZipFile.ContextMenuStrip = this.cmsBackupZipFile;
            this.txtBackupZipFile.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.txtBackupZipFile.Location = new Point(0x60, 180);
            this.txtBackupZipFile.Name = "txtBackupZipFile";
            this.txtBackupZipFile.ReadOnly = true;
            this.txtBackupZipFile.Size = new Size(500, 0x17);
            this.txtBackupZipFile.TabIndex = 9;
            this.cmsBackupZipFile.Items.AddRange(new ToolStripItem[] { this.tmiCopyZipFileName, this.toolStripSeparator2, this.tmiOpenZipFile, this.tmiOpenZipFileFolder });
            this.cmsBackupZipFile.Name = "cmsBackupZipFile";
            this.cmsBackupZipFile.Size = new Size(0xd0, 0x4c);
            this.tmiCopyZipFileName.Image = Resources.Copy;
            this.tmiCopyZipFileName.ImageTransparentColor = Color.Black;
            this.tmiCopyZipFileName.Name = "tmiCopyZipFileName";
            this.tmiCopyZipFileName.Size = new Size(0xcf, 0x16);
            this.tmiCopyZipFileName.Text = "复制(&C)";
            this.tmiCopyZipFileName.Click += new EventHandler(this.tmiCopyZipFileName_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(0xcc, 6);
            this.tmiOpenZipFile.Image = Resources.filetype_zip;
            this.tmiOpenZipFile.ImageTransparentColor = Color.Black;
            this.tmiOpenZipFile.Name = "tmiOpenZipFile";
            this.tmiOpenZipFile.Size = new Size(0xcf, 0x16);
            this.tmiOpenZipFile.Text = "打开ZIP文件(&F)";
            this.tmiOpenZipFile.Click += new EventHandler(this.tmiOpenZipFile_Click);
            this.tmiOpenZipFileFolder.Image = Resources.OpenFolder;
            this.tmiOpenZipFileFolder.ImageTransparentColor = Color.Black;
            this.tmiOpenZipFileFolder.Name = "tmiOpenZipFileFolder";
            this.tmiOpenZipFileFolder.Size = new Size(0xcf, 0x16);
            this.tmiOpenZipFileFolder.Text = "打开ZIP文件所在目录(&D)";
            this.tmiOpenZipFileFolder.Click += new EventHandler(this.tmiOpenZipFileFolder_Click);
            this.lblBackupZipFile.AutoSize = true;
            this.lblBackupZipFile.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblBackupZipFile.Location = new Point(0x11, 0xb6);
            this.lblBackupZipFile.Name = "lblBackupZipFile";
            this.lblBackupZipFile.Size = new Size(0x4d, 14);
            this.lblBackupZipFile.TabIndex = 8;
            this.lblBackupZipFile.Text = "备份 ZIP：";
            this.pgrProgress.Location = new Point(0x60, 0x8d);
            this.pgrProgress.Name = "pgrProgress";
            this.pgrProgress.Size = new Size(500, 0x11);
            this.pgrProgress.Step = 1;
            this.pgrProgress.Style = ProgressBarStyle.Continuous;
            this.pgrProgress.TabIndex = 7;
            this.pgrProgress.Value = 50;
            this.txtCurrentPath.BackColor = Color.FromArgb(230, 230, 230);
            this.txtCurrentPath.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.txtCurrentPath.Location = new Point(0x60, 100);
            this.txtCurrentPath.Name = "txtCurrentPath";
            this.txtCurrentPath.ReadOnly = true;
            this.txtCurrentPath.Size = new Size(500, 0x17);
            this.txtCurrentPath.TabIndex = 6;
            this.txtPath.BackColor = Color.FromArgb(230, 230, 230);
            this.txtPath.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.txtPath.Location = new Point(0x60, 60);
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new Size(500, 0x17);
            this.txtPath.TabIndex = 5;
            this.txtOperate.BackColor = Color.FromArgb(230, 230, 230);
            this.txtOperate.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.txtOperate.Location = new Point(0x60, 20);
            this.txtOperate.Name = "txtOperate";
            this.txtOperate.ReadOnly = true;
            this.txtOperate.Size = new Size(500, 0x17);
            this.txtOperate.TabIndex = 4;
            this.lblProgress.AutoSize = true;
            this.lblProgress.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblProgress.Location = new Point(0x11, 0x8e);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new Size(0x4d, 14);
            this.lblProgress.TabIndex = 3;
            this.lblProgress.Text = "处理进度：";
            this.lblCurrentPath.AutoSize = true;
            this.lblCurrentPath.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblCurrentPath.Location = new Point(0x11, 0x66);
            this.lblCurrentPath.Name = "lblCurrentPath";
            this.lblCurrentPath.Size = new Size(0x4d, 14);
            this.lblCurrentPath.TabIndex = 2;
            this.lblCurrentPath.Text = "当前目录：";
            this.lblPath.AutoSize = true;
            this.lblPath.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblPath.Location = new Point(0x11, 0x3e);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new Size(0x4d, 14);
            this.lblPath.TabIndex = 1;
            this.lblPath.Text = "文件路径：";
            this.lblOperate.AutoSize = true;
            this.lblOperate.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblOperate.Location = new Point(0x11, 0x16);
            this.lblOperate.Name = "lblOperate";
            this.lblOperate.Size = new Size(0x4d, 14);
            this.lblOperate.TabIndex = 0;
            this.lblOperate.Text = "当前操作：";
            this.iltListView.ImageStream = (ImageListStreamer)resources.GetObject("iltListView.ImageStream");
            this.iltListView.TransparentColor = Color.Transparent;
            this.iltListView.Images.SetKeyName(0, "Ok.ico");
            this.iltListView.Images.SetKeyName(1, "Cancel.ico");
            this.txtLogsFailureFile.BackColor = Color.FromArgb(230, 230, 230);
            this.txtLogsFailureFile.ContextMenuStrip = this.cmsLogsFailureFile;
            this.txtLogsFailureFile.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.txtLogsFailureFile.Location = new Point(0x60, 260);
            this.txtLogsFailureFile.Name = "txtLogsFailureFile";
            this.txtLogsFailureFile.ReadOnly = true;
            this.txtLogsFailureFile.Size = new Size(500, 0x17);
            this.txtLogsFailureFile.TabIndex = 13;
            this.lblLogsFailure.AutoSize = true;
            this.lblLogsFailure.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblLogsFailure.Location = new Point(0x11, 0x106);
            this.lblLogsFailure.Name = "lblLogsFailure";
            this.lblLogsFailure.Size = new Size(0x4d, 14);
            this.lblLogsFailure.TabIndex = 12;
            this.lblLogsFailure.Text = "失败日志：";
            this.cmsLogsSuccessFile.Items.AddRange(new ToolStripItem[] { this.tmiCopyLogsSuccessFileName, this.toolStripSeparator3, this.tmiOpenLogsSuccessFile, this.tmiOpenLogsSuccessFileFolder });
            this.cmsLogsSuccessFile.Name = "cmsBackupZipFile";
            this.cmsLogsSuccessFile.Size = new Size(0xd6, 0x4c);
            this.tmiCopyLogsSuccessFileName.Image = Resources.Copy;
            this.tmiCopyLogsSuccessFileName.ImageTransparentColor = Color.Black;
            this.tmiCopyLogsSuccessFileName.Name = "tmiCopyLogsSuccessFileName";
            this.tmiCopyLogsSuccessFileName.Size = new Size(0xd5, 0x16);
            this.tmiCopyLogsSuccessFileName.Text = "复制文件路劲(&C)";
            this.tmiCopyLogsSuccessFileName.Click += new EventHandler(this.tmiCopyLogsSuccessFileName_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(210, 6);
            this.tmiOpenLogsSuccessFile.Image = Resources.OpenFile;
            this.tmiOpenLogsSuccessFile.ImageTransparentColor = Color.Black;
            this.tmiOpenLogsSuccessFile.Name = "tmiOpenLogsSuccessFile";
            this.tmiOpenLogsSuccessFile.Size = new Size(0xd5, 0x16);
            this.tmiOpenLogsSuccessFile.Text = "打开日志文件(&F)";
            this.tmiOpenLogsSuccessFile.Click += new EventHandler(this.tmiOpenLogsSuccessFile_Click);
            this.tmiOpenLogsSuccessFileFolder.Image = Resources.OpenFolder;
            this.tmiOpenLogsSuccessFileFolder.ImageTransparentColor = Color.Black;
            this.tmiOpenLogsSuccessFileFolder.Name = "tmiOpenLogsSuccessFileFolder";
            this.tmiOpenLogsSuccessFileFolder.Size = new Size(0xd5, 0x16);
            this.tmiOpenLogsSuccessFileFolder.Text = "打开日志文件所在目录(&D)";
            this.tmiOpenLogsSuccessFileFolder.Click += new EventHandler(this.tmiOpenLogsSuccessFileFolder_Click);
            this.cmsLogsFailureFile.Items.AddRange(new ToolStripItem[] { this.tmiCopyLogsFailureFileName, this.toolStripSeparator4, this.tmiOpenLogsFailureFile, this.tmiOpenLogsFailureFileFolder });
            this.cmsLogsFailureFile.Name = "cmsBackupZipFile";
            this.cmsLogsFailureFile.Size = new Size(0xd6, 0x62);
            this.tmiCopyLogsFailureFileName.Image = Resources.Copy;
            this.tmiCopyLogsFailureFileName.ImageTransparentColor = Color.Black;
            this.tmiCopyLogsFailureFileName.Name = "tmiCopyLogsFailureFileName";
            this.tmiCopyLogsFailureFileName.Size = new Size(0xd5, 0x16);
            this.tmiCopyLogsFailureFileName.Text = "复制文件路劲(&C)";
            this.tmiCopyLogsFailureFileName.Click += new EventHandler(this.tmiCopyLogsFailureFileName_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(210, 6);
            this.tmiOpenLogsFailureFile.Image = Resources.OpenFile;
            this.tmiOpenLogsFailureFile.ImageTransparentColor = Color.Black;
            this.tmiOpenLogsFailureFile.Name = "tmiOpenLogsFailureFile";
            this.tmiOpenLogsFailureFile.Size = new Size(0xd5, 0x16);
            this.tmiOpenLogsFailureFile.Text = "打开日志文件(&F)";
            this.tmiOpenLogsFailureFile.Click += new EventHandler(this.tmiOpenLogsFailureFile_Click);
            this.tmiOpenLogsFailureFileFolder.Image = Resources.OpenFolder;
            this.tmiOpenLogsFailureFileFolder.ImageTransparentColor = Color.Black;
            this.tmiOpenLogsFailureFileFolder.Name = "tmiOpenLogsFailureFileFolder";
            this.tmiOpenLogsFailureFileFolder.Size = new Size(0xd5, 0x16);
            this.tmiOpenLogsFailureFileFolder.Text = "打开日志文件所在目录(&D)";
            this.tmiOpenLogsFailureFileFolder.Click += new EventHandler(this.tmiOpenLogsFailureFileFolder_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x265, 0x12d);
            base.Controls.Add(this.txtLogsFailureFile);
            base.Controls.Add(this.lblLogsFailure);
            base.Controls.Add(this.txtLogsSuccessFile);
            base.Controls.Add(this.lblLogsSuccess);
            base.Controls.Add(this.lblOperate);
            base.Controls.Add(this.lblPath);
            base.Controls.Add(this.txtBackupZipFile);
            base.Controls.Add(this.lblCurrentPath);
            base.Controls.Add(this.lblBackupZipFile);
            base.Controls.Add(this.txtOperate);
            base.Controls.Add(this.pgrProgress);
            base.Controls.Add(this.lblProgress);
            base.Controls.Add(this.txtCurrentPath);
            base.Controls.Add(this.txtPath);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "frmResultSuper";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmResult";
            base.Load += new EventHandler(this.frmResultSuper_Load);
            base.FormClosed += new FormClosedEventHandler(this.frmResultSuper_FormClosed);
            base.FormClosing += new FormClosingEventHandler(this.frmResultSuper_FormClosing);
            base.Resize += new EventHandler(this.frmResultSuper_Resize);
            this.cmsBackupZipFile.ResumeLayout(false);
            this.cmsLogsSuccessFile.ResumeLayout(false);
            this.cmsLogsFailureFile.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        // Constructors 

        public frmResultSuper(frmMain p_frmMain, bool p_IsAuthorize, string p_strOpenWithDefaultApplication, string p_strFileLogs, int p_intOperate, string p_strPath, string p_strExtList, string p_strFind, string p_strReplace, bool p_IsMatchCase, bool p_IsIncSubDir, bool p_IsBackupZip)
        {
            // Stores the run settings and creates the log files and the backup archive before any
            // work starts, so their names show while the run goes on. No folder is scanned here.
            this.InitializeComponent();
            // Mono gives every TextBox its own edit menu, which would hide these boxes' menus.
            foreach (TextBox txtBox in new TextBox[] { this.txtBackupZipFile, this.txtLogsSuccessFile, this.txtLogsFailureFile }) txtBox.ContextMenu = null;
            this.mainForm = p_frmMain;
            this.isAuthorize = p_IsAuthorize;
            this.openWithDefaultApplication = p_strOpenWithDefaultApplication;
            this.fileLogs = p_strFileLogs;
            this.operate = p_intOperate;
            this.path = p_strPath;
            this.extList = p_strExtList;
            this.find = p_strFind;
            this.replace = p_strReplace;
            this.isMatchCase = p_IsMatchCase;
            this.isIncSubDir = p_IsIncSubDir;
            this.isBackupZip = p_IsBackupZip;
            CyveZo.wfLibrary.wfString clsString = new CyveZo.wfLibrary.wfString();
            if (this.fileLogs == "1")
            {
                // Both log names share one prefix of the start time and a random suffix under the
                // logs folder, and end in "_成功.txt" and "_失败.txt". The writers exist only when
                // fileLogs is "1".
                string logPrefix = Path.Combine(Application.StartupPath, "logs", DateTime.Now.ToString("yyyy_MM_dd_HHmmss") + "_" + clsString.GetRandomString(8));
                string logsSuccessFile = logPrefix + "_成功.txt";
                string logsFailureFile = logPrefix + "_失败.txt";
                this.txtLogsSuccessFile.Text = logsSuccessFile;
                this.txtLogsFailureFile.Text = logsFailureFile;
                this.successLogWriter = new StreamWriter(logsSuccessFile, true, Encoding.UTF8);
                this.failureLogWriter = new StreamWriter(logsFailureFile, true, Encoding.UTF8);
            }
            // A backup archive is made only for a replace; the find path never writes to files.
            if ((this.operate == 1) && this.isBackupZip)
            {
                // The archive goes into the root folder itself, named from the start time and
                // eight lowercase random characters. The loop draws a new name until no file of
                // that name exists.
                this.backupZipFile = this.path + "alvoDor_Backup_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_" + clsString.GetRandomString(8).ToLower() + ".zip";
                while (File.Exists(this.backupZipFile))
                {
                    this.backupZipFile = this.path + "alvoDor_Backup_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_" + clsString.GetRandomString(8).ToLower() + ".zip";
                }
                this.txtBackupZipFile.Text = this.backupZipFile;
                this.crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();
                this.zipOutputStream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(this.backupZipFile));
                // Compression level 6, on SharpZipLib's scale of 0 to 9, applies to the whole
                // archive.
                this.zipOutputStream.SetLevel(6);
            }
        }

        // Event handlers 

        private void frmResultSuper_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The caller's window comes back before this form is disposed.
            this.mainForm.Show();
            base.Dispose();
        }

        private void frmResultSuper_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing while either worker is alive asks first. Yes aborts the live threads and
            // closes the logs and the archive so their contents are written out; No cancels the
            // close. Once both threads have ended, the form closes without a question.
            string message = "";
            if (this.operate == 1)
            {
                message = "替换任务正在运行，是否终止任务，并关闭窗口？";
            }
            else
            {
                message = "查找任务正在运行，是否终止任务，并关闭窗口？";
            }
            if (this.countThread.IsAlive || this.processThread.IsAlive)
            {
                if (MessageBox.Show(message, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    if (this.countThread.IsAlive)
                    {
                        this.countThread.Abort();
                    }
                    if (this.processThread.IsAlive)
                    {
                        this.processThread.Abort();
                    }
                    if (this.fileLogs == "1")
                    {
                        try
                        {
                            this.successLogWriter.Flush();
                            this.successLogWriter.Close();
                            this.successLogWriter.Dispose();
                        }
                        catch
                        {
                        }
                        try
                        {
                            this.failureLogWriter.Flush();
                            this.failureLogWriter.Close();
                            this.failureLogWriter.Dispose();
                        }
                        catch
                        {
                        }
                    }
                    // Each close has its own empty catch, so one failure does not stop the next.
                    // When no archive was opened the field is null, and the catch takes that error
                    // as well.
                    try
                    {
                        this.zipOutputStream.Finish();
                        this.zipOutputStream.Close();
                        this.zipOutputStream.Dispose();
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // Cancelling leaves both threads running and the form open.
                    e.Cancel = true;
                }
            }
        }

        private void frmResultSuper_Load(object sender, EventArgs e)
        {
            // Runs the resize logic once so the widths fit the form's first size.
            this.frmResultSuper_Resize(sender, e);
        }

        private void frmResultSuper_Resize(object sender, EventArgs e)
        {
            // The text boxes and the progress bar keep a fixed 135-pixel margin from the form
            // width.
            this.txtOperate.Width = base.Width - 135;
            this.txtPath.Width = base.Width - 135;
            this.txtCurrentPath.Width = base.Width - 135;
            this.pgrProgress.Width = base.Width - 135;
            this.txtBackupZipFile.Width = base.Width - 135;
            this.txtLogsSuccessFile.Width = base.Width - 135;
            this.txtLogsFailureFile.Width = base.Width - 135;
        }

        private void tmiCopyLogsFailureFileName_Click(object sender, EventArgs e)
        {
            // With copy set to true, the text stays on the clipboard after the program exits;
            // placing it is tried once, with a 1 ms retry delay.
            Clipboard.SetDataObject(this.txtLogsFailureFile.Text, true, 1, 1);
        }

        private void tmiCopyLogsSuccessFileName_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(this.txtLogsSuccessFile.Text, true, 1, 1);
        }

        private void tmiCopyZipFileName_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(this.txtBackupZipFile.Text, true, 1, 1);
        }

        private void tmiOpenLogsFailureFile_Click(object sender, EventArgs e)
        {
            // Nothing happens if the file does not exist, as when logging is off and the box is
            // empty.
            string fileName = this.txtLogsFailureFile.Text;
            if (File.Exists(fileName))
            {
                if (this.openWithDefaultApplication == "0")
                {
                    Process.Start(fileName, "");
                }
                else
                {
                    Process.Start("notepad.exe", fileName);
                }
            }
        }

        private void tmiOpenLogsFailureFileFolder_Click(object sender, EventArgs e)
        {
            string fileName = this.txtLogsFailureFile.Text;
            if (File.Exists(fileName))
            {
                // Explorer's /select, switch opens the folder with the file highlighted.
                Process.Start("explorer.exe", "/select," + fileName);
            }
        }

        private void tmiOpenLogsSuccessFile_Click(object sender, EventArgs e)
        {
            string fileName = this.txtLogsSuccessFile.Text;
            if (File.Exists(fileName))
            {
                if (this.openWithDefaultApplication == "0")
                {
                    Process.Start(fileName, "");
                }
                else
                {
                    Process.Start("notepad.exe", fileName);
                }
            }
        }

        private void tmiOpenLogsSuccessFileFolder_Click(object sender, EventArgs e)
        {
            string fileName = this.txtLogsSuccessFile.Text;
            if (File.Exists(fileName))
            {
                Process.Start("explorer.exe", "/select," + fileName);
            }
        }

        private void tmiOpenZipFile_Click(object sender, EventArgs e)
        {
            // ShowCompleted clears this box when it deletes an empty archive, so both ZIP menu
            // items then do nothing.
            string fileName = this.txtBackupZipFile.Text;
            if (File.Exists(fileName))
            {
                Process.Start(fileName, "");
            }
        }

        private void tmiOpenZipFileFolder_Click(object sender, EventArgs e)
        {
            string fileName = this.txtBackupZipFile.Text;
            if (File.Exists(fileName))
            {
                Process.Start("explorer.exe", "/select," + fileName);
            }
        }

        // Methods 

        public void _doProcessNow()
        {
            // Fills the summary boxes, resets the counters and the progress bar, then starts both
            // workers. It returns at once, and the work goes on in the background.
            string operateText = "";
            if (this.operate == 1)
            {
                operateText = "文件：[" + this.extList + "]，替换内容：[" + this.find + "] ==> [" + this.replace + "]";
            }
            else
            {
                operateText = "文件：[" + this.extList + "]，查找内容：[" + this.find + "]";
            }
            if (this.isMatchCase)
            {
                operateText = operateText + "，区分大小写";
            }
            this.txtOperate.Text = operateText;
            this.txtPath.Text = this.path;
            this.txtCurrentPath.Text = "";
            // The designer's value of 50 is reset here; a maximum of 100 holds until the counting
            // thread reports a count.
            this.pgrProgress.Maximum = 100;
            this.pgrProgress.Value = 0;
            // Example: "*.txt;*.PHP" becomes ".txt;.php", which ProcessDirectory splits on ';' and
            // compares with each file's lowercased extension.
            this.extList = this.extList.Replace("*", "").ToLower();
            // Every counter and flag is reset before either thread starts, because both threads
            // read and change them at the same time.
            this.isCountDone = false;
            this.isProcessDone = false;
            this.totalFileCount = 0;
            this.processedFileCount = 0;
            this.matchedFileCount = 0;
            this.replacedFileCount = 0;
            this.failedFileCount = 0;
            this.stopwatch.Reset();
            this.countThread = new Thread(new ThreadStart(this.CountThreadStart));
            this.countThread.Start();
            this.processThread = new Thread(new ThreadStart(this.ProcessThreadStart));
            this.processThread.Start();
            // The stopwatch starts after both threads are launched and stops in ShowCompleted.
            this.stopwatch.Start();
        }

        private void CountThreadStart()
        {
            this.CountFiles(this.path, this.isIncSubDir);
        }

        private void ProcessThreadStart()
        {
            this.ProcessFiles(this.operate, this.path, this.extList, this.find, this.replace, this.isMatchCase, this.isIncSubDir);
        }

        private Encoding DetectEncoding(string p_strFileName)
        {
            // GBK is the fallback. An exception at any point returns whichever encoding had been
            // chosen by then.
            Encoding encoding = Encoding.GetEncoding("GBK");
            try
            {
                bool hasBom = false;
                FileStream input = new FileStream(p_strFileName, FileMode.Open, FileAccess.Read);
                BinaryReader reader = new BinaryReader(input, Encoding.ASCII);
                byte[] buffer = reader.ReadBytes(4);
                // A file of one to three bytes is tested only against the marks it can hold.
                if ((buffer != null) && (buffer.Length > 0))
                {
                    // The four-byte UTF-32 tests come first because the little-endian UTF-32 mark,
                    // FF FE 00 00, begins with the UTF-16 mark FF FE and would otherwise be taken
                    // for UTF-16.
                    if ((buffer.Length == 4) && (buffer[0] == 0) && (buffer[1] == 0) && (buffer[2] == 0xfe) && (buffer[3] == 0xff))
                    {
                        encoding = new UTF32Encoding(true, true);
                        hasBom = true;
                    }
                    else if ((buffer.Length == 4) && (buffer[0] == 0xff) && (buffer[1] == 0xfe) && (buffer[2] == 0) && (buffer[3] == 0))
                    {
                        encoding = new UTF32Encoding(false, true);
                        hasBom = true;
                    }
                    else if ((buffer.Length >= 3) && ((buffer[0] == 0xef) && (buffer[1] == 0xbb)) && (buffer[2] == 0xbf))
                    {
                        encoding = new UTF8Encoding(true);
                        hasBom = true;
                    }
                    else if ((buffer.Length >= 3) && ((buffer[0] == 0x2b) && (buffer[1] == 0x2f)) && (buffer[2] == 0x76))
                    {
                        encoding = new UTF7Encoding();
                        hasBom = true;
                    }
                    else if ((buffer.Length >= 2) && (buffer[0] == 0xfe) && (buffer[1] == 0xff))
                    {
                        encoding = new UnicodeEncoding(true, true);
                        hasBom = true;
                    }
                    else if ((buffer.Length >= 2) && (buffer[0] == 0xff) && (buffer[1] == 0xfe))
                    {
                        encoding = new UnicodeEncoding(false, true);
                        hasBom = true;
                    }
                }
                // The byte stream is closed before the text readers open the file again.
                reader.Close();
                input.Close();
                input.Dispose();
                if (!hasBom)
                {
                    // With no mark, the whole file is decoded twice, once as GBK and once as
                    // UTF-8, and the reading with the higher charTable count wins.
                    int gbkCount = 0;
                    int utf8Count = 0;
                    StreamReader textReader = new StreamReader(p_strFileName, Encoding.GetEncoding("GBK"));
                    string gbkText = textReader.ReadToEnd();
                    gbkCount = this.charTable._getChineseCharacterCount(gbkText);
                    textReader.Close();
                    textReader.Dispose();
                    encoding = new UTF8Encoding(false);
                    textReader = new StreamReader(p_strFileName, encoding);
                    string utf8Text = textReader.ReadToEnd();
                    utf8Count = this.charTable._getChineseCharacterCount(utf8Text);
                    textReader.Close();
                    textReader.Dispose();
                    // Example: a count of 12 under GBK and 4 under UTF-8 picks GBK.
                    if (gbkCount > utf8Count)
                    {
                        encoding = Encoding.GetEncoding("GBK");
                    }
                    if (gbkCount < utf8Count)
                    {
                        encoding = new UTF8Encoding(false);
                    }
                    if (gbkCount == utf8Count)
                    {
                        // A tie at zero picks GBK. A nonzero tie picks UTF-8 for .PHP and .TPL and
                        // GBK for .TXT; any other extension keeps the UTF-8 chosen above.
                        if ((gbkCount == 0) && (utf8Count == 0))
                        {
                            encoding = Encoding.GetEncoding("GBK");
                        }
                        else
                        {
                            string extension = Path.GetExtension(p_strFileName).ToUpper();
                            if ((extension == ".PHP") || (extension == ".TPL"))
                            {
                                encoding = new UTF8Encoding(false);
                            }
                            if (extension == ".TXT")
                            {
                                encoding = Encoding.GetEncoding("GBK");
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return encoding;
        }

        private string ReplaceIgnoreCase(string p_strText, string p_strFind, string p_strReplace)
        {
            // Copies the text between case-insensitive matches and puts the replacement in place
            // of each match. Example: "aXbxc" with find "x" and replace "-" matches at 1 and 3,
            // appends "a", "-", "b", "-", then the tail "c", giving "a-b-c".
            StringBuilder builder = new StringBuilder();
            int start = 0;
            int index = 0;
            int length = p_strFind.Length;
            while ((index = p_strText.IndexOf(p_strFind, start, StringComparison.OrdinalIgnoreCase)) != -1)
            {
                builder.Append(p_strText.Substring(start, index - start));
                builder.Append(p_strReplace);
                // The search resumes after the match, so the inserted text is never searched again
                // and overlapping matches are not found.
                start = index + length;
            }
            builder.Append(p_strText.Substring(start, p_strText.Length - start));
            return builder.ToString();
        }

        private bool ContainsExtension(string[] p_strExtensions, string p_strExtension)
        {
            // The comparison is exact and case-sensitive; callers lowercase both sides before
            // calling.
            bool found = false;
            int index = 0;
            while (index < p_strExtensions.Length)
            {
                if (p_strExtensions[index] == p_strExtension)
                {
                    found = true;
                    break;
                }
                index++;
            }
            return found;
        }

        private void WriteLog(string p_strFileName, int p_intResult)
        {
            // Runs on the UI thread through Invoke from the processing thread. Result 2 goes to
            // the success log, and 3 and 4 go to the failure log. The fileLogs checks keep these
            // calls away from writers that were never created.
            if (p_intResult == 2)
            {
                if (this.fileLogs == "1")
                {
                    this.successLogWriter.WriteLine(p_strFileName);
                }
            }
            else if (p_intResult == 3)
            {
                if (this.fileLogs == "1")
                {
                    this.failureLogWriter.WriteLine(p_strFileName);
                }
            }
            else if ((p_intResult == 4) && (this.fileLogs == "1"))
            {
                this.failureLogWriter.WriteLine(p_strFileName);
            }
        }

        private void ShowCurrentPath(string p_strCurrentPath)
        {
            // Shows the folder that ProcessDirectory is about to scan.
            this.txtCurrentPath.Text = p_strCurrentPath;
        }

        private void UpdateProgressMaximum()
        {
            // Example: with 5 files counted and the bar at 0, the maximum drops from 100 to 5. The
            // maximum is set only to a count above the current value.
            if (this.totalFileCount > this.pgrProgress.Value)
            {
                this.pgrProgress.Maximum = this.totalFileCount;
            }
        }

        private void UpdateProgressValue()
        {
            // If processing gets ahead of counting, values above the current maximum are skipped
            // until the maximum catches up; ShowCompleted fills the bar at the end.
            if (this.processedFileCount <= this.pgrProgress.Maximum)
            {
                this.pgrProgress.Value = this.processedFileCount;
            }
        }

        /// <summary>
        /// Both worker threads call this when they finish. Only the first call that finds both flags
        /// set closes the logs and the ZIP and shows the summary; it clears one flag, because both
        /// threads may set their flags before either call runs.
        /// </summary>
        private void ShowCompleted()
        {
            if (this.isCountDone && this.isProcessDone)
            {
                this.isProcessDone = false;
                this.stopwatch.Stop();
                // The current-path box ends on the root folder, and the bar is filled whatever
                // count was reached.
                this.txtCurrentPath.Text = this.txtPath.Text;
                this.pgrProgress.Value = this.pgrProgress.Maximum;
                // Example: 1234 ms gives 1.234, shown as "1.23".
                string seconds = $"{Convert.ToDecimal(this.stopwatch.ElapsedMilliseconds) / 1000.00m:f2}";
                if (this.fileLogs == "1")
                {
                    try
                    {
                        this.successLogWriter.Flush();
                        this.successLogWriter.Close();
                        this.successLogWriter.Dispose();
                    }
                    catch
                    {
                    }
                    try
                    {
                        this.failureLogWriter.Flush();
                        this.failureLogWriter.Close();
                        this.failureLogWriter.Dispose();
                    }
                    catch
                    {
                    }
                }
                if (((this.operate == 1) && this.isBackupZip) && (this.zipOutputStream != null))
                {
                    try
                    {
                        this.zipOutputStream.Finish();
                        this.zipOutputStream.Close();
                        this.zipOutputStream.Dispose();
                        FileInfo info = new FileInfo(this.backupZipFile);
                        // A ZIP with no entries is only its 22-byte end-of-central-directory
                        // record, so an archive that backed up nothing is deleted and its name
                        // cleared from the box.
                        if (info.Length == 22)
                        {
                            File.Delete(this.backupZipFile);
                            this.txtBackupZipFile.Text = "";
                        }
                    }
                    catch
                    {
                    }
                }
                // The replace summary adds the replaced and failed counts; the find summary shows
                // only the searched and matched counts.
                if (this.operate == 1)
                {
                    MessageBox.Show("替换操作已完成，\r\n总共搜索文件" + this.totalFileCount.ToString() + "个，\r\n找到匹配文件" + this.matchedFileCount.ToString() + "个，\r\n成功替换文件" + this.replacedFileCount.ToString() + "个，\r\n替换失败文件" + this.failedFileCount.ToString() + "个，\r\n耗时" + seconds + "秒。", "提示-替换操作已完成", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (this.operate == 2)
                {
                    MessageBox.Show("查找操作已完成，\r\n总共搜索文件" + this.totalFileCount.ToString() + "个，\r\n找到匹配文件" + this.matchedFileCount.ToString() + "个，\r\n耗时" + seconds + "秒。", "提示-查找操作已完成", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private bool FindInFile(string p_strFileName, string p_strFind, bool p_IsMatchCase)
        {
            // Reads the whole file in the guessed encoding and reports whether find occurs,
            // compared ordinally with or without case. Any error returns false.
            bool found = false;
            StreamReader reader = null;
            try
            {
                Encoding encoding = this.DetectEncoding(p_strFileName);
                reader = new StreamReader(p_strFileName, encoding);
                string text = reader.ReadToEnd();
                if (p_IsMatchCase)
                {
                    if (text.IndexOf(p_strFind, StringComparison.Ordinal) != -1)
                    {
                        found = true;
                    }
                }
                else if (text.IndexOf(p_strFind, StringComparison.OrdinalIgnoreCase) != -1)
                {
                    found = true;
                }
                reader.Close();
                reader.Dispose();
            }
            catch
            {
                // A read error leaves no reader open.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return found;
        }

        private int ReplaceInFile(string p_strFileName, int p_intOperate, string p_strFind, string p_strReplace, bool p_IsMatchCase)
        {
            // Result codes: 0 no match, 1 a match not yet handled, 2 rewritten, 3 error, 4 a match
            // held back by the limit. ProcessDirectory counts every nonzero code as a match.
            int result = 0;
            StreamReader reader = null;
            StreamWriter writer = null;
            // The original bytes, put back if the new content can't be written.
            byte[] original = null;
            try
            {
                Encoding encoding = this.DetectEncoding(p_strFileName);
                reader = new StreamReader(p_strFileName, encoding);
                string text = reader.ReadToEnd();
                if (p_IsMatchCase)
                {
                    if (text.IndexOf(p_strFind, StringComparison.Ordinal) != -1)
                    {
                        result = 1;
                    }
                }
                else if (text.IndexOf(p_strFind, StringComparison.OrdinalIgnoreCase) != -1)
                {
                    result = 1;
                }
                reader.Close();
                reader.Dispose();
                if (result == 1)
                {
                    // Without authorization, once 30 files have been replaced every further match
                    // returns 4 and the file is left alone. replacedFileCount is raised only in
                    // ProcessDirectory, after a 2 comes back.
                    if (!this.isAuthorize && (this.replacedFileCount >= 30))
                    {
                        result = 4;
                    }
                    else
                    {
                        // Clearing attributes such as read-only lets the delete and the rewrite go
                        // through.
                        File.SetAttributes(p_strFileName, FileAttributes.Normal);
                        // The original bytes go into the archive before the file is deleted. If
                        // the backup throws, the file is left untouched and the result is 3. The
                        // same bytes are put back if the write after the delete fails.
                        byte[] buffer = File.ReadAllBytes(p_strFileName);
                        if (this.isBackupZip)
                        {
                            FileInfo fileInfo = new FileInfo(p_strFileName);
                            // Example: with path C:\site\, the file C:\site\a\b.php is stored as
                            // a\b.php. Replace removes every occurrence of path in the full name.
                            string name = fileInfo.FullName.Replace(this.path, "");
                            ICSharpCode.SharpZipLib.Zip.ZipEntry entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(name) {
                                DateTime = DateTime.Now,
                                Size = buffer.Length
                            };
                            // The entry's size and CRC are set from the whole buffer before its
                            // data is written.
                            this.crc.Reset();
                            this.crc.Update(buffer);
                            entry.Crc = this.crc.Value;
                            this.zipOutputStream.PutNextEntry(entry);
                            this.zipOutputStream.Write(buffer, 0, buffer.Length);
                        }
                        original = buffer;
                        File.Delete(p_strFileName);
                        // Append mode on a file just deleted starts at offset 0, so StreamWriter
                        // writes the encoding's preamble. A file read with a UTF-8, UTF-16 or
                        // UTF-32 mark gets that mark back, and BOM-less UTF-8 and GBK files stay
                        // without one.
                        writer = new StreamWriter(p_strFileName, true, encoding);
                        if (p_IsMatchCase)
                        {
                            // string.Replace compares ordinally, matching the Ordinal test used
                            // above.
                            text = text.Replace(p_strFind, p_strReplace);
                        }
                        else
                        {
                            text = this.ReplaceIgnoreCase(text, p_strFind, p_strReplace);
                        }
                        writer.Write(text);
                        writer.Flush();
                        result = 2;
                        writer.Close();
                        writer.Dispose();
                    }
                }
            }
            catch
            {
                // The streams are closed, and a file whose new content failed to be written gets
                // its original bytes back.
                if (reader != null)
                {
                    reader.Close();
                }
                if (writer != null)
                {
                    try
                    {
                        writer.Close();
                    }
                    catch
                    {
                    }
                }
                if (original != null)
                {
                    try
                    {
                        File.WriteAllBytes(p_strFileName, original);
                    }
                    catch
                    {
                    }
                }
                // Any exception, even one in the first read before a match is known, ends as 3,
                // which ProcessDirectory counts as both matched and failed.
                result = 3;
            }
            return result;
        }

        private void CountFiles(string p_strPath, bool p_IsIncSubDir)
        {
            this.CountFilesRecursive(p_strPath, p_IsIncSubDir);
            // Each worker sets its flag before it invokes ShowCompleted, so one of the two calls
            // finds both flags set.
            this.isCountDone = true;
            base.Invoke(new ProgressMaximumDelegate(this.UpdateProgressMaximum));
            base.Invoke(new CompletedDelegate(this.ShowCompleted));
        }

        private void CountFilesRecursive(string p_strPath, bool p_IsIncSubDir)
        {
            DirectoryInfo directory = new DirectoryInfo(p_strPath);
            try
            {
                // Only this folder's own files are counted here; subfolders are added by recursion
                // when isIncSubDir is set.
                this.totalFileCount += directory.GetFiles().Length;
            }
            catch (UnauthorizedAccessException)
            {
                // A folder that may not be read is skipped, as ProcessDirectory skips it.
                return;
            }
            // The maximum is raised after each folder, so the bar's scale grows during a long
            // scan.
            base.Invoke(new ProgressMaximumDelegate(this.UpdateProgressMaximum));
            if (p_IsIncSubDir)
            {
                foreach (DirectoryInfo subDirectory in directory.GetDirectories())
                {
                    this.CountFilesRecursive(subDirectory.FullName, p_IsIncSubDir);
                }
            }
        }

        private void ProcessFiles(int p_intOperate, string p_strPath, string p_strExtList, string p_strFind, string p_strReplace, bool p_IsMatchCase, bool p_IsIncSubDir)
        {
            // The processing thread waits half a second after it starts, which gives the counting
            // thread that much lead in raising the progress maximum.
            Thread.Sleep(500);
            this.ProcessDirectory(p_intOperate, p_strPath, p_strExtList, p_strFind, p_strReplace, p_IsMatchCase, p_IsIncSubDir);
            // Same order as in CountFiles: set the flag, post the final progress value, then call
            // ShowCompleted.
            this.isProcessDone = true;
            base.Invoke(new ProgressValueDelegate(this.UpdateProgressValue));
            base.Invoke(new CompletedDelegate(this.ShowCompleted));
        }

        private void ProcessDirectory(int p_intOperate, string p_strPath, string p_strExtList, string p_strFind, string p_strReplace, bool p_IsMatchCase, bool p_IsIncSubDir)
        {
            base.Invoke(new PathDelegate(this.ShowCurrentPath), new object[] { p_strPath });
            // The list is split on ';' alone; an entry matches only when it equals a file's
            // lowercased extension, dot included.
            string[] extensions = p_strExtList.ToLower().Split(new char[] { ';' });
            DirectoryInfo directory = new DirectoryInfo(p_strPath);
            FileInfo[] files;
            try
            {
                files = directory.GetFiles();
            }
            catch (UnauthorizedAccessException)
            {
                // A folder that may not be read is skipped; the run goes on with the others.
                return;
            }
            foreach (FileInfo file in files)
            {
                // operate chooses the replace or the find branch. Files with other extensions are
                // skipped, but they still count toward progress.
                if (this.ContainsExtension(extensions, file.Extension.ToLower()))
                {
                    if (p_intOperate == 1)
                    {
                        int result = this.ReplaceInFile(file.FullName, p_intOperate, p_strFind, p_strReplace, p_IsMatchCase);
                        if (result != 0)
                        {
                            this.matchedFileCount++;
                        }
                        if (result == 2)
                        {
                            this.replacedFileCount++;
                            // Log writes go through Invoke, so they run on the UI thread, the same
                            // thread where ShowCompleted closes these writers.
                            base.Invoke(new LogDelegate(this.WriteLog), new object[] { file.FullName, 2 });
                        }
                        if (result == 3)
                        {
                            this.failedFileCount++;
                            base.Invoke(new LogDelegate(this.WriteLog), new object[] { file.FullName, 3 });
                        }
                        if (result == 4)
                        {
                            this.failedFileCount++;
                            base.Invoke(new LogDelegate(this.WriteLog), new object[] { file.FullName, 4 });
                        }
                    }
                    if ((p_intOperate == 2) && this.FindInFile(file.FullName, p_strFind, p_IsMatchCase))
                    {
                        this.matchedFileCount++;
                        base.Invoke(new LogDelegate(this.WriteLog), new object[] { file.FullName, 2 });
                    }
                }
                // processedFileCount rises for every file, matched or not, in step with how
                // totalFileCount was counted.
                this.processedFileCount++;
                base.Invoke(new ProgressValueDelegate(this.UpdateProgressValue));
            }
            if (p_IsIncSubDir)
            {
                // Subfolders are walked after this folder's files, depth first.
                foreach (DirectoryInfo subDirectory in directory.GetDirectories())
                {
                    this.ProcessDirectory(p_intOperate, subDirectory.FullName, p_strExtList, p_strFind, p_strReplace, p_IsMatchCase, p_IsIncSubDir);
                }
            }
        }
    }
}
