/*
 * Holds a list of strings that can be filled from a text file or from a RichTextBox's lines, and
 * written back to a text file with one entry per line. Each public LoadFromFile, SaveToFile and
 * LoadFromRichTextBox call forwards to a private worker, and calls without an encoding pass
 * Encoding.Default. Loading from a file replaces the current entries, while loading from a
 * RichTextBox adds to them. Errors raised inside the read or write loop are caught and discarded,
 * so a failure part way leaves a partial list or file and no exception.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Specialized;

namespace CyveZo.wfLibrary
{
    public class wfStringList : StringCollection
    {
        /// <summary>软件名称.</summary>
        public const string wfSoftware = "CyveZo.wfLibrary.wfStringList";
        /// <summary>软件版本.</summary>
        public const string wfVersion = "v1.1 ( Build 20110513 )";
        /// <summary>软件作者.</summary>
        public const string wfAuthor = "ZalveTra";
        /// <summary>作者网站.</summary>
        public const string wfWebsite = "www.CyveZo.example";
        /// <summary>
        /// 把StringCollection的属性和方法集合在一个类中.
        /// </summary>
        public wfStringList()
        {
        }

        /// <summary>
        /// 装载指定路径的文本文件.
        /// </summary>
        /// <param name="FileName">文件名称和路径.</param>
        private void wfLoadFromFile(string FileName)
        {
            wfLoadFromFile(FileName, System.Text.Encoding.Default);
        }

        /// <summary>
        /// 装载指定路径的文本文件.
        /// </summary>
        /// <param name="FileName">文件名称和路径.</param>
        /// <param name="Encoding">文件的编码方式.</param>
        private void wfLoadFromFile(string FileName, System.Text.Encoding Encoding)
        {
            // A missing file leaves the list as it was, with no Clear and no exception.
            if (File.Exists(FileName))
            {
                // The streams are opened before the try block, so an error while opening the file
                // reaches the caller, while errors after this point are caught.
                FileStream fsFilestream = new FileStream(FileName, System.IO.FileMode.Open);
                StreamReader srStream = new StreamReader(fsFilestream, Encoding);

                try
                {
                    // Entries are cleared only after the file has opened, so a successful open
                    // replaces the list rather than adding to it.
                    this.Clear();
                    // Peek returns -1 at the end of the stream, so "a\nb\n" yields two entries,
                    // "a" and "b", with no empty entry after the final line break. An empty file
                    // leaves the list empty.
                    while (srStream.Peek() >= 0)
                        this.Add(srStream.ReadLine());
                }
                catch { }
                finally
                {
                    srStream.Close();
                    fsFilestream.Close();
                }
            }
        }

        /// <summary>
        /// 把RichTextBox中的文本装载到StringCollection.
        /// </summary>
        /// <param name="RichTextBox">wfRichTextBox控件名称.</param>
        private void wfLoadFromRichTextBox(RichTextBox RichTextBox)
        {
            // Each line of the box is appended after the existing entries, so two lines added to a
            // list of three give five entries.
            for (int i = 0; i < RichTextBox.Lines.Length; i++)
                this.Add(RichTextBox.Lines[i]);
        }

        /// <summary>
        /// 保存StringCollection为文本文件.
        /// </summary>
        /// <param name="FileName">文件名称和路径.</param>
        private void wfSaveToFile(string FileName)
        {
            wfSaveToFile(FileName, System.Text.Encoding.Default);
        }

        /// <summary>
        /// 保存StringCollection为文本文件.
        /// </summary>
        /// <param name="FileName">文件名称和路径.</param>
        /// <param name="Encoding">文件的编码方式.</param>
        private void wfSaveToFile(string FileName, System.Text.Encoding Encoding)
        {
            // Deleting the file first is needed because the stream below opens with
            // FileMode.Append. Without it, the new lines would follow the old file's content.
            if (File.Exists(FileName))
                File.Delete(FileName);

            // Append mode with Write access creates the file if it does not exist.
            FileStream fsFileStream = new FileStream(FileName, System.IO.FileMode.Append,
                                                     System.IO.FileAccess.Write);
            StreamWriter swStream = new StreamWriter(fsFileStream, Encoding);

            try
            {
                // Every entry is written with WriteLine, so the file ends with a line terminator,
                // and an empty list writes no lines.
                for (int i = 0; i <= this.Count - 1; i++)
                    swStream.WriteLine(this[i]);
            }
            catch { }
            finally
            {
                // Flushing before Close pushes buffered text to the file even when the loop
                // stopped on a caught error.
                swStream.Flush();
                swStream.Close();
                fsFileStream.Close();
            }
        }

        /// <summary>
        /// 装载指定路径的文本文件.
        /// </summary>
        /// <param name="strFileName">文件名称和路径.</param>
        public void LoadFromFile(string strFileName)
        {
            // Encoding.Default depends on the platform and system settings, so the same file may
            // read differently on another machine.
            this.wfLoadFromFile(strFileName, System.Text.Encoding.Default);
        }

        /// <summary>
        /// 装载指定路径的文本文件.
        /// </summary>
        /// <param name="strFileName">文件名称和路径.</param>
        /// <param name="ecdType">文件的编码方式.</param>
        public void LoadFromFile(string strFileName, System.Text.Encoding ecdType)
        {
            this.wfLoadFromFile(strFileName, ecdType);
        }

        /// <summary>
        /// 把wfRichTextBox中的文本装载到StringCollection.
        /// </summary>
        /// <param name="rtbRichTextBox">wfRichTextBox控件名称.</param>
        public void LoadFromRichTextBox(RichTextBox rtbRichTextBox)
        {
            this.wfLoadFromRichTextBox(rtbRichTextBox);
        }

        /// <summary>
        /// 保存StringCollection为文本文件.
        /// </summary>
        /// <param name="strFileName">文件名称和路径.</param>
        public void SaveToFile(string strFileName)
        {
            // Uses the same Encoding.Default as the one-argument LoadFromFile, so a file saved and
            // reloaded through these two overloads is read with the encoding it was written in.
            this.wfSaveToFile(strFileName, System.Text.Encoding.Default);
        }

        /// <summary>
        /// 保存StringCollection为文本文件.
        /// </summary>
        /// <param name="strFileName">文件名称和路径.</param>
        /// <param name="ecdType">文件的编码方式.</param>
        public void SaveToFile(string strFileName, System.Text.Encoding ecdType)
        {
            this.wfSaveToFile(strFileName, ecdType);
        }
    }
}
