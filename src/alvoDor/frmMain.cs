using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using CyveZo.wfLibrary;

namespace alvoDor
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class frmMain : Form
    {
        #region Fields
        private const string m_strConfigFile = "alvoDor.ini";
        private const string m_strLicenseFile = "alvoDorLicense.ini";
        private const string m_strHistoryPathFile = "HistoryPath.txt";
        private const string m_strHistoryFindFile = "HistoryFind.txt";
        private const string m_strHistoryReplaceFile = "HistoryReplace.txt";
        //历史记录的分隔符
        private const string m_strHistorySeparator = "\r\n";

        //打开方式(0：默认程序；1：记事本)
        private string m_strOpenWithDefaultApplication = "0";
        //是否生成日志文件(0：不生成；1：生成)
        private string m_strFileLogs = "1";

        private string m_strMachineCode = "";
        private bool m_IsAuthorize = false;
        private int m_intAuthorizeMode = 1;
        private string m_strAuthorizeName = "";
        #endregion Fields

        #region Constructors
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmMain()
        {
            // This has to run first, because the constructor later changes btnRegister and
            // lblCopyright.
            InitializeComponent();

            // The result windows write their logs here.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "logs"));

            //读取设置
            wfIniFile clsConfig = new wfIniFile();
            clsConfig.LoadFromFile(Path.Combine(Application.StartupPath, m_strConfigFile), Encoding.UTF8);
            // A missing section or key falls back to the given default.
            m_strOpenWithDefaultApplication = clsConfig.ReadValue("alvoDor", "OpenWithDefaultApplication", "0");
            m_strFileLogs = clsConfig.ReadValue("alvoDor", "FileLogs", "1");

            //读取注册信息
            m_strMachineCode = GetMachineCode();
            wfIniFile clsLicense = new wfIniFile();
            clsLicense.LoadFromFile(Path.Combine(Application.StartupPath, m_strLicenseFile), new UTF8Encoding(true));
            // If the text isn't an integer, TryParse leaves 0 here, not the default 1.
            int.TryParse(clsLicense.ReadValue("alvoDorLicense", "AuthorizeMode", "1"), out m_intAuthorizeMode);
            m_strAuthorizeName = clsLicense.ReadValue("alvoDorLicense", "AuthorizeName", "");
            // This needs m_strMachineCode set beforehand, because the check hashes it. An empty
            // code never matches the 32-character hash.
            m_IsAuthorize = IsAuthorizeCode(m_strAuthorizeName, clsLicense.ReadValue("alvoDorLicense", "AuthorizeCode", ""));

            // Registered: the button opens the about box and the copyright line goes there.
            if (m_IsAuthorize)
            {
                // m_IsAuthorize is only assigned in this constructor, so a new registration shows
                // only after a restart.
                btnRegister.Text = "关于(&A)";
                lblCopyright.Visible = false;
            }
        }
        #endregion Constructors

        #region 注册
        //MD5的十六进制字符串
        private static string GetMD5(string p_strText)
        {
            MD5 md5 = MD5.Create();
            byte[] bytHash = md5.ComputeHash(Encoding.UTF8.GetBytes(p_strText));
            md5.Clear();
            // BitConverter gives "AB-CD-..." in uppercase. Removing the dashes leaves 32 hex
            // characters for the 16 bytes.
            return BitConverter.ToString(bytHash).Replace("-", "");
        }

        //本机的机器码
        private static string GetMachineCode()
        {
            // A change to the machine name, processor count or OS version string gives a different
            // machine code, and the stored authorize code then fails.
            string strHash = GetMD5(Environment.MachineName + "|" + Environment.ProcessorCount + "|" + Environment.OSVersion.VersionString);
            // The first 16 hex characters are split into four groups, e.g. "0123456789ABCDEF..."
            // becomes "0123-4567-89AB-CDEF".
            return strHash.Substring(0, 4) + "-" + strHash.Substring(4, 4) + "-" + strHash.Substring(8, 4) + "-" + strHash.Substring(12, 4);
        }

        //授权码是否与机器码和授权名相符
        private bool IsAuthorizeCode(string p_strAuthorizeName, string p_strAuthorizeCode)
        {
            // Case and the code's surrounding whitespace are ignored, but the name is hashed
            // exactly as stored.
            return p_strAuthorizeCode.Trim().Equals(GetMD5(m_strMachineCode + p_strAuthorizeName), StringComparison.OrdinalIgnoreCase);
        }
        #endregion 注册

        #region 历史记录
        //保存历史记录(最新的在前)
        private void SaveHistory(string p_strFileName, string p_strValue)
        {
            // Empty values are never stored, but whitespace-only values are.
            if (p_strValue == "")
            {
                return;
            }
            string strFile = Path.Combine(Application.StartupPath, p_strFileName);
            List<string> lstHistory = new List<string>();
            if (File.Exists(strFile))
            {
                new wfString().SplitString(File.ReadAllText(strFile, Encoding.UTF8), m_strHistorySeparator, ref lstHistory);
            }
            // Remove drops only the first equal entry (ordinal, case-sensitive). Reinserting it at
            // 0 moves a repeated value to the top.
            lstHistory.Remove(p_strValue);
            lstHistory.Insert(0, p_strValue);
            File.WriteAllText(strFile, string.Join(m_strHistorySeparator, lstHistory.ToArray()), new UTF8Encoding(true));
        }

        //显示历史记录, 选中的记录填入文本框
        private void ShowHistory(string p_strFileName, TextBox p_txtTarget)
        {
            string strFile = Path.Combine(Application.StartupPath, p_strFileName);
            // frmHistoryList reads the file as it loads, so a history with no file starts empty.
            if (!File.Exists(strFile))
            {
                File.WriteAllText(strFile, "", new UTF8Encoding(true));
            }
            frmHistoryList frmHistory = new frmHistoryList(strFile, m_strHistorySeparator);
            if (frmHistory.ShowDialog(this) == DialogResult.OK)
            {
                // The text box changes only when the list is closed with OK.
                p_txtTarget.Text = frmHistory.g_strReturnItemText;
            }
        }
        #endregion 历史记录

        #region 执行
        //操作方式(1：替换；2：查找)
        private void DoOperate(int p_intOperate)
        {
            // The path is checked trimmed. The find text is not trimmed, so spaces in it are part
            // of the search.
            if (txtPath.Text.Trim() == "" || !Directory.Exists(txtPath.Text.Trim()))
            {
                MessageBox.Show("文件路径不存在，请重新选择。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (txtFind.Text == "")
            {
                MessageBox.Show("请输入查找内容。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The result windows join file names onto the folder, so it ends with a separator.
            string strPath = Path.GetFullPath(txtPath.Text.Trim());
            // For example, "C:\data" becomes "C:\data\", while a root like "C:\" is left as is.
            if (!strPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                strPath = strPath + Path.DirectorySeparatorChar;
            }

            // History is saved before any search runs, so it keeps the value even if nothing is
            // found.
            SaveHistory(m_strHistoryPathFile, strPath);
            SaveHistory(m_strHistoryFindFile, txtFind.Text);
            // An empty replace text is skipped by SaveHistory.
            SaveHistory(m_strHistoryReplaceFile, txtReplace.Text);

            if (radResultNormal.Checked)
            {
                frmResultNormal frmResult = new frmResultNormal(this, m_IsAuthorize, m_strOpenWithDefaultApplication, m_strFileLogs,
                    p_intOperate, strPath, txtExtList.Text, txtFind.Text, txtReplace.Text,
                    chkMatchCase.Checked, chkIncludeSubDirectory.Checked, chkBackupZip.Checked);
                // The result window receives this form and is shown before _doProcessNow starts.
                this.Hide();
                frmResult.Show();
                frmResult._doProcessNow();
            }
            else
            {
                frmResultSuper frmResult = new frmResultSuper(this, m_IsAuthorize, m_strOpenWithDefaultApplication, m_strFileLogs,
                    p_intOperate, strPath, txtExtList.Text, txtFind.Text, txtReplace.Text,
                    chkMatchCase.Checked, chkIncludeSubDirectory.Checked, chkBackupZip.Checked);
                this.Hide();
                frmResult.Show();
                frmResult._doProcessNow();
            }
        }
        #endregion 执行

        //==========================================================================================
        // 事件
        //==========================================================================================
        #region 事件

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlgFolder = new FolderBrowserDialog();
            dlgFolder.SelectedPath = txtPath.Text;
            if (dlgFolder.ShowDialog(this) == DialogResult.OK)
            {
                txtPath.Text = dlgFolder.SelectedPath;
            }
            dlgFolder.Dispose();
        }

        private void btnPathHistory_Click(object sender, EventArgs e)
        {
            ShowHistory(m_strHistoryPathFile, txtPath);
        }

        private void btnFindHistory_Click(object sender, EventArgs e)
        {
            ShowHistory(m_strHistoryFindFile, txtFind);
        }

        private void btnReplaceHistory_Click(object sender, EventArgs e)
        {
            ShowHistory(m_strHistoryReplaceFile, txtReplace);
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            // 1 selects replace in DoOperate.
            DoOperate(1);
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // 2 selects find in DoOperate.
            DoOperate(2);
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (m_IsAuthorize)
            {
                frmAbout frmAboutBox = new frmAbout(true, m_strMachineCode, m_intAuthorizeMode, m_strAuthorizeName,
                    Application.ProductName + " v" + Application.ProductVersion, "20131126", "王明",
                    "www.replacetool.example", "contact@replacetool.example");
                frmAboutBox.ShowDialog(this);
                frmAboutBox.Dispose();
            }
            else
            {
                frmRegisterMachineCode frmRegister = new frmRegisterMachineCode(m_strLicenseFile, m_strMachineCode);
                frmRegister.ShowDialog(this);
                frmRegister.Dispose();
            }
        }

        #endregion
    }
}
