using System;
using System.Drawing;
using System.Windows.Forms;

namespace Just_Pinup
{
    /// <summary>
    /// A TextBox that shows WatermarkText in grey while it is empty.
    /// </summary>
    public class PlaceholderTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;

        private string watermarkText = string.Empty;

        public PlaceholderTextBox()
        {
            // Mono gives a TextBox a ContextMenu of its own, which would open instead of the
            // ContextMenuStrip; on Windows it is null already.
            ContextMenu = null;
        }

        public string WatermarkText
        {
            get { return watermarkText; }
            set
            {
                watermarkText = value;
                Invalidate();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        // A multiline TextBox has no cue banner, so the text is drawn after the control's own paint.
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && TextLength == 0 && !string.IsNullOrEmpty(watermarkText))
            {
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, watermarkText, Font, ClientRectangle, Color.Gray,
                        TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak);
                }
            }
        }
    }
}
