using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CyveZo.wfLibrary;
using CyveZo.wfWinCtrl;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace alvoDor.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// Files are written and read back with this fixed code page, so the bytes checked do not
        /// depend on the machine's default encoding.
        /// </summary>
        private static readonly Encoding GBK = Encoding.GetEncoding("GBK");

        /// <summary>
        /// The second row holds DBNull in the int column, so each format's handling of an empty
        /// value is checked.
        /// </summary>
        private static DataTable Table()
        {
            DataTable table = new DataTable("tblList");
            table.Columns.Add("名称");
            table.Columns.Add("数量", typeof(int));
            table.Rows.Add("甲", 3);
            table.Rows.Add("乙", DBNull.Value);
            return table;
        }

        // Each BIFF record of an exported sheet as "type:row,col=value".
        private static string[] XlsRecords(string p_strFile)
        {
            byte[] b = File.ReadAllBytes(p_strFile);
            var records = new System.Collections.Generic.List<string>();
            for (int i = 0; i < b.Length;)
            {
                int type = BitConverter.ToInt16(b, i), len = BitConverter.ToInt16(b, i + 2);
                string cell = type == 0x203 ? BitConverter.ToDouble(b, i + 10).ToString()
                    : type == 0x204 ? Encoding.Default.GetString(b, i + 12, BitConverter.ToInt16(b, i + 10)) : "";
                // Types other than 0x203 and 0x204 print only their hex type, as "809" and "A" do.
                // A 0x204 record with empty text still prints its row and column. For example,
                // text "数量" at row 0, column 1 gives "204:0,1=数量".
                records.Add(type.ToString("X") + (cell == "" && type != 0x204 ? "" : ":" + BitConverter.ToInt16(b, i + 4) + "," + BitConverter.ToInt16(b, i + 6) + "=" + cell));
                i += 4 + len;
            }
            return records.ToArray();
        }

        [Fact]
        public void Export_DataTable_WritesEachFormat()
        {
            string dir = Ui.NewFolder();
            wfExport export = new wfExport();
            export.ToCSV(Table(), dir + "a.csv");
            // Every field is quoted, and DBNull is written as an empty quoted field.
            Assert.Equal(new[] { "\"名称\",\"数量\"", "\"甲\",\"3\"", "\"乙\",\"\"" }, File.ReadAllLines(dir + "a.csv", Encoding.Default));
            export.ToHTM(Table(), dir + "a.htm");
            string htm = File.ReadAllText(dir + "a.htm", Encoding.Default);
            Assert.Contains("<title>tblList</title>", htm);
            // Carriage returns are stripped, so the check holds with either line ending.
            Assert.Contains("<tr><td>名称</td><td>数量</td></tr>\n<tr><td>甲</td><td>3</td></tr>\n<tr><td>乙</td><td></td></tr>\n</table>", htm.Replace("\r", ""));
            export.ToXML(Table(), dir + "a.xml");
            Assert.Equal(new[] { "<ds>", "  <dt>", "    <名称>甲</名称>", "    <数量>3</数量>", "  </dt>", "  <dt>", "    <名称>乙</名称>", "    <数量></数量>", "  </dt>", "</ds>" },
                File.ReadAllLines(dir + "a.xml", Encoding.Default));
            // Numeric columns become number cells, and an empty number writes no cell.
            export.ToXLS(Table(), dir + "a.xls");
            // The expected order puts every 0x204 record before the 0x203 one, so writing the same
            // cells in a different order fails.
            Assert.Equal(new[] { "809", "204:0,0=名称", "204:0,1=数量", "204:1,0=甲", "204:2,0=乙", "203:1,1=3", "A" }, XlsRecords(dir + "a.xls"));
        }

        [Fact]
        public void Export_DataTable_EscapesQuotesAndMarkupAndWritesRowsPast32767()
        {
            string dir = Ui.NewFolder();
            DataTable table = new DataTable("tblList");
            table.Columns.Add("名称");
            table.Rows.Add("say \"hi\", R&D <b>");
            wfExport export = new wfExport();
            export.ToCSV(table, dir + "a.csv");
            // An embedded quote is doubled, while &, < and > pass through unchanged in CSV.
            Assert.Equal(new[] { "\"名称\"", "\"say \"\"hi\"\", R&D <b>\"" }, File.ReadAllLines(dir + "a.csv", Encoding.Default));
            export.ToXML(table, dir + "a.xml");
            // Parsing the file checks the round-tripped value whatever escaping form the writer
            // chose.
            Assert.Equal("say \"hi\", R&D <b>", System.Xml.Linq.XDocument.Load(dir + "a.xml").Root.Element("dt").Element("名称").Value);
            export.ToHTM(table, dir + "a.htm");
            Assert.Contains("<td>say &quot;hi&quot;, R&amp;D &lt;b&gt;</td>", File.ReadAllText(dir + "a.htm", Encoding.Default));

            table.Rows.Clear();
            // The header takes sheet row 0, so 32768 data rows put the last one at row 32768, one
            // past short.MaxValue.
            for (int i = 0; i < 32768; i++) table.Rows.Add("x");
            export.ToXLS(table, dir + "a.xls");
            string[] records = XlsRecords(dir + "a.xls");
            // The last row is sheet row 32768, the unsigned 16-bit row field read here as a short.
            Assert.Equal(new[] { "204:-32768,0=x", "A" }, records.Skip(records.Length - 2));
        }

        [Fact]
        public void Export_Grid_WritesEachFormatWithoutNewRowAndXlsHasExpired()
        {
            string dir = Ui.NewFolder();
            using (Ui ui = new Ui())
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView { Name = "dgvList" };
                form.Controls.Add(grid);
                form.Show();
                grid.Columns.Add("colName", "名称");
                grid.Columns.Add("colCount", "数量");
                // AllowUserToAddRows is left on, so the grid also holds its empty new row. The
                // single data line in the CSV and the single <dt> in the XML show that row is not
                // exported.
                grid.Rows.Add("甲", "3");
                wfExport export = new wfExport();
                export.ToCSV(grid, dir + "g.csv");
                Assert.Equal(new[] { "\"名称\",\"数量\"", "\"甲\",\"3\"" }, File.ReadAllLines(dir + "g.csv", Encoding.Default));
                export.ToXML(grid, dir + "g.xml");
                Assert.Equal(1, File.ReadAllLines(dir + "g.xml", Encoding.Default).Count(l => l == "  <dt>"));
                export.ToXLS(grid, dir + "g.xls");
                // The grid overload of ToXLS writes no file at all.
                Assert.False(File.Exists(dir + "g.xls"));

                // ExecuteExport asks for the file: the third type is a web page.
                ui.Handler = f =>
                {
                    if (f.GetType().Name != "DialogForm") return false;
                    ComboBox[] combos = Ui.All(f).OfType<ComboBox>().ToArray();
                    combos[0].SelectedIndex = 2;
                    combos[1].Text = dir + "g.htm";
                    Ui.Click(f, "Save");
                    return true;
                };
                export.ExecuteExport(grid);
                string htm = File.ReadAllText(dir + "g.htm", Encoding.Default);
                Assert.Contains("<title>dgvList</title>", htm);
                // Two <tr> rows means the header and one data row, without the new row.
                Assert.Equal(2, htm.Split(new[] { "<tr>" }, StringSplitOptions.None).Length - 1);
            }
        }

        [Fact]
        public void StringList_RoundTripsFilesWithAndWithoutEncoding()
        {
            string dir = Ui.NewFolder();
            wfStringList list = new wfStringList();
            list.Add("中文一");
            list.Add("二");
            list.SaveToFile(dir + "gbk.txt", GBK);
            // Saving twice yields one copy of the lines, so SaveToFile overwrites instead of
            // appending.
            list.SaveToFile(dir + "gbk.txt", GBK);
            Assert.Equal(GBK.GetBytes("中文一" + Environment.NewLine + "二" + Environment.NewLine), File.ReadAllBytes(dir + "gbk.txt"));
            list.SaveToFile(dir + "default.txt");

            wfStringList loaded = new wfStringList();
            // "old" is gone after the load, so LoadFromFile replaces the list's contents.
            loaded.Add("old");
            loaded.LoadFromFile(dir + "gbk.txt", GBK);
            Assert.Equal(new[] { "中文一", "二" }, loaded.Cast<string>());
            loaded.LoadFromFile(dir + "default.txt");
            Assert.Equal(new[] { "中文一", "二" }, loaded.Cast<string>());
        }

        [Fact]
        public void StringList_MissingFileKeepsListAndRichTextBoxAppends()
        {
            wfStringList list = new wfStringList();
            list.Add("keep");
            // A missing file leaves "keep" in place, and the RichTextBox lines are appended after
            // it.
            list.LoadFromFile(Ui.NewFolder() + "missing.txt", GBK);
            list.LoadFromRichTextBox(new RichTextBox { Text = "a\nb" });
            Assert.Equal(new[] { "keep", "a", "b" }, list.Cast<string>());
        }

        [Fact]
        public void CharTable_CountsEachTableCharacterOnce()
        {
            wfCharTable500 table = new wfCharTable500();
            // The six characters hold four distinct ones, 中, 国, 人 and 好, and each counts once
            // however often it repeats.
            Assert.Equal(4, table._getChineseCharacterCount("中国中国人好"));
            // Neither ASCII letters, the space nor 國 count toward the total.
            Assert.Equal(0, table._getChineseCharacterCount("abc 國"));
        }

        /// <summary>
        /// This subclass exposes the protected hover and leave handlers, so the test can raise them
        /// without a mouse.
        /// </summary>
        private class HoverProbe : wfHoverLabel
        {
            public void Hover() { OnMouseHover(EventArgs.Empty); }
            public void Leave() { OnMouseLeave(EventArgs.Empty); }
        }

        [Fact]
        public void HoverLabel_TakesHoverAndLeaveColours()
        {
            HoverProbe label = new HoverProbe { HoverForeColor = Color.Red, HoverBackColor = Color.Yellow, LeaveForeColor = Color.Blue, LeaveBackColor = Color.White };
            // No hover colour applies until the first hover.
            Assert.Equal(Color.Black, label.ForeColor);
            label.Hover();
            Assert.Equal(new[] { Color.Red, Color.Yellow }, new[] { label.ForeColor, label.BackColor });
            label.Leave();
            Assert.Equal(new[] { Color.Blue, Color.White }, new[] { label.ForeColor, label.BackColor });
        }

        /// <summary>
        /// The UNC server and share, or a drive with or without its backslash, are removed. A path
        /// rooted without a drive keeps its leading backslash, and empty or null input comes back
        /// unchanged.
        /// </summary>
        [Theory]
        [InlineData(@"\\server\share\dir\f.txt", @"dir\f.txt")]
        [InlineData("//server/share", "")]
        [InlineData(@"C:\dir\f.txt", @"dir\f.txt")]
        [InlineData("C:dir", "dir")]
        [InlineData(@"\dir\f.txt", @"\dir\f.txt")]
        [InlineData("", "")]
        [InlineData(null, null)]
        public void DropPathRoot_RemovesUncAndDriveRoots(string p_strPath, string p_strExpected)
        {
            Assert.Equal(p_strExpected, WindowsPathUtils.DropPathRoot(p_strPath));
        }

        [Fact]
        public void RawTaggedData_CopiesTheGivenRange()
        {
            byte[] source = { 1, 2, 3, 4 };
            RawTaggedData data = new RawTaggedData(7);
            data.SetData(source, 1, 2);
            // Changing the source afterwards leaves the stored bytes as they were, so SetData
            // keeps a copy of the range.
            source[1] = 9;
            Assert.Equal(new byte[] { 2, 3 }, data.GetData());
            Assert.Throws<ArgumentNullException>(() => data.SetData(null, 0, 0));
            // An offset of 3 plus a count of 2 runs past the four-byte source.
            Assert.Throws<ArgumentException>(() => data.SetData(source, 3, 2));
        }
    }
}
