/*
 * UI tests that drive Form1 and Form2 with real message pumping. Opening the memo hides Form1, and
 * a kept memo file opens the memo window at start. Hiding and reopening the memo reuses one Form2,
 * and closing Form1 with the memo behind it closes the memo. Settings survive into a fresh Form1,
 * and a closed picture window brings Form1 back. Each test starts from UiTest's reset static state
 * and a temporary program folder.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Localization;
using NUnit.Framework;

namespace Just_Pinup.Tests
{
    [TestFixture]
    public class Form1Tests : UiTest
    {
        [Test]
        public void ProgramShowsForm1AndItsMemoButtonOpensTheMemoWindow()
        {
            Form1 form1 = new Form1();
            bool form1Shown = false;
            bool memoShown = false;
            // Application.Run blocks, so a Timer plays the user. Its first tick comes after Form1
            // has shown. It stops at once so that it cannot fire again during the nested pumps.
            Timer user = new Timer { Interval = 300 };
            user.Tick += delegate
            {
                user.Stop();
                form1Shown = form1.Visible;
                Form2 form2 = OpenMemo(form1);
                memoShown = form2.Visible && !form1.Visible;
                form2.Close();
            };
            user.Start();

            // As Program.Main runs it; closing the empty memo ends the program.
            Application.Run(form1);

            Assert.IsTrue(form1Shown, "Form1 shows at start");
            Assert.IsTrue(memoShown, "the memo window replaces Form1");
            Assert.IsTrue(form1.IsDisposed);
        }

        [Test]
        public void KeptMemoOpensAtOnceAndSettingBringsForm1Back()
        {
            // The UTF-8 mark makes ReadKeptMemo strip a three-byte preamble. The CRLF and the
            // non-ASCII line check that the text comes back unchanged.
            File.WriteAllText(MemoPath, "kept line\r\n二行目", new UTF8Encoding(true));

            Form1 form1 = new Form1();
            // The first Show goes through SetVisibleCore. StrLoaded differs from CachedText005
            // there, so SetVisibleCore creates the handle and opens Form2 instead of showing
            // Form1.
            form1.Show();
            Pump();

            Form2 form2 = MemoWindow();
            Assert.IsTrue(form2.Visible);
            Assert.IsFalse(form1.Visible);
            Assert.AreEqual("kept line\r\n二行目", form2.pinupTextBox.Text);

            // Opened before Form1 showed a screen, so the menu offers Setting, not Back.
            ClickMenuItem(form2, StringTable.CachedText126());
            Assert.IsTrue(form1.Visible);
            Assert.IsFalse(form2.Visible);
            Assert.AreEqual(Form1.ScreenKind.SETTING, Form1.CurrentScreen);
        }

        [Test]
        public void BackShowsForm1AndMemoBringsTheSameWindowBack()
        {
            Form1 form1 = new Form1();
            Form2 form2 = OpenMemo(form1);
            // This text must survive hiding and showing, which proves that the same Form2 is shown
            // again rather than rebuilt.
            form2.pinupTextBox.Text = "draft";

            ClickMenuItem(form2, StringTable.CachedText169());
            Assert.IsTrue(form1.Visible);
            Assert.IsFalse(form2.Visible);
            // ShowForm2 disabled this button when it made form2, and only Form2_FormClosed enables
            // it again.
            Assert.IsFalse(Find<Button>(form1, "pictureFolderButton").Enabled, "no second window while the memo is open");

            // form2 is not null, so memoButton_Click leaves LoadedFolderPicture and
            // SelectedContent as they are and only shows the window again.
            Find<Button>(form1, "memoButton").PerformClick();
            Pump();
            Assert.AreSame(form2, MemoWindow());
            Assert.IsTrue(form2.Visible);
            Assert.IsFalse(form1.Visible);
            Assert.AreEqual("draft", form2.pinupTextBox.Text);
        }

        [Test]
        public void ClosingForm1WithTheMemoBehindItClosesTheMemoOnce()
        {
            Form1 form1 = new Form1();
            Form2 form2 = OpenMemo(form1);
            // Hiding the memo behind Form1 calls SetFormClose, so memoBehind is set when Form1
            // closes.
            ClickMenuItem(form2, StringTable.CachedText169());

            form1.Close();
            Pump();

            // picFolderEnd is set only in Form1_FormClosing's memoBehind branch, so this proves
            // that branch ran.
            Assert.IsTrue(Form1.picFolderEnd);
            Assert.IsTrue(form2.IsDisposed);
            Assert.IsTrue(form1.IsDisposed);
        }

        [Test]
        public void SettingsAreKeptAcrossRuns()
        {
            Form1 form1 = new Form1();
            Form2 form2 = OpenMemo(form1);
            // The test expects closing Form2 to record these bounds in Form1's statics, which
            // Form1_FormClosing then saves.
            form2.Bounds = new Rectangle(40, 50, 300, 200);
            Form1.FontSize = 11;
            form2.Close();
            Pump();
            Assert.IsTrue(form1.IsDisposed, "closing the memo ends the program");

            Form1.FontSize = 9;
            // Zeroing the statics and reloading the settings means the next Form1 gets its values
            // only from what was saved.
            Form1.FormLeft = Form1.FormTop = Form1.FormWidth = Form1.FormHeight = 0;
            Properties.Settings.Default.Reload();

            Form1 next = new Form1();
            Assert.AreEqual(11, Form1.FontSize);
            Assert.AreEqual(new Point(40, 50), next.Location);
            // ShowForm2 applies the kept 300 by 200 size after Show, because LoadedFolderPicture
            // is empty and both sides are above zero.
            Assert.AreEqual(new Size(300, 200), OpenMemo(next).Size);
        }

        [Test]
        public void ClosedPictureWindowBringsForm1Back()
        {
            Form1 form1 = new Form1();
            form1.Show();
            Pump();
            // The dialog is read through reflection so that its SelectedPath can be set
            // beforehand. Accepting the dialog then returns OK with that folder.
            FolderBrowserDialog fbd = (FolderBrowserDialog)typeof(Form1)
                .GetField("fbd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form1);
            fbd.SelectedPath = tempDir;
            // ShowDialog blocks inside PerformClick, so the WhenOpen Timer clicks the accept
            // button from within the dialog's own loop.
            using (WhenOpen(f => f.AcceptButton != null, dialog => dialog.AcceptButton.PerformClick()))
            {
                Find<Button>(form1, "pictureFolderButton").PerformClick();
                Pump();
            }
            Form2 form2 = MemoWindow();
            Assert.AreEqual(tempDir, Form1.LoadedFolderPicture);
            // pictureFolderButton_Click does not set SelectedContent, so PictureFolder here comes
            // from Form2 loading the folder.
            Assert.AreEqual(SelectContent.PictureFolder, Form1.SelectedContent);
            Assert.AreEqual(Path.GetFileName(tempDir), form2.Text);
            Assert.IsFalse(form1.Visible);

            // Form2_FormClosed runs with closing false, so it moves Form1 to FormLeft and FormTop
            // and shows it again.
            Find<Button>(form2, StringTable.CachedText161()).PerformClick();
            Pump();
            Assert.IsTrue(form2.IsDisposed);
            Assert.IsTrue(form1.Visible, "the program goes on, so Form1 is back");
            Assert.IsTrue(Find<Button>(form1, "pictureFolderButton").Enabled);
        }
    }
}
