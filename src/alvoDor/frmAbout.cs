/*
 * Shows an about dialog whose product, build, author, website and email labels take their text
 * from constructor arguments, replacing the designer defaults. The authorization arguments are
 * stored in fields and used in the constructor to choose the status line. Clicking the website or
 * email label asks the shell to open a fixed target and ignores any failure, and the close button
 * closes the form.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Diagnostics;
using CyveZo.wfWinCtrl;

namespace alvoDor
{
    /// <summary>
    /// 关于窗口
    /// </summary>
    public partial class frmAbout : Form
    {
        /// <summary>
        /// These fields copy the authorization arguments; no other shown code reads them after
        /// construction.
        /// </summary>
        string m_strMachineCode = "";
        int m_intAuthorizeMode = 1;
        string m_strAuthorizeName = "";
        bool m_IsAuthorize = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmAbout(bool p_IsAuthorize,
            string p_strMachineCode,
            int p_intAuthorizeMode,
            string p_strAuthorizeName,
            string p_strSoftware,
            string p_strBuild,
            string p_strAuthor,
            string p_strWebsite,
            string p_strEmail)
        {
            // Must run first, because the labels assigned below do not exist until it creates
            // them.
            InitializeComponent();

            m_IsAuthorize = p_IsAuthorize;
            m_strMachineCode = p_strMachineCode;
            m_intAuthorizeMode = p_intAuthorizeMode;
            m_strAuthorizeName = p_strAuthorizeName;

            lblSoftwareContent.Text = p_strSoftware;
            lblBuildContent.Text = p_strBuild;
            lblProgramContent.Text = p_strAuthor;
            lblWebsiteContent.Text = p_strWebsite;
            lblEmailContent.Text = p_strEmail;

            if (p_IsAuthorize == true)
            {
                // Mode 0 shows only the name; any other value, such as 1 or 5, also appends the
                // machine code in parentheses.
                if (m_intAuthorizeMode == 0)
                {
                    lblAuthorize.Text = "按用户授权给：" + p_strAuthorizeName;
                }
                else
                {
                    lblAuthorize.Text = "机器码授权给：" + p_strAuthorizeName + "(" + p_strMachineCode + ")";
                }
            }
            else
            {
                lblAuthorize.Text = "软件未注册";
            }
        }

        //==========================================================================================
        // 事件
        //==========================================================================================
        #region 事件

        /// <summary>
        /// 单击
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 单击
        /// </summary>
        private void lblWebsiteContent_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a fixed target, not the label text, so a website passed to the constructor
                // changes only what is displayed; exceptions are swallowed so a failed launch
                // leaves the dialog open.
                System.Diagnostics.Process.Start("http://www.replacetool.example");
            }
            catch { }
        }

        /// <summary>
        /// 单击
        /// </summary>
        private void lblEmailContent_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the website click: the mail target is fixed, and failures are
                // ignored.
                System.Diagnostics.Process.Start("mailto:contact@replacetool.example");
            }
            catch { }
        }

        #endregion
    }
}
