/*
 * Checks a FormWeb tile laid out borderless at (320, 0), 320 by 300. A real click on MaximizeLabel
 * makes it fill its screen's working area, and a click on MinimizeLabel returns it to exactly
 * those bounds. The two labels swap visibility each time.
 */
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;

namespace Just_Pinup.Tests
{
    [TestFixture]
    public class FormWebTests : UiTest
    {
        [Test]
        public void MaximizeFillsTheScreenAndMinimizePutsTheTileBack()
        {
            // Laid out as Form2 lays out a tile.
            FormWeb tile = new FormWeb();
            // With no border, Bounds equals the set location and size, so the restored rectangle
            // can be compared exactly.
            tile.FormBorderStyle = FormBorderStyle.None;
            // A manual start position keeps Show from moving the tile, so tileBounds records (320,
            // 0).
            tile.StartPosition = FormStartPosition.Manual;
            tile.Location = new Point(320, 0);
            tile.Size = new Size(320, 300);
            tile.HeaderLabel.Text = "tile";
            // Bringing the labels in front of the docked panel lets the pointer hit them.
            tile.ImagePanel.BringToFront();
            tile.HeaderLabel.BringToFront();
            tile.MaximizeLabel.BringToFront();
            tile.MinimizeLabel.BringToFront();
            tile.MaximizeLabel.Visible = true;
            tile.MinimizeLabel.Visible = false;
            tile.Show();
            Pump();

            // The click counts as done once MinimizeLabel shows, that is, once MaximizeLabel_Click
            // has run.
            Click(tile.MaximizeLabel, 1, () => tile.MinimizeLabel.Visible);
            Assert.AreEqual(Screen.FromControl(tile).WorkingArea, tile.Bounds);
            Assert.IsFalse(tile.MaximizeLabel.Visible);
            Assert.IsTrue(tile.MinimizeLabel.Visible);

            Click(tile.MinimizeLabel, 1, () => tile.MaximizeLabel.Visible);
            Assert.AreEqual(new Rectangle(320, 0, 320, 300), tile.Bounds);
            Assert.IsTrue(tile.MaximizeLabel.Visible);
            Assert.IsFalse(tile.MinimizeLabel.Visible);
        }
    }
}
