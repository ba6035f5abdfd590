using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Just_Pinup.Properties;
using Just_Pinup.Support;
using Localization;

namespace Just_Pinup
{
    /// <summary>
    /// The main window: it holds the state that the memo window shares and opens that window.
    /// </summary>
    public class Form1 : Form
    {
        public enum ScreenKind
        {
            MEMO,
            NORMOL,
            SETTING,
        }

        public static ScreenKind preScreen;

        public static ScreenKind CurrentScreen;

        public static SelectContent SelectedContent;

        public static int FontSize = 9;

        public static int FormLeft;

        public static int FormTop;

        public static int FormWidth;

        public static int FormHeight;

        public static Size ScreenSize = Screen.PrimaryScreen.WorkingArea.Size;

        public static string appPathName = Application.ExecutablePath;

        public static string LoadedTextName = StringTable.CachedText005();

        public static string StrLoaded = StringTable.CachedText005();

        public static string LoadedFolderPicture = string.Empty;

        public static Bitmap BmpLoaded;

        public static bool picFolderEnd;

        private IContainer components;

        private Button memoButton;

        private Button pictureFolderButton;

        private FolderBrowserDialog fbd;

        // The memo or picture window, shown or hidden; null while none is open.
        private Form2 form2;

        // Set by SetFormClose while form2 waits hidden behind this window.
        private bool memoBehind;

        // Set once this window closes, that is once the program ends.
        private bool closing;

        public Form1()
        {
            InitializeComponent();

            FontSize = Settings.Default.FontSize;
            FormLeft = Settings.Default.FormLeft;
            FormTop = Settings.Default.FormTop;
            FormWidth = Settings.Default.FormWidth;
            FormHeight = Settings.Default.FormHeight;
            Location = new Point(FormLeft, FormTop);

            ReadKeptMemo();
        }

        /// <summary>
        /// Reads the memo that Form2 wrote when it last closed, the way it reads a dropped file.
        /// </summary>
        private static void ReadKeptMemo()
        {
            string path = Path.GetDirectoryName(appPathName) + StringTable.CachedText020();
            if (!File.Exists(path))
            {
                return;
            }

            byte[] buff = File.ReadAllBytes(path);
            Encoding fEncoding = EncodingDetector.GetBomEncoding(buff);
            if (fEncoding != null)
            {
                int preLen = fEncoding.GetPreamble().Length;
                StrLoaded = fEncoding.GetString(buff, preLen, buff.Length - preLen);
            }
            else
            {
                StrLoaded = EncodingDetector.GetEncoding(buff).GetString(buff);
            }
        }

        /// <summary>
        /// At the first show a kept memo opens the memo window at once and this window stays
        /// hidden; otherwise this window shows as the NORMOL screen.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (value && !IsHandleCreated)
            {
                if (StrLoaded.Length > 0 && StrLoaded != StringTable.CachedText005())
                {
                    CreateHandle();
                    ShowForm2();
                    return;
                }
                CurrentScreen = ScreenKind.NORMOL;
            }
            base.SetVisibleCore(value);
        }

        /// <summary>
        /// Called by Form2 when it hides itself behind this window.
        /// </summary>
        public void SetFormClose()
        {
            memoBehind = true;
        }

        private void memoButton_Click(object sender, EventArgs e)
        {
            if (form2 == null)
            {
                // A new memo window starts as a memo, not as the last picture folder.
                LoadedFolderPicture = string.Empty;
                SelectedContent = SelectContent.None;
            }
            ShowForm2();
        }

        private void pictureFolderButton_Click(object sender, EventArgs e)
        {
            if (FolderBrowserLauncher.ShowFolderBrowser(fbd, this) != DialogResult.OK)
            {
                return;
            }
            LoadedFolderPicture = fbd.SelectedPath;
            ShowForm2();
        }

        private void ShowForm2()
        {
            preScreen = CurrentScreen;
            CurrentScreen = ScreenKind.MEMO;
            memoBehind = false;

            if (form2 == null)
            {
                // The memo window gets the kept size once it has loaded, since making and loading
                // it scale it and record the result; a picture window keeps what its load gives.
                Size kept = new Size(FormWidth, FormHeight);
                form2 = new Form2(this);
                form2.FormClosed += new FormClosedEventHandler(Form2_FormClosed);
                pictureFolderButton.Enabled = false;
                form2.Show();
                if (LoadedFolderPicture.Length == 0 && kept.Width > 0 && kept.Height > 0)
                {
                    form2.Size = kept;
                }
            }
            form2.Show();
            Hide();
        }

        /// <summary>
        /// A Form2 that closes while the program goes on brings this window back.
        /// </summary>
        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
            form2 = null;
            pictureFolderButton.Enabled = true;
            if (!closing)
            {
                preScreen = CurrentScreen;
                CurrentScreen = ScreenKind.NORMOL;
                Location = new Point(FormLeft, FormTop);
                Show();
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            closing = true;

            // Closing this window with the memo behind it ends the program through the memo's
            // own closing, which saves it. memoBehind is cleared first, so this runs once.
            if (memoBehind)
            {
                memoBehind = false;
                picFolderEnd = true;
                form2.Close();
            }

            Settings.Default.FontSize = FontSize;
            Settings.Default.FormLeft = FormLeft;
            Settings.Default.FormTop = FormTop;
            Settings.Default.FormWidth = FormWidth;
            Settings.Default.FormHeight = FormHeight;
            Settings.Default.Save();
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
            memoButton = new System.Windows.Forms.Button();
            pictureFolderButton = new System.Windows.Forms.Button();
            fbd = new System.Windows.Forms.FolderBrowserDialog();
            SuspendLayout();
            // 
            // memoButton
            // 
            memoButton.Location = new System.Drawing.Point(20, 20);
            memoButton.Name = "memoButton";
            memoButton.Size = new System.Drawing.Size(120, 40);
            memoButton.TabIndex = 0;
            memoButton.Text = "Memo";
            memoButton.UseVisualStyleBackColor = true;
            memoButton.Click += new System.EventHandler(memoButton_Click);
            // 
            // pictureFolderButton
            // 
            pictureFolderButton.Location = new System.Drawing.Point(150, 20);
            pictureFolderButton.Name = "pictureFolderButton";
            pictureFolderButton.Size = new System.Drawing.Size(120, 40);
            pictureFolderButton.TabIndex = 1;
            pictureFolderButton.Text = "Picture Folder";
            pictureFolderButton.UseVisualStyleBackColor = true;
            pictureFolderButton.Click += new System.EventHandler(pictureFolderButton_Click);
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(290, 80);
            Controls.Add(pictureFolderButton);
            Controls.Add(memoButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "Form1";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Just_Pinup";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(Form1_FormClosing);
            ResumeLayout(false);
        }
    }
}
