using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace alvoDor.Tests
{
    /// <summary>
    /// The result windows' menus after a real run, opening files through stubs/notepad.exe and
    /// stubs/explorer.exe (setting OpenWithDefaultApplication "1").
    /// </summary>
    public class ResultMenuTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets its own stub output file.
        /// </summary>
        private readonly string m_strStubOut = Path.GetTempFileName();

        public ResultMenuTests()
        {
            // The stubs read this variable to know where to write.
            Environment.SetEnvironmentVariable("ALVODOR_STUB_OUT", m_strStubOut);
        }

        private static Form Run(Ui p_ui, bool p_IsSuper, string p_strPath, string p_strFind)
        {
            frmMain main = new frmMain();
            main.Show();
            if (p_IsSuper)
            {
                frmResultSuper super = new frmResultSuper(main, false, "1", "1", 1, p_strPath, "*.txt", p_strFind, "world", false, true, true);
                super.Show();
                super._doProcessNow();
            }
            else
            {
                frmResultNormal normal = new frmResultNormal(main, false, "1", "1", 1, p_strPath, "*.txt", p_strFind, "world", false, true, true);
                normal.Show();
                normal._doProcessNow();
            }
            // Waiting for the first message box marks the run's end. The captions are then
            // cleared, so later checks see only new ones.
            Ui.Pump(() => p_ui.Captions.Count > 0);
            p_ui.Captions.Clear();
            return Application.OpenForms.Cast<Form>().Single(f => f != main);
        }

        private static ToolStripItem Item(Form p_result, string p_strControl, string p_strItem)
        {
            return Ui.Find<Control>(p_result, p_strControl).ContextMenuStrip.Items[p_strItem];
        }

        private void WaitForStub(string p_strText)
        {
            // The stubs are separate processes, so their output is given up to 10 seconds to
            // appear.
            Ui.Pump(() => File.ReadAllText(m_strStubOut).Contains(p_strText), 10000);
        }

        [Fact]
        public void FileListMenu_OpensFileAndFolderOnDoubleClickAndExports()
        {
            string dir = Ui.NewFolder();
            string file = Ui.Write(dir + "a.txt", "hello", Encoding.UTF8);
            using (Ui ui = new Ui())
            {
                Form result = Run(ui, false, dir, "hello");
                ListView lvw = Ui.Find<ListView>(result, "lvwFileList");
                lvw.Items[0].Selected = true;
                Item(result, "lvwFileList", "tmiOpenFile").PerformClick();
                // The notepad stub echoes the file's content, which is the rewritten text, BOM
                // included.
                WaitForStub("== notepad: " + file + " ==\n\uFEFFworld");
                Item(result, "lvwFileList", "tmiOpenFolder").PerformClick();
                // The folder is passed without its trailing slash, and the explorer stub's listing
                // names a.txt.
                WaitForStub("== explorer: " + dir.TrimEnd('/') + " ==");
                WaitForStub("> a.txt\n");
                // The output is cleared, so only the double click's output can satisfy the next
                // wait.
                File.WriteAllText(m_strStubOut, "");
                // ListView has no public way to raise a double click, so OnDoubleClick is invoked
                // directly.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lvw, new object[] { EventArgs.Empty });
                WaitForStub("== notepad: " + file);

                string csv = dir + "list.csv";
                ui.Handler = f =>
                {
                    if (f.GetType().Name != "DialogForm") return false;
                    ComboBox[] combos = Ui.All(f).OfType<ComboBox>().ToArray();
                    // Index 1 selects CSV. The export has the columns 序号, 状态 and 文件名.
                    combos[0].SelectedIndex = 1;
                    combos[1].Text = csv;
                    Ui.Click(f, "Save");
                    return true;
                };
                Item(result, "lvwFileList", "tmiExportFileList").PerformClick();
                Assert.Equal(new[] { "\"序号\",\"状态\",\"文件名\"", "\"1\",\"完成\",\"" + file + "\"" }, File.ReadAllLines(csv, Encoding.Default));
            }
        }

        [Fact]
        public void FileListMenu_ExportOfEmptyListSaysSoAndWritesNothing()
        {
            string dir = Ui.NewFolder();
            Ui.Write(dir + "a.txt", "hello", Encoding.UTF8);
            using (Ui ui = new Ui())
            {
                // "absent" matches nothing, so the list is empty. The export shows one "提示"
                // message and never opens the save dialog.
                Form result = Run(ui, false, dir, "absent");
                bool dialog = false;
                ui.Handler = f => dialog |= f.GetType().Name == "DialogForm";
                Item(result, "lvwFileList", "tmiExportFileList").PerformClick();
                Assert.Equal(new[] { "提示" }, ui.Captions);
                Assert.False(dialog);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void FileBoxMenus_CopyOpenAndShowFolderAndDoNothingWhenGone(bool p_IsSuper)
        {
            string dir = Ui.NewFolder();
            Ui.Write(dir + "a.txt", "hello", Encoding.UTF8);
            string[][] boxes =
            {
                new[] { "txtBackupZipFile", "tmiCopyZipFileName", null, "tmiOpenZipFileFolder" },
                new[] { "txtLogsSuccessFile", "tmiCopyLogsSuccessFileName", "tmiOpenLogsSuccessFile", "tmiOpenLogsSuccessFileFolder" },
                new[] { "txtLogsFailureFile", "tmiCopyLogsFailureFileName", "tmiOpenLogsFailureFile", "tmiOpenLogsFailureFileFolder" },
            };
            using (Ui ui = new Ui())
            {
                Form result = Run(ui, p_IsSuper, dir, "hello");
                foreach (string[] box in boxes)
                {
                    TextBox txt = Ui.Find<TextBox>(result, box[0]);
                    string path = txt.Text;
                    Ui.RightClick(txt);
                    Assert.True(txt.ContextMenuStrip.Visible);
                    txt.ContextMenuStrip.Close();
                    Item(result, box[0], box[1]).PerformClick();
                    Assert.Equal(path, Clipboard.GetText());
                    if (box[2] != null)
                    {
                        Item(result, box[0], box[2]).PerformClick();
                        WaitForStub("== notepad: " + path + " ==\n");
                    }
                    Item(result, box[0], box[3]).PerformClick();
                    WaitForStub("> " + Path.GetFileName(path) + "\n");
                }

                string failureLog = Ui.Find<TextBox>(result, "txtLogsFailureFile").Text;
                File.Delete(failureLog);
                // With the failure log deleted, both its open items must start no stub. The output
                // is cleared and must still be empty after a short pump.
                File.WriteAllText(m_strStubOut, "");
                Item(result, "txtLogsFailureFile", "tmiOpenLogsFailureFile").PerformClick();
                Item(result, "txtLogsFailureFile", "tmiOpenLogsFailureFileFolder").PerformClick();
                Ui.Pump(500);
                Assert.Equal("", File.ReadAllText(m_strStubOut));
            }
        }
    }
}
