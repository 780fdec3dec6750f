/*
 * Reads a UTF-8 text file, splits it on a separator string and shows at most the first ten entries
 * as hover labels stacked in a white panel, with one-pixel red lines between them. A left click on
 * a label, or anywhere in its band of the panel, stores the label's text in g_strReturnItemText
 * and closes the dialog with OK. The right-click menu deletes the clicked entry from the file and
 * rebuilds the list. Scrolling is done by hand: each scroll bar's Value records how far the items
 * have been shifted. The wheel, the arrow keys, the scroll bars and the resize handler all move
 * every child control by the change in that value, so the value and the item positions must stay
 * in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using CyveZo.wfLibrary;

namespace alvoDor
{
    public partial class frmHistoryList : Form
    {
        /// <summary>
        /// Read by the caller after an OK result; it stays empty if the dialog is closed any other
        /// way.
        /// </summary>
        public string g_strReturnItemText = "";
        /// <summary>
        /// Pixel extent of the laid-out list, set by LoadConfigFile; frmHistoryList_SizeChanged
        /// uses it to size the scroll ranges.
        /// </summary>
        private int m_intMainContainerWidth = 0;
        private int m_intMainContainerHeight = 0;
        /// <summary>
        /// Text of the label the context menu was opened on, recorded in contextMenuStrip1_Opening
        /// and deleted by mmiDeleteItem_Click.
        /// </summary>
        private string m_strContextMenuData = "";
        private string m_strContentFileName = "";
        private string m_strContentSeparator = "";

        /// <summary>
        /// Only stores the file name and separator; the file is first read in frmHistoryList_Load,
        /// so it must exist by the time the form is shown.
        /// </summary>
        public frmHistoryList(string p_strContentFileName,string p_strContentSeparator)
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            InitializeComponent();
            g_strReturnItemText = "";
            m_strContentFileName = p_strContentFileName;
            m_strContentSeparator = p_strContentSeparator;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // A positive delta calls MoveDown, which shifts the items down to show earlier
            // entries. The Move names describe the item motion, not the view. A zero delta moves
            // nothing.
            if (e.Delta > 0)
            {
                MoveDown();
            }
            if (e.Delta < 0)
            {
                MoveUp();
            }

            base.OnMouseWheel(e);
        }

        #region Appwizard generated code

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
        #endregion


        void lblItem_Click(object sender, EventArgs e)
        {
            // As on the panel, only the left button picks; the right one opens the menu.
            MouseEventArgs mea = e as MouseEventArgs;
            if (mea != null && mea.Button != MouseButtons.Left)
            {
                return;
            }

            // The cast holds because LoadConfigFile attaches this handler only to wfHoverLabel
            // controls.
            CyveZo.wfWinCtrl.wfHoverLabel objLabel = (CyveZo.wfWinCtrl.wfHoverLabel)sender;
            g_strReturnItemText = objLabel.Text;
            // Setting DialogResult on a modally shown form closes it.
            this.DialogResult = DialogResult.OK;
        }

        private void mmiDeleteItem_Click(object sender, EventArgs e)
        {
            string str = "你确定要删除以下历史记录吗？\r\n-------------------------------------------------------------------------\r\n" + m_strContextMenuData;
            if (MessageBox.Show(this, str, "消息", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Reads the whole file so the entry can be removed from it in memory.
                StreamReader reader = new StreamReader(m_strContentFileName, new UTF8Encoding(true));
                string strContent = reader.ReadToEnd();
                reader.Close();
                reader.Dispose();

                // Only the whole entry is removed: the text between two separators, with one
                // added at each edge, so an entry that is a substring of another leaves that one
                // alone. The separator left at an edge is skipped by SplitString.
                strContent = (m_strContentSeparator + strContent + m_strContentSeparator).Replace(m_strContentSeparator + m_strContextMenuData + m_strContentSeparator, m_strContentSeparator);
                // Collapses a double separator, should the file hold one.
                strContent = strContent.Replace(m_strContentSeparator + m_strContentSeparator, m_strContentSeparator);

                // The file is deleted first, so the appending writer below creates a fresh file
                // holding only the edited text, with a UTF-8 byte order mark.
                if (File.Exists(m_strContentFileName))
                {
                    File.Delete(m_strContentFileName);
                }
                StreamWriter sw = new StreamWriter(m_strContentFileName, true, new UTF8Encoding(true));
                sw.Write(strContent);
                sw.Flush();
                sw.Close();
                sw.Dispose();
                // Rebuilds the labels, then recomputes the scroll ranges for the new height.
                this.LoadConfigFile();
                frmHistoryList_SizeChanged(sender, e);
            }
        }

        /// <summary>
        /// Steps by at most 20 pixels and never below 0. For example, a Value of 35 becomes 15 and
        /// the items move down 20; a Value of 12 becomes 0 and they move down 12.
        /// </summary>
        private void MoveDown()
        {
            int newvalue = 0;
            int movevalue = 0;

            if (vsbScrollBar.Value > 20)
            {
                newvalue = vsbScrollBar.Value - 20;
                movevalue = 20;
            }
            else
            {
                newvalue = 0;
                movevalue = vsbScrollBar.Value;
            }

            foreach (Control objItem in pnlMainContainer.Controls)
            {
                objItem.Top += movevalue;
            }
            vsbScrollBar.Value = newvalue;
        }

        /// <summary>
        /// Steps toward Maximum by at most 20 pixels. With Maximum 50 and Value 40 the gap of 10 is
        /// not above 20, so Value becomes 50 and the items move up 10.
        /// </summary>
        private void MoveUp()
        {
            int newvalue = 0;
            int movevalue = 0;
            if ((vsbScrollBar.Maximum - vsbScrollBar.Value) > 20)
            {
                newvalue = vsbScrollBar.Value + 20;
                movevalue = 20;
            }
            else
            {
                newvalue = vsbScrollBar.Maximum;
                movevalue = vsbScrollBar.Maximum - vsbScrollBar.Value;
            }
            foreach (Control objItem in pnlMainContainer.Controls)
            {
                objItem.Top -= movevalue;
            }
            vsbScrollBar.Value = newvalue;
        }

        /// <summary>
        /// Horizontal counterpart of MoveDown: the items move right and Value falls, stopping at 0.
        /// </summary>
        private void MoveLeft()
        {
            int newvalue = 0;
            int movevalue = 0;
            if (hsbScrollBar.Value > 20)
            {
                newvalue = hsbScrollBar.Value - 20;
                movevalue = 20;
            }
            else
            {
                newvalue = 0;
                movevalue = hsbScrollBar.Value;
            }

            foreach (Control objItem in pnlMainContainer.Controls)
            {
                objItem.Left += movevalue;
            }
            hsbScrollBar.Value = newvalue;
        }

        /// <summary>
        /// Horizontal counterpart of MoveUp: the items move left and Value rises, stopping at
        /// Maximum.
        /// </summary>
        private void MoveRight()
        {
            int newvalue = 0;
            int movevalue = 0;
            if ((hsbScrollBar.Maximum - hsbScrollBar.Value) > 20)
            {
                newvalue = hsbScrollBar.Value + 20;
                movevalue = 20;
            }
            else
            {
                newvalue = hsbScrollBar.Maximum;
                movevalue = hsbScrollBar.Maximum - hsbScrollBar.Value;
            }
            foreach (Control objItem in pnlMainContainer.Controls)
            {
                objItem.Left -= movevalue;
            }
            hsbScrollBar.Value = newvalue;
        }

        private void LoadConfigFile()
        {
            // The old labels and lines are disposed, with the labels' own fonts.
            while (pnlMainContainer.Controls.Count > 0)
            {
                Control objOld = pnlMainContainer.Controls[0];
                Font fntOld = objOld is CyveZo.wfWinCtrl.wfHoverLabel ? objOld.Font : null;
                objOld.Dispose();
                if (fntOld != null) { fntOld.Dispose(); }
            }
            m_intMainContainerWidth = 0;
            m_intMainContainerHeight = 0;
            StreamReader reader = new StreamReader(m_strContentFileName, new UTF8Encoding(true));
            string strContent = reader.ReadToEnd();
            wfString objfs = new wfString();
            List<string> lstFileList = new List<string>();
            objfs.SplitString(strContent, m_strContentSeparator, ref lstFileList);
            // Only the first ten entries are shown, whatever the file holds.
            int listcount = Math.Min(lstFileList.Count, 10);

            // Layout runs top to bottom: 5 px margin, then the label, 5 px, a 1 px line, and 5 px
            // more. For two 14 px labels: label 0 at 5, line at 24, label 1 at 30, total height
            // 54.
            m_intMainContainerHeight += 5;
            for (int i = 0; i < listcount; i++)
            {
                CyveZo.wfWinCtrl.wfHoverLabel lblItem = new CyveZo.wfWinCtrl.wfHoverLabel();
                lblItem.Name = "lblItem" + i.ToString();
                lblItem.AutoSize = true;
                lblItem.BorderStyle = BorderStyle.None;
                lblItem.UseCompatibleTextRendering = false;
                // Each label gets its own Font, which the clearing loop above disposes together
                // with the label.
                lblItem.Font = new Font("宋体", 10);
                lblItem.Top = m_intMainContainerHeight;
                lblItem.Left = 0;

                lblItem.BackColor = System.Drawing.Color.White;
                lblItem.ForeColor = System.Drawing.Color.Black;
                lblItem.LeaveForeColor = System.Drawing.Color.Black;
                lblItem.HoverForeColor = System.Drawing.Color.Red;

                lblItem.Text = lstFileList[i];
                // All labels share one menu; its Opening handler finds out which label was
                // right-clicked.
                lblItem.ContextMenuStrip = contextMenuStrip1;

                lblItem.Click += new EventHandler(lblItem_Click);
                pnlMainContainer.Controls.Add(lblItem);
                m_intMainContainerHeight += lblItem.Height;
                m_intMainContainerWidth = Math.Max(m_intMainContainerWidth, lblItem.Width);
                m_intMainContainerHeight += 5;

                if (i < (listcount - 1))
                {
                    Panel line = new Panel();
                    line.Name = "pnlLine" + i.ToString();
                    line.Height = 1;
                    // A provisional width; the loop below widens every line once the widest label
                    // is known.
                    line.Width = 500;
                    line.Top = m_intMainContainerHeight;
                    line.Left = 0;
                    line.BackColor = System.Drawing.Color.Red;
                    pnlMainContainer.Controls.Add(line);
                    m_intMainContainerHeight += line.Height;
                }
                m_intMainContainerHeight += 5;
            }
            reader.Close();
            reader.Dispose();
            // At least the panel's width, so the lines span the visible area even when the labels
            // are narrow.
            m_intMainContainerWidth = Math.Max(m_intMainContainerWidth, pnlMainContainer.Width);

            // The only Panels in the container are the separator lines, and they are made 100 px
            // wider than the content.
            foreach (Control objItem in pnlMainContainer.Controls)
            {
                if (objItem is Panel)
                {
                    objItem.Width = m_intMainContainerWidth + 100;
                }
            }
            // The new items were placed unshifted, so both values go back to 0 to match them.
            vsbScrollBar.Value = 0;
            hsbScrollBar.Value = 0;
        }

        private void frmHistoryList_Load(object sender, EventArgs e)
        {
            // The list must be built before the ranges are computed, since they depend on its
            // height and width.
            this.LoadConfigFile();
            this.frmHistoryList_SizeChanged(sender, e);
        }

        private void frmHistoryList_SizeChanged(object sender, EventArgs e)
        {
            int intOldTop = vsbScrollBar.Value;
            int intOldLeft = hsbScrollBar.Value;
            vsbScrollBar.Minimum = 0;
            // The vertical range is the overflow plus 3 px. With a height of 54 in a 438 px panel
            // it clamps to 0, so nothing scrolls. Because LargeChange is 1, Value can reach
            // Maximum.
            vsbScrollBar.Maximum = Math.Max(0, (m_intMainContainerHeight - this.pnlMainContainer.Height + 3));
            hsbScrollBar.Minimum = 0;
            hsbScrollBar.Maximum = Math.Max(0, (m_intMainContainerWidth - this.pnlMainContainer.Width));
            // A smaller range lowers the values; the items move back by as much.
            foreach (Control objItem in pnlMainContainer.Controls)
            {
                objItem.Top += intOldTop - vsbScrollBar.Value;
                objItem.Left += intOldLeft - hsbScrollBar.Value;
            }
        }

        private void frmHistoryList_KeyDown(object sender, KeyEventArgs e)
        {
            // Up shows earlier entries by moving the items down; the other keys follow the same
            // naming.
            if (e.KeyCode == Keys.Up)
            {
                MoveDown();
            }
            if (e.KeyCode == Keys.Down)
            {
                MoveUp();
            }
            if (e.KeyCode == Keys.Left)
            {
                MoveLeft();
            }
            if (e.KeyCode == Keys.Right)
            {
                MoveRight();
            }
        }

        private void vsbScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Shifts the items by the change in value: a drag from 10 to 30 moves them up 20
            // pixels.
            int movedvalue = e.NewValue - e.OldValue;
            foreach (Control objItem in pnlMainContainer.Controls)
            {
                objItem.Top -= movedvalue;
            }
        }

        private void hsbScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            int movedvalue = e.NewValue - e.OldValue;
            foreach (Control objItem in pnlMainContainer.Controls)
            {
                objItem.Left -= movedvalue;
            }
        }

        /// <summary>
        /// Lets a click in the gaps between labels still pick an entry.
        /// </summary>
        private void pnlMainContainer_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            int _yTop;
            int _yBottom;
            foreach (Control objItem in pnlMainContainer.Controls)
            {
                if (objItem is CyveZo.wfWinCtrl.wfHoverLabel)
                {
                    // Each band reaches 5 px above and below its label, and only Y is tested, so a
                    // click anywhere across the row counts. The first label in collection order
                    // whose band holds the point wins, and lines are skipped.
                    _yTop = objItem.Top - 5;
                    _yBottom = objItem.Top + objItem.Height + 5;
                    if ((e.Y >= _yTop) && (e.Y <= _yBottom))
                    {
                        g_strReturnItemText = objItem.Text;
                        this.DialogResult = DialogResult.OK;
                        break;
                    }
                }
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // SourceControl is the label that was right-clicked, because the labels are the only
            // controls that carry this menu.
            m_strContextMenuData = ((ContextMenuStrip)sender).SourceControl.Text;
        }
    }
}
