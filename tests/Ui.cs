using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace alvoDor.Tests
{
    /// <summary>
    /// Answers the modal windows a test opens: each message box by the button named in Answer
    /// (its caption is recorded), any other dialog through Handler.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        private readonly System.Windows.Forms.Timer m_tmr = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly HashSet<Form> m_handled = new HashSet<Form>();
        public readonly List<string> Captions = new List<string>();
        public string Answer = "OK";
        public Func<Form, bool> Handler;

        public Ui()
        {
            m_tmr.Tick += Tick;
            m_tmr.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            // Copied first, because answering a dialog changes OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || m_handled.Contains(f)) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    // Recorded before clicking, so a box still visible on the next tick is not
                    // clicked twice.
                    m_handled.Add(f);
                    Captions.Add(f.Text);
                    // If no button carries Answer, OK is clicked instead. With neither present,
                    // First throws.
                    Click(f, All(f).Any(c => c is Button && c.Text == Answer) ? Answer : "OK");
                }
                else if (Handler != null && Handler(f))
                {
                    m_handled.Add(f);
                }
            }
        }

        /// <summary>Clicks the button with this text once the timer tick has returned.</summary>
        public static void Click(Control p_root, string p_strText)
        {
            Button btn = All(p_root).OfType<Button>().First(b => b.Text == p_strText);
            // The click is posted rather than run here, so a dialog it opens or closes does not
            // nest inside the timer tick.
            p_root.BeginInvoke((Action)(() => btn.PerformClick()));
        }

        /// <summary>A right-click reaches a control as WM_CONTEXTMENU, which opens its menu.</summary>
        public static void RightClick(Control p_ctl)
        {
            System.Drawing.Point at = p_ctl.PointToScreen(System.Drawing.Point.Empty);
            // 0x7B is WM_CONTEXTMENU. Its lParam packs the screen point of the control's top-left
            // corner, Y in the high word and X in the low word: (100, 200) becomes 0x00C80064.
            Message m = Message.Create(p_ctl.Handle, 0x7B, p_ctl.Handle, (IntPtr)((at.Y << 16) | at.X));
            // WndProc is protected, so it is invoked by reflection to hand the message straight to
            // the control.
            typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(p_ctl, new object[] { m });
        }

        public static IEnumerable<Control> All(Control p_root)
        {
            foreach (Control c in p_root.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        public static T Find<T>(Control p_root, string p_strName) where T : Control
        {
            return (T)p_root.Controls.Find(p_strName, true).Single();
        }

        public static void Pump(Func<bool> p_until, int p_intTimeoutMs = 30000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!p_until())
            {
                Application.DoEvents();
                Thread.Sleep(10);
                if (sw.ElapsedMilliseconds > p_intTimeoutMs) throw new TimeoutException();
            }
        }

        public static void Pump(int p_intMs)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Waits that long while pumping. The default 30000 ms cap still applies, so longer
            // waits throw TimeoutException.
            Pump(() => sw.ElapsedMilliseconds > p_intMs);
        }

        public void Dispose()
        {
            m_tmr.Stop();
            m_tmr.Dispose();
            // Disposes every open form, not only those this test opened.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        }

        /// <summary>A new empty folder for one test, path ending with a separator.</summary>
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "alvoDorTest_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string Write(string p_strFile, string p_strText, Encoding p_enc)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(p_strFile));
            File.WriteAllBytes(p_strFile, Bytes(p_strText, p_enc));
            return p_strFile;
        }

        public static byte[] Bytes(string p_strText, Encoding p_enc)
        {
            return p_enc.GetPreamble().Concat(p_enc.GetBytes(p_strText)).ToArray();
        }
    }
}
