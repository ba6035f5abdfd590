/*
 * UI tests of the memo window's context menu and of its closing. The font dialog changes
 * Form1.FontSize and the text box font, and Paste stays disabled until the memo's own copy fills
 * the clipboard. A failed save keeps the window open, Undo reverts a paste, and a real right click
 * opens the menu. Each test opens Form2 from a fresh Form1 through UiTest.OpenMemo.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Localization;
using NUnit.Framework;

namespace Just_Pinup.Tests
{
    [TestFixture]
    public class Form2Tests : UiTest
    {
        [Test]
        public void FontItemSetsTheMemoFontAndTheMemoStillTakesText()
        {
            Form2 form2 = OpenMemo(new Form1());

            // The font dialog is modal, so the Timer sets NumFontSize and closes the dialog while
            // ClickMenuItem is still blocked in PerformClick.
            using (WhenOpen(f => f is FormSet, dialog =>
            {
                ((FormSet)dialog).NumFontSize.Value = 11;
                dialog.Close();
            }))
            {
                ClickMenuItem(form2, StringTable.CachedText153());
            }

            Assert.AreEqual(11, Form1.FontSize);
            Assert.AreEqual(11f, form2.pinupTextBox.Font.Size);
            form2.pinupTextBox.Text = "after the font";
            Assert.AreEqual("after the font", form2.pinupTextBox.Text);
        }

        [Test]
        public void PasteIsOfferedOnceTheMemosOwnCopyFillsTheClipboard()
        {
            // The clipboard is emptied first, so the disabled-Paste check does not depend on
            // earlier tests.
            Clipboard.Clear();
            Form2 form2 = OpenMemo(new Form1());
            form2.pinupTextBox.Text = "abc";
            form2.pinupTextBox.SelectAll();

            ClickMenuItem(form2, StringTable.CachedText138());
            Assert.IsFalse(form2.contextMenu.Items[StringTable.CachedText141()].Enabled, "no Paste while the clipboard was empty");
            // The caret goes to index 3, after abc, with nothing selected, so the paste appends:
            // abc plus abc gives abcabc.
            form2.pinupTextBox.Select(3, 0);
            ClickMenuItem(form2, StringTable.CachedText141());

            Assert.AreEqual("abcabc", form2.pinupTextBox.Text);
        }

        [Test]
        public void MemoWhoseSaveFailsStaysOpenWithItsText()
        {
            Form2 form2 = OpenMemo(new Form1());
            form2.pinupTextBox.Text = "keep me";
            // A folder that does not exist, so the write fails whatever the encoding.
            Form1.appPathName = Path.Combine(tempDir, "no such folder", "bin", "Just_Pinup.exe");
            bool told = false;

            using (WhenOpen(f => f.Text == StringTable.CachedText044(), dialog =>
            {
                told = true;
                dialog.AcceptButton.PerformClick();
            }))
            {
                form2.Close();
                Pump();
            }

            Assert.IsTrue(told, "the program's error message shows");
            // Visible with its text after the failed write, which means Form2 cancelled its own
            // close.
            Assert.IsTrue(form2.Visible);
            Assert.AreEqual("keep me", form2.pinupTextBox.Text);
        }

        [Test]
        public void UndoAfterAPasteBringsTheEarlierTextBack()
        {
            Clipboard.SetText("XY");
            Form2 form2 = OpenMemo(new Form1());
            form2.pinupTextBox.Text = "abc";
            // The caret sits at index 1, between a and b, so pasting XY gives aXYbc.
            form2.pinupTextBox.Select(1, 0);
            ClickMenuItem(form2, StringTable.CachedText141());
            Assert.AreEqual("aXYbc", form2.pinupTextBox.Text);

            // Undo must reach back to the text as it was before the paste.
            ClickMenuItem(form2, StringTable.CachedText150());

            Assert.AreEqual("abc", form2.pinupTextBox.Text);
        }

        [Test]
        public void RightClickOnTheMemoOpensItsContextMenu()
        {
            Form2 form2 = OpenMemo(new Form1());
            // A menu that is not Form2's runs a loop of its own: Escape ends it once the click has
            // waited its long while, so the test fails instead of waiting there.
            Timer escape = new Timer { Interval = LongWhile };
            // This only acts when the right click opened some other menu. Escape ends that menu's
            // loop so that the wait can finish.
            escape.Tick += delegate
            {
                escape.Stop();
                Process.Start("xdotool", "key Escape").WaitForExit();
            };
            escape.Start();

            // Button 3 is the right button, and the wait ends once Form2's own menu is visible.
            Click(form2.pinupTextBox, 3, () => form2.contextMenu.Visible);
            // The Timer is stopped so that no Escape reaches a later test.
            escape.Stop();

            Assert.IsTrue(form2.contextMenu.Visible);
            form2.contextMenu.Close();
        }
    }
}
