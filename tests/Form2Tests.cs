using System.Diagnostics;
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
            Timer user = new Timer { Interval = 300 };
            user.Tick += delegate
            {
                user.Stop();
                FormSet dialog = Application.OpenForms.OfType<FormSet>().Single();
                dialog.NumFontSize.Value = 11;
                dialog.Close();
            };
            user.Start();

            ClickMenuItem(form2, StringTable.CachedText153());

            Assert.AreEqual(11, Form1.FontSize);
            Assert.AreEqual(11f, form2.pinupTextBox.Font.Size);
            form2.pinupTextBox.Text = "after the font";
            Assert.AreEqual("after the font", form2.pinupTextBox.Text);
        }

        [Test]
        public void MemoOpensWithAnEmptyClipboardAndOffersNoPaste()
        {
            Clipboard.Clear();

            Form2 form2 = OpenMemo(new Form1());

            Assert.IsTrue(form2.Visible);
            Assert.IsFalse(form2.contextMenu.Items[StringTable.CachedText141()].Enabled);
        }

        [Test]
        public void CopyThenPasteThroughTheMenuPutsTheTextBack()
        {
            Clipboard.SetText("older");
            Form2 form2 = OpenMemo(new Form1());
            form2.pinupTextBox.Text = "abc";
            form2.pinupTextBox.SelectAll();

            ClickMenuItem(form2, StringTable.CachedText138());
            form2.pinupTextBox.Select(3, 0);
            ClickMenuItem(form2, StringTable.CachedText141());

            Assert.AreEqual("abcabc", form2.pinupTextBox.Text);
        }

        [Test]
        public void UndoAfterAPasteBringsTheEarlierTextBack()
        {
            Clipboard.SetText("XY");
            Form2 form2 = OpenMemo(new Form1());
            form2.pinupTextBox.Text = "abc";
            form2.pinupTextBox.Select(1, 0);
            ClickMenuItem(form2, StringTable.CachedText141());
            Assert.AreEqual("aXYbc", form2.pinupTextBox.Text);

            ClickMenuItem(form2, StringTable.CachedText150());

            Assert.AreEqual("abc", form2.pinupTextBox.Text);
        }

        [Test]
        public void RightClickOnTheMemoOpensItsContextMenu()
        {
            Form2 form2 = OpenMemo(new Form1());
            // A menu that is not Form2's runs a loop of its own: Escape ends it, so the test fails
            // instead of waiting there.
            Timer escape = new Timer { Interval = 3000 };
            escape.Tick += delegate
            {
                escape.Stop();
                Process.Start("xdotool", "key Escape").WaitForExit();
            };
            escape.Start();

            Click(form2.pinupTextBox, 3);
            escape.Stop();

            Assert.IsTrue(form2.contextMenu.Visible);
            form2.contextMenu.Close();
        }
    }
}
