/*
 * Runs one find-or-replace pass over the files of a folder and shows each file's result in a list,
 * with a progress bar, an optional backup zip and two optional log files. The constructor stores
 * the options and opens the log writers and, for replace runs with backup on, the zip stream.
 * Nothing is scanned until the public _doProcessNow starts two worker threads. One thread counts
 * every file to set the progress maximum; the other walks the same folders, checks extensions and
 * reads, matches or rewrites each file. Workers hand every screen update to the UI thread through
 * Invoke, and the call that finds both finish flags set closes the logs and zip and shows the
 * summary.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CyveZo.wfLibrary;
using alvoDor.Properties;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;

namespace alvoDor
{
    /// <summary>
    /// Result window for one find or replace run over a folder. It owns the log writers and backup
    /// zip opened in its constructor and closes them when the run ends or the window closes.
    /// </summary>
    public class frmResultNormal : Form
    {
        #region Fields
        /// <summary>
        /// Times the run from thread start to the summary. _doProcessNow resets and starts it, and
        /// _showProcessBar stops it and turns ElapsedMilliseconds into seconds.
        /// </summary>
        private Stopwatch stopwatch = new Stopwatch();

        /// <summary>
        /// Holds the full backup path chosen in the constructor. It stays empty when no zip is
        /// opened, and _showProcessBar reads it to check the archive's size and delete an empty
        /// one.
        /// </summary>
        private string m_strBackupZipFile = "";
        /// <summary>
        /// 备份ZIP文件
        /// </summary>
        //backup zip file
        private string strBackupZipFile
        {
            get { return this.m_strBackupZipFile; }
            set { this.m_strBackupZipFile = value; }
        }

        /// <summary>
        /// Kept only so this window can show the main form again once it is closed.
        /// </summary>
        frmMain frmMainParent;

        /// <summary>
        /// Running total of the files in every folder visited, of any extension. Only the counting
        /// thread adds to it; the UI thread reads it for the progress maximum and the summary.
        /// </summary>
        private int intTotalFilesCount;
        /// <summary>
        /// 操作方式
        /// (1：替换；2：查找)
        /// </summary>
        //操作方式
        //(1：替换；2：查找)
        private int intOperate = 1;

        /// <summary>
        /// The open handlers compare this with the string "0" only. "0" opens through the
        /// associated program, and every other value opens in Notepad.
        /// </summary>
        private string m_strOpenWithDefaultApplication = "0";
        /// <summary>
        /// 打开方式
        /// (0：默认程序；1：记事本)
        /// </summary>
        //打开方式
        //(0：默认程序；1：记事本)
        private string strOpenWithDefaultApplication
        {
            get { return this.m_strOpenWithDefaultApplication; }
            set { this.m_strOpenWithDefaultApplication = value; }
        }

        /// <summary>
        /// Only the exact string "1" turns logging on. With any other value the two StreamWriters
        /// stay null, and every write and close of them sits behind this same check.
        /// </summary>
        private string m_strFileLogs = "1";
        /// <summary>
        /// 是否生成日志文件
        /// (0：不生成；1：生成)
        /// </summary>
        //是否生成日志文件
        //(0：不生成；1：生成)
        private string strFileLogs
        {
            get { return this.m_strFileLogs; }
            set { this.m_strFileLogs = value; }
        }
        
        /// <summary>
        /// Root folder of the run. The backup zip name is appended to it by plain concatenation,
        /// and it is stripped from each file path to form the zip entry names, so its trailing
        /// separator matters.
        /// </summary>
        private string m_strPath = "";
        /// <summary>
        /// 主目录
        /// </summary>
        //主目录
        private string strPath
        {
            get { return this.m_strPath; }
            set { this.m_strPath = value; }
        }

        /// <summary>
        /// Holds the extension patterns split on ';'. The public _doProcessNow rewrites it in place
        /// to lowercase extensions with no '*', and only then starts the thread that reads it.
        /// </summary>
        private string strExtList = "";

        /// <summary>
        /// Searched for exactly as given. In replace mode every occurrence is replaced by
        /// strReplace, with or without case folding.
        /// </summary>
        private string strFind = "";
        private string strReplace = "";

        /// <summary>
        /// Counts the files visited by the processing thread, matched or not, and is shown as the
        /// progress Value.
        /// </summary>
        private int intProcesedFilesCount;

        /// <summary>
        /// Only the processing thread raises it; the summary reads it after both threads have
        /// reported finishing.
        /// </summary>
        private int m_intMatchFilesCount;
        /// <summary>
        /// [文件]:找到匹配文件的个数
        /// </summary>
        //[文件]:找到匹配文件的个数
        private int intMatchFilesCount
        {
            get { return this.m_intMatchFilesCount; }
            set { this.m_intMatchFilesCount = value; }
        }

        /// <summary>
        /// Besides the summary, this count enforces the unauthorized limit in
        /// _doFindAndReplaceInFile: once it reaches 30 without authorization, every later match
        /// returns code 4.
        /// </summary>
        private int m_intResultSuccessFilesCount;
        /// <summary>
        /// [文件]:成功替换文件的个数
        /// </summary>
        //[文件]:成功替换文件的个数
        private int intResultSuccessFilesCount
        {
            get { return this.m_intResultSuccessFilesCount; }
            set { this.m_intResultSuccessFilesCount = value; }
        }

        /// <summary>
        /// Codes 3 and 4 each add one here, so blocked files count as failures in the summary.
        /// </summary>
        private int m_intResultFailureFilesCount;
        /// <summary>
        /// [文件]:替换失败文件的个数
        /// </summary>
        //[文件]:替换失败文件的个数
        private int intResultFailureFilesCount
        {
            get { return this.m_intResultFailureFilesCount; }
            set { this.m_intResultFailureFilesCount = value; }
        }

        /// <summary>
        /// The counting thread sets this as it ends. _showProcessBar acts only when this flag and
        /// IsOperateFinish are both true.
        /// </summary>
        private bool m_IsFileSearchFinish;
        /// <summary>
        /// 是否搜索完成
        /// </summary>
        //是否搜索完成
        private bool IsFileSearchFinish
        {
            get { return this.m_IsFileSearchFinish; }
            set { this.m_IsFileSearchFinish = value; }
        }

        /// <summary>
        /// The processing thread sets this as it ends. _showProcessBar clears it again, so a second
        /// call finds the pair incomplete and does nothing.
        /// </summary>
        private bool m_IsOperateFinish;
        /// <summary>
        /// 是否操作完成
        /// </summary>
        //是否操作完成
        private bool IsOperateFinish
        {
            get { return this.m_IsOperateFinish; }
            set { this.m_IsOperateFinish = value; }
        }

        /// <summary>
        /// Chooses Ordinal or OrdinalIgnoreCase when matching, and string.Replace or
        /// alvoDorNoCaseSensitiveReplace when rewriting.
        /// </summary>
        private bool m_IsMatchCase = true;
        /// <summary>
        /// 区分大小写
        /// </summary>
        //区分大小写
        private bool IsMatchCase
        {
            get { return this.m_IsMatchCase; }
            set { this.m_IsMatchCase = value; }
        }

        /// <summary>
        /// Passed to both workers, so the counting walk and the processing walk cover the same
        /// folder tree.
        /// </summary>
        private bool m_IsIncludeSubDirectory;
        /// <summary>
        /// 查找子目录
        /// </summary>
        //查找子目录
        private bool IsIncludeSubDirectory
        {
            get { return this.m_IsIncludeSubDirectory; }
            set { this.m_IsIncludeSubDirectory = value; }
        }

        /// <summary>
        /// Created together with the zip stream and shared by every entry; only the processing
        /// thread touches it.
        /// </summary>
        private ICSharpCode.SharpZipLib.Checksum.Crc32 crc32;
        /// <summary>
        /// Defaults to true and is overwritten by the constructor. The zip is opened and used only
        /// when intOperate is 1.
        /// </summary>
        private bool m_IsBackupZip = true;
        /// <summary>
        /// 备份ZIP文件
        /// </summary>
        //备份ZIP文件
        private bool IsBackupZip
        {
            get { return this.m_IsBackupZip; }
            set { this.m_IsBackupZip = value; }
        }

        /// <summary>
        /// Only its _getChineseCharacterCount is called. The two counts it returns decide between
        /// GBK and UTF-8 for files without a byte order mark.
        /// </summary>
        wfCharTable500 clsCharTable500 = new wfCharTable500();
        /// <summary>
        /// Stays open from the constructor until _showProcessBar or the close handler finishes it;
        /// it remains null when no backup is made.
        /// </summary>
        private ZipOutputStream zipOutputStream;
        /// <summary>
        /// When false, replace mode rewrites at most 30 files, and every later match is listed with
        /// code 4.
        /// </summary>
        private bool IsAuthorize;
        /// <summary>
        /// The success and failure writers are opened in the constructor and written by
        /// _getFileList on the UI thread. They are closed once, at the summary or when the window
        /// is closed mid-run.
        /// </summary>
        private StreamWriter swLogsSuccess;
        private StreamWriter swLogsFailure;
        /// <summary>
        /// Both threads are created and started in the public _doProcessNow, and the close handler
        /// checks IsAlive on each.
        /// </summary>
        private Thread threadFilesCount;
        private Thread threadOperate;

        /// <summary>
        /// These delegate signatures match the UI-thread methods the workers pass to Invoke, one
        /// per kind of update.
        /// </summary>
        private delegate void DelegateGetFileList(string p_strFileName, int p_intResult);
        private delegate void DelegateGetCurrentPath(string p_strCurrentPath);
        private delegate void DelegateGetFilesCount();
        private delegate void DelegateGetProcesedFilesCount();
        private delegate void DelegateShowProcessBar();
        #endregion Fields

        #region Constructors
        //构造
        public frmResultNormal(
            frmMain p_frmMain, bool p_IsAuthorize,
            string p_strOpenWithDefaultApplication, string p_strFileLogs,
            int p_intOperate, string p_strPath, string p_strExtList,
            string p_strFind, string p_strReplace, bool p_IsMatchCase,
            bool p_IsIncSubDir, bool p_IsBackupZip)
        {
            InitializeComponent();
            // Mono gives every TextBox its own edit menu, which would hide these boxes' menus.
            foreach (TextBox txtBox in new TextBox[] { txtBackupZipFile, txtLogsSuccessFile, txtLogsFailureFile }) txtBox.ContextMenu = null;

            this.frmMainParent = p_frmMain;

            IsAuthorize = p_IsAuthorize;
            this.strOpenWithDefaultApplication = p_strOpenWithDefaultApplication;
            this.strFileLogs = p_strFileLogs;

            // Operation 1 is replace and 2 is find; only replace can open a backup zip.
            this.intOperate = p_intOperate;
            this.strPath = p_strPath;
            this.strExtList = p_strExtList;
            this.strFind = p_strFind; //查找内容
            this.strReplace = p_strReplace; //替换内容
            this.m_IsMatchCase = p_IsMatchCase;
            this.m_IsIncludeSubDirectory = p_IsIncSubDir;
            this.m_IsBackupZip = p_IsBackupZip;

            // step 1: open logs files
            wfString clsString = new wfString();
            // Both log names share one timestamp and random suffix, so each success log pairs with
            // its failure log.
            if (this.strFileLogs == "1")
            {
                // The year-first, zero-padded format makes log names sort in time order, and one
                // value is shared by both names.
                string DateTimeNowString = DateTime.Now.ToString("yyyy_MM_dd_HHmmss");
                string RandomString = clsString.GetRandomString(8);
                // Logs go under a logs folder below the application start folder. StreamWriter
                // does not create missing folders, so that folder has to exist.
                string LogsSuccessFile = Path.Combine(Application.StartupPath, "logs", DateTimeNowString + "_" + RandomString + "_成功.txt");
                string LogsFailureFile = Path.Combine(Application.StartupPath, "logs", DateTimeNowString + "_" + RandomString + "_失败.txt");

                this.txtLogsSuccessFile.Text = LogsSuccessFile;
                this.txtLogsFailureFile.Text = LogsFailureFile;

                // Opened in append mode with UTF-8. An existing file with the same name is added
                // to rather than replaced.
                this.swLogsSuccess = new StreamWriter(LogsSuccessFile, true, Encoding.UTF8);
                this.swLogsFailure = new StreamWriter(LogsFailureFile, true, Encoding.UTF8);
            }

            // step 2: open zip file
            if (this.intOperate == 1)
            {
                if (this.IsBackupZip)
                {
                    // The archive goes into the root folder being processed. Its name is built
                    // from the current time and a lowercased eight-character random suffix.
                    this.strBackupZipFile = this.strPath + "alvoDor_Backup_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_" + clsString.GetRandomString(8).ToLower() + ".zip";
                    // Keeps drawing new random suffixes until the backup name is unused, so an
                    // existing file is never overwritten by File.Create.
                    while (File.Exists(this.strBackupZipFile))
                    {
                        this.strBackupZipFile = this.strPath + "alvoDor_Backup_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_" + clsString.GetRandomString(8).ToLower() + ".zip";
                    }
                    this.txtBackupZipFile.Text = this.strBackupZipFile;

                    this.crc32 = new Crc32();
                    // File.Create makes the archive file at once. If no entry is ever added,
                    // _showProcessBar finds it at its minimal size and deletes it.
                    this.zipOutputStream = new ZipOutputStream(File.Create(this.strBackupZipFile));
                    // Compression level on SharpZipLib's 0 to 9 scale.
                    this.zipOutputStream.SetLevel(6);
                }
            }
        }
        #endregion Constructors

        #region Method from Form
        //加载
        private void frmResultNormal_Load(object sender, EventArgs e)
        {
            // Running the resize logic once makes the boxes fit the panel width before the window
            // is first shown.
            this.frmResultNormal_Resize(sender, e);
        }

        //改变大小
        private void frmResultNormal_Resize(object sender, EventArgs e)
        {
            // Leaves 105 px for the label column. Labels start at x 12 and the boxes at x 91, with
            // a small right margin.
            this.txtOperate.Width = (this.pnlTop.Width - 105);
            this.txtPath.Width = (this.pnlTop.Width - 105);
            this.txtCurrentPath.Width = (this.pnlTop.Width - 105);
            this.pgrProgress.Width = (this.pnlTop.Width - 105);
            this.txtBackupZipFile.Width = (this.pnlTop.Width - 105);
            this.txtLogsSuccessFile.Width = (this.pnlTop.Width - 105);
            this.txtLogsFailureFile.Width = (this.pnlTop.Width - 105);
        }

        //关闭窗口确认
        private void frmResultNormal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt names the task type. When neither worker is alive no prompt appears, and
            // the logs and zip were already closed by _showProcessBar.
            string strTip = "";
            if (this.intOperate == 1)
            {
                strTip = "替换任务正在运行，是否终止任务，并关闭窗口？";
            }
            else
            {
                strTip = "查找任务正在运行，是否终止任务，并关闭窗口？";
            }

            // Closing while either worker is alive asks first. Answering No cancels the close.
            if (this.threadFilesCount.IsAlive || this.threadOperate.IsAlive)
            {
                if (MessageBox.Show(strTip, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    if (this.threadFilesCount.IsAlive)
                    {
                        // Thread.Abort raises ThreadAbortException inside the worker, so it may
                        // stop in the middle of writing a file or a zip entry.
                        this.threadFilesCount.Abort();
                    }
                    if (this.threadOperate.IsAlive)
                    {
                        this.threadOperate.Abort();
                    }

                    //close logs files
                    if (this.intOperate == 1 || this.intOperate == 2)
                    {
                        // The writers exist only when logging was on. Each writer has its own try
                        // block, so a failure closing one still lets the other close.
                        if (this.strFileLogs == "1")
                        {
                            try
                            {
                                this.swLogsSuccess.Flush();
                                this.swLogsSuccess.Close();
                                this.swLogsSuccess.Dispose();
                            }
                            catch { }
                            try
                            {
                                this.swLogsFailure.Flush();
                                this.swLogsFailure.Close();
                                this.swLogsFailure.Dispose();
                            }
                            catch { }
                        }
                    }

                    //close backup zip file
                    try
                    {
                        // Finish writes the zip central directory, so the entries added before the
                        // abort stay readable.
                        this.zipOutputStream.Finish();
                        this.zipOutputStream.Close();
                        this.zipOutputStream.Dispose();
                    }
                    catch { }
                }
                else
                {
                    // Cancel keeps the window open, and the workers keep running as if nothing
                    // happened.
                    e.Cancel = true;
                    return;
                }
            }
        }

        //释放
        private void frmResultNormal_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The main form stays hidden while this window is open and is shown again on close.
            this.frmMainParent.Show();
            // Disposing the form releases its controls and designer components, so the window
            // can't be shown again.
            Dispose();
        }
        #endregion Method from Form

        #region Method: alvoDorControl
        //列表双击
        private void lvwFileList_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a row does the same as the Open File menu item, so both follow the
            // same open rules.
            this.tmiOpenFile_Click(sender, e);
        }
        #endregion Method: alvoDorControl

        #region Method: FileListContextMenu
        //打开文件
        private void tmiOpenFile_Click(object sender, EventArgs e)
        {
            if (this.lvwFileList.SelectedItems.Count > 0)
            {
                // Only the first selected row is opened. Index 3 is the full path column filled by
                // _getFileList.
                string strFullName = this.lvwFileList.SelectedItems[0].SubItems[3].Text;
                if (File.Exists(strFullName))
                {
                    if (this.strOpenWithDefaultApplication == "0")
                    {
                        // A file path with empty arguments lets the shell start the program
                        // associated with the file's extension.
                        Process.Start(strFullName, "");
                    }
                    else
                    {
                        // The path is quoted so names with spaces reach Notepad as one argument.
                        Process.Start("notepad.exe", "\"" + strFullName + "\"");
                    }
                }
            }
        }

        //打开文件所在目录
        private void tmiOpenFolder_Click(object sender, EventArgs e)
        {
            if (this.lvwFileList.SelectedItems.Count > 0)
            {
                // Uses the same column 3 path as the open handler; nothing happens if the file was
                // removed after being listed.
                string strFullName = this.lvwFileList.SelectedItems[0].SubItems[3].Text;
                if (File.Exists(strFullName))
                {
                    // "/select," opens Explorer on the containing folder with the file
                    // highlighted.
                    Process.Start("explorer.exe", "/select,\"" + strFullName + "\"");
                }
            }
        }

        //导出文件列表到excel
        private void tmiExportFileList_Click(object sender, EventArgs e)
        {
            // An empty list shows a notice and exports nothing.
            if (this.lvwFileList.Items.Count == 0)
            {
                MessageBox.Show("文件列表为空，无法导出。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The table's columns reuse the headers of the list's number, status and file name
            // columns.
            DataTable dtbFileList = new DataTable();
            dtbFileList.Columns.Add("序号");
            dtbFileList.Columns.Add("状态");
            dtbFileList.Columns.Add("文件名");
            int intRows;
            DataRow dr;
            // Exports the number, status and path columns. The icon column at index 0 is skipped.
            for (intRows = 0; intRows < this.lvwFileList.Items.Count; intRows++)
            {
                dr = dtbFileList.NewRow();
                dr["序号"] = this.lvwFileList.Items[intRows].SubItems[1].Text;
                dr["状态"] = this.lvwFileList.Items[intRows].SubItems[2].Text;
                dr["文件名"] = this.lvwFileList.Items[intRows].SubItems[3].Text;
                dtbFileList.Rows.Add(dr);
            }

            wfExport clsExport = new wfExport();
            // The table is handed to ExecuteExport and disposed after that call returns.
            clsExport.ExecuteExport(dtbFileList);

            dtbFileList.Dispose();
        }
        #endregion Method: FileListContextMenu

        #region Method: BackupZipFileControl
        //复制备份ZIP文件名
        private void tmiCopyZipFileName_Click(object sender, EventArgs e)
        {
            string strFullName = this.txtBackupZipFile.Text;
           // Copies the text and keeps it after exit. SetDataObject retries once, waiting 1 ms, if
           // the clipboard is busy.
           Clipboard.SetDataObject(strFullName,true,1,1);
        }

        //打开备份ZIP文件
        private void tmiOpenZipFile_Click(object sender, EventArgs e)
        {
            // Uses the path shown in the box. That box is empty when no backup was made or the
            // empty archive was deleted, and the File.Exists check then skips the open.
            string strFullName = this.txtBackupZipFile.Text;
            if (File.Exists(strFullName))
            {
                Process.Start(strFullName, "");
            }
        }

        //打开备份ZIP文件所在目录
        private void tmiOpenZipFileFolder_Click(object sender, EventArgs e)
        {
            // Highlights the archive in Explorer, with the same existence check as the open
            // handler.
            string strFullName = this.txtBackupZipFile.Text;
            if (File.Exists(strFullName))
            {
                Process.Start("explorer.exe", "/select,\"" + strFullName + "\"");
            }
        }
        #endregion Method: BackupZipFileControl

        #region Method: LogsSuccessFileControl
        //复制日志文件名称
        private void tmiCopyLogsSuccessFileName_Click(object sender, EventArgs e)
        {
            // Copies the success log path. The box is empty when logging is off, so the clipboard
            // then gets an empty string.
            string strFullName = this.txtLogsSuccessFile.Text;
            Clipboard.SetDataObject(strFullName, true, 1, 1);
        }

        //打开日志文件
        private void tmiOpenLogsSuccessFile_Click(object sender, EventArgs e)
        {
            // Follows the same rule as the result list: "0" opens the file with its associated
            // program, any other value opens it in Notepad.
            string strFullName = this.txtLogsSuccessFile.Text;
            if (File.Exists(strFullName))
            {
                if (this.strOpenWithDefaultApplication == "0")
                {
                    Process.Start(strFullName, "");
                }
                else
                {
                    Process.Start("notepad.exe", "\"" + strFullName + "\"");
                }
            }
        }

        //打开日志文件所在目录
        private void tmiOpenLogsSuccessFileFolder_Click(object sender, EventArgs e)
        {
            // Opens Explorer with the success log selected, if the file exists.
            string strFullName = this.txtLogsSuccessFile.Text;
            if (File.Exists(strFullName))
            {
                Process.Start("explorer.exe", "/select,\"" + strFullName + "\"");
            }
        }
        #endregion Method: LogsSuccessFileControl

        #region Method: LogsFailureFileControl
        //复制日志文件名称
        private void tmiCopyLogsFailureFileName_Click(object sender, EventArgs e)
        {
            // Copies the failure log path in the same way as the success log path.
            string strFullName = this.txtLogsFailureFile.Text;
            Clipboard.SetDataObject(strFullName, true, 1, 1);
        }

        //打开日志文件
        private void tmiOpenLogsFailureFile_Click(object sender, EventArgs e)
        {
            // Opens the failure log with the same choice between the associated program and
            // Notepad.
            string strFullName = this.txtLogsFailureFile.Text;
            if (File.Exists(strFullName))
            {
                if (this.strOpenWithDefaultApplication == "0")
                {
                    Process.Start(strFullName, "");
                }
                else
                {
                    Process.Start("notepad.exe", "\"" + strFullName + "\"");
                }
            }
        }

        //打开日志文件所在目录
        private void tmiOpenLogsFailureFileFolder_Click(object sender, EventArgs e)
        {
            // Opens Explorer with the failure log selected, if the file exists.
            string strFullName = this.txtLogsFailureFile.Text;
            if (File.Exists(strFullName))
            {
                Process.Start("explorer.exe", "/select,\"" + strFullName + "\"");
            }
        }
        #endregion Method: LogsFailureFileControl

        #region PrivateFunction
        //获取文件编码
        private Encoding getFileCharacterSet(string strPathName)
        {
            // GBK is the result whenever no rule below picks another encoding. It is also returned
            // if reading fails before the UTF-8 trial.
            Encoding encoding = Encoding.GetEncoding("GBK");  //默认为GBK

            // Any exception, such as a missing or locked file, is swallowed, and the value
            // encoding holds at that moment is returned.
            try
            {
                bool blnGetFileCharacterSetBool = false;
                // Only the first four bytes are read here. ReadBytes returns fewer for short
                // files, which is why every pattern test checks Length first.
                FileStream fileStream = new FileStream(strPathName, FileMode.Open, FileAccess.Read);
                System.IO.BinaryReader r = new System.IO.BinaryReader(fileStream, System.Text.Encoding.ASCII);
                byte[] ss = r.ReadBytes(4);
                // The four-byte patterns are tested longest first. FF FE 00 00 (UTF-32 LE) must be
                // checked before FF FE (UTF-16 LE), or every UTF-32 LE file would be taken as
                // UTF-16.
                if (ss != null && ss.Length > 0)
                {
                    //Byte Order Mark: 这两个字节是FF FE。用来表示该TXT文件的编码是unicode的编码。
                    //EF BB BF    UTF-8 
                    //FF FE       UTF-16/UCS-2, little endian
                    //FE FF       UTF-16/UCS-2, big endian
                    //FF FE 00 00 UTF-32/UCS-4, little endian.
                    //00 00 FE FF UTF-32/UCS-4, big-endian.
                    //2B 2F 76    UTF-7

                    if (ss.Length == 4 && ss[0] == 0x0 && ss[1] == 0x0 && ss[2] == 0xFE && ss[3] == 0xFF)
                    {
                        // UTF32Encoding(true, true) means big-endian with a byte order mark, so a
                        // rewritten file gets the same four-byte preamble back.
                        encoding = new UTF32Encoding(true, true);
                        blnGetFileCharacterSetBool = true;
                    }
                    else if (ss.Length == 4 && ss[0] == 0xFF && ss[1] == 0xFE && ss[2] == 0x0 && ss[3] == 0x0)
                    {
                        // UTF32Encoding(false, true) is the little-endian form, chosen for FF FE
                        // 00 00 before the two-byte FF FE rule can run.
                        encoding = new UTF32Encoding(false, true);
                        blnGetFileCharacterSetBool = true;
                    }
                    else if (ss.Length >= 3 && ss[0] == 0xEF && ss[1] == 0xBB && ss[2] == 0xBF)
                    {
                        // UTF8Encoding(true) writes a BOM, so a file that had one keeps it when
                        // rewritten. Example: bytes EF BB BF 3C fail both UTF-32 tests and match
                        // here.
                        encoding = new UTF8Encoding(true);
                        blnGetFileCharacterSetBool = true;
                    }
                    else if (ss.Length >= 3 && ss[0] == 0x2B && ss[1] == 0x2F && ss[2] == 0x76)
                    {
                        encoding = new UTF7Encoding();
                        blnGetFileCharacterSetBool = true;
                    }
                    else if (ss.Length >= 2 && ss[0] == 0xFE && ss[1] == 0xFF)
                    {
                        // UnicodeEncoding(true, true) is UTF-16 big-endian with a byte order mark.
                        encoding = new UnicodeEncoding(true, true);
                        blnGetFileCharacterSetBool = true;
                    }
                    else if (ss.Length >= 2 && ss[0] == 0xFF && ss[1] == 0xFE)
                    {
                        // UnicodeEncoding(false, true) is UTF-16 little-endian with a byte order
                        // mark; two-byte files FF FE land here.
                        encoding = new UnicodeEncoding(false, true);
                        blnGetFileCharacterSetBool = true;
                    }
                }

                // The binary reader and stream are closed first, because the decoding trials below
                // reopen the file by its path.
                r.Close();

                fileStream.Close();
                fileStream.Dispose();

                // Without a BOM, the file is decoded both as GBK and as UTF-8. Whichever decoding
                // yields more characters counted by _getChineseCharacterCount wins.
                if (blnGetFileCharacterSetBool == false)
                {
                    int intDeteStringInGBK = 0;
                    int intDeteStringInUTF8 = 0;

                    // Each trial reads the whole file into a string, so a file without a BOM is
                    // read twice here and once more by the caller.
                    StreamReader sr0 = new StreamReader(strPathName, System.Text.Encoding.GetEncoding("GBK"));
                    string strContent0 = sr0.ReadToEnd();
                    intDeteStringInGBK = this.clsCharTable500._getChineseCharacterCount(strContent0);
                    sr0.Close();
                    sr0.Dispose();

                    // This assignment leaves encoding as UTF-8 without BOM. A tie on a non-zero
                    // count for an extension other than .php, .tpl or .txt therefore returns
                    // UTF-8.
                    StreamReader sr1 = new StreamReader(strPathName, encoding = new UTF8Encoding(false));
                    string strContent1 = sr1.ReadToEnd();
                    intDeteStringInUTF8 = this.clsCharTable500._getChineseCharacterCount(strContent1);
                    sr1.Close();
                    sr1.Dispose();

                    // Example: 40 counted characters in the GBK decoding and 3 in UTF-8 choose
                    // GBK; 3 against 40 chooses UTF-8 without a BOM.
                    if (intDeteStringInGBK > intDeteStringInUTF8)
                    {
                        encoding = System.Text.Encoding.GetEncoding("GBK");
                    }
                    if (intDeteStringInGBK < intDeteStringInUTF8)
                    {
                        encoding = new UTF8Encoding(false);
                    }
                    if (intDeteStringInGBK == intDeteStringInUTF8)
                    {
                        // Zero counts in both decodings, e.g. a pure ASCII file, fall back to GBK.
                        if (intDeteStringInGBK == 0 && intDeteStringInUTF8 == 0)
                        {
                            encoding = System.Text.Encoding.GetEncoding("GBK");
                        }
                        else
                        {
                            // On a non-zero tie, .php and .tpl files become UTF-8 and .txt becomes
                            // GBK. The comparison is upper-cased, so ".Php" also matches.
                            string strFileExtList = Path.GetExtension(strPathName).ToUpper();
                            if (strFileExtList == ".PHP" || strFileExtList == ".TPL")
                            {
                                encoding = new UTF8Encoding(false);

                            }
                            if (strFileExtList == ".TXT")
                            {
                                encoding = System.Text.Encoding.GetEncoding("GBK");
                            }
                        }
                    }
                }
            }
            catch { }

            // The caller uses this encoding to read the text and, in replace mode, to write the
            // new text back.
            return encoding;
        }

        //不区分大小写替换
        private string alvoDorNoCaseSensitiveReplace(string strSourceString, string strFindString, string strReplaceString)
        {
            // Copies the text between matches and appends the replacement in their place. The
            // search restarts after each match, so matches never overlap and inserted text is
            // never searched again.
            StringBuilder result = new System.Text.StringBuilder();

            int i = 0;
            int j;

            int strFindStringLen = strFindString.Length;

            // Example: source "aBcabc", find "ABC" and replace "x". The first match at 0 appends
            // "x" and sets i to 3. The second at 3 appends "x" and sets i to 6. The result is
            // "xx".
            while ((j = strSourceString.IndexOf(strFindString, i, StringComparison.OrdinalIgnoreCase)) != -1)
            {
                result.Append(strSourceString.Substring(i, j - i));
                result.Append(strReplaceString);
                i = j + strFindStringLen;
            }

            // Appends the tail after the last match, or the whole source when nothing matched.
            result.Append(strSourceString.Substring(i, strSourceString.Length - i));
            return result.ToString();
        }

        //数组是否包含字符串
        private bool IsInArray(string[] stringArray, string strValue)
        {
            // Scans the array in order with ordinal string equality and stops at the first equal
            // entry; an empty array gives false.
            bool returnValue = false;
            for (int i = 0; i < stringArray.Length; i++)
            {
                if (stringArray[i] == strValue)
                {
                    returnValue = true;
                    break;
                }
            }
            return returnValue;
        }

        //添加文件到列表
        //result:(2:成功 3:失败 4:请注册) 
        private void _getFileList(string strFileNameFullName, int intResult)
        {
            // The row number is one past the current row count, so numbering starts at 1 and
            // follows the order the worker reports files.
            int intItems = this.lvwFileList.Items.Count;
            intItems++;

            System.Windows.Forms.ListViewItem lviItem = new System.Windows.Forms.ListViewItem();

            // Code 2 is used both for replaced files and for find-mode matches, so in find mode
            // matches go to the success log.
            if (intResult == 2)
            {
                // ImageIndex 0 is the image keyed Ok.ico in iltListView, and 1 is Cancel.ico.
                lviItem.ImageIndex = 0;
                lviItem.Text = "";
                lviItem.SubItems.Add(intItems.ToString());
                lviItem.SubItems.Add("完成");
                // SubItems[3] holds the full path. The open, open-folder and export handlers read
                // it back from that index.
                lviItem.SubItems.Add(strFileNameFullName);

                if (this.strFileLogs == "1")
                {
                    this.swLogsSuccess.WriteLine(strFileNameFullName);
                }
            }
            if (intResult == 3)
            {
                // A failed file shows the Cancel.ico image and the failure status, and is logged
                // to the failure file.
                lviItem.ImageIndex = 1;
                lviItem.Text = "";
                lviItem.SubItems.Add(intItems.ToString());
                lviItem.SubItems.Add("失败");
                lviItem.SubItems.Add(strFileNameFullName);

                if (this.strFileLogs == "1")
                {
                    this.swLogsFailure.WriteLine(strFileNameFullName);
                }
            }
            // Code 4 rows use the failure icon and are written to the failure log like code 3.
            if (intResult == 4)
            {
                lviItem.ImageIndex = 1;
                lviItem.Text = "";
                lviItem.SubItems.Add(intItems.ToString());
                lviItem.SubItems.Add("请注册");
                lviItem.SubItems.Add(strFileNameFullName);

                if (this.strFileLogs == "1")
                {
                    this.swLogsFailure.WriteLine(strFileNameFullName);
                }
            }

            // This runs on the UI thread through Invoke, so each row and its log line are written
            // before the worker moves on.
            this.lvwFileList.Items.Add(lviItem);
        }

        //添加目录到文本框
        private void _getCurrentPath(string strCurrentPath)
        {
            // _doProcess invokes this each time it enters a folder, so the box shows the folder
            // being worked on.
            this.txtCurrentPath.Text = strCurrentPath;
        }

        //文件个数
        private void _getFilesCount()
        {
            // Only raises Maximum while the running total is above the current Value. Maximum is
            // never pushed below the already shown progress.
            if (this.intTotalFilesCount > this.pgrProgress.Value)
            {
                // Example: with Value at 10 and a running total of 250, Maximum becomes 250; a
                // total of 8 would leave Maximum as it is.
                this.pgrProgress.Maximum = this.intTotalFilesCount;
            }
        }

        //已处理文件个数
        private void _getProcesedFilesCount()
        {
            // Setting Value above Maximum throws in ProgressBar. Processing can run ahead of
            // counting because both threads run at once, so the value is skipped until counting
            // catches up.
            if (this.intProcesedFilesCount <= this.pgrProgress.Maximum)
            {
                // The final invoke from the processing thread sets Value once more after its last
                // file.
                this.pgrProgress.Value = this.intProcesedFilesCount;
            }
        }

        //完成后显示结果
        private void _showProcessBar()
        {
            // Both worker threads invoke this when they end. Only the first call that finds both
            // flags set writes the summary: it clears one flag, because both threads may set their
            // flags before either call runs.
            if (this.IsFileSearchFinish == true && this.IsOperateFinish == true)
            {
                this.IsOperateFinish = false;
                this.stopwatch.Stop();

                // Puts the root folder back in the current-folder box and fills the bar, whatever
                // the counts say.
                this.txtCurrentPath.Text = this.txtPath.Text;
                this.pgrProgress.Value = this.pgrProgress.Maximum;

                // Milliseconds to seconds with two decimals. For example, 12345 ms shows as
                // "12.35".
                decimal decOperatorDatetime = Convert.ToDecimal(this.stopwatch.ElapsedMilliseconds) / 1000.00m;

                // F2 rounds to two decimal places using the current culture's decimal separator.
                string strOperatorDatetime = string.Format("{0:F2}", decOperatorDatetime);

                //close logs files
                if (this.strFileLogs == "1")
                {
                    try
                    {
                        this.swLogsSuccess.Flush();
                        this.swLogsSuccess.Close();
                        this.swLogsSuccess.Dispose();
                    }
                    catch { }
                    try
                    {
                        this.swLogsFailure.Flush();
                        this.swLogsFailure.Close();
                        this.swLogsFailure.Dispose();
                    }
                    catch { }
                }

                //close backup zip file
                if (this.intOperate == 1)
                {
                    // The same intOperate and IsBackupZip tests that opened the zip in the
                    // constructor guard closing it here.
                    if (this.IsBackupZip)
                    {
                        // The zip stream is null when backup was off at construction, so this
                        // guard skips closing it.
                        if (this.zipOutputStream != null)
                        {
                            //close backup zip file
                            try
                            {
                                this.zipOutputStream.Finish();
                                this.zipOutputStream.Close();
                                this.zipOutputStream.Dispose();

                                //check zip is 22 bytes
                                FileInfo FileInfoObj = new FileInfo(this.strBackupZipFile);
                                // An empty zip holds only the 22-byte end-of-central-directory
                                // record. This size means no file was backed up, so the archive is
                                // removed and its path cleared from the form.
                                if (FileInfoObj.Length == 22)
                                {
                                    File.Delete(this.strBackupZipFile);
                                    this.txtBackupZipFile.Text = "";
                                }
                            }
                            catch { }
                        }
                    }
                }

                // The summary box is modal, and the worker that invoked this method waits until
                // the user dismisses it.
                if (this.intOperate == 1)
                {
                    MessageBox.Show("替换操作已完成，\r\n" +
                        "总共搜索文件" + this.intTotalFilesCount.ToString() + "个，\r\n" +
                        "找到匹配文件" + this.m_intMatchFilesCount.ToString() + "个，\r\n" +
                        "成功替换文件" + this.m_intResultSuccessFilesCount.ToString() + "个，\r\n" +
                        "替换失败文件" + this.m_intResultFailureFilesCount.ToString() + "个，\r\n" +
                        "耗时" + strOperatorDatetime + "秒。", "提示-替换操作已完成", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (this.intOperate == 2)
                {
                    MessageBox.Show("查找操作已完成，\r\n" +
                        "总共搜索文件" + this.intTotalFilesCount.ToString() + "个，\r\n" +
                        "找到匹配文件" + this.m_intMatchFilesCount.ToString() + "个，\r\n" +
                        "耗时" + strOperatorDatetime + "秒。", "提示-查找操作已完成", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        //匹配字符串
        private bool _matchStringInFile(string strFileName, string strFind, bool IsMatchCase)
        {
            // Returns true only when the decoded text contains strFind. Any read error gives
            // false, so the file is neither counted nor listed.
            bool result = false;
            StreamReader sr = null;

            //read file
            try
            {
                // Decoding with the detected encoding lets the same search string match text
                // stored as GBK or as UTF-8.
                Encoding encode = this.getFileCharacterSet(strFileName);
                sr = new StreamReader(strFileName, encode);
                string content = sr.ReadToEnd();

                if (IsMatchCase)
                {
                    // Ordinal compares UTF-16 code units exactly, while OrdinalIgnoreCase folds
                    // case per character without culture rules.
                    if (content.IndexOf(strFind, StringComparison.Ordinal) != -1)
                    {
                        result = true;
                    }
                }
                else
                {
                    if (content.IndexOf(strFind, StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        result = true;
                    }
                }

                sr.Close();
                sr.Dispose();
            }
            catch
            {
                // A read error leaves no reader open.
                if (sr != null) { sr.Close(); }
            }

            return result;
        }

        //替换字符串
        //result:(0:不匹配结果 2:成功替换 3:替换失败 4:未注册不能替换) 
        private int _doFindAndReplaceInFile(string strFileName, int intOperate, string strFind, string strReplace, bool IsMatchCase)
        {
            // Result codes: 0 means not found, 2 replaced, 3 an exception anywhere in reading,
            // backup or writing, 4 skipped by the authorization limit. An intermediate 1 marks
            // "found" until saving decides the final code.
            int result = 0;
            StreamReader sr = null;
            StreamWriter sw = null;
            // The original bytes, put back if the new content can't be written.
            byte[] bytOriginal = null;

            //read file
            try
            {
                // The detected encoding is kept for writing, so the rewritten file is saved in the
                // encoding it was read with.
                Encoding encode = this.getFileCharacterSet(strFileName);
                sr = new StreamReader(strFileName, encode);
                string content = sr.ReadToEnd();


                if (IsMatchCase)
                {
                    if (content.IndexOf(strFind, StringComparison.Ordinal) != -1)
                    {
                        result = 1;
                    }
                }
                else
                {
                    if (content.IndexOf(strFind, StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        result = 1;
                    }
                }

                // The reader is closed before any attribute change or delete, so it no longer
                // holds the file open.
                sr.Close();
                sr.Dispose();

                //save file
                if (result == 1)
                {
                    //check reg
                    if (this.IsAuthorize == false && this.intResultSuccessFilesCount >= 30)
                    {
                        // Example: without authorization, after 30 files counted as replaced, the
                        // 31st match returns 4 and is left untouched. Only this thread increments
                        // the count it reads.
                        result = 4;
                    }
                    else
                    {
                        // Clears attributes such as read-only so the File.Delete below can remove
                        // the file.
                        File.SetAttributes(strFileName, FileAttributes.Normal);

                        // One read of the original bytes serves the backup and, after the delete,
                        // the restore on a failed write.
                        byte[] bytes = File.ReadAllBytes(strFileName);

                        //backup to zip file
                        if (IsBackupZip)
                        {
                            // The FileInfo supplies the full path that becomes the entry name
                            // below.
                            FileInfo FileInfoObj = new FileInfo(strFileName);

                            // The entry name is the full path with the root folder removed, so the
                            // zip keeps the subfolder layout. For example, root "D:\site\" and
                            // file "D:\site\a\b.php" give "a\b.php".
                            string fileName = FileInfoObj.FullName.Replace(this.strPath, "");
                            ZipEntry entry = new ZipEntry(fileName);

                            // The entry carries the time of the backup, not the file's last write
                            // time.
                            entry.DateTime = DateTime.Now;
                            // Size and CRC are set before PutNextEntry, so the entry header
                            // records them for the bytes written next.
                            entry.Size = bytes.Length;
                            // The shared Crc32 is reset per entry, because Update accumulates
                            // across calls.
                            this.crc32.Reset();
                            this.crc32.Update(bytes);
                            entry.Crc = this.crc32.Value;

                            this.zipOutputStream.PutNextEntry(entry);
                            // The bytes go into the zip exactly as read from disk, without
                            // decoding or re-encoding.
                            this.zipOutputStream.Write(bytes, 0, bytes.Length);
                        }

                        //替换文件
                        bytOriginal = bytes;
                        // bytOriginal is assigned before this delete, so any failure from here on
                        // restores the file from those bytes in the catch.
                        File.Delete(strFileName);

                        // The file was just deleted, so append mode creates a new file. It is
                        // written in the detected encoding, so a file read with a BOM encoding
                        // gets that preamble again.
                        sw = new StreamWriter(strFileName, true, encode);
                        if (IsMatchCase)
                        {
                            // string.Replace compares ordinally and case-sensitively, the same
                            // rule as the Ordinal check that found the match.
                            content = content.Replace(strFind, strReplace);
                        }
                        else
                        {
                            content = this.alvoDorNoCaseSensitiveReplace(content, strFind, strReplace);
                        }
                        sw.Write(content);
                        sw.Flush();

                        // The code becomes 2 only after the write and flush have succeeded.
                        result = 2;

                        sw.Close();
                        sw.Dispose();
                    }
                }
            }
            catch
            {
                // The streams are closed, and a file whose new content failed to be written gets
                // its original bytes back.
                if (sr != null) { sr.Close(); }
                if (sw != null) { try { sw.Close(); } catch { } }
                if (bytOriginal != null) { try { File.WriteAllBytes(strFileName, bytOriginal); } catch { } }
                // Every exception ends as 3, including one raised while reading, before anything
                // was changed.
                result = 3;
            }

            return result;
        }

        //获取文件个数并显示
        private void _getTotalFilesCountNow(string strPath, bool IsSub)
        {
            // Runs on the counting thread. After the walk, the two Invoke calls set the final
            // maximum and ask for the summary.
            this._getTotalFilesCount(strPath, IsSub);

            // The flag is set before _showProcessBar is invoked, so that call already sees this
            // thread as finished.
            this.IsFileSearchFinish = true;
            this.Invoke(new DelegateGetFilesCount(this._getFilesCount));
            this.Invoke(new DelegateShowProcessBar(this._showProcessBar));
        }

        //获取文件个数
        private void _getTotalFilesCount(string strPath, bool IsSub)
        {
            DirectoryInfo di = new DirectoryInfo(strPath);

            //add all files in di
            try
            {
                // GetFiles with no pattern counts files of every extension, the same set
                // _doProcess steps through when it advances progress.
                this.intTotalFilesCount = this.intTotalFilesCount + di.GetFiles().Length;
            }
            catch (UnauthorizedAccessException)
            {
                // A folder that may not be read is skipped, as _doProcess skips it.
                return;
            }
            // Progress controls may only be touched on the UI thread, so updates go through
            // Invoke.
            this.Invoke(new DelegateGetFilesCount(this._getFilesCount));

            //add all files in di sub directory
            if (IsSub)
            {
                // Subfolders are visited depth first, in the order GetDirectories returns them.
                DirectoryInfo[] dis = di.GetDirectories();
                foreach (DirectoryInfo subDi in dis)
                {
                    this._getTotalFilesCount(subDi.FullName, IsSub);
                }
            }
        }

        //执行中...
        private void _doProcessNow(int intOperate, string strPath, string strExtList, string strFind, string strReplace, bool IsMatchCase, bool IsSub)
        {
            // Delays processing half a second so the counting thread can raise the progress
            // Maximum before processed counts start arriving.
            Thread.Sleep(500);
            this._doProcess(intOperate, strPath, strExtList, strFind, strReplace, IsMatchCase, IsSub);

            // Set before the final Invoke calls so that _showProcessBar sees this thread as
            // finished.
            this.IsOperateFinish = true;
            this.Invoke(new DelegateGetProcesedFilesCount(this._getProcesedFilesCount));
            this.Invoke(new DelegateShowProcessBar(this._showProcessBar));
        }

        //执行
        private void _doProcess(int intOperate, string strPath, string strExtList, string strFind, string strReplace, bool IsMatchCase, bool IsSub)
        {
            // Runs on the worker thread. The current folder is shown through Invoke.
            this.Invoke(new DelegateGetCurrentPath(this._getCurrentPath), new object[] { strPath });

            // The extension list is split on ';' only. Entries are not trimmed, so a space after a
            // ';' makes that entry never match.
            string[] arrExtList = strExtList.ToLower().Split(';');

            //if dir exists then
            DirectoryInfo di = new DirectoryInfo(strPath);
            // arrExtList is rebuilt from the same strExtList on every recursive call, so every
            // folder uses the same extensions.
            FileInfo[] subFis;
            try
            {
                // Only the files directly in this folder are listed here. Subfolders are handled
                // by the recursion below, after every file in this folder.
                subFis = di.GetFiles();
            }
            catch (UnauthorizedAccessException)
            {
                // A folder that may not be read is skipped; the run goes on with the others.
                return;
            }
            foreach (FileInfo subFi in subFis)
            {
                // The match is exact and case-folded on both sides. A file with no extension
                // matches only if the list has an empty entry.
                if (this.IsInArray(arrExtList, subFi.Extension.ToLower()))
                {
                    //操作方式
                    //(1：替换；2：查找)
                    if (intOperate == 1)
                    {
                        // Each matching file is fully read and, if needed, rewritten and backed up
                        // before the next file is looked at.
                        int rtn = this._doFindAndReplaceInFile(subFi.FullName, intOperate, strFind, strReplace, IsMatchCase);
                        // Any non-zero code counts as a matched file, so codes 3 and 4 also raise
                        // the match count.
                        if (rtn != 0)
                        {
                            this.intMatchFilesCount = this.intMatchFilesCount + 1;
                        }
                        // Example: a file whose write fails returns 3. It raises the match count
                        // and the failure count by one each and is listed with the failure status.
                        if (rtn == 2)
                        {
                            this.intResultSuccessFilesCount = this.intResultSuccessFilesCount + 1;
                            this.Invoke(new DelegateGetFileList(this._getFileList), new object[] { subFi.FullName, 2 });
                        }
                        if (rtn == 3)
                        {
                            this.intResultFailureFilesCount = this.intResultFailureFilesCount + 1;
                            this.Invoke(new DelegateGetFileList(this._getFileList), new object[] { subFi.FullName, 3 });
                        }
                        if (rtn == 4)
                        {
                            this.intResultFailureFilesCount = this.intResultFailureFilesCount + 1;
                            this.Invoke(new DelegateGetFileList(this._getFileList), new object[] { subFi.FullName, 4 });
                        }
                    }

                    //操作方式
                    //(1：替换；2：查找)
                    if (intOperate == 2)
                    {
                        // Find mode has no failure code; an unreadable file simply doesn't match.
                        if (this._matchStringInFile(subFi.FullName, strFind, IsMatchCase))
                        {
                            this.intMatchFilesCount = this.intMatchFilesCount + 1;
                            this.Invoke(new DelegateGetFileList(this._getFileList), new object[] { subFi.FullName, 2 });
                        }
                    }
                }


                // Every file in the folder is counted, matching or not. This keeps the processed
                // count on the same scale as intTotalFilesCount, which also counts all files.
                this.intProcesedFilesCount = this.intProcesedFilesCount + 1;
                // Invoke blocks this worker until the UI thread has updated the bar.
                this.Invoke(new DelegateGetProcesedFilesCount(this._getProcesedFilesCount));
            }

            //add all files in di sub directory
            if (IsSub)
            {
                // Subfolders come after the files of the current folder, in the order
                // GetDirectories returns.
                DirectoryInfo[] dis = di.GetDirectories();
                foreach (DirectoryInfo subDi in dis)
                {
                    this._doProcess(intOperate, subDi.FullName, strExtList, strFind, strReplace, IsMatchCase, IsSub);
                }
            }
        }
        #endregion PrivateFunction

        #region PublicFunction
        //执行
        public void _doProcessNow()
        {
            //操作方式
            //(1：替换；2：查找)
            string strMessage = "";
            // Builds the one-line description of the run shown in txtOperate.
            if (this.intOperate == 1)
            {
                strMessage = "文件：[" + this.strExtList + "]，替换内容：[" + this.strFind + "] ==> [" + this.strReplace + "]";
            }
            else
            {
                strMessage = "文件：[" + this.strExtList + "]，查找内容：[" + this.strFind + "]";
            }

            if (this.IsMatchCase)
            {
                strMessage = strMessage + "，区分大小写";
            }

            this.txtOperate.Text = strMessage;

            // The root folder box keeps this value; _showProcessBar later copies it into the
            // current-folder box.
            this.txtPath.Text = this.strPath;
            this.txtCurrentPath.Text = "";

            //重置进度条
            this.pgrProgress.Maximum = 100;
            // Maximum starts at 100 and Value at 0 until the counting thread reports totals. This
            // also replaces the Value of 50 set in the designer.
            this.pgrProgress.Value = 0;
            // Clearing the list makes row numbers from _getFileList start again at 1.
            this.lvwFileList.Items.Clear();
            // Strips the wildcards and lowercases, so "*.ASPX;*.php" becomes ".aspx;.php". Each
            // entry then compares directly with FileInfo.Extension, which includes the leading
            // dot.
            this.strExtList = this.strExtList.Replace("*", "").ToLower();//*.aspx;*.php转换为.aspx;.php

            //初始化参数
            this.IsFileSearchFinish = false;
            // Both flags must be false before the threads start, or an early call to
            // _showProcessBar could show the summary.
            this.IsOperateFinish = false;

            // The counters are reset on the UI thread before either worker can read or write them.
            this.intTotalFilesCount = 0;
            this.intProcesedFilesCount = 0;
            this.m_intMatchFilesCount = 0;
            this.m_intResultSuccessFilesCount = 0;
            this.m_intResultFailureFilesCount = 0;

            this.stopwatch.Reset();

            //1.开线程：用于获取文件个数
            this.threadFilesCount = new Thread(new ThreadStart(_runThreadFilesCount));
            // The counting thread starts first, and the processing thread also sleeps 500 ms in
            // its own _doProcessNow before it starts work.
            this.threadFilesCount.Start();

            //2.开线程：用于操作文件
            this.threadOperate = new Thread(new ThreadStart(_runThreadOperate));
            // Both threads are foreground threads by default, and each reads its settings from the
            // fields set above.
            this.threadOperate.Start();

            // Timing starts after both threads are launched and stops in _showProcessBar.
            this.stopwatch.Start();
        }

        //获取文件个数线程
        private void _runThreadFilesCount()
        {
            // Entry point of the counting thread; it reads the root folder and the subfolder flag
            // from the fields.
            this._getTotalFilesCountNow(this.strPath, this.IsIncludeSubDirectory);
        }

        //执行操作线程
        //操作方式
        //(1：替换；2：查找)
        //查找子目录
        //区分大小写
        private void _runThreadOperate()
        {
            // The arguments are read from fields after strExtList was rewritten in the public
            // _doProcessNow, because this thread starts only after that.
            this._doProcessNow(this.intOperate, this.strPath, this.strExtList, this.strFind, this.strReplace, this.IsMatchCase, this.IsIncludeSubDirectory);
        }

        #endregion PublicFunction

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // With disposing true, the designer container disposes the context menus and the image
            // list it owns.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the top panel holds seven rows of a label and a read-only box 30 pixels
        /// apart, and the list fills the rest. The success log box uses the menu named
        /// cmsBackupZipFile, whose items are the success-log commands.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmResultNormal));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.txtLogsFailureFile = new System.Windows.Forms.TextBox();
            this.lblLogsFailure = new System.Windows.Forms.Label();
            this.txtLogsSuccessFile = new System.Windows.Forms.TextBox();
            this.cmsBackupZipFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmiCopyLogsSuccessFileName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiOpenLogsSuccessFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiOpenLogsSuccessFileFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.lblLogsSuccess = new System.Windows.Forms.Label();
            this.txtBackupZipFile = new System.Windows.Forms.TextBox();
            this.cmsBackupZip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmiCopyZipFileName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiOpenZipFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiOpenZipFileFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.lblBackupZipFile = new System.Windows.Forms.Label();
            this.pgrProgress = new System.Windows.Forms.ProgressBar();
            this.txtCurrentPath = new System.Windows.Forms.TextBox();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.txtOperate = new System.Windows.Forms.TextBox();
            this.lblProgress = new System.Windows.Forms.Label();
            this.lblCurrentPath = new System.Windows.Forms.Label();
            this.lblPath = new System.Windows.Forms.Label();
            this.lblOperate = new System.Windows.Forms.Label();
            this.iltListView = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmiOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiExportFileList = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsLogsFailureFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmiCopyLogsFailureFileName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiOpenLogsFailureFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiOpenLogsFailureFileFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.lvwFileList = new ListViewEx();
            this.colIcon = new System.Windows.Forms.ColumnHeader();
            this.colIndex = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.colFileName = new System.Windows.Forms.ColumnHeader();
            this.pnlTop.SuspendLayout();
            this.cmsBackupZipFile.SuspendLayout();
            this.cmsBackupZip.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.cmsLogsFailureFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.txtLogsFailureFile);
            this.pnlTop.Controls.Add(this.lblLogsFailure);
            this.pnlTop.Controls.Add(this.txtLogsSuccessFile);
            this.pnlTop.Controls.Add(this.lblLogsSuccess);
            this.pnlTop.Controls.Add(this.txtBackupZipFile);
            this.pnlTop.Controls.Add(this.lblBackupZipFile);
            this.pnlTop.Controls.Add(this.pgrProgress);
            this.pnlTop.Controls.Add(this.txtCurrentPath);
            this.pnlTop.Controls.Add(this.txtPath);
            this.pnlTop.Controls.Add(this.txtOperate);
            this.pnlTop.Controls.Add(this.lblProgress);
            this.pnlTop.Controls.Add(this.lblCurrentPath);
            this.pnlTop.Controls.Add(this.lblPath);
            this.pnlTop.Controls.Add(this.lblOperate);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(892, 221);
            this.pnlTop.TabIndex = 2;
            // 
            // txtLogsFailureFile
            // 
            this.txtLogsFailureFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.txtLogsFailureFile.ContextMenuStrip = this.cmsLogsFailureFile;
            this.txtLogsFailureFile.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLogsFailureFile.Location = new System.Drawing.Point(91, 187);
            this.txtLogsFailureFile.Name = "txtLogsFailureFile";
            this.txtLogsFailureFile.ReadOnly = true;
            this.txtLogsFailureFile.Size = new System.Drawing.Size(785, 23);
            this.txtLogsFailureFile.TabIndex = 15;
            // 
            // lblLogsFailure
            // 
            this.lblLogsFailure.AutoSize = true;
            this.lblLogsFailure.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLogsFailure.Location = new System.Drawing.Point(12, 189);
            this.lblLogsFailure.Name = "lblLogsFailure";
            this.lblLogsFailure.Size = new System.Drawing.Size(77, 14);
            this.lblLogsFailure.TabIndex = 14;
            this.lblLogsFailure.Text = "失败日志：";
            // 
            // txtLogsSuccessFile
            // 
            this.txtLogsSuccessFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.txtLogsSuccessFile.ContextMenuStrip = this.cmsBackupZipFile;
            this.txtLogsSuccessFile.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLogsSuccessFile.Location = new System.Drawing.Point(91, 157);
            this.txtLogsSuccessFile.Name = "txtLogsSuccessFile";
            this.txtLogsSuccessFile.ReadOnly = true;
            this.txtLogsSuccessFile.Size = new System.Drawing.Size(785, 23);
            this.txtLogsSuccessFile.TabIndex = 11;
            // 
            // cmsBackupZipFile
            // 
            this.cmsBackupZipFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiCopyLogsSuccessFileName,
            this.toolStripSeparator3,
            this.tmiOpenLogsSuccessFile,
            this.tmiOpenLogsSuccessFileFolder});
            this.cmsBackupZipFile.Name = "cmsBackupZipFile";
            this.cmsBackupZipFile.Size = new System.Drawing.Size(214, 76);
            // 
            // tmiCopyLogsSuccessFileName
            // 
            this.tmiCopyLogsSuccessFileName.Image = global::alvoDor.Properties.Resources.Copy;
            this.tmiCopyLogsSuccessFileName.ImageTransparentColor = System.Drawing.Color.Black;
            this.tmiCopyLogsSuccessFileName.Name = "tmiCopyLogsSuccessFileName";
            this.tmiCopyLogsSuccessFileName.Size = new System.Drawing.Size(213, 22);
            this.tmiCopyLogsSuccessFileName.Text = "复制文件路劲(&C)";
            this.tmiCopyLogsSuccessFileName.Click += new System.EventHandler(this.tmiCopyLogsSuccessFileName_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(210, 6);
            // 
            // tmiOpenLogsSuccessFile
            // 
            this.tmiOpenLogsSuccessFile.Image = global::alvoDor.Properties.Resources.OpenFile;
            this.tmiOpenLogsSuccessFile.ImageTransparentColor = System.Drawing.Color.Black;
            this.tmiOpenLogsSuccessFile.Name = "tmiOpenLogsSuccessFile";
            this.tmiOpenLogsSuccessFile.Size = new System.Drawing.Size(213, 22);
            this.tmiOpenLogsSuccessFile.Text = "打开日志文件(&F)";
            this.tmiOpenLogsSuccessFile.Click += new System.EventHandler(this.tmiOpenLogsSuccessFile_Click);
            // 
            // tmiOpenLogsSuccessFileFolder
            // 
            this.tmiOpenLogsSuccessFileFolder.Image = global::alvoDor.Properties.Resources.OpenFolder;
            this.tmiOpenLogsSuccessFileFolder.ImageTransparentColor = System.Drawing.Color.Black;
            this.tmiOpenLogsSuccessFileFolder.Name = "tmiOpenLogsSuccessFileFolder";
            this.tmiOpenLogsSuccessFileFolder.Size = new System.Drawing.Size(213, 22);
            this.tmiOpenLogsSuccessFileFolder.Text = "打开日志文件所在目录(&D)";
            this.tmiOpenLogsSuccessFileFolder.Click += new System.EventHandler(this.tmiOpenLogsSuccessFileFolder_Click);
            // 
            // lblLogsSuccess
            // 
            this.lblLogsSuccess.AutoSize = true;
            this.lblLogsSuccess.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLogsSuccess.Location = new System.Drawing.Point(12, 159);
            this.lblLogsSuccess.Name = "lblLogsSuccess";
            this.lblLogsSuccess.Size = new System.Drawing.Size(77, 14);
            this.lblLogsSuccess.TabIndex = 10;
            this.lblLogsSuccess.Text = "成功日志：";
            // 
            // txtBackupZipFile
            // 
            this.txtBackupZipFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.txtBackupZipFile.ContextMenuStrip = this.cmsBackupZip;
            this.txtBackupZipFile.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBackupZipFile.Location = new System.Drawing.Point(91, 127);
            this.txtBackupZipFile.Name = "txtBackupZipFile";
            this.txtBackupZipFile.ReadOnly = true;
            this.txtBackupZipFile.Size = new System.Drawing.Size(785, 23);
            this.txtBackupZipFile.TabIndex = 9;
            // 
            // cmsBackupZip
            // 
            this.cmsBackupZip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiCopyZipFileName,
            this.toolStripSeparator2,
            this.tmiOpenZipFile,
            this.tmiOpenZipFileFolder});
            this.cmsBackupZip.Name = "cmsBackupZipFile";
            this.cmsBackupZip.Size = new System.Drawing.Size(208, 76);
            // 
            // tmiCopyZipFileName
            // 
            this.tmiCopyZipFileName.Image = global::alvoDor.Properties.Resources.Copy;
            this.tmiCopyZipFileName.ImageTransparentColor = System.Drawing.Color.Black;
            this.tmiCopyZipFileName.Name = "tmiCopyZipFileName";
            this.tmiCopyZipFileName.Size = new System.Drawing.Size(207, 22);
            this.tmiCopyZipFileName.Text = "复制文件路劲(&C)";
            this.tmiCopyZipFileName.Click += new System.EventHandler(this.tmiCopyZipFileName_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(204, 6);
            // 
            // tmiOpenZipFile
            // 
            this.tmiOpenZipFile.Image = global::alvoDor.Properties.Resources.filetype_zip;
            this.tmiOpenZipFile.ImageTransparentColor = System.Drawing.Color.Black;
            this.tmiOpenZipFile.Name = "tmiOpenZipFile";
            this.tmiOpenZipFile.Size = new System.Drawing.Size(207, 22);
            this.tmiOpenZipFile.Text = "打开ZIP文件(&F)";
            this.tmiOpenZipFile.Click += new System.EventHandler(this.tmiOpenZipFile_Click);
            // 
            // tmiOpenZipFileFolder
            // 
            this.tmiOpenZipFileFolder.Image = global::alvoDor.Properties.Resources.OpenFolder;
            this.tmiOpenZipFileFolder.ImageTransparentColor = System.Drawing.Color.Black;
            this.tmiOpenZipFileFolder.Name = "tmiOpenZipFileFolder";
            this.tmiOpenZipFileFolder.Size = new System.Drawing.Size(207, 22);
            this.tmiOpenZipFileFolder.Text = "打开ZIP文件所在目录(&D)";
            this.tmiOpenZipFileFolder.Click += new System.EventHandler(this.tmiOpenZipFileFolder_Click);
            // 
            // lblBackupZipFile
            // 
            this.lblBackupZipFile.AutoSize = true;
            this.lblBackupZipFile.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBackupZipFile.Location = new System.Drawing.Point(12, 129);
            this.lblBackupZipFile.Name = "lblBackupZipFile";
            this.lblBackupZipFile.Size = new System.Drawing.Size(77, 14);
            this.lblBackupZipFile.TabIndex = 8;
            this.lblBackupZipFile.Text = "备份 ZIP：";
            // 
            // pgrProgress
            // 
            this.pgrProgress.Location = new System.Drawing.Point(91, 98);
            this.pgrProgress.Name = "pgrProgress";
            this.pgrProgress.Size = new System.Drawing.Size(785, 17);
            this.pgrProgress.Step = 1;
            this.pgrProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pgrProgress.TabIndex = 7;
            this.pgrProgress.Value = 50;
            // 
            // txtCurrentPath
            // 
            this.txtCurrentPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.txtCurrentPath.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCurrentPath.Location = new System.Drawing.Point(91, 67);
            this.txtCurrentPath.Name = "txtCurrentPath";
            this.txtCurrentPath.ReadOnly = true;
            this.txtCurrentPath.Size = new System.Drawing.Size(785, 23);
            this.txtCurrentPath.TabIndex = 6;
            // 
            // txtPath
            // 
            this.txtPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.txtPath.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPath.Location = new System.Drawing.Point(91, 37);
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new System.Drawing.Size(785, 23);
            this.txtPath.TabIndex = 5;
            // 
            // txtOperate
            // 
            this.txtOperate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.txtOperate.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOperate.Location = new System.Drawing.Point(91, 7);
            this.txtOperate.Name = "txtOperate";
            this.txtOperate.ReadOnly = true;
            this.txtOperate.Size = new System.Drawing.Size(785, 23);
            this.txtOperate.TabIndex = 4;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProgress.Location = new System.Drawing.Point(12, 99);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(77, 14);
            this.lblProgress.TabIndex = 3;
            this.lblProgress.Text = "处理进度：";
            // 
            // lblCurrentPath
            // 
            this.lblCurrentPath.AutoSize = true;
            this.lblCurrentPath.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurrentPath.Location = new System.Drawing.Point(12, 69);
            this.lblCurrentPath.Name = "lblCurrentPath";
            this.lblCurrentPath.Size = new System.Drawing.Size(77, 14);
            this.lblCurrentPath.TabIndex = 2;
            this.lblCurrentPath.Text = "当前目录：";
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPath.Location = new System.Drawing.Point(12, 39);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(77, 14);
            this.lblPath.TabIndex = 1;
            this.lblPath.Text = "文件路径：";
            // 
            // lblOperate
            // 
            this.lblOperate.AutoSize = true;
            this.lblOperate.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOperate.Location = new System.Drawing.Point(12, 9);
            this.lblOperate.Name = "lblOperate";
            this.lblOperate.Size = new System.Drawing.Size(77, 14);
            this.lblOperate.TabIndex = 0;
            this.lblOperate.Text = "当前操作：";
            // 
            // iltListView
            // 
            this.iltListView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iltListView.ImageStream")));
            this.iltListView.TransparentColor = System.Drawing.Color.Transparent;
            this.iltListView.Images.SetKeyName(0, "Ok.ico");
            this.iltListView.Images.SetKeyName(1, "Cancel.ico");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiOpenFile,
            this.tmiOpenFolder,
            this.toolStripSeparator1,
            this.tmiExportFileList});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(190, 76);
            // 
            // tmiOpenFile
            // 
            this.tmiOpenFile.Image = global::alvoDor.Properties.Resources.OpenFile;
            this.tmiOpenFile.ImageTransparentColor = System.Drawing.Color.Black;
            this.tmiOpenFile.Name = "tmiOpenFile";
            this.tmiOpenFile.Size = new System.Drawing.Size(189, 22);
            this.tmiOpenFile.Text = "打开文件(&F)";
            this.tmiOpenFile.Click += new System.EventHandler(this.tmiOpenFile_Click);
            // 
            // tmiOpenFolder
            // 
            this.tmiOpenFolder.Image = global::alvoDor.Properties.Resources.OpenFolder;
            this.tmiOpenFolder.ImageTransparentColor = System.Drawing.Color.Black;
            this.tmiOpenFolder.Name = "tmiOpenFolder";
            this.tmiOpenFolder.Size = new System.Drawing.Size(189, 22);
            this.tmiOpenFolder.Text = "打开文件所在目录(&D)";
            this.tmiOpenFolder.Click += new System.EventHandler(this.tmiOpenFolder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(186, 6);
            // 
            // tmiExportFileList
            // 
            this.tmiExportFileList.Image = global::alvoDor.Properties.Resources.ExportFileList;
            this.tmiExportFileList.ImageTransparentColor = System.Drawing.Color.Black;
            this.tmiExportFileList.Name = "tmiExportFileList";
            this.tmiExportFileList.Size = new System.Drawing.Size(189, 22);
            this.tmiExportFileList.Text = "导出文件列表(&E)";
            this.tmiExportFileList.Click += new System.EventHandler(this.tmiExportFileList_Click);
            // 
            // cmsLogsFailureFile
            // 
            this.cmsLogsFailureFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiCopyLogsFailureFileName,
            this.toolStripSeparator4,
            this.tmiOpenLogsFailureFile,
            this.tmiOpenLogsFailureFileFolder});
            this.cmsLogsFailureFile.Name = "cmsBackupZipFile";
            this.cmsLogsFailureFile.Size = new System.Drawing.Size(214, 76);
            // 
            // tmiCopyLogsFailureFileName
            // 
            this.tmiCopyLogsFailureFileName.Image = global::alvoDor.Properties.Resources.Copy;
            this.tmiCopyLogsFailureFileName.ImageTransparentColor = System.Drawing.Color.Black;
            this.tmiCopyLogsFailureFileName.Name = "tmiCopyLogsFailureFileName";
            this.tmiCopyLogsFailureFileName.Size = new System.Drawing.Size(213, 22);
            this.tmiCopyLogsFailureFileName.Text = "复制文件路劲(&C)";
            this.tmiCopyLogsFailureFileName.Click += new System.EventHandler(this.tmiCopyLogsFailureFileName_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(210, 6);
            // 
            // tmiOpenLogsFailureFile
            // 
            this.tmiOpenLogsFailureFile.Image = global::alvoDor.Properties.Resources.OpenFile;
            this.tmiOpenLogsFailureFile.ImageTransparentColor = System.Drawing.Color.Black;
            this.tmiOpenLogsFailureFile.Name = "tmiOpenLogsFailureFile";
            this.tmiOpenLogsFailureFile.Size = new System.Drawing.Size(213, 22);
            this.tmiOpenLogsFailureFile.Text = "打开日志文件(&F)";
            this.tmiOpenLogsFailureFile.Click += new System.EventHandler(this.tmiOpenLogsFailureFile_Click);
            // 
            // tmiOpenLogsFailureFileFolder
            // 
            this.tmiOpenLogsFailureFileFolder.Image = global::alvoDor.Properties.Resources.OpenFolder;
            this.tmiOpenLogsFailureFileFolder.ImageTransparentColor = System.Drawing.Color.Black;
            this.tmiOpenLogsFailureFileFolder.Name = "tmiOpenLogsFailureFileFolder";
            this.tmiOpenLogsFailureFileFolder.Size = new System.Drawing.Size(213, 22);
            this.tmiOpenLogsFailureFileFolder.Text = "打开日志文件所在目录(&D)";
            this.tmiOpenLogsFailureFileFolder.Click += new System.EventHandler(this.tmiOpenLogsFailureFileFolder_Click);
            // 
            // lvwFileList
            // 
            this.lvwFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colIcon,
            this.colIndex,
            this.colStatus,
            this.colFileName});
            this.lvwFileList.ContextMenuStrip = this.contextMenuStrip1;
            this.lvwFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwFileList.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvwFileList.FullRowSelect = true;
            this.lvwFileList.GridLines = true;
            this.lvwFileList.Location = new System.Drawing.Point(0, 221);
            this.lvwFileList.Name = "lvwFileList";
            this.lvwFileList.Size = new System.Drawing.Size(892, 250);
            this.lvwFileList.SmallImageList = this.iltListView;
            this.lvwFileList.TabIndex = 3;
            this.lvwFileList.UseCompatibleStateImageBehavior = false;
            this.lvwFileList.View = System.Windows.Forms.View.Details;
            this.lvwFileList.DoubleClick += new System.EventHandler(this.lvwFileList_DoubleClick);
            // 
            // colIcon
            // 
            this.colIcon.Text = "";
            this.colIcon.Width = 26;
            // 
            // colIndex
            // 
            this.colIndex.Text = "序号";
            this.colIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colIndex.Width = 70;
            // 
            // colStatus
            // 
            this.colStatus.Text = "状态";
            this.colStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colStatus.Width = 70;
            // 
            // colFileName
            // 
            this.colFileName.Text = "文件名";
            this.colFileName.Width = 680;
            // 
            // frmResultNormal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 471);
            this.Controls.Add(this.lvwFileList);
            this.Controls.Add(this.pnlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmResultNormal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmResult";
            this.Load += new System.EventHandler(this.frmResultNormal_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmResultNormal_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmResultNormal_FormClosing);
            this.Resize += new System.EventHandler(this.frmResultNormal_Resize);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.cmsBackupZipFile.ResumeLayout(false);
            this.cmsBackupZip.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.cmsLogsFailureFile.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTop;
        private ListViewEx lvwFileList;
        private System.Windows.Forms.ColumnHeader colIndex;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.ColumnHeader colFileName;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Label lblOperate;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Label lblCurrentPath;
        private System.Windows.Forms.TextBox txtCurrentPath;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.TextBox txtOperate;
        /// <summary>
        /// Its Maximum and Value are changed only on the UI thread, by _getFilesCount,
        /// _getProcesedFilesCount, _showProcessBar and _doProcessNow.
        /// </summary>
        private System.Windows.Forms.ProgressBar pgrProgress;
        /// <summary>
        /// Image 0 marks finished rows, and image 1 marks failed or blocked rows.
        /// </summary>
        private System.Windows.Forms.ImageList iltListView;
        private System.Windows.Forms.ColumnHeader colIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tmiExportFileList;
        private System.Windows.Forms.ToolStripMenuItem tmiOpenFile;
        private System.Windows.Forms.ToolStripMenuItem tmiOpenFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Shows the backup path chosen in the constructor; it is cleared when the empty archive is
        /// deleted.
        /// </summary>
        private System.Windows.Forms.TextBox txtBackupZipFile;
        private System.Windows.Forms.Label lblBackupZipFile;
        private System.Windows.Forms.ContextMenuStrip cmsBackupZip;
        private System.Windows.Forms.ToolStripMenuItem tmiOpenZipFile;
        private System.Windows.Forms.ToolStripMenuItem tmiOpenZipFileFolder;
        private System.Windows.Forms.ToolStripMenuItem tmiCopyZipFileName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Shows the success log path built in the constructor, and stays empty when logging is
        /// off.
        /// </summary>
        private System.Windows.Forms.TextBox txtLogsSuccessFile;
        private System.Windows.Forms.Label lblLogsSuccess;
        /// <summary>
        /// Shows the failure log path; the failure handlers read their path from it.
        /// </summary>
        private System.Windows.Forms.TextBox txtLogsFailureFile;
        private System.Windows.Forms.Label lblLogsFailure;
        private System.Windows.Forms.ContextMenuStrip cmsBackupZipFile;
        private System.Windows.Forms.ToolStripMenuItem tmiCopyLogsSuccessFileName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tmiOpenLogsSuccessFile;
        private System.Windows.Forms.ToolStripMenuItem tmiOpenLogsSuccessFileFolder;
        private System.Windows.Forms.ContextMenuStrip cmsLogsFailureFile;
        private System.Windows.Forms.ToolStripMenuItem tmiCopyLogsFailureFileName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tmiOpenLogsFailureFile;
        private System.Windows.Forms.ToolStripMenuItem tmiOpenLogsFailureFileFolder;
        #endregion Windows Form Designer generated code
    }
}
