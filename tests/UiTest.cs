using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using Timer = System.Windows.Forms.Timer;
using System.Windows.Forms;
using Localization;
using NUnit.Framework;

namespace Just_Pinup.Tests
{
    /// <summary>
    /// Base of the tests that open the program's windows: the shared state starts as at a new
    /// start, with the program's folder in a temporary one, and every window is gone after a test.
    /// </summary>
    public abstract class UiTest
    {
        protected string tempDir;

        [SetUp]
        public void StartAfresh()
        {
            tempDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(tempDir);
            Form1.appPathName = Path.Combine(tempDir, "Just_Pinup.exe");
            Form1.preScreen = Form1.ScreenKind.MEMO;
            Form1.CurrentScreen = Form1.ScreenKind.MEMO;
            Form1.SelectedContent = SelectContent.None;
            Form1.StrLoaded = StringTable.CachedText005();
            Form1.LoadedTextName = StringTable.CachedText005();
            Form1.LoadedFolderPicture = string.Empty;
            Form1.picFolderEnd = false;
            Properties.Settings.Default.Reset();
        }

        [TearDown]
        public void CloseWindows()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Pump();
            Directory.Delete(tempDir, true);
            File.Delete(MemoPath);
        }

        /// <summary>Where Form2 keeps the memo and Form1 reads it at start.</summary>
        protected static string MemoPath
        {
            get { return Path.GetDirectoryName(Form1.appPathName) + StringTable.CachedText020(); }
        }

        protected static void Pump(int milliseconds = 300)
        {
            Pump(() => false, milliseconds);
        }

        /// <summary>
        /// Pumps until the condition holds, however long that takes; only after a long while it
        /// gives up, so that the test fails instead of hanging.
        /// </summary>
        protected static void Pump(Func<bool> until, int milliseconds = LongWhile)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected const int LongWhile = 20000;

        /// <summary>
        /// Clicks the middle of a control with the real pointer, as a user does, long enough after
        /// any click before that it is no double click, and waits until the click has done its work.
        /// </summary>
        protected static void Click(Control control, int button, Func<bool> done)
        {
            Pump(SystemInformation.DoubleClickTime);
            Point p = control.PointToScreen(new Point(control.Width / 2, control.Height / 2));
            Process xdotool = Process.Start("xdotool", string.Format("mousemove --sync {0} {1} click {2}", p.X, p.Y, button));
            xdotool.WaitForExit();
            Pump(done);
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        protected static Form2 MemoWindow()
        {
            return Application.OpenForms.OfType<Form2>().Single();
        }

        /// <summary>
        /// Works the dialog that fits from a Timer, as a user does once it is open: the Timer waits
        /// however long the dialog takes to open. Disposing the Timer stops it.
        /// </summary>
        protected static Timer WhenOpen(Func<Form, bool> fits, Action<Form> work)
        {
            Timer user = new Timer { Interval = 100 };
            user.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && fits(f));
                if (dialog == null) { return; }
                user.Stop();
                work(dialog);
            };
            user.Start();
            return user;
        }

        /// <summary>Opens the memo window from Form1, as a user does with the Memo button.</summary>
        protected static Form2 OpenMemo(Form1 form1)
        {
            form1.Show();
            Pump();
            Find<Button>(form1, "memoButton").PerformClick();
            Pump();
            return MemoWindow();
        }

        /// <summary>Opens the memo's context menu and clicks the item that the program names so.</summary>
        protected static void ClickMenuItem(Form2 form2, string itemName)
        {
            form2.contextMenu.Show(form2.pinupTextBox, new Point(10, 10));
            Pump();
            ToolStripItem item = form2.contextMenu.Items[itemName];
            Assert.IsTrue(item.Visible && item.Enabled, itemName + " is offered");
            item.PerformClick();
            form2.contextMenu.Close();
            Pump();
        }
    }
}
