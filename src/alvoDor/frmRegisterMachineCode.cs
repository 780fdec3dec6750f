/*
 * Shows a registration dialog where the user types an authorization name and code beside a
 * read-only machine code. The constructor keeps the license file name and the machine code it is
 * given, and Load then displays that machine code. Clicking register writes a mode, the name and
 * the code into one INI section, saves the file in the startup folder as UTF-8 with a byte order
 * mark, and offers to restart the program. Two link labels open web pages, and the close button
 * dismisses the dialog.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace alvoDor
{
	public class frmRegisterMachineCode : Form
	{
		private IContainer components;
		private Button btnAuthorize;
		private Label lblAuthorizeCode;
		private TextBox txtAuthorizeCode;
		private Label lblExplainTitle;
		private TextBox txtAuthorizeName;
		private Label lblAuthorizeName;
		private Label lblExplain1;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private CyveZo.wfWinCtrl.wfHoverLabel lblTaobaoShopSite;
		private Button btnClose;
		private Label label12;
		private Label label13;
		private Label label8;
		private CyveZo.wfWinCtrl.wfHoverLabel lblTaobaoProductSite;
		private Label label9;
		private RadioButton radJqmsq;
		private TextBox txtMachineCode;
		private Label lblMachineCode;
		private string licenseFile = "";
		private string machineCode = "";

		/// <summary>
		/// InitializeComponent must run first so that the controls exist before any handler can
		/// touch them.
		/// </summary>
		public frmRegisterMachineCode(string p_strLicenseFile, string p_strMachineCode)
		{
			InitializeComponent();
			licenseFile = p_strLicenseFile;
			machineCode = p_strMachineCode;
		}

		/// <summary>
		/// The text box can only be filled once InitializeComponent has created it, and the
		/// constructor has already saved the value shown here.
		/// </summary>
		private void frmRegisterMachineCode_Load(object sender, EventArgs e)
		{
			txtMachineCode.Text = machineCode;
		}

		private void btnAuthorize_Click(object sender, EventArgs e)
		{
			string authorizeName = txtAuthorizeName.Text;
			string authorizeCode = txtAuthorizeCode.Text;
			CyveZo.wfLibrary.wfIniFile iniFile = new CyveZo.wfLibrary.wfIniFile();
			string startupPath = Application.StartupPath;
			// The file name is appended to the startup folder with a backslash, so the file always
			// sits beside the executable.
			string licensePath = startupPath + "\\" + licenseFile;
			// AuthorizeMode is always 1, which matches the single machine-code option shown
			// checked on the form.
			iniFile.WriteValue("alvoDorLicense", "AuthorizeMode", "1");
			iniFile.WriteValue("alvoDorLicense", "AuthorizeName", authorizeName);
			iniFile.WriteValue("alvoDorLicense", "AuthorizeCode", authorizeCode);
			iniFile.SaveToFile(licensePath, new UTF8Encoding(true));
			// Restarting happens only when the user answers Yes; answering No leaves the saved
			// file and the dialog open.
			if (MessageBox.Show("注册信息保存成功。是否立即重新启动本软件,以验证注册信息？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				try
				{
					// A new instance is started before Exit is called; if Start throws, Exit is
					// skipped and the exception is swallowed, so the dialog stays open.
					Process.Start(Application.ExecutablePath);
					Application.Exit();
				}
				catch
				{
				}
			}
		}

		private void lblTaobaoShopSite_Click(object sender, EventArgs e)
		{
			try
			{
				// Any failure to open the page is ignored, and the dialog carries on.
				Process.Start("http://shop.example/");
			}
			catch
			{
			}
		}

		private void lblTaobaoProductSite_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start("http://product.example/item");
			}
			catch
			{
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmRegisterMachineCode));
			this.btnAuthorize = new Button();
			this.lblAuthorizeCode = new Label();
			this.txtAuthorizeCode = new TextBox();
			this.lblExplainTitle = new Label();
			this.txtAuthorizeName = new TextBox();
			this.lblAuthorizeName = new Label();
			this.lblExplain1 = new Label();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.btnClose = new Button();
			this.label12 = new Label();
			this.label13 = new Label();
			this.label8 = new Label();
			this.label9 = new Label();
			this.radJqmsq = new RadioButton();
			this.txtMachineCode = new TextBox();
			this.lblMachineCode = new Label();
			this.lblTaobaoProductSite = new CyveZo.wfWinCtrl.wfHoverLabel();
			this.lblTaobaoShopSite = new CyveZo.wfWinCtrl.wfHoverLabel();
			this.SuspendLayout();
			// 
			// btnAuthorize
			// 
			this.btnAuthorize.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnAuthorize.Location = new Point(200, 407);
			this.btnAuthorize.Name = "btnAuthorize";
			this.btnAuthorize.Size = new Size(88, 33);
			this.btnAuthorize.TabIndex = 2;
			this.btnAuthorize.Text = "注册(&R)";
			this.btnAuthorize.UseVisualStyleBackColor = true;
			this.btnAuthorize.Click += new EventHandler(this.btnAuthorize_Click);
			// 
			// lblAuthorizeCode
			// 
			this.lblAuthorizeCode.AutoSize = true;
			this.lblAuthorizeCode.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.lblAuthorizeCode.Location = new Point(114, 370);
			this.lblAuthorizeCode.Name = "lblAuthorizeCode";
			this.lblAuthorizeCode.Size = new Size(77, 14);
			this.lblAuthorizeCode.TabIndex = 1;
			this.lblAuthorizeCode.Text = "授 权 码：";
			// 
			// txtAuthorizeCode
			// 
			this.txtAuthorizeCode.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.txtAuthorizeCode.Location = new Point(197, 365);
			this.txtAuthorizeCode.Name = "txtAuthorizeCode";
			this.txtAuthorizeCode.Size = new Size(284, 23);
			this.txtAuthorizeCode.TabIndex = 1;
			// 
			// lblExplainTitle
			// 
			this.lblExplainTitle.AutoSize = true;
			this.lblExplainTitle.Location = new Point(15, 15);
			this.lblExplainTitle.Name = "lblExplainTitle";
			this.lblExplainTitle.Size = new Size(65, 12);
			this.lblExplainTitle.TabIndex = 3;
			this.lblExplainTitle.Text = "注册说明：";
			// 
			// txtAuthorizeName
			// 
			this.txtAuthorizeName.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.txtAuthorizeName.Location = new Point(197, 335);
			this.txtAuthorizeName.Name = "txtAuthorizeName";
			this.txtAuthorizeName.Size = new Size(284, 23);
			this.txtAuthorizeName.TabIndex = 0;
			// 
			// lblAuthorizeName
			// 
			this.lblAuthorizeName.AutoSize = true;
			this.lblAuthorizeName.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.lblAuthorizeName.Location = new Point(114, 340);
			this.lblAuthorizeName.Name = "lblAuthorizeName";
			this.lblAuthorizeName.Size = new Size(77, 14);
			this.lblAuthorizeName.TabIndex = 5;
			this.lblAuthorizeName.Text = "授 权 名：";
			// 
			// lblExplain1
			// 
			this.lblExplain1.AutoSize = true;
			this.lblExplain1.Location = new Point(40, 40);
			this.lblExplain1.Name = "lblExplain1";
			this.lblExplain1.Size = new Size(137, 12);
			this.lblExplain1.TabIndex = 7;
			this.lblExplain1.Text = "一、注册与不注册的区别";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(40, 60);
			this.label1.Name = "label1";
			this.label1.Size = new Size(533, 12);
			this.label1.TabIndex = 8;
			this.label1.Text = "    《文本替换专家》未注册时，一次只能替换30个文件，超过30之后的文件，将以“请注册”的状";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(40, 80);
			this.label2.Name = "label2";
			this.label2.Size = new Size(533, 12);
			this.label2.TabIndex = 9;
			this.label2.Text = "态在文件列表中列出。注册后，没有文件个数限制。另外，未注册时，软件主界面下方的将显示版权";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(40, 100);
			this.label3.Name = "label3";
			this.label3.Size = new Size(497, 12);
			this.label3.TabIndex = 10;
			this.label3.Text = "信息，注册后，版权信息自动将放到关于窗口中。注册后，注册按钮也会自动变成关于按钮。";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(40, 120);
			this.label4.Name = "label4";
			this.label4.Size = new Size(77, 12);
			this.label4.TabIndex = 11;
			this.label4.Text = "二、注册方法";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(40, 140);
			this.label5.Name = "label5";
			this.label5.Size = new Size(233, 12);
			this.label5.TabIndex = 12;
			this.label5.Text = "    请通过淘宝购买，我们的店铺地址是：";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new Point(40, 220);
			this.label6.Name = "label6";
			this.label6.Size = new Size(113, 12);
			this.label6.TabIndex = 13;
			this.label6.Text = "四、注册码的有效期";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new Point(40, 240);
			this.label7.Name = "label7";
			this.label7.Size = new Size(185, 12);
			this.label7.TabIndex = 14;
			this.label7.Text = "    注册码的有效期是：永久有效";
			// 
			// btnClose
			// 
			this.btnClose.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnClose.Location = new Point(316, 407);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(88, 33);
			this.btnClose.TabIndex = 22;
			this.btnClose.Text = "关闭(&C)";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.ForeColor = Color.Red;
			this.label12.Location = new Point(40, 200);
			this.label12.Name = "label12";
			this.label12.Size = new Size(293, 12);
			this.label12.TabIndex = 24;
			this.label12.Text = "    机器码授权：需绑定机器码，仅限一台电脑使用。";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new Point(40, 180);
			this.label13.Name = "label13";
			this.label13.Size = new Size(77, 12);
			this.label13.TabIndex = 23;
			this.label13.Text = "三、授权方式";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new Point(40, 160);
			this.label8.Name = "label8";
			this.label8.Size = new Size(149, 12);
			this.label8.TabIndex = 25;
			this.label8.Text = "    本软件的注册地址是：";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.label9.Location = new Point(115, 280);
			this.label9.Name = "label9";
			this.label9.Size = new Size(77, 14);
			this.label9.TabIndex = 37;
			this.label9.Text = "授权方式：";
			// 
			// radJqmsq
			// 
			this.radJqmsq.AutoSize = true;
			this.radJqmsq.Checked = true;
			this.radJqmsq.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.radJqmsq.Location = new Point(200, 280);
			this.radJqmsq.Name = "radJqmsq";
			this.radJqmsq.Size = new Size(95, 18);
			this.radJqmsq.TabIndex = 36;
			this.radJqmsq.TabStop = true;
			this.radJqmsq.Text = "机器码授权";
			this.radJqmsq.UseVisualStyleBackColor = true;
			// 
			// txtMachineCode
			// 
			this.txtMachineCode.BackColor = SystemColors.Control;
			this.txtMachineCode.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.txtMachineCode.Location = new Point(197, 305);
			this.txtMachineCode.Name = "txtMachineCode";
			this.txtMachineCode.ReadOnly = true;
			this.txtMachineCode.Size = new Size(284, 23);
			this.txtMachineCode.TabIndex = 33;
			// 
			// lblMachineCode
			// 
			this.lblMachineCode.AutoSize = true;
			this.lblMachineCode.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.lblMachineCode.Location = new Point(115, 310);
			this.lblMachineCode.Name = "lblMachineCode";
			this.lblMachineCode.Size = new Size(77, 14);
			this.lblMachineCode.TabIndex = 34;
			this.lblMachineCode.Text = "机 器 码：";
			// 
			// lblTaobaoProductSite
			// 
			this.lblTaobaoProductSite.AutoSize = true;
			this.lblTaobaoProductSite.BackColor = Color.Transparent;
			this.lblTaobaoProductSite.Cursor = Cursors.Hand;
			this.lblTaobaoProductSite.Font = new Font("宋体", 9F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(134)));
			this.lblTaobaoProductSite.ForeColor = Color.Blue;
			this.lblTaobaoProductSite.HoverBackColor = Color.Transparent;
			this.lblTaobaoProductSite.HoverForeColor = Color.Red;
			this.lblTaobaoProductSite.LeaveBackColor = Color.Transparent;
			this.lblTaobaoProductSite.LeaveForeColor = Color.Blue;
			this.lblTaobaoProductSite.Location = new Point(195, 160);
			this.lblTaobaoProductSite.Name = "lblTaobaoProductSite";
			this.lblTaobaoProductSite.Size = new Size(281, 12);
			this.lblTaobaoProductSite.TabIndex = 26;
			this.lblTaobaoProductSite.Text = "http://product.example/item";
			this.lblTaobaoProductSite.Click += new EventHandler(this.lblTaobaoProductSite_Click);
			// 
			// lblTaobaoShopSite
			// 
			this.lblTaobaoShopSite.AutoSize = true;
			this.lblTaobaoShopSite.BackColor = Color.Transparent;
			this.lblTaobaoShopSite.Cursor = Cursors.Hand;
			this.lblTaobaoShopSite.Font = new Font("宋体", 9F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(134)));
			this.lblTaobaoShopSite.ForeColor = Color.Blue;
			this.lblTaobaoShopSite.HoverBackColor = Color.Transparent;
			this.lblTaobaoShopSite.HoverForeColor = Color.Red;
			this.lblTaobaoShopSite.LeaveBackColor = Color.Transparent;
			this.lblTaobaoShopSite.LeaveForeColor = Color.Blue;
			this.lblTaobaoShopSite.Location = new Point(279, 140);
			this.lblTaobaoShopSite.Name = "lblTaobaoShopSite";
			this.lblTaobaoShopSite.Size = new Size(149, 12);
			this.lblTaobaoShopSite.TabIndex = 19;
			this.lblTaobaoShopSite.Text = "http://shop.example";
			this.lblTaobaoShopSite.Click += new EventHandler(this.lblTaobaoShopSite_Click);
			// 
			// frmRegisterMachineCode
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(607, 480);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.radJqmsq);
			this.Controls.Add(this.txtMachineCode);
			this.Controls.Add(this.lblMachineCode);
			this.Controls.Add(this.lblTaobaoProductSite);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblTaobaoShopSite);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblExplain1);
			this.Controls.Add(this.txtAuthorizeName);
			this.Controls.Add(this.lblAuthorizeName);
			this.Controls.Add(this.lblExplainTitle);
			this.Controls.Add(this.txtAuthorizeCode);
			this.Controls.Add(this.lblAuthorizeCode);
			this.Controls.Add(this.btnAuthorize);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRegisterMachineCode";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "机器码注册";
			this.Load += new EventHandler(this.frmRegisterMachineCode_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
