namespace alvoDor
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lblPath = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnPathHistory = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblExtList = new System.Windows.Forms.Label();
            this.txtExtList = new System.Windows.Forms.TextBox();
            this.lblFind = new System.Windows.Forms.Label();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.btnFindHistory = new System.Windows.Forms.Button();
            this.lblReplace = new System.Windows.Forms.Label();
            this.txtReplace = new System.Windows.Forms.TextBox();
            this.btnReplaceHistory = new System.Windows.Forms.Button();
            this.chkMatchCase = new System.Windows.Forms.CheckBox();
            this.chkIncludeSubDirectory = new System.Windows.Forms.CheckBox();
            this.chkBackupZip = new System.Windows.Forms.CheckBox();
            this.lblResultWindow = new System.Windows.Forms.Label();
            this.radResultNormal = new System.Windows.Forms.RadioButton();
            this.radResultSuper = new System.Windows.Forms.RadioButton();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnRegister = new System.Windows.Forms.Button();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPath.Location = new System.Drawing.Point(12, 18);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(77, 14);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "文件路径：";
            // 
            // txtPath
            // 
            this.txtPath.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPath.Location = new System.Drawing.Point(91, 14);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(330, 23);
            this.txtPath.TabIndex = 1;
            // 
            // btnPathHistory
            // 
            this.btnPathHistory.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPathHistory.Location = new System.Drawing.Point(425, 13);
            this.btnPathHistory.Name = "btnPathHistory";
            this.btnPathHistory.Size = new System.Drawing.Size(28, 25);
            this.btnPathHistory.TabIndex = 2;
            this.btnPathHistory.Text = "▼";
            this.btnPathHistory.UseVisualStyleBackColor = true;
            this.btnPathHistory.Click += new System.EventHandler(this.btnPathHistory_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBrowse.Location = new System.Drawing.Point(457, 13);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(88, 25);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "浏览(&B)";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblExtList
            // 
            this.lblExtList.AutoSize = true;
            this.lblExtList.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblExtList.Location = new System.Drawing.Point(12, 48);
            this.lblExtList.Name = "lblExtList";
            this.lblExtList.Size = new System.Drawing.Size(77, 14);
            this.lblExtList.TabIndex = 4;
            this.lblExtList.Text = "文件类型：";
            // 
            // txtExtList
            // 
            this.txtExtList.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtExtList.Location = new System.Drawing.Point(91, 44);
            this.txtExtList.Name = "txtExtList";
            this.txtExtList.Size = new System.Drawing.Size(454, 23);
            this.txtExtList.TabIndex = 5;
            this.txtExtList.Text = "*.txt;*.htm;*.html;*.php;*.tpl";
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFind.Location = new System.Drawing.Point(12, 78);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(77, 14);
            this.lblFind.TabIndex = 6;
            this.lblFind.Text = "查找内容：";
            // 
            // txtFind
            // 
            this.txtFind.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFind.Location = new System.Drawing.Point(91, 74);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(422, 23);
            this.txtFind.TabIndex = 7;
            // 
            // btnFindHistory
            // 
            this.btnFindHistory.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFindHistory.Location = new System.Drawing.Point(517, 73);
            this.btnFindHistory.Name = "btnFindHistory";
            this.btnFindHistory.Size = new System.Drawing.Size(28, 25);
            this.btnFindHistory.TabIndex = 8;
            this.btnFindHistory.Text = "▼";
            this.btnFindHistory.UseVisualStyleBackColor = true;
            this.btnFindHistory.Click += new System.EventHandler(this.btnFindHistory_Click);
            // 
            // lblReplace
            // 
            this.lblReplace.AutoSize = true;
            this.lblReplace.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReplace.Location = new System.Drawing.Point(12, 108);
            this.lblReplace.Name = "lblReplace";
            this.lblReplace.Size = new System.Drawing.Size(77, 14);
            this.lblReplace.TabIndex = 9;
            this.lblReplace.Text = "替换内容：";
            // 
            // txtReplace
            // 
            this.txtReplace.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtReplace.Location = new System.Drawing.Point(91, 104);
            this.txtReplace.Name = "txtReplace";
            this.txtReplace.Size = new System.Drawing.Size(422, 23);
            this.txtReplace.TabIndex = 10;
            // 
            // btnReplaceHistory
            // 
            this.btnReplaceHistory.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReplaceHistory.Location = new System.Drawing.Point(517, 103);
            this.btnReplaceHistory.Name = "btnReplaceHistory";
            this.btnReplaceHistory.Size = new System.Drawing.Size(28, 25);
            this.btnReplaceHistory.TabIndex = 11;
            this.btnReplaceHistory.Text = "▼";
            this.btnReplaceHistory.UseVisualStyleBackColor = true;
            this.btnReplaceHistory.Click += new System.EventHandler(this.btnReplaceHistory_Click);
            // 
            // chkMatchCase
            // 
            this.chkMatchCase.AutoSize = true;
            this.chkMatchCase.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkMatchCase.Location = new System.Drawing.Point(91, 138);
            this.chkMatchCase.Name = "chkMatchCase";
            this.chkMatchCase.Size = new System.Drawing.Size(95, 18);
            this.chkMatchCase.TabIndex = 12;
            this.chkMatchCase.Text = "区分大小写";
            this.chkMatchCase.UseVisualStyleBackColor = true;
            // 
            // chkIncludeSubDirectory
            // 
            this.chkIncludeSubDirectory.AutoSize = true;
            this.chkIncludeSubDirectory.Checked = true;
            this.chkIncludeSubDirectory.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludeSubDirectory.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkIncludeSubDirectory.Location = new System.Drawing.Point(200, 138);
            this.chkIncludeSubDirectory.Name = "chkIncludeSubDirectory";
            this.chkIncludeSubDirectory.Size = new System.Drawing.Size(95, 18);
            this.chkIncludeSubDirectory.TabIndex = 13;
            this.chkIncludeSubDirectory.Text = "包含子目录";
            this.chkIncludeSubDirectory.UseVisualStyleBackColor = true;
            // 
            // chkBackupZip
            // 
            this.chkBackupZip.AutoSize = true;
            this.chkBackupZip.Checked = true;
            this.chkBackupZip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBackupZip.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkBackupZip.Location = new System.Drawing.Point(309, 138);
            this.chkBackupZip.Name = "chkBackupZip";
            this.chkBackupZip.Size = new System.Drawing.Size(102, 18);
            this.chkBackupZip.TabIndex = 14;
            this.chkBackupZip.Text = "备份ZIP文件";
            this.chkBackupZip.UseVisualStyleBackColor = true;
            // 
            // lblResultWindow
            // 
            this.lblResultWindow.AutoSize = true;
            this.lblResultWindow.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblResultWindow.Location = new System.Drawing.Point(12, 170);
            this.lblResultWindow.Name = "lblResultWindow";
            this.lblResultWindow.Size = new System.Drawing.Size(77, 14);
            this.lblResultWindow.TabIndex = 15;
            this.lblResultWindow.Text = "结果窗口：";
            // 
            // radResultNormal
            // 
            this.radResultNormal.AutoSize = true;
            this.radResultNormal.Checked = true;
            this.radResultNormal.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radResultNormal.Location = new System.Drawing.Point(91, 168);
            this.radResultNormal.Name = "radResultNormal";
            this.radResultNormal.Size = new System.Drawing.Size(109, 18);
            this.radResultNormal.TabIndex = 16;
            this.radResultNormal.Text = "文件列表窗口";
            this.radResultNormal.UseVisualStyleBackColor = true;
            // 
            // radResultSuper
            // 
            this.radResultSuper.AutoSize = true;
            this.radResultSuper.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radResultSuper.Location = new System.Drawing.Point(200, 168);
            this.radResultSuper.Name = "radResultSuper";
            this.radResultSuper.Size = new System.Drawing.Size(81, 18);
            this.radResultSuper.TabIndex = 17;
            this.radResultSuper.Text = "简洁窗口";
            this.radResultSuper.UseVisualStyleBackColor = true;
            // 
            // btnReplace
            // 
            this.btnReplace.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReplace.Location = new System.Drawing.Point(91, 200);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(88, 33);
            this.btnReplace.TabIndex = 18;
            this.btnReplace.Text = "替换(&R)";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnFind
            // 
            this.btnFind.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFind.Location = new System.Drawing.Point(190, 200);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(88, 33);
            this.btnFind.TabIndex = 19;
            this.btnFind.Text = "查找(&F)";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRegister.Location = new System.Drawing.Point(289, 200);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(88, 33);
            this.btnRegister.TabIndex = 20;
            this.btnRegister.Text = "注册(&Z)";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // lblCopyright
            // 
            this.lblCopyright.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblCopyright.ForeColor = System.Drawing.Color.Gray;
            this.lblCopyright.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(557, 20);
            this.lblCopyright.TabIndex = 21;
            this.lblCopyright.Text = "版权所有 (C) 王明  www.replacetool.example";
            this.lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 266);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.radResultSuper);
            this.Controls.Add(this.radResultNormal);
            this.Controls.Add(this.lblResultWindow);
            this.Controls.Add(this.chkBackupZip);
            this.Controls.Add(this.chkIncludeSubDirectory);
            this.Controls.Add(this.chkMatchCase);
            this.Controls.Add(this.btnReplaceHistory);
            this.Controls.Add(this.txtReplace);
            this.Controls.Add(this.lblReplace);
            this.Controls.Add(this.btnFindHistory);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.lblFind);
            this.Controls.Add(this.txtExtList);
            this.Controls.Add(this.lblExtList);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnPathHistory);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文本替换专家";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Button btnPathHistory;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblExtList;
        private System.Windows.Forms.TextBox txtExtList;
        private System.Windows.Forms.Label lblFind;
        private System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.Button btnFindHistory;
        private System.Windows.Forms.Label lblReplace;
        private System.Windows.Forms.TextBox txtReplace;
        private System.Windows.Forms.Button btnReplaceHistory;
        private System.Windows.Forms.CheckBox chkMatchCase;
        private System.Windows.Forms.CheckBox chkIncludeSubDirectory;
        private System.Windows.Forms.CheckBox chkBackupZip;
        private System.Windows.Forms.Label lblResultWindow;
        private System.Windows.Forms.RadioButton radResultNormal;
        private System.Windows.Forms.RadioButton radResultSuper;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Label lblCopyright;
    }
}
