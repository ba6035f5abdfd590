/*
 * A tile window whose two labels switch it between its own bounds and the whole working area of
 * the screen it is on. MaximizeLabel_Click keeps Bounds in tileBounds before filling the screen,
 * and MinimizeLabel_Click puts that rectangle back. The labels sit on one spot, so swapping their
 * visibility makes them act as a single toggle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Just_Pinup
{
    /// <summary>
    /// One tile of the folder and memo viewers: a picture or a text, with the file's name and
    /// labels to enlarge the tile to the screen and to put it back.
    /// </summary>
    public class FormWeb : Form
    {
        private IContainer components;

        internal Panel ImagePanel;

        internal PictureBox pictureBox1;

        internal TextBox ContentTextBox;

        internal Label HeaderLabel;

        internal Label MaximizeLabel;

        internal Label MinimizeLabel;

        // The tile's own place and size, kept while it fills the screen.
        private Rectangle tileBounds;

        public FormWeb()
        {
            InitializeComponent();
        }

        private void MaximizeLabel_Click(object sender, EventArgs e)
        {
            // This must come before Bounds changes, or tileBounds would hold the full-screen
            // rectangle.
            tileBounds = Bounds;
            Bounds = Screen.FromControl(this).WorkingArea;
            MaximizeLabel.Visible = false;
            MinimizeLabel.Visible = true;
        }

        private void MinimizeLabel_Click(object sender, EventArgs e)
        {
            // This is the rectangle saved by the last maximize.
            Bounds = tileBounds;
            MinimizeLabel.Visible = false;
            MaximizeLabel.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ImagePanel = new System.Windows.Forms.Panel();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            ContentTextBox = new System.Windows.Forms.TextBox();
            HeaderLabel = new System.Windows.Forms.Label();
            MaximizeLabel = new System.Windows.Forms.Label();
            MinimizeLabel = new System.Windows.Forms.Label();
            ImagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // ImagePanel
            // 
            ImagePanel.Controls.Add(pictureBox1);
            ImagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            ImagePanel.Name = "ImagePanel";
            ImagePanel.TabIndex = 0;
            // 
            // pictureBox1
            // 
            pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // ContentTextBox
            // 
            ContentTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            ContentTextBox.Multiline = true;
            ContentTextBox.Name = "ContentTextBox";
            ContentTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            ContentTextBox.TabIndex = 1;
            // 
            // HeaderLabel
            // 
            HeaderLabel.AutoSize = true;
            HeaderLabel.BackColor = System.Drawing.Color.AliceBlue;
            HeaderLabel.Location = new System.Drawing.Point(0, 0);
            HeaderLabel.Name = "HeaderLabel";
            HeaderLabel.TabIndex = 2;
            // 
            // MaximizeLabel
            // 
            MaximizeLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            MaximizeLabel.BackColor = System.Drawing.Color.AliceBlue;
            MaximizeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            MaximizeLabel.Location = new System.Drawing.Point(240, 0);
            MaximizeLabel.Name = "MaximizeLabel";
            MaximizeLabel.Size = new System.Drawing.Size(40, 16);
            MaximizeLabel.TabIndex = 3;
            MaximizeLabel.Text = "Max";
            MaximizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            MaximizeLabel.Click += new System.EventHandler(MaximizeLabel_Click);
            // 
            // MinimizeLabel
            // 
            MinimizeLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            MinimizeLabel.BackColor = System.Drawing.Color.AliceBlue;
            MinimizeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            MinimizeLabel.Location = new System.Drawing.Point(240, 0);
            MinimizeLabel.Name = "MinimizeLabel";
            MinimizeLabel.Size = new System.Drawing.Size(40, 16);
            MinimizeLabel.TabIndex = 4;
            MinimizeLabel.Text = "Min";
            MinimizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            MinimizeLabel.Visible = false;
            MinimizeLabel.Click += new System.EventHandler(MinimizeLabel_Click);
            // 
            // FormWeb
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(284, 261);
            Controls.Add(MinimizeLabel);
            Controls.Add(MaximizeLabel);
            Controls.Add(HeaderLabel);
            Controls.Add(ContentTextBox);
            Controls.Add(ImagePanel);
            Name = "FormWeb";
            ShowInTaskbar = false;
            ImagePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
