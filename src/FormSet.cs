/*
 * A fixed tool window whose numeric control writes each new font size into the static
 * Form1.FontSize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Just_Pinup
{
    public class FormSet : Form
    {
        private IContainer components;

        private Label label_headline;

        internal NumericUpDown NumFontSize;

        private Label label_font;

        private Label label2;

        public FormSet()
        {
            InitializeComponent();
        }

        private void NumFontSize_ValueChanged(object sender, EventArgs e)
        {
            // Value is bounded to 6–12, so the int cast cannot overflow; the starting 9 is set
            // before this handler is attached, so it never reaches Form1.FontSize.
            Form1.FontSize = (int)NumFontSize.Value;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSet));
            label_headline = new System.Windows.Forms.Label();
            NumFontSize = new System.Windows.Forms.NumericUpDown();
            label_font = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)NumFontSize).BeginInit();
            SuspendLayout();
            // 
            // label_headline
            // 
            label_headline.AutoSize = true;
            label_headline.Location = new System.Drawing.Point(12, 9);
            label_headline.Name = "label_headline";
            label_headline.Size = new System.Drawing.Size(79, 12);
            label_headline.TabIndex = 1;
            label_headline.Text = "Font Settings";
            // 
            // NumFontSize
            // 
            NumFontSize.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            NumFontSize.Location = new System.Drawing.Point(30, 37);
            NumFontSize.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            NumFontSize.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            NumFontSize.Name = "NumFontSize";
            NumFontSize.Size = new System.Drawing.Size(44, 23);
            NumFontSize.TabIndex = 2;
            NumFontSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            NumFontSize.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            NumFontSize.ValueChanged += new System.EventHandler(NumFontSize_ValueChanged);
            // 
            // label_font
            // 
            label_font.AutoSize = true;
            label_font.Location = new System.Drawing.Point(78, 40);
            label_font.Name = "label_font";
            label_font.Size = new System.Drawing.Size(41, 12);
            label_font.TabIndex = 65;
            label_font.Text = "Font Size";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.Blue;
            label2.Location = new System.Drawing.Point(26, 70);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(122, 12);
            label2.TabIndex = 66;
            label2.Text = "※ Press Ctrl+F to change";
            // 
            // FormSet
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(284, 261);
            Controls.Add(label2);
            Controls.Add(label_font);
            Controls.Add(NumFontSize);
            Controls.Add(label_headline);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "FormSet";
            Text = "Font Setting";
            ((System.ComponentModel.ISupportInitialize)NumFontSize).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
