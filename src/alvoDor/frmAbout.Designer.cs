namespace alvoDor
{
    partial class frmAbout
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.lblProgramContent = new System.Windows.Forms.Label();
            this.lblSoftwareContent = new System.Windows.Forms.Label();
            this.lblEmailTitle = new System.Windows.Forms.Label();
            this.lblWebsiteTitle = new System.Windows.Forms.Label();
            this.lblProgramTitle = new System.Windows.Forms.Label();
            this.lblSoftwareTitle = new System.Windows.Forms.Label();
            this.lblFree = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblBuildContent = new System.Windows.Forms.Label();
            this.lblBuildTitle = new System.Windows.Forms.Label();
            this.lblAuthorize = new System.Windows.Forms.Label();
            this.pbxIcon = new System.Windows.Forms.PictureBox();
            this.lblEmailContent = new CyveZo.wfWinCtrl.wfHoverLabel();
            this.lblWebsiteContent = new CyveZo.wfWinCtrl.wfHoverLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProgramContent
            // 
            this.lblProgramContent.AutoSize = true;
            this.lblProgramContent.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProgramContent.Location = new System.Drawing.Point(166, 83);
            this.lblProgramContent.Name = "lblProgramContent";
            this.lblProgramContent.Size = new System.Drawing.Size(49, 14);
            this.lblProgramContent.TabIndex = 17;
            this.lblProgramContent.Text = "王明";
            // 
            // lblSoftwareContent
            // 
            this.lblSoftwareContent.AutoSize = true;
            this.lblSoftwareContent.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSoftwareContent.Location = new System.Drawing.Point(166, 33);
            this.lblSoftwareContent.Name = "lblSoftwareContent";
            this.lblSoftwareContent.Size = new System.Drawing.Size(126, 14);
            this.lblSoftwareContent.TabIndex = 16;
            this.lblSoftwareContent.Text = "文本替换专家 v0.0";
            // 
            // lblEmailTitle
            // 
            this.lblEmailTitle.AutoSize = true;
            this.lblEmailTitle.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmailTitle.Location = new System.Drawing.Point(121, 133);
            this.lblEmailTitle.Name = "lblEmailTitle";
            this.lblEmailTitle.Size = new System.Drawing.Size(49, 14);
            this.lblEmailTitle.TabIndex = 15;
            this.lblEmailTitle.Text = "邮件：";
            // 
            // lblWebsiteTitle
            // 
            this.lblWebsiteTitle.AutoSize = true;
            this.lblWebsiteTitle.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWebsiteTitle.Location = new System.Drawing.Point(121, 108);
            this.lblWebsiteTitle.Name = "lblWebsiteTitle";
            this.lblWebsiteTitle.Size = new System.Drawing.Size(49, 14);
            this.lblWebsiteTitle.TabIndex = 14;
            this.lblWebsiteTitle.Text = "网站：";
            // 
            // lblProgramTitle
            // 
            this.lblProgramTitle.AutoSize = true;
            this.lblProgramTitle.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProgramTitle.Location = new System.Drawing.Point(121, 83);
            this.lblProgramTitle.Name = "lblProgramTitle";
            this.lblProgramTitle.Size = new System.Drawing.Size(49, 14);
            this.lblProgramTitle.TabIndex = 13;
            this.lblProgramTitle.Text = "程序：";
            // 
            // lblSoftwareTitle
            // 
            this.lblSoftwareTitle.AutoSize = true;
            this.lblSoftwareTitle.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSoftwareTitle.Location = new System.Drawing.Point(121, 33);
            this.lblSoftwareTitle.Name = "lblSoftwareTitle";
            this.lblSoftwareTitle.Size = new System.Drawing.Size(49, 14);
            this.lblSoftwareTitle.TabIndex = 12;
            this.lblSoftwareTitle.Text = "软件：";
            // 
            // lblFree
            // 
            this.lblFree.AutoSize = true;
            this.lblFree.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFree.Location = new System.Drawing.Point(43, 89);
            this.lblFree.Name = "lblFree";
            this.lblFree.Size = new System.Drawing.Size(63, 14);
            this.lblFree.TabIndex = 11;
            this.lblFree.Text = "共享软件";
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(168, 250);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 33);
            this.btnClose.TabIndex = 21;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblBuildContent
            // 
            this.lblBuildContent.AutoSize = true;
            this.lblBuildContent.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBuildContent.Location = new System.Drawing.Point(166, 58);
            this.lblBuildContent.Name = "lblBuildContent";
            this.lblBuildContent.Size = new System.Drawing.Size(63, 14);
            this.lblBuildContent.TabIndex = 23;
            this.lblBuildContent.Text = "20131126";
            // 
            // lblBuildTitle
            // 
            this.lblBuildTitle.AutoSize = true;
            this.lblBuildTitle.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBuildTitle.Location = new System.Drawing.Point(121, 58);
            this.lblBuildTitle.Name = "lblBuildTitle";
            this.lblBuildTitle.Size = new System.Drawing.Size(49, 14);
            this.lblBuildTitle.TabIndex = 22;
            this.lblBuildTitle.Text = "日期：";
            // 
            // lblAuthorize
            // 
            this.lblAuthorize.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAuthorize.ForeColor = System.Drawing.Color.Red;
            this.lblAuthorize.Location = new System.Drawing.Point(12, 193);
            this.lblAuthorize.Name = "lblAuthorize";
            this.lblAuthorize.Size = new System.Drawing.Size(408, 14);
            this.lblAuthorize.TabIndex = 25;
            this.lblAuthorize.Text = "软件未注册";
            this.lblAuthorize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbxIcon
            // 
            this.pbxIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbxIcon.Image = global::alvoDor.Properties.Resources.icon;
            this.pbxIcon.Location = new System.Drawing.Point(50, 33);
            this.pbxIcon.Name = "pbxIcon";
            this.pbxIcon.Size = new System.Drawing.Size(48, 48);
            this.pbxIcon.TabIndex = 20;
            this.pbxIcon.TabStop = false;
            // 
            // lblEmailContent
            // 
            this.lblEmailContent.AutoSize = true;
            this.lblEmailContent.BackColor = System.Drawing.Color.Transparent;
            this.lblEmailContent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEmailContent.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmailContent.ForeColor = System.Drawing.Color.Blue;
            this.lblEmailContent.HoverBackColor = System.Drawing.Color.Transparent;
            this.lblEmailContent.HoverForeColor = System.Drawing.Color.Red;
            this.lblEmailContent.LeaveBackColor = System.Drawing.Color.Transparent;
            this.lblEmailContent.LeaveForeColor = System.Drawing.Color.Blue;
            this.lblEmailContent.Location = new System.Drawing.Point(166, 133);
            this.lblEmailContent.Name = "lblEmailContent";
            this.lblEmailContent.Size = new System.Drawing.Size(98, 14);
            this.lblEmailContent.TabIndex = 19;
            this.lblEmailContent.Text = "contact@replacetool.example";
            this.lblEmailContent.Click += new System.EventHandler(this.lblEmailContent_Click);
            // 
            // lblWebsiteContent
            // 
            this.lblWebsiteContent.AutoSize = true;
            this.lblWebsiteContent.BackColor = System.Drawing.Color.Transparent;
            this.lblWebsiteContent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWebsiteContent.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWebsiteContent.ForeColor = System.Drawing.Color.Blue;
            this.lblWebsiteContent.HoverBackColor = System.Drawing.Color.Transparent;
            this.lblWebsiteContent.HoverForeColor = System.Drawing.Color.Red;
            this.lblWebsiteContent.LeaveBackColor = System.Drawing.Color.Transparent;
            this.lblWebsiteContent.LeaveForeColor = System.Drawing.Color.Blue;
            this.lblWebsiteContent.Location = new System.Drawing.Point(166, 108);
            this.lblWebsiteContent.Name = "lblWebsiteContent";
            this.lblWebsiteContent.Size = new System.Drawing.Size(105, 14);
            this.lblWebsiteContent.TabIndex = 18;
            this.lblWebsiteContent.Text = "www.replacetool.example";
            this.lblWebsiteContent.Click += new System.EventHandler(this.lblWebsiteContent_Click);
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 335);
            this.Controls.Add(this.lblAuthorize);
            this.Controls.Add(this.lblBuildContent);
            this.Controls.Add(this.lblBuildTitle);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pbxIcon);
            this.Controls.Add(this.lblEmailContent);
            this.Controls.Add(this.lblWebsiteContent);
            this.Controls.Add(this.lblProgramContent);
            this.Controls.Add(this.lblSoftwareContent);
            this.Controls.Add(this.lblEmailTitle);
            this.Controls.Add(this.lblWebsiteTitle);
            this.Controls.Add(this.lblProgramTitle);
            this.Controls.Add(this.lblSoftwareTitle);
            this.Controls.Add(this.lblFree);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pbxIcon;
        private CyveZo.wfWinCtrl.wfHoverLabel lblEmailContent;
        private CyveZo.wfWinCtrl.wfHoverLabel lblWebsiteContent;
        private System.Windows.Forms.Label lblProgramContent;
        private System.Windows.Forms.Label lblSoftwareContent;
        private System.Windows.Forms.Label lblEmailTitle;
        private System.Windows.Forms.Label lblWebsiteTitle;
        private System.Windows.Forms.Label lblProgramTitle;
        private System.Windows.Forms.Label lblSoftwareTitle;
        private System.Windows.Forms.Label lblFree;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblBuildContent;
        private System.Windows.Forms.Label lblBuildTitle;
        private System.Windows.Forms.Label lblAuthorize;
    }
}
