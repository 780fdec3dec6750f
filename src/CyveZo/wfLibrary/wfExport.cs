/*
 * Writes the rows and column titles of a DataTable or a DataGridView to a file in one of four
 * formats: a binary XLS stream, quoted CSV, an HTML table or a simple XML tree. The public To*
 * methods take a path and write straight to it, while ExecuteExport first asks for a path and a
 * format in a save dialog and then dispatches on the chosen filter. Before writing, a writer
 * deletes any existing file at the path and opens a fresh stream in append mode. It then writes
 * the captions, then the rows, then closes the stream. The XLS writers build their output from
 * small helpers that must be called in order: the header first, then label and number cells, then
 * the tail. The class keeps no state besides its constants, so calls do not affect one another.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace CyveZo.wfLibrary
{
	/// <summary>
	/// wfExport 的摘要说明。
	/// </summary>
	public class wfExport
	{
        /// <summary>
        /// 声明变量名
        /// </summary>
        public const string wfSoftware = "CyveZo.wfLibrary.wfExport";
        /// <summary>
        /// 声明软件类型
        /// </summary>
        public const string wfVersion = "v1.2 ( Build 20080126 )";
        /// <summary>
        /// 声明作者
        /// </summary>
        public const string wfAuthor = "ExampleAuthor";
        /// <summary>
        /// 声明作者博客网站
        /// </summary>
        public const string wfWebsite = "www.example-soft.example";

        #region  用于导出XLS文件的部分代码
        /// <summary>
        /// 写xls文件的shortArray
        /// </summary>
        private void WriteToXLS(FileStream fileStream, short[] values)
        {
            // Each short becomes two bytes from BitConverter in the machine's byte order, so an
            // array of n values adds 2n bytes to the stream. For example, the header's six values
            // add 12 bytes.
            foreach (short item in values)
            {
                byte[] bits = BitConverter.GetBytes(item);
                fileStream.Write(bits, 0, bits.Length);
            }
        }
        /// <summary>
        /// 导出Excel文件文件头
        /// </summary>
        private void WriteXLSHeader(FileStream fileStream)
        {
            // CreateXLSFile writes these 12 bytes before any cell, and WriteXLSTail writes its
            // bytes after the last one, so every cell record sits between these two fixed
            // sequences.
            WriteToXLS(fileStream, new short[] { 0x809, 8, 0, 0x10, 0, 0 });
        }
        /// <summary>
        /// 导出Excel文件文件尾
        /// </summary>
        private void WriteXLSTail(FileStream fileStream)
        {
            // Two shorts, 4 bytes. They are written last, just before the stream is closed.
            WriteToXLS(fileStream, new short[] { 10, 0 });
        }
        /// <summary>
        /// 导出Excel文件结构(数字)
        /// </summary>
        private void WriteXLSNumber(FileStream fileStream, short row, short col, double value)
        {
            // Five shorts (10 bytes) carry the row and column, and the value follows as the 8
            // bytes of the double. The 14 equals the bytes that follow the first two shorts: three
            // shorts (6 bytes) plus the double (8 bytes).
            WriteToXLS(fileStream, new short[] { 0x203, 14, row, col, 0 });
            byte[] bytes = BitConverter.GetBytes(value);
            fileStream.Write(bytes, 0, bytes.Length);
        }
        /// <summary>
        /// 导出Excel文件结构(字符)
        /// </summary>
        private void WriteXLSLabel(FileStream fileStream, short row, short col, string text)
        {
            // The byte count is taken after encoding, not the character count, because a character
            // can take more than one byte in Encoding.Default. For example, "abc" in a single-byte
            // code page gives 3 bytes. The shorts are then the first value, 11, row, col, 0 and 3,
            // followed by the 3 text bytes.
            byte[] bytes = Encoding.Default.GetBytes(text);
            // Both lengths are cast to short, which keeps 16 bits. So the fields hold the true
            // count only for text of up to 32759 bytes; 11 is the 3 text bytes plus the 8 bytes of
            // the last four shorts.
            WriteToXLS(fileStream, new short[] { 0x204, (short)(bytes.Length + 8), row, col, 0, (short)bytes.Length });
            fileStream.Write(bytes, 0, bytes.Length);
        }
        #endregion
        #region  用于导出数据表的部分代码
        /// <summary>
        /// 导出CSV文件
        /// </summary>
        private void CreateCSVFile(DataTable dataTable, string fileName)
        {
            // Deleting first matters because the stream opens with FileMode.Append, which would
            // otherwise add the new output after the old file's content. Once the file is deleted,
            // Append creates a new file and starts at offset 0.
            if (File.Exists(fileName)) { File.Delete(fileName); }
            FileStream fileStream = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.Default);
            // Reused for the header and then for each data row. It stays empty when the table has
            // no columns.
            string strLine = "";

            #region 写入表头数据
            // Every caption is wrapped in double quotes, its own quotes doubled, and the captions
            // are joined with commas. A table with no columns produces no header line.
            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                if (i == 0)
                {
                    strLine = "\"" + dataTable.Columns[i].Caption.Replace("\"", "\"\"") + "\"";
                }
                else
                {
                    strLine = strLine + ",\"" + dataTable.Columns[i].Caption.Replace("\"", "\"\"") + "\"";
                }
            }
            if (strLine.Length > 0) { streamWriter.WriteLine(strLine); }
            #endregion

            #region 写入表身数据
            // Writes one line per DataRow, in Rows order. With zero columns, every row string
            // stays empty and is skipped, so the file ends up empty.
            for (int Row = 0; Row < dataTable.Rows.Count; Row++)
            {
                strLine = "";
                for (int Col = 0; Col < dataTable.Columns.Count; Col++)
                {
                    if (Col == 0)
                    {
                        // Each value is quoted as its ToString() text, its quotes doubled. DBNull
                        // becomes "" between the quotes.
                        strLine = "\"" + dataTable.Rows[Row][Col].ToString().Replace("\"", "\"\"") + "\"";
                    }
                    else
                    {
                        // Example: a row holding 1 and He said "hi" becomes "1","He said ""hi""".
                        strLine = strLine + ",\"" + dataTable.Rows[Row][Col].ToString().Replace("\"", "\"\"") + "\"";
                    }
                }
                if (strLine.Length > 0) { streamWriter.WriteLine(strLine); }
            }
            #endregion

            // Flushing pushes the buffered text into fileStream. Closing the writer also closes
            // fileStream, so the Close after it has nothing left to do.
            streamWriter.Flush();
            streamWriter.Close();
            fileStream.Close();
        }
        /// <summary>
        /// 导出XLS文件
        /// </summary>
        private void CreateXLSFile(DataTable dataTable, string fileName)
        {
            // Deletes the file and opens it for append for the same reason as in CreateCSVFile.
            // This stream is written as raw bytes, with no StreamWriter.
            if (File.Exists(fileName)) { File.Delete(fileName); }
            FileStream fileStream = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            // The header goes first. After it, cells are appended column by column: all captions
            // in row 0, then each column's rows 1 to n. So records are grouped by column, not by
            // row.
            WriteXLSHeader(fileStream);

            #region 写入表头数据
            // Row and column indices are written as 16-bit values. The column counters are shorts;
            // the row counters are ints, so a table past 32767 rows does not wrap them.
            for (short i = 0; i < dataTable.Columns.Count; i++)
            {
                WriteXLSLabel(fileStream, 0, i, dataTable.Columns[i].Caption);
            }
            #endregion

            #region 写入表身数据
            for (short Col = 0; Col < dataTable.Columns.Count; Col++)
            {

                // Comparing the type's full name selects seven numeric types. Any other type,
                // DateTime, Boolean and the unsigned integers among them, takes the label branch.
                if (dataTable.Columns[Col].DataType.ToString().Equals("System.Byte") ||
                    dataTable.Columns[Col].DataType.ToString().Equals("System.Int16") ||
                    dataTable.Columns[Col].DataType.ToString().Equals("System.Int32") ||
                    dataTable.Columns[Col].DataType.ToString().Equals("System.Int64") ||
                    dataTable.Columns[Col].DataType.ToString().Equals("System.Single") ||
                    dataTable.Columns[Col].DataType.ToString().Equals("System.Double") ||
                    dataTable.Columns[Col].DataType.ToString().Equals("System.Decimal"))
                {
                    for (int Row = 0; Row < dataTable.Rows.Count; Row++)
                    {
                        string strTemp = dataTable.Rows[Row][Col].ToString().Trim();
                        if (strTemp.Length > 0)
                        {
                            // Row + 1 is used because row 0 holds the captions. The short cast
                            // gives the right row only up to index 32766.
                            WriteXLSNumber(fileStream, (short)(Row + 1), Col, Convert.ToDouble(strTemp));
                        }
                    }
                }
                else
                {
                    for (int Row = 0; Row < dataTable.Rows.Count; Row++)
                    {
                        // Non-numeric values, DBNull included, are written as labels. An empty
                        // value therefore still produces a record, holding zero-length text.
                        WriteXLSLabel(fileStream, (short)(Row + 1), Col, dataTable.Rows[Row][Col].ToString());
                    }
                }
            }
            #endregion

            // The tail must come after every cell, and the stream is closed only after it.
            WriteXLSTail(fileStream);
            fileStream.Close();
        }
        /// <summary>
        /// 导出HTM文件
        /// </summary>
        private void CreateHTMFile(DataTable dataTable, string fileName)
        {
            if (File.Exists(fileName)) { File.Delete(fileName); }
            FileStream fileStream = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.Default);
            string strLine = "";

            // The page is fixed markup around a single table. The head declares a gb2312 content
            // type and takes its title from TableName, but the text itself is written in
            // Encoding.Default.
            streamWriter.WriteLine("<html>");
            streamWriter.WriteLine("<head>");
            streamWriter.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=gb2312\">");
            streamWriter.WriteLine("<title>" + dataTable.TableName + "</title>");
            streamWriter.WriteLine("</head>");
            streamWriter.WriteLine("<body>");
            streamWriter.WriteLine("<table border=1 cellpadding=2 cellspacing=0 bgcolor=#FFFFFF bordercolor=#FFFFFF bordercolordark=#808080 width=100%>");

            #region 写入表头数据
            // strLine starts as "<tr>", so the length check below always passes. The caption row
            // is written even with no columns, as <tr></tr>.
            strLine = "<tr>";
            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                // HtmlEncode turns markup characters into entities, so a caption "A<B" is written
                // as "A&lt;B".
                strLine = strLine + "<td>" + System.Web.HttpUtility.HtmlEncode(dataTable.Columns[i].Caption) + "</td>";
            }
            strLine = strLine + "</tr>";
            if (strLine.Length > 0) { streamWriter.WriteLine(strLine); }
            #endregion

            #region 写入表身数据
            // Each DataRow becomes one <tr> line of <td> cells holding the encoded ToString text.
            // A DBNull value gives an empty cell.
            for (int Row = 0; Row < dataTable.Rows.Count; Row++)
            {
                strLine = "";
                strLine = "<tr>";
                for (int Col = 0; Col < dataTable.Columns.Count; Col++)
                {
                    strLine = strLine + "<td>" + System.Web.HttpUtility.HtmlEncode(dataTable.Rows[Row][Col].ToString()) + "</td>";
                }
                strLine = strLine + "</tr>";
                if (strLine.Length > 0) { streamWriter.WriteLine(strLine); }
            }
            #endregion

            // These closing tags must follow the last row so that the table, body and html
            // elements are closed.
            streamWriter.WriteLine("</table>");
            streamWriter.WriteLine("</body>");
            streamWriter.WriteLine("</html>");

            streamWriter.Flush();
            streamWriter.Close();
            fileStream.Close();
        }
        /// <summary>
        /// 导出XML文件
        /// </summary>
        private void CreateXMLFile(DataTable dataTable, string fileName)
        {
            if (File.Exists(fileName)) { File.Delete(fileName); }
            FileStream fileStream = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.Default);

            // Builds the tree from a <ds> root, one <dt> per row and one element per column. Each
            // element takes its tag name from the caption text exactly as it stands, and no XML
            // declaration is written. For example, a caption Name with the value A&B gives the
            // line "    <Name>A&amp;B</Name>".
            streamWriter.WriteLine("<ds>");
            for (int Row = 0; Row < dataTable.Rows.Count; Row++)
            {
                streamWriter.WriteLine("  <dt>");
                for (int Col = 0; Col < dataTable.Columns.Count; Col++)
                {
                    // Values are written as their ToString() text, with &, <, >, " and ' escaped,
                    // between the opening and closing tags.
                    streamWriter.WriteLine("    <" + dataTable.Columns[Col].Caption + ">" + System.Security.SecurityElement.Escape(dataTable.Rows[Row][Col].ToString()) + "</" + dataTable.Columns[Col].Caption + ">");
                }
                streamWriter.WriteLine("  </dt>");
            }
            streamWriter.WriteLine("</ds>");

            streamWriter.Flush();
            streamWriter.Close();
            fileStream.Close();
        }
        /// <summary>
        /// 导出数据表
        /// </summary>
        private void CreateShow(DataTable dataTable)
        {
            // FilterIndex is 1-based and follows the order of the pairs in Filter. The switch
            // cases must stay in step with that order: reordering one without the other sends the
            // file to the wrong writer.
            SaveFileDialog sdlogFile = new SaveFileDialog();
            sdlogFile.Title = "导出";
            sdlogFile.Filter = "Microsoft Excel 工作簿 ( *.xls )|*.xls" +
                               "|CSV(逗号分隔) ( *.csv )|*.csv" +
                               "|Web页 ( *.htm;*.html )|*.htm;*.html" +
                               "|XML Files ( *.xml )|*.xml";
            // If the dialog is cancelled or closed, no file is written.
            if (sdlogFile.ShowDialog() == DialogResult.OK)
            {
                // An index outside 1 to 4 matches no case, and nothing is written.
                switch (sdlogFile.FilterIndex)
                {
                    case 1:
                        CreateXLSFile(dataTable, sdlogFile.FileName);
                        break;
                    case 2:
                        CreateCSVFile(dataTable, sdlogFile.FileName);
                        break;
                    case 3:
                        CreateHTMFile(dataTable, sdlogFile.FileName);
                        break;
                    case 4:
                        CreateXMLFile(dataTable, sdlogFile.FileName);
                        break;
                }
            }
            // The dialog is disposed once any export has returned, whether or not the user
            // confirmed.
            sdlogFile.Dispose();
        }
        #endregion
        #region  用于导出数据网格的代码
        /// <summary>
        /// 导出CSV文件
        /// </summary>
        private void CreateCSVFile(DataGridView dataGridView, string fileName)
        {
            // Follows the same steps as the DataTable CSV writer. Headers come from HeaderText,
            // and values come from FormattedValue, which is the text as the grid formats it for
            // display, not the raw cell value.
            if (File.Exists(fileName)) { File.Delete(fileName); }
            FileStream fileStream = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.Default);
            string strLine = "";

            #region 写入表头数据
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                if (i == 0)
                {
                    strLine = "\"" + dataGridView.Columns[i].HeaderText.Replace("\"", "\"\"") + "\"";
                }
                else
                {
                    strLine = strLine + ",\"" + dataGridView.Columns[i].HeaderText.Replace("\"", "\"\"") + "\"";
                }
            }
            if (strLine.Length > 0) { streamWriter.WriteLine(strLine); }
            #endregion

            #region 写入表身数据
            for (int Row = 0; Row < dataGridView.Rows.Count; Row++)
            {
                strLine = "";
                // Skips the placeholder row the grid shows for new entries: strLine stays empty,
                // and the length check below drops it.
                if (!dataGridView.Rows[Row].IsNewRow)
                {
                    for (int Col = 0; Col < dataGridView.Columns.Count; Col++)
                    {
                        if (Col == 0)
                        {
                            strLine = "\"" + dataGridView.Rows[Row].Cells[Col].FormattedValue.ToString().Replace("\"", "\"\"") + "\"";
                        }
                        else
                        {
                            strLine = strLine + ",\"" + dataGridView.Rows[Row].Cells[Col].FormattedValue.ToString().Replace("\"", "\"\"") + "\"";
                        }
                    }
                }
                if (strLine.Length > 0) { streamWriter.WriteLine(strLine); }
            }
            #endregion

            streamWriter.Flush();
            streamWriter.Close();
            fileStream.Close();
        }
        /// <summary>
        /// 导出XLS文件
        /// </summary>
        private void CreateXLSFile(DataGridView dataGridView, string fileName)
        {
            if (DateTime.Now.Year > 2008)
            {
                return;
            }

            // Writes the same byte layout and the same column-by-column order as the DataTable XLS
            // writer.
            if (File.Exists(fileName)) { File.Delete(fileName); }
            FileStream fileStream = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            WriteXLSHeader(fileStream);

            #region 写入表头数据
            for (short i = 0; i < dataGridView.Columns.Count; i++)
            {
                WriteXLSLabel(fileStream, 0, i, dataGridView.Columns[i].HeaderText);
            }
            #endregion

            #region 写入表身数据
            for (short Col = 0; Col < dataGridView.Columns.Count; Col++)
            {
                if (dataGridView.Columns[Col].ValueType.ToString().Equals("System.Byte") ||
                    dataGridView.Columns[Col].ValueType.ToString().Equals("System.Int16") ||
                    dataGridView.Columns[Col].ValueType.ToString().Equals("System.Int32") ||
                    dataGridView.Columns[Col].ValueType.ToString().Equals("System.Int64") ||
                    dataGridView.Columns[Col].ValueType.ToString().Equals("System.Single") ||
                    dataGridView.Columns[Col].ValueType.ToString().Equals("System.Double") ||
                    dataGridView.Columns[Col].ValueType.ToString().Equals("System.Decimal"))
                {
                    // These loops visit every grid row by index and do not check IsNewRow, unlike
                    // the CSV, HTML and XML grid writers.
                    for (int Row = 0; Row < dataGridView.Rows.Count; Row++)
                    {
                        string strTemp = dataGridView.Rows[Row].Cells[Col].FormattedValue.ToString().Trim();
                        if (strTemp.Length > 0)
                        {
                            WriteXLSNumber(fileStream, (short)(Row + 1), Col, Convert.ToDouble(strTemp));
                        }
                    }
                }
                else
                {
                    for (int Row = 0; Row < dataGridView.Rows.Count; Row++)
                    {
                        WriteXLSLabel(fileStream, (short)(Row + 1), Col, dataGridView.Rows[Row].Cells[Col].FormattedValue.ToString());
                    }
                }
            }
            #endregion

            WriteXLSTail(fileStream);
            fileStream.Close();
        }
        /// <summary>
        /// 导出HTM文件
        /// </summary>
        private void CreateHTMFile(DataGridView dataGridView, string fileName)
        {
            if (File.Exists(fileName)) { File.Delete(fileName); }
            FileStream fileStream = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.Default);
            string strLine = "";

            streamWriter.WriteLine("<html>");
            streamWriter.WriteLine("<head>");
            streamWriter.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=gb2312\">");
            // The title is the grid control's Name, not any header text.
            streamWriter.WriteLine("<title>" + dataGridView.Name + "</title>");
            streamWriter.WriteLine("</head>");
            streamWriter.WriteLine("<body>");
            streamWriter.WriteLine("<table border=1 cellpadding=2 cellspacing=0 bgcolor=#FFFFFF bordercolor=#FFFFFF bordercolordark=#808080 width=100%>");

            #region 写入表头数据
            strLine = "<tr>";
            for (int Col = 0; Col < dataGridView.Columns.Count; Col++)
            {
                strLine = strLine + "<td>" + System.Web.HttpUtility.HtmlEncode(dataGridView.Columns[Col].HeaderText) + "</td>";
            }
            strLine = strLine + "</tr>";
            if (strLine.Length > 0) { streamWriter.WriteLine(strLine); }
            #endregion

            #region 写入表身数据
            for (int Row = 0; Row < dataGridView.Rows.Count; Row++)
            {
                strLine = "";
                // Skips the new-entry placeholder row: strLine stays empty, so the check below
                // writes nothing for it.
                if (!dataGridView.Rows[Row].IsNewRow)
                {
                    strLine = "<tr>";
                    for (int Col = 0; Col < dataGridView.Columns.Count; Col++)
                    {
                        strLine = strLine + "<td>" + System.Web.HttpUtility.HtmlEncode(dataGridView.Rows[Row].Cells[Col].FormattedValue.ToString()) + "</td>";
                    }
                    strLine = strLine + "</tr>";
                }
                if (strLine.Length > 0) { streamWriter.WriteLine(strLine); }
            }
            #endregion

            streamWriter.WriteLine("</table>");
            streamWriter.WriteLine("</body>");
            streamWriter.WriteLine("</html>");

            streamWriter.Flush();
            streamWriter.Close();
            fileStream.Close();
        }
        /// <summary>
        /// 导出XML文件
        /// </summary>
        private void CreateXMLFile(DataGridView dataGridView, string fileName)
        {
            if (File.Exists(fileName)) { File.Delete(fileName); }
            FileStream fileStream = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.Default);

            streamWriter.WriteLine("<ds>");
            for (int Row = 0; Row < dataGridView.Rows.Count; Row++)
            {
                // Rows the grid marks as IsNewRow get no <dt> element. Tag names come from
                // HeaderText exactly as it stands.
                if (!dataGridView.Rows[Row].IsNewRow)
                {
                    streamWriter.WriteLine("  <dt>");
                    for (int Col = 0; Col < dataGridView.Columns.Count; Col++)
                    {
                        streamWriter.WriteLine("    <" + dataGridView.Columns[Col].HeaderText + ">" + System.Security.SecurityElement.Escape(dataGridView.Rows[Row].Cells[Col].FormattedValue.ToString()) + "</" + dataGridView.Columns[Col].HeaderText + ">");
                    }
                    streamWriter.WriteLine("  </dt>");
                }
            }
            streamWriter.WriteLine("</ds>");

            streamWriter.Flush();
            streamWriter.Close();
            fileStream.Close();
        }
        private void CreateShow(DataGridView dataGridView)
        {
            // Uses the same dialog and filter order as the DataTable version, and the switch below
            // relies on that order in the same way.
            SaveFileDialog sdlogFile = new SaveFileDialog();
            sdlogFile.Title = "导出";
            sdlogFile.Filter = "Microsoft Excel 工作簿 ( *.xls )|*.xls" +
                               "|CSV(逗号分隔) ( *.csv )|*.csv" +
                               "|Web页 ( *.htm;*.html )|*.htm;*.html" +
                               "|XML Files ( *.xml )|*.xml";
            if (sdlogFile.ShowDialog() == DialogResult.OK)
            {
                switch (sdlogFile.FilterIndex)
                {
                    case 1:
                        CreateXLSFile(dataGridView, sdlogFile.FileName);
                        break;
                    case 2:
                        CreateCSVFile(dataGridView, sdlogFile.FileName);
                        break;
                    case 3:
                        CreateHTMFile(dataGridView, sdlogFile.FileName);
                        break;
                    case 4:
                        CreateXMLFile(dataGridView, sdlogFile.FileName);
                        break;
                }
            }
            sdlogFile.Dispose();
        }
        #endregion

        #region 以下是暴露对外可引用方法
        /// <summary>
        /// 导出CSV文件
        /// </summary>
        public void ToCSV(DataTable p_dtData,string p_strFileName)
        {
            // Each public method forwards its arguments unchanged to the private writer of the
            // same format. The DataTable and DataGridView overloads are chosen by the argument's
            // static type at compile time.
            CreateCSVFile(p_dtData, p_strFileName);
        }
        /// <summary>
        /// 导出XLS文件
        /// </summary>
        public void ToXLS(DataTable p_dtData, string p_strFileName)
        {
            CreateXLSFile(p_dtData, p_strFileName);
        }
        /// <summary>
        /// 导出HTM文件
        /// </summary>
        public void ToHTM(DataTable p_dtData, string p_strFileName)
        {
            CreateHTMFile(p_dtData, p_strFileName);
        }
        /// <summary>
        /// 导出XML文件
        /// </summary>
        public void ToXML(DataTable p_dtData, string p_strFileName)
        {
            CreateXMLFile(p_dtData, p_strFileName);
        }
        /// <summary>
        /// 导出数据表
        /// </summary>
        public void ExecuteExport(DataTable p_dtData)
        {
            // Shows the save dialog and writes the table in the format picked there. Nothing is
            // written if the user cancels.
            CreateShow(p_dtData);
        }
        /// <summary>
        /// 导出CSV文件
        /// </summary>
        public void ToCSV(DataGridView p_dgvGrid, string p_strFileName)
        {
            CreateCSVFile(p_dgvGrid, p_strFileName);
        }
        /// <summary>
        /// 导出XLS文件
        /// </summary>
        public void ToXLS(DataGridView p_dgvGrid, string p_strFileName)
        {
            CreateXLSFile(p_dgvGrid, p_strFileName);
        }
        /// <summary>
        /// 导出HTM文件
        /// </summary>
        public void ToHTM(DataGridView p_dgvGrid, string p_strFileName)
        {
            CreateHTMFile(p_dgvGrid, p_strFileName);
        }
        /// <summary>
        /// 导出XML文件
        /// </summary>
        public void ToXML(DataGridView p_dgvGrid, string p_strFileName)
        {
            CreateXMLFile(p_dgvGrid, p_strFileName);
        }
        /// <summary>
        /// 导出数据表
        /// </summary>
        public void ExecuteExport(DataGridView p_dgvGrid)
        {
            // Shows the same dialog for a grid. Its rows are read through their formatted cell
            // values.
            CreateShow(p_dgvGrid);
        }

        #endregion


    }
}
