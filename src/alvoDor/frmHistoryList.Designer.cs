namespace alvoDor
{
    partial class frmHistoryList
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHistoryList));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlMainContainer = new System.Windows.Forms.Panel();
            this.pnlMainHScroll = new System.Windows.Forms.Panel();
            this.hsbScrollBar = new System.Windows.Forms.HScrollBar();
            this.pnlMainVScroll = new System.Windows.Forms.Panel();
            this.vsbScrollBar = new System.Windows.Forms.VScrollBar();
            this.pnlRightBottom = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mmiDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMain.SuspendLayout();
            this.pnlMainHScroll.SuspendLayout();
            this.pnlMainVScroll.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.pnlMainContainer);
            this.pnlMain.Controls.Add(this.pnlMainHScroll);
            this.pnlMain.Controls.Add(this.pnlMainVScroll);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(5, 5);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(484, 462);
            this.pnlMain.TabIndex = 1;
            // 
            // pnlMainContainer
            // 
            this.pnlMainContainer.BackColor = System.Drawing.Color.White;
            this.pnlMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlMainContainer.Name = "pnlMainContainer";
            this.pnlMainContainer.Size = new System.Drawing.Size(460, 438);
            this.pnlMainContainer.TabIndex = 2;
            this.pnlMainContainer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlMainContainer_MouseClick);
            // 
            // pnlMainHScroll
            // 
            this.pnlMainHScroll.Controls.Add(this.hsbScrollBar);
            this.pnlMainHScroll.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMainHScroll.Location = new System.Drawing.Point(0, 438);
            this.pnlMainHScroll.Name = "pnlMainHScroll";
            this.pnlMainHScroll.Size = new System.Drawing.Size(460, 22);
            this.pnlMainHScroll.TabIndex = 1;
            // 
            // hsbScrollBar
            // 
            this.hsbScrollBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsbScrollBar.LargeChange = 1;
            this.hsbScrollBar.Location = new System.Drawing.Point(0, 0);
            this.hsbScrollBar.Name = "hsbScrollBar";
            this.hsbScrollBar.Size = new System.Drawing.Size(460, 22);
            this.hsbScrollBar.TabIndex = 0;
            this.hsbScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsbScrollBar_Scroll);
            // 
            // pnlMainVScroll
            // 
            this.pnlMainVScroll.Controls.Add(this.vsbScrollBar);
            this.pnlMainVScroll.Controls.Add(this.pnlRightBottom);
            this.pnlMainVScroll.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMainVScroll.Location = new System.Drawing.Point(460, 0);
            this.pnlMainVScroll.Name = "pnlMainVScroll";
            this.pnlMainVScroll.Size = new System.Drawing.Size(22, 460);
            this.pnlMainVScroll.TabIndex = 0;
            // 
            // vsbScrollBar
            // 
            this.vsbScrollBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vsbScrollBar.LargeChange = 1;
            this.vsbScrollBar.Location = new System.Drawing.Point(0, 0);
            this.vsbScrollBar.Name = "vsbScrollBar";
            this.vsbScrollBar.Size = new System.Drawing.Size(22, 438);
            this.vsbScrollBar.TabIndex = 1;
            this.vsbScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vsbScrollBar_Scroll);
            // 
            // pnlRightBottom
            // 
            this.pnlRightBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRightBottom.Location = new System.Drawing.Point(0, 438);
            this.pnlRightBottom.Name = "pnlRightBottom";
            this.pnlRightBottom.Size = new System.Drawing.Size(22, 22);
            this.pnlRightBottom.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmiDeleteItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(142, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // mmiDeleteItem
            // 
            this.mmiDeleteItem.Name = "mmiDeleteItem";
            this.mmiDeleteItem.Size = new System.Drawing.Size(141, 22);
            this.mmiDeleteItem.Text = "删除记录(&D)";
            this.mmiDeleteItem.Click += new System.EventHandler(this.mmiDeleteItem_Click);
            // 
            // frmHistoryList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 472);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHistoryList";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "请选择记录";
            this.Load += new System.EventHandler(this.frmHistoryList_Load);
            this.SizeChanged += new System.EventHandler(this.frmHistoryList_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmHistoryList_KeyDown);
            this.pnlMain.ResumeLayout(false);
            this.pnlMainHScroll.ResumeLayout(false);
            this.pnlMainVScroll.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlMainVScroll;
        private System.Windows.Forms.Panel pnlMainHScroll;
        private System.Windows.Forms.Panel pnlMainContainer;
        private System.Windows.Forms.Panel pnlRightBottom;
        private System.Windows.Forms.HScrollBar hsbScrollBar;
        private System.Windows.Forms.VScrollBar vsbScrollBar;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mmiDeleteItem;
    }
}
