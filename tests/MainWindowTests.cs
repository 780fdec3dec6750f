extern alias zip;

using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using CyveZo.wfWinCtrl;
using zip::ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace alvoDor.Tests
{
    public class MainWindowTests
    {
        private static readonly Encoding GBK = Encoding.GetEncoding("GBK");
        /// <summary>
        /// This is the caption of the message box shown when a replace finishes; the tests pump
        /// until it appears.
        /// </summary>
        private const string Done = "提示-替换操作已完成";

        // Fills the main window's inputs as a user would and clicks the named button.
        private static void Start(frmMain p_main, string p_strPath, string p_strFind, string p_strReplace, string p_strButton, bool p_IsSuper = false)
        {
            Ui.Find<TextBox>(p_main, "txtPath").Text = p_strPath;
            Ui.Find<TextBox>(p_main, "txtFind").Text = p_strFind;
            Ui.Find<TextBox>(p_main, "txtReplace").Text = p_strReplace;
            Ui.Find<RadioButton>(p_main, p_IsSuper ? "radResultSuper" : "radResultNormal").Checked = true;
            Ui.Find<Button>(p_main, p_strButton).PerformClick();
        }

        private static frmMain ShowMain()
        {
            frmMain main = new frmMain();
            main.Show();
            return main;
        }

        private static string[] Rows(Form p_result, int p_intColumn)
        {
            // In these tests, column 2 holds the status text and column 3 the full file path.
            return Ui.Find<ListView>(p_result, "lvwFileList").Items.Cast<ListViewItem>().Select(i => i.SubItems[p_intColumn].Text).ToArray();
        }

        private static string Box(Form p_result, string p_strName)
        {
            return Ui.Find<TextBox>(p_result, p_strName).Text;
        }

        [Fact]
        public void Start_MakesLogsFolderAndShowsUnregisteredState()
        {
            // The logs folder is removed first, so its existence afterwards shows that opening the
            // main window created it.
            Directory.Delete(Path.Combine(Application.StartupPath, "logs"), true);
            using (new Ui())
            {
                frmMain main = ShowMain();
                Assert.True(Directory.Exists(Path.Combine(Application.StartupPath, "logs")));
                Assert.StartsWith("注册", Ui.Find<Button>(main, "btnRegister").Text);
                Assert.True(Ui.Find<Label>(main, "lblCopyright").Visible);
            }
        }

        [Fact]
        public void Replace_FromMainWindow_RewritesInOwnEncodingWithBackupAndLogs()
        {
            string dir = Ui.NewFolder();
            // There is one file each in GBK, UTF-8 without a BOM and UTF-8 with a BOM, and each
            // must come back in its own encoding. The .dat file is outside the processed types.
            string gbk = Ui.Write(dir + "a.txt", "中国人的 hello", GBK);
            string utf8 = Ui.Write(dir + "sub/b.php", "中国人的 hello", new UTF8Encoding(false));
            string bom = Ui.Write(dir + "sub/c.htm", "你好 hello", new UTF8Encoding(true));
            string other = Ui.Write(dir + "d.dat", "hello", GBK);
            // These bytes are kept to compare against the backup copy of c.htm.
            byte[] bomBefore = File.ReadAllBytes(bom);
            using (Ui ui = new Ui())
            {
                frmMain main = ShowMain();
                Start(main, dir, "hello", "world", "btnReplace");
                frmResultNormal result = Application.OpenForms.OfType<frmResultNormal>().Single();
                // The main window stays hidden while a result window is open and returns once it
                // closes.
                Assert.False(main.Visible);
                Ui.Pump(() => ui.Captions.Contains(Done));

                Assert.Equal(Ui.Bytes("中国人的 world", GBK), File.ReadAllBytes(gbk));
                Assert.Equal(Ui.Bytes("中国人的 world", new UTF8Encoding(false)), File.ReadAllBytes(utf8));
                Assert.Equal(Ui.Bytes("你好 world", new UTF8Encoding(true)), File.ReadAllBytes(bom));
                Assert.Equal("hello", File.ReadAllText(other));
                // There are only three rows because d.dat is never listed.
                Assert.Equal(new[] { "完成", "完成", "完成" }, Rows(result, 2));

                string zip = Box(result, "txtBackupZipFile");
                Assert.StartsWith(dir + "alvoDor_Backup_", zip);
                using (ZipFile zf = new ZipFile(zip))
                {
                    ZipEntry entry = zf.GetEntry("sub/c.htm");
                    // The zip holds the three processed files under paths relative to the searched
                    // folder, using forward slashes, with their bytes as they were before the
                    // rewrite.
                    Assert.Equal(3, (int)zf.Count);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        zf.GetInputStream(entry).CopyTo(ms);
                        Assert.Equal(bomBefore, ms.ToArray());
                    }
                }
                string[] success = File.ReadAllLines(Box(result, "txtLogsSuccessFile"));
                // The order is ignored because the tests never fix a processing order.
                Assert.Equal(new[] { gbk, utf8, bom }.OrderBy(s => s), success.OrderBy(s => s));
                Assert.Empty(File.ReadAllText(Box(result, "txtLogsFailureFile")));

                result.Close();
                Ui.Pump(() => main.Visible);
            }
        }

        [Fact]
        public void Find_ListsMatchingFilesOnlyAndLeavesThemAlone()
        {
            string dir = Ui.NewFolder();
            // "HELLO" matches "hello" because matching ignores case unless chkMatchCase is set.
            string hit = Ui.Write(dir + "a.txt", "Say HELLO", GBK);
            Ui.Write(dir + "b.txt", "nothing", GBK);
            using (Ui ui = new Ui())
            {
                frmMain main = ShowMain();
                Start(main, dir, "hello", "world", "btnFind");
                frmResultNormal result = Application.OpenForms.OfType<frmResultNormal>().Single();
                Ui.Pump(() => ui.Captions.Contains("提示-查找操作已完成"));
                Assert.Equal(new[] { hit }, Rows(result, 3));
                Assert.Equal("Say HELLO", File.ReadAllText(hit));
                Assert.Equal(hit, File.ReadAllText(Box(result, "txtLogsSuccessFile")).Trim());
                // A find makes no backup, so the zip box stays empty.
                Assert.Equal("", Box(result, "txtBackupZipFile"));
            }
        }

        [Fact]
        public void Replace_InCompactWindow_DoesTheSameWork()
        {
            string dir = Ui.NewFolder();
            string file = Ui.Write(dir + "sub/a.txt", "中国人的 hello", GBK);
            using (Ui ui = new Ui())
            {
                frmMain main = ShowMain();
                Start(main, dir, "hello", "world", "btnReplace", true);
                frmResultSuper result = Application.OpenForms.OfType<frmResultSuper>().Single();
                Ui.Pump(() => ui.Captions.Contains(Done));
                Assert.Equal(Ui.Bytes("中国人的 world", GBK), File.ReadAllBytes(file));
                Assert.Equal(file, File.ReadAllText(Box(result, "txtLogsSuccessFile")).Trim());
                using (ZipFile zf = new ZipFile(Box(result, "txtBackupZipFile")))
                {
                    Assert.NotNull(zf.GetEntry("sub/a.txt"));
                }
                result.Close();
                Ui.Pump(() => main.Visible);
            }
        }

        [Fact]
        public void Replace_KeepsEachBomEncodingMatchesCaseInsensitivelyAndByExtension()
        {
            string dir = Ui.NewFolder();
            // UTF-16 and UTF-32 are each written in both byte orders with a BOM. The upper-case
            // .TXT extension shows extension matching ignores case, and "Hello hello" becoming "x
            // x" shows the same for the text.
            Encoding[] encodings = { new UnicodeEncoding(false, true), new UnicodeEncoding(true, true), new UTF32Encoding(false, true), new UTF32Encoding(true, true) };
            string[] files = encodings.Select((enc, i) => Ui.Write(dir + "f" + i + ".TXT", "中文 Hello hello", enc)).ToArray();
            // The file starts with the UTF-7 form of the byte order mark. After the run it must
            // still decode to that mark followed by the replaced text.
            File.WriteAllBytes(dir + "u7.txt", Encoding.ASCII.GetBytes("+/v8-Hello"));
            // A file without an extension is never processed.
            string noExt = Ui.Write(dir + "plain", "hello", GBK);
            using (Ui ui = new Ui())
            {
                frmMain main = ShowMain();
                Start(main, dir, "hello", "x", "btnReplace");
                Ui.Pump(() => ui.Captions.Contains(Done));
                for (int i = 0; i < encodings.Length; i++)
                {
                    Assert.Equal(Ui.Bytes("中文 x x", encodings[i]), File.ReadAllBytes(files[i]));
                }
                Assert.Equal("\uFEFFx", new UTF7Encoding().GetString(File.ReadAllBytes(dir + "u7.txt")));
                Assert.Equal("hello", File.ReadAllText(noExt));
            }
        }

        [Fact]
        public void Replace_WithMatchCase_LeavesOtherCaseAlone()
        {
            string dir = Ui.NewFolder();
            string file = Ui.Write(dir + "a.txt", "Hello hello", GBK);
            using (Ui ui = new Ui())
            {
                frmMain main = ShowMain();
                Ui.Find<CheckBox>(main, "chkMatchCase").Checked = true;
                Start(main, dir, "hello", "x", "btnReplace");
                Ui.Pump(() => ui.Captions.Contains(Done));
                Assert.Equal("Hello x", File.ReadAllText(file));
            }
        }

        [Fact]
        public void Replace_Unregistered_StopsAfterThirtyFiles()
        {
            string dir = Ui.NewFolder();
            // Thirty-one files are one more than the unregistered cap of 30.
            for (int i = 0; i < 31; i++) Ui.Write(dir + "f" + i + ".txt", "hello", GBK);
            using (Ui ui = new Ui())
            {
                frmMain main = ShowMain();
                Start(main, dir, "hello", "world", "btnReplace");
                frmResultNormal result = Application.OpenForms.OfType<frmResultNormal>().Single();
                Ui.Pump(() => ui.Captions.Contains(Done));
                string[] status = Rows(result, 2);
                Assert.Equal(30, status.Count(s => s == "完成"));
                // Which file is refused is not fixed, so it is found by its "请注册" status. It stays
                // unchanged and is the only entry in the failure log.
                string capped = Rows(result, 3)[Array.IndexOf(status, "请注册")];
                Assert.Equal("hello", File.ReadAllText(capped));
                Assert.Equal(capped, File.ReadAllText(Box(result, "txtLogsFailureFile")).Trim());
            }
        }

        [Fact]
        public void Replace_Registered_HasNoCap()
        {
            string dir = Ui.NewFolder();
            for (int i = 0; i < 31; i++) Ui.Write(dir + "f" + i + ".txt", "hello", GBK);
            using (Ui ui = new Ui())
            {
                frmMain main = ShowMain();
                // The window is built directly instead of through btnReplace. With these arguments
                // all 31 files complete, one more than the unregistered cap.
                frmResultNormal result = new frmResultNormal(main, true, "0", "1", 1, dir, "*.txt", "hello", "world", false, true, false);
                result.Show();
                result._doProcessNow();
                Ui.Pump(() => ui.Captions.Contains(Done));
                Assert.Equal(31, Rows(result, 2).Count(s => s == "完成"));
            }
        }

        [Fact]
        public void MissingFolderOrEmptyFind_StartsNothing()
        {
            string dir = Ui.NewFolder();
            using (Ui ui = new Ui())
            {
                frmMain main = ShowMain();
                Start(main, dir + "missing", "hello", "x", "btnReplace");
                // Each refused start shows one message box and opens no result window.
                Ui.Pump(() => ui.Captions.Count == 1);
                Start(main, dir, "", "x", "btnFind");
                Ui.Pump(() => ui.Captions.Count == 2);
                Assert.Empty(Application.OpenForms.OfType<frmResultNormal>());
                Assert.True(main.Visible);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ClosingWhileRunning_NoKeepsRunningYesAborts(bool p_IsSuper)
        {
            string dir = Ui.NewFolder();
            string file = Ui.Write(dir + "a.txt", "hello", GBK);
            using (Ui ui = new Ui())
            {
                frmMain main = ShowMain();
                // Answering "No" to closing during a run keeps the window open, and the run goes
                // on to completion.
                ui.Answer = "No";
                Start(main, dir, "hello", "world", "btnReplace", p_IsSuper);
                Form result = Application.OpenForms.Cast<Form>().Single(f => f != main);
                result.Close();
                Assert.False(result.IsDisposed);
                Ui.Pump(() => ui.Captions.Contains(Done));
                Assert.Equal("world", File.ReadAllText(file));
                result.Close();

                ui.Answer = "Yes";
                File.WriteAllText(file, "hello");
                Start(main, dir, "hello", "world", "btnReplace", p_IsSuper);
                result = Application.OpenForms.Cast<Form>().Single(f => f != main);
                // The zip path is read before Close, because the window is disposed afterwards.
                string zip = Box(result, "txtBackupZipFile");
                // Close comes straight after Start, with no pumping, so "Yes" aborts before any
                // file is touched. The zip exists but holds no entries.
                result.Close();
                Assert.True(result.IsDisposed);
                Assert.True(main.Visible);
                Assert.Equal("hello", File.ReadAllText(file));
                using (ZipFile zf = new ZipFile(zip))
                {
                    Assert.Equal(0, (int)zf.Count);
                }
            }
        }

        /// <summary>
        /// These fields match the two 64-bit fields of struct rlimit on 64-bit Linux.
        /// </summary>
        private struct RLimit { public ulong Cur, Max; }
        [DllImport("libc")] private static extern int getrlimit(int p_intResource, out RLimit p_limit);
        [DllImport("libc")] private static extern int setrlimit(int p_intResource, ref RLimit p_limit);
        [DllImport("libc")] private static extern IntPtr signal(int p_intSignal, IntPtr p_handler);

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Replace_WhenTheNewTextCannotBeWritten_KeepsTheOriginal(bool p_IsSuper)
        {
            string dir = Ui.NewFolder();
            // The file holds 10000 × 6 = 60000 bytes. Replacing every "hello" with 50 x's gives
            // 10000 × 51 = 510000 bytes: the original fits under the 200 KiB (204800-byte) limit,
            // and the rewrite does not.
            string file = Ui.Write(dir + "a.txt", string.Concat(Enumerable.Repeat("hello ", 10000)), GBK);
            byte[] before = File.ReadAllBytes(file);
            using (Ui ui = new Ui())
            {
                frmMain main = ShowMain();
                // With no backup zip written, the rewrite of a.txt is the write that meets the
                // limit.
                Ui.Find<CheckBox>(main, "chkBackupZip").Checked = false;
                // A file size limit (RLIMIT_FSIZE, SIGXFSZ ignored) fails the longer text's write
                // as a full disk would.
                RLimit old, low;
                getrlimit(1, out old);
                low = new RLimit { Cur = 200 * 1024, Max = old.Max };
                // On Linux, resource 1 is RLIMIT_FSIZE, signal 25 is SIGXFSZ, and handler 1 is
                // SIG_IGN. Ignoring the signal makes an oversized write fail with an error instead
                // of ending the process, so it is set before the limit is lowered.
                IntPtr handler = signal(25, (IntPtr)1);
                setrlimit(1, ref low);
                try
                {
                    Start(main, dir, "hello", new string('x', 50), "btnReplace", p_IsSuper);
                    Ui.Pump(() => ui.Captions.Contains(Done));
                }
                finally
                {
                    // The limit and handler are restored before the file is read back and the test
                    // goes on writing.
                    setrlimit(1, ref old);
                    signal(25, handler);
                }
                Form result = Application.OpenForms.Cast<Form>().Single(f => f != main);
                // The original bytes are intact, so a failed rewrite neither truncates the file
                // nor leaves it half-written. The file is logged as a failure.
                Assert.Equal(before, File.ReadAllBytes(file));
                Assert.Equal(file, File.ReadAllText(Box(result, "txtLogsFailureFile")).Trim());
            }
        }

        private static void ClickLabel(Control p_lbl, EventArgs p_e = null)
        {
            // Reflection calls the protected OnClick, so Click handlers receive the given
            // arguments, such as a right-button MouseEventArgs, which PerformClick cannot pass.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p_lbl, new object[] { p_e ?? EventArgs.Empty });
        }

        [Fact]
        public void History_StoresNewestFirstPicksAndDeletesTheWholeEntryOnly()
        {
            string find = Path.Combine(Application.StartupPath, "HistoryFind.txt");
            // The history file is deleted so the list starts empty.
            File.Delete(find);
            string dir = Ui.NewFolder();
            using (Ui ui = new Ui())
            {
                frmMain main = ShowMain();
                string[] shown = null;
                ui.Handler = f =>
                {
                    if (!(f is frmHistoryList)) return false;
                    shown = Ui.All(f).OfType<wfHoverLabel>().Select(l => l.Text).ToArray();
                    f.BeginInvoke((Action)(() => f.DialogResult = DialogResult.Cancel));
                    return true;
                };
                Ui.Find<Button>(main, "btnFindHistory").PerformClick();
                Assert.Empty(shown);

                // "first" is searched again after "firstly". It ends up first and is stored once,
                // and "firstly" is kept as a separate entry despite sharing the prefix. The file
                // is UTF-8 with a BOM, uses CRLF, and has no trailing newline.
                foreach (string text in new[] { "first", "firstly", "first" })
                {
                    Start(main, dir, text, "", "btnFind");
                    Form result = Application.OpenForms.OfType<frmResultNormal>().Single();
                    Ui.Pump(() => ui.Captions.Count > 0);
                    ui.Captions.Clear();
                    result.Close();
                }
                Assert.Equal(Ui.Bytes("first\r\nfirstly", new UTF8Encoding(true)), File.ReadAllBytes(find));

                ui.Handler = f =>
                {
                    if (!(f is frmHistoryList)) return false;
                    shown = Ui.All(f).OfType<wfHoverLabel>().Select(l => l.Text).ToArray();
                    // Clicking the last label picks "firstly" into txtFind.
                    f.BeginInvoke((Action)(() => ClickLabel(Ui.All(f).OfType<wfHoverLabel>().Last())));
                    return true;
                };
                // txtFind is cleared, so the text afterwards can only come from the pick.
                Ui.Find<TextBox>(main, "txtFind").Text = "";
                Ui.Find<Button>(main, "btnFindHistory").PerformClick();
                Assert.Equal(new[] { "first", "firstly" }, shown);
                Assert.Equal("firstly", Ui.Find<TextBox>(main, "txtFind").Text);

                ui.Answer = "Yes";
                DialogResult rightClick = DialogResult.Abort;
                ui.Handler = f =>
                {
                    if (!(f is frmHistoryList)) return false;
                    f.BeginInvoke((Action)(() =>
                    {
                        Label first = Ui.All(f).OfType<wfHoverLabel>().First();
                        // A right-button click leaves DialogResult at None, so it neither picks
                        // nor closes. Deleting is done through the first context menu item, after
                        // a "Yes" confirmation.
                        ClickLabel(first, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                        rightClick = f.DialogResult;
                        Ui.RightClick(first);
                        first.ContextMenuStrip.Items[0].PerformClick();
                        shown = Ui.All(f).OfType<wfHoverLabel>().Select(l => l.Text).ToArray();
                        f.DialogResult = DialogResult.Cancel;
                    }));
                    return true;
                };
                Ui.Find<Button>(main, "btnFindHistory").PerformClick();
                Assert.Equal(DialogResult.None, rightClick);
                Assert.Equal(new[] { "firstly" }, shown);
                // Only "first" is removed. "firstly", which contains it, stays both in the list
                // and in the file.
                Assert.Equal("firstly", File.ReadAllText(find).Trim());
            }
        }

        [Fact]
        public void Register_WritesLicenceFileAndWrongCodeStaysUnregistered()
        {
            string licence = Path.Combine(Application.StartupPath, "alvoDorLicense.ini");
            File.Delete(licence);
            try
            {
                using (Ui ui = new Ui())
                {
                    ui.Answer = "No";
                    frmMain main = ShowMain();
                    string code = null;
                    ui.Handler = f =>
                    {
                        if (!(f is frmRegisterMachineCode)) return false;
                        code = Ui.Find<TextBox>(f, "txtMachineCode").Text;
                        Ui.Find<TextBox>(f, "txtAuthorizeName").Text = "张三";
                        // This is an arbitrary 32-character code. The licence file is still
                        // written, but a new main window stays unregistered.
                        Ui.Find<TextBox>(f, "txtAuthorizeCode").Text = "0123456789ABCDEF0123456789ABCDEF";
                        f.BeginInvoke((Action)(() => { Ui.Find<Button>(f, "btnAuthorize").PerformClick(); f.Close(); }));
                        return true;
                    };
                    Ui.Find<Button>(main, "btnRegister").PerformClick();
                    // The machine code is four dash-separated groups of four upper-case hex
                    // digits.
                    Assert.Matches("^[0-9A-F]{4}(-[0-9A-F]{4}){3}$", code);
                    // The licence file starts with the UTF-8 BOM.
                    Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, File.ReadAllBytes(licence).Take(3));
                    Assert.Equal(new[] { "[alvoDorLicense]", "AuthorizeMode=1", "AuthorizeName=张三", "AuthorizeCode=0123456789ABCDEF0123456789ABCDEF" },
                        File.ReadAllLines(licence));

                    frmMain again = ShowMain();
                    Assert.StartsWith("注册", Ui.Find<Button>(again, "btnRegister").Text);
                    Assert.True(Ui.Find<Label>(again, "lblCopyright").Visible);
                }
            }
            finally
            {
                File.Delete(licence);
            }
        }

        [Fact]
        public void About_ShowsLicenceLineAndLinksFailQuietly()
        {
            // Clicking the website and email labels must not throw, even though the targets cannot
            // be opened.
            frmAbout registered = new frmAbout(true, "AAAA-BBBB", 1, "张三", "alvoDor v1", "20131126", "王明", "www.replacetool.example", "contact@replacetool.example");
            Assert.Equal("机器码授权给：张三(AAAA-BBBB)", Ui.Find<Label>(registered, "lblAuthorize").Text);
            ClickLabel(Ui.Find<Label>(registered, "lblWebsiteContent"));
            ClickLabel(Ui.Find<Label>(registered, "lblEmailContent"));
            frmAbout unregistered = new frmAbout(false, "AAAA-BBBB", 1, "张三", "alvoDor v1", "20131126", "王明", "w", "e");
            Assert.Equal("软件未注册", Ui.Find<Label>(unregistered, "lblAuthorize").Text);
        }
    }
}
