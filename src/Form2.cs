/*
 * Runs a memo window built on one multiline text box, where the user can edit text, drop or load
 * text files, save them, and indent lines with Tab. Choosing a picture folder, a text folder or a
 * memo with companion files fills the static fileList and arranges up to seven borderless FormWeb
 * tiles in a four-by-two grid around the window; Next and Return page through the list seven at a
 * time. Paging keeps its place in the static fin and wentBack, and each tile reuses a bitmap or
 * text slot chosen by file index modulo seven. Settings such as position, size, font size, loaded
 * file name and content mode are read from and written to Form1's static fields. Closing saves the
 * memo text beside Form1.appPathName and exits the application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Just_Pinup.Support;
using Localization;

namespace Just_Pinup
{
    public partial class Form2 : Form
    {
        const string ReservedFileNotice = "*****【削除不可】このファイルは呼び込み時に使用されます*****";

        #region  宣言部  ----------------------------------------------

        const string InputGuideText = "文字を記入またはテキストかファイルをドロップ(メニュー:右クリック)";

        #endregion

        /// <summary>
        /// Form1 instance passed to the constructor; the Settings and Back menu items show it
        /// again. Both handlers check it for null, so Form2 still hides itself when it was built
        /// without one.
        /// </summary>
        private Form1 _form1;

        /// <summary>
        /// A new FormSet is created each time the font menu item is clicked and is closed after its
        /// modal dialog returns.
        /// </summary>
        private FormSet _formSet;

        #region  Form2  ----------------------------------------------

        /// <summary>
        /// Single-step undo snapshot of the whole text, taken before a cut, a paste or the first
        /// Delete of a run. Undo_text swaps it with the current text, so a second undo restores
        /// what the first one replaced. It is static, so all Form2 instances share it.
        /// </summary>
        static string _strUndo = StringTable.CachedText005();
        /// <summary>
        /// Caret position that Undo_text restores. Form2_KeyDown also compares it with the current
        /// caret to tell whether a Delete press continues the previous run.
        /// </summary>
        static int intSelectionStart;

        /// <summary>
        /// Characters removed by consecutive Delete presses at one caret position. Form2_KeyPress
        /// and Undo_text reset it, which makes the next Delete take a fresh undo snapshot.
        /// </summary>
        static string _strChar = StringTable.CachedText005();

        //表示テキスト
        static string TxtDisplay = StringTable.CachedText005();

        //BmpFormWeb
        public static Bitmap[] bmpFormWeb = new Bitmap[7];

        //横に並べるFormWeb数
        public const int HorizontalRowsNumber = 4;

        /// <summary>
        /// File name that is swapped with Form1.LoadedTextName. When a cut or Delete empties a
        /// loaded memo, the name is parked here, and undo puts it back together with the window
        /// title.
        /// </summary>
        static string tempText = StringTable.CachedText005();

        //TxtFormWeb用表示テキスト
        static string[] FormWebText = new string[7];

        //フォルダ選択情報
        private static string folderPath;

        //ファイルlist
        private static List<string> fileList = new List<string>();

        //FormWebを7件まで作る
        static FormWeb[] formWebs = new FormWeb[7];

        //FormWeb開始番号
        static int fin = 0;

        // True after Back, until Next moves forward again
        static bool wentBack;

        //FormWeb用
        private static Size formSize;

        // Form2から見たForm1の参照
        //   Backボタンはこれがあれば    this._form1.Show()で表示可能
        public Form2 (Form1 _form1) 
        {
            this._form1 = _form1;
            InitializeComponent();
        }

        #endregion

        
        //tab追加
        #region GET SEND MessageメソッドMSDN用

        //Invoke flag
        public const int EM_SETTABSTOPS = 0x00CB;
        //Send Message
        [DllImport("User32.dll")]
        public extern static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int[] lParam);

        /// <summary>
        /// SB_HORZ and SB_VERT tell GetScrollPos which bar to read. WM_HSCROLL and WM_VSCROLL, with
        /// SB_THUMBPOSITION in the low word of wParam, move that bar's thumb to the position in the
        /// high word.
        /// </summary>
        public const int SB_HORZ = 0x0;
        public const int SB_VERT = 0x1;
        public const int WM_HSCROLL = 0x114;
        public const int WM_VSCROLL = 0x115;
        public const int SB_THUMBPOSITION = 4;

        /// <summary>
        /// Reads the current thumb position of one scroll bar of a window handle.
        /// </summary>
        [DllImport("USER32.DLL", CharSet = CharSet.Auto)]
        public static extern int GetScrollPos(IntPtr hWnd, int nBar);

        /// <summary>
        /// Overload with an int lParam, used for the scroll messages. The other SendMessage passes
        /// an int array for EM_SETTABSTOPS.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// スクロール位置を取得・記憶メソッド
        /// </summary>
        /// <param name="textBox">対象のTextbox</param>
        /// <returns>スクロール位置(Point)</returns>
        public static Point GetTextBoxScrollPos(TextBox textBox)
        {
            // X holds the horizontal thumb position and Y the vertical one. Undo_text reads this
            // before replacing the text and hands it to SetTextBoxScrollPos afterwards, so the
            // view returns to where the user was.
            return new Point(Form2.GetScrollPos(textBox.Handle, SB_HORZ), Form2.GetScrollPos(textBox.Handle, SB_VERT));
        }

        /// <summary>
        /// スクロール位置セットメソッド
        /// </summary>
        /// <param name="textBox">対象のTextBox</param>
        /// <param name="newPos">新記憶位置</param>
        public static void SetTextBoxScrollPos(TextBox textBox, Point newPos)
        {
            // wParam packs the position into the high word and SB_THUMBPOSITION (4) into the low
            // word. For example, Y = 12 gives (12 << 16) + 4 = 786436. This packing leaves only 16
            // bits for the position.
            Form2.SendMessage(textBox.Handle, WM_HSCROLL, (newPos.X << 16) + SB_THUMBPOSITION, 0);
            Form2.SendMessage(textBox.Handle, WM_VSCROLL, (newPos.Y << 16) + SB_THUMBPOSITION, 0);
        }

        #endregion
        

        #region Form2 Load 
        /// <summary>
        /// Order matters here. The base layout is applied first. The folder tile layout then
        /// overrides size and border, stored text is restored, and tab stops and paste state are
        /// set last.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {

            // Places the window at Form1.FormLeft/FormTop and sizes the text box to the client
            // area. CreateImageFile may later switch the window to the tile layout.
            this.SetUpFormAndTextBox();

            // Replaces the watermark the designer set with CachedText086.
            pinupTextBox.WatermarkText = StringTable.CachedText086();

            #region 編集中テキスト情報  ----------------------------------------------

            //編集中テキストがα文書のときにはα文書パスを表示し
            if (Form1.LoadedTextName == StringTable.CachedText005())
            {
                // When LoadedTextName equals the CachedText005 value, no file is loaded and the
                // title comes from appPathName; otherwise it comes from the loaded file. Either
                // way the extension is dropped.
                this.Text = Path.GetFileNameWithoutExtension(Form1.appPathName);
            }
            else
            {
                this.Text = Path.GetFileNameWithoutExtension(Form1.LoadedTextName);
            }
            #endregion

            // フォルダ選択があれば7件FormWEBをピックアップ
            if (!string.IsNullOrEmpty(Form1.LoadedFolderPicture))
            {
                // CreateImageFile returns false for a drive root, but the result is not checked:
                // content mode is set to PictureFolder and the context menu is disabled in every
                // case.
                CreateImageFile();
                Form1.SelectedContent = SelectContent.PictureFolder;
                contextMenu.Enabled = false;
            }

            //文字列が記憶されているときは表示する
            if (Form1.StrLoaded != StringTable.CachedText005())
            {
                // Restores text kept by Form1, moves the caret to the end and focuses the box so
                // typing continues after the existing text.
                this.pinupTextBox.Text = Form1.StrLoaded;
                pinupTextBox.Select(pinupTextBox.Text.Length, 0);
                pinupTextBox.Focus();
            }

            //Tab追加
            this.SetTabStops();

            //貼り付け可能判定 Paste...judgement
            this.CheckTextPasteable();
        }

        /// <summary>
        /// フォームとテキストボックスの初期設定
        /// </summary>
        private void SetUpFormAndTextBox()
        {
            // KeyPreview makes Form2_KeyDown, Form2_KeyPress and TextDeleteKeyUp see keys before
            // the text box handles them. The Delete-run tracking depends on running before the box
            // removes the character.
            KeyPreview = true;
            // Resizable tool window for plain memo use. ImgStart and TxStart switch to
            // FixedToolWindow when tiles are shown.
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Location = new Point(Form1.FormLeft, Form1.FormTop);
            pinupTextBox.ScrollBars = ScrollBars.Vertical;
            // Font family comes from CachedText024, and the size from the shared Form1.FontSize.
            pinupTextBox.Font = new Font(StringTable.CachedText024(), Form1.FontSize);
            pinupTextBox.BackColor = Color.LightYellow;
            pinupTextBox.Location = Point.Empty;
            // Fills the client area. The four-way anchor keeps it filling the form when the form
            // is resized.
            pinupTextBox.Size = new Size(ClientSize.Width, ClientSize.Height);
            pinupTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Tab is inserted into the text instead of moving focus. pinupTextBox_KeyDown adds
            // indentation when there is a selection.
            pinupTextBox.AcceptsTab = true;
        }

        //Tab幅を設定
        private void SetTabStops()
        {
            // EM_SETTABSTOPS with wParam 1 sets one tab stop distance of 16 dialog template units,
            // which then repeats across the line. It needs the control's handle, which exists by
            // the time Load runs.
            SendMessage(pinupTextBox.Handle, EM_SETTABSTOPS, 1, new int[] { 16 });
        }

        //貼り付けメニューの有効・無効
        private void CheckTextPasteable()
        {
            // The clipboard is asked when the form loads and each time the context menu opens.
            // Paste items are enabled only when it holds text at that moment.
            if (Clipboard.ContainsText())
            {
                // Enables both paste items and returns early, so the disabling lines below run
                // only when the clipboard has no text.
                貼り付けToolStripMenuItem.Enabled = true;
                貼り付け改行ToolStripMenuItem.Enabled = true;
                return;
            }
            貼り付けToolStripMenuItem.Enabled = false;
            貼り付け改行ToolStripMenuItem.Enabled = false;
        }
        #endregion

        #region  FOLDER Select Image File Reading(PICTURE FOLDER & WEBCLIP & MEMO)  ----------------------------------------------

        /// <summary>
        /// FOLDERを選択して画像ファイルを読み込む
        /// </summary>
        private bool CreateImageFile()
        {
            // フォルダ・アンド・サブフォルダ選択時に
            // システムルートフォルダCドライブやシステムドライブを選択
            // した時には警告メッセージを表示
            if (Form1.LoadedFolderPicture.Length == 3)
            {
                // A path exactly three characters long, such as a drive root like "C:\", shows an
                // error and returns false before any directory search runs.
                MessageBox.Show(StringTable.CachedText087(), StringTable.CachedText088(),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Nothing has been cleared yet, so the list, the text and the tiles stay as they
                // were.
                return false;
            }

            //list会所
            fileList.Clear();

            // Searches the folder and every subfolder with pattern CachedText089. This method has
            // no try/catch, so an exception from the search reaches Form2_Load.
            string[] files = Directory.GetFiles(Form1.LoadedFolderPicture, StringTable.CachedText089(), SearchOption.AllDirectories);

            if (files.Length != 0)
            {
                for (int i = 0; i < files.Length; i++)
                {
                    // Each extension is lower-cased and compared with the eight table values
                    // CachedText008 to CachedText015; a file is kept when any of them match.
                    // fileList keeps the order GetFiles returned.
                    var strExtension = Path.GetExtension(files[i]).ToLower();
                    if (strExtension == StringTable.CachedText008() || 
                        strExtension == StringTable.CachedText009() || 
                        strExtension == StringTable.CachedText010() || 
                        strExtension == StringTable.CachedText011() || 
                        strExtension == StringTable.CachedText012() || 
                        strExtension == StringTable.CachedText013() || 
                        strExtension == StringTable.CachedText014() || 
                        strExtension == StringTable.CachedText015())
                    {
                        fileList.Add(files[i]);
                    }
                }
            }

            // Clears the text box before the folder listing is written into it.
            if (pinupTextBox.TextLength != 0)
            {
                pinupTextBox.Text = StringTable.CachedText005();
            }

            //空にする
            if (Form1.BmpLoaded != null)
            {
                // Releases the bitmap Form1 holds, if there is one.
                Form1.BmpLoaded.Dispose();
            }

            pinupTextBox.BringToFront();

            //Formタイトル : Title on form...
            this.Text = Path.GetFileName(Form1.LoadedFolderPicture);

            //表示テキスト  : displayed text
            TxtDisplay = StringTable.CachedText090();

            // Builds the listing with the parent folder's prefix cut from each path, so lines
            // start at the chosen folder's name. For "D:\Photos\Trip", the parent "D:\Photos" (9
            // characters) gets CachedText035 appended, fnum becomes that length, and
            // Substring(fnum) drops the prefix. A parent of three characters or fewer, such as
            // "D:\", is used unchanged.
            if (fileList.Count > 0)
            {
                //フォルダパス格納
                string parentPath = Path.GetDirectoryName(Form1.LoadedFolderPicture);
                if (parentPath.Length > 3)
                {
                    parentPath = parentPath + StringTable.CachedText035();
                }
                int fnum = parentPath.Length;
                for (int i = 0; i < fileList.Count; i++)
                {
                    //パス格納
                    string p = fileList[i].Substring(fnum);
                    // Each relative path is joined to the running text with CachedText091 in front
                    // of it.
                    TxtDisplay = TxtDisplay + StringTable.CachedText091() + p;
                }
            }

            pinupTextBox.Text = TxtDisplay;
            // Puts the caret at the top. ImgStart later moves it to the last path shown.
            pinupTextBox.SelectionStart = 0;

            if (fileList.Count > 0)
            {
                // Tiles are built only when at least one image matched. Otherwise the box shows
                // just the header text.
                ImgStart();
            }
            return true;
        }

        //7件FormWEBに写真を順番に
        private void ImgStart()
        {
            // Receives the relative path returned for the last tile, which is then looked up in
            // the listing to scroll there.
            var str = StringTable.CachedText005();

            // A tile is a quarter of the screen width and half its height. For example, 1920x1080
            // gives 480x540. Form2 takes one such cell at the top left, and the tiles fill the
            // other seven cells of the four-by-two grid.
            int tileWidth = Form1.ScreenSize.Width / HorizontalRowsNumber;

            int tileHeight = Form1.ScreenSize.Height / 2;

            formSize = new Size(tileWidth, tileHeight);

            // A fixed border keeps Form2 at exactly one cell so it does not overlap the tiles.
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            //size is fix
            this.Size = formSize;

            this.Location = Point.Empty;
            // The text box gives up the panel's height so the button panel fits under it.
            pinupTextBox.Size = new Size(this.ClientSize.Width, this.ClientSize.Height - panel1.Height);

            //fixed Panel positon
            int xPosition = ClientSize.Width - SystemInformation.VerticalScrollBarWidth - panel1.Width;
            // Both buttons start hidden. Next is shown below only when there are more than seven
            // files.
            Next.Visible = false;
            Return.Visible = false;

            // Docks the panel to the bottom, with its right edge inset by the scroll bar width.
            // For example, a client width of 464, a scroll bar of 17 and a panel of 205 give x =
            // 242.
            panel1.Location = new Point(xPosition, ClientSize.Height - panel1.Height);
            panel1.Visible = true;
            panel1.BringToFront();
            // Repaints Form2 in its new layout before the tiles are created and shown.
            this.Refresh();

            //最大7件のFormWEBを作って写真を配置
            int filist = fileList.Count;
            // Creates one new FormWeb for each of the first seven files at most. fin ends at the
            // index of the last tile filled: 12 files leave fin at 6, and 3 files leave it at 2.
            // Read_Text closes earlier tiles before it calls this method.
            for (int i = 0; i < 7 && i < filist; i++)
            {
                formWebs[i] = new FormWeb();
                fin = i;
                // CachedText092 is the mode in which My_CreateImageFile positions the tile,
                // removes its border and shows it top-most.
                str = My_CreateImageFile(fin, formWebs[i], StringTable.CachedText092());
            }

            // More than seven files turns on Next. wentBack = false records that the page was
            // reached by moving forward.
            if (filist > 7)
            {
                // Return stays hidden because this is the first page.
                Next.Visible = true;
                Return.Visible = false;
                wentBack = false;
            }

            // When the last shown file's path is found in the listing, the caret moves to its
            // start and the box scrolls so that entry is visible.
            int fNo = pinupTextBox.Text.IndexOf(str);
            if (fNo != -1)
            {
                pinupTextBox.SelectionStart = fNo;
                pinupTextBox.ScrollToCaret();
            }
        }

        #endregion

        #region FOLDER TOUCH PICTURE(PICTURE FOLDER)  ----------------------------------------------

        /// <summary>
        /// Turns the bitmap upright according to its EXIF orientation value (1 to 8). It then
        /// rewrites the tag to Normal, so any later reader of the tag does not rotate it again. The
        /// same bitmap object is changed in place and returned. A value outside 1 to 8 leaves the
        /// pixels alone, but the tag is still rewritten to Normal.
        /// </summary>
        private Bitmap ApplyExifOrientation(Bitmap bmp, PropertyItem item)
        {

            if (item != null)
            {
                //値を取り出す
                RotateFlipType flipType = RotateFlipType.RotateNoneFlipNone;
                // Reads the first two bytes of the tag value as an unsigned 16-bit number and maps
                // it to a RotateFlipType. For example, 6 (Rotate90) becomes Rotate90FlipNone, a
                // quarter turn clockwise.
                switch ((ExifOrientation)BitConverter.ToUInt16(item.Value, 0))
                {
                    case ExifOrientation.MirrorHorizontal:
                        flipType = RotateFlipType.RotateNoneFlipX;
                        break;
                    case ExifOrientation.Rotate180:
                        flipType = RotateFlipType.Rotate180FlipNone;
                        break;
                    case ExifOrientation.MirrorVertical:
                        flipType = RotateFlipType.Rotate180FlipX;
                        break;
                    case ExifOrientation.Transpose:
                        flipType = RotateFlipType.Rotate90FlipX;
                        break;
                    case ExifOrientation.Rotate90:
                        flipType = RotateFlipType.Rotate90FlipNone;
                        break;
                    case ExifOrientation.Transverse:
                        flipType = RotateFlipType.Rotate270FlipX;
                        break;
                    case ExifOrientation.Rotate270:
                        flipType = RotateFlipType.Rotate270FlipNone;
                        break;
                    // Already upright, so flipType stays RotateNoneFlipNone.
                    case ExifOrientation.Normal:
                        break;
                }

                //回転・反転
                bmp.RotateFlip(flipType);

                //値
                item.Value = System.BitConverter.GetBytes((ushort)ExifOrientation.Normal);

                //Exif情報にセットする
                bmp.SetPropertyItem(item);

            }
            return bmp;
        }

        /// <summary>
        /// Decides what a drag over the text box may do. Text is accepted unless its apparent
        /// extension is one of the eight image extensions. A file drop is accepted only when the
        /// first file's extension equals CachedText006. Every other data format is refused.
        /// </summary>
        private void pinupTextBox_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                #region --Path.GetExtension--
                // The whole dragged text is treated as a path or address so its extension can be
                // checked.
                string formExtension = e.Data.GetData(DataFormats.Text).ToString();

                // No dot at all means there is no extension, so the text is accepted as a copy.
                int i_Index = formExtension.LastIndexOf('.');

                if(i_Index != -1)
                {
                    string str_Extension = formExtension.Substring(i_Index).ToLower();

                        // Anything from the last '?' on is removed. For "pic.JPG?w=200" the part
                        // checked is ".jpg".
                        i_Index = str_Extension.LastIndexOf('?');
                        if(i_Index != -1)
                        { 
                            str_Extension = str_Extension.Substring(0, i_Index);
                        }

                        if (str_Extension == StringTable.CachedText008() || 
                            str_Extension == StringTable.CachedText009() || 
                            str_Extension == StringTable.CachedText010() || 
                            str_Extension == StringTable.CachedText011() || 
                            str_Extension == StringTable.CachedText012() || 
                            str_Extension == StringTable.CachedText013() || 
                            str_Extension == StringTable.CachedText014() || 
                            str_Extension == StringTable.CachedText015())
                        {
                            // Text that looks like an image file name is refused, so the drop is
                            // not allowed.
                            e.Effect = DragDropEffects.None;
                        }
                        else
                        {
                            e.Effect = DragDropEffects.Copy;
                        }
                }                
                else
                {
                    e.Effect = DragDropEffects.Copy;
                }
                #endregion

            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only the first dropped path decides the effect; any other paths are ignored
                // here.
                var allPath = ((string[])e.Data.GetData(DataFormats.FileDrop));
                string strPathString = Path.GetExtension(allPath[0]).ToLower();
                if (strPathString == StringTable.CachedText006())
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        #endregion

        #region TEXT SEND OR RETURN  ----------------------------------------------

        /// <summary>
        /// 送付するテキストDrop・・・ドロップするだけ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pinupTextBox_DragDrop(object sender, DragEventArgs e)
        {
            // Clears the content mode before loading, since a drop replaces whatever the window
            // showed before.
            Form1.SelectedContent = SelectContent.None;//컨텐츠 타입 초기화

            // Checks for Text but reads UnicodeText, so the dropped string keeps its Unicode
            // characters.
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                // 文字列からdrop
                TxtDisplay = (string)e.Data.GetData(DataFormats.UnicodeText);

                // Dropped text has no file behind it. Giving LoadedTextName the CachedText005
                // value makes the title fall back to appPathName below.
                Form1.LoadedTextName = StringTable.CachedText005();
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                #region .TXT일 경우 텍스트로 읽기

                // .txt텍스트로 읽기 --------------------------------------------------
                var allPath = (string[])e.Data.GetData(DataFormats.FileDrop);
                // The first dropped path becomes the loaded file name. DragEnter accepts file
                // drops only when that path has the CachedText006 extension, so the read below
                // normally runs.
                Form1.LoadedTextName = allPath[0];

                if (Path.GetExtension(Form1.LoadedTextName).ToLower() == StringTable.CachedText006())
                {
                    // Reads the whole file into memory so its byte order mark can be checked
                    // before decoding.
                    byte[] buff = File.ReadAllBytes(Form1.LoadedTextName);

                    Encoding fEncoding = EncodingDetector.GetBomEncoding(buff);

                    if (fEncoding != null)
                    {
                        // When a BOM encoding is found, its preamble is skipped. For example, a
                        // 3-byte preamble in a 100-byte file decodes bytes 3 to 99.
                        int preLen = fEncoding.GetPreamble().Length;
                        TxtDisplay = fEncoding.GetString(buff, preLen, buff.Length - preLen);
                    }
                    else
                    {
                        // With no BOM, EncodingDetector.GetEncoding chooses the encoding from the
                        // bytes and the whole buffer is decoded.
                        TxtDisplay = EncodingDetector.GetEncoding(buff).GetString(buff);
                    }
                }
                #endregion
            }

            //--------------------------------------------------
            if (pinupTextBox.TextLength > 0)
            {
                // If the box already has text that does not end in CachedText093, CachedText093 is
                // added first, so the dropped content starts apart from the existing text.
                if (!pinupTextBox.Text.EndsWith(StringTable.CachedText093()))
                {
                    pinupTextBox.Text = pinupTextBox.Text + StringTable.CachedText093();
                }
            }

            // AppendText adds the text at the end and moves the caret there.
            pinupTextBox.AppendText(TxtDisplay);

            #region Form2 Title Loaded Text  ----------------------------------------------

            //Form2 Titleを確認, read title bar of form2
            if (Form1.LoadedTextName != StringTable.CachedText005())
            {
                this.Text = Path.GetFileNameWithoutExtension(Form1.LoadedTextName);
            }
            else
            {
                //α文書の名前を戻す
                this.Text = Path.GetFileNameWithoutExtension(Form1.appPathName);
            }

            #endregion

            // Marks the shared screen state as MEMO after any drop.
            Form1.CurrentScreen = Form1.ScreenKind.MEMO;

            pinupTextBox.Focus();
        }

        #endregion

        #region BUTTON EXCUTE --------------------------------------------------
        /// <summary>
        /// Shows Form1 at the position Form2 last saved and records the current screen as preScreen
        /// before switching to SETTING. contextMenu_Opening later reads preScreen. Form2 is only
        /// hidden, so its text and tiles survive.
        /// </summary>
        private void settingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_form1 != null)
            {
                _form1.Location = new System.Drawing.Point(Form1.FormLeft, Form1.FormTop); //Form表示位置を同じにする
                _form1.Show();//Form1을 표시한다 Form1を表示する

                Form1.preScreen = Form1.CurrentScreen;
                Form1.CurrentScreen = Form1.ScreenKind.SETTING;

                _form1.SetFormClose();
            }

            // Hide rather than Close: Close would raise FormClosing, whose handler can save and
            // exit the application.
            this.Hide();//表示されてるFormを隠す
        }

        //戻る・・・Backボタン
        private void backToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same steps as the Settings item, except the target screen is NORMOL.
            // contextMenu_Opening shows this item only when preScreen is NORMOL.
            if (_form1 != null)
            {
                _form1.Location = new System.Drawing.Point(Form1.FormLeft, Form1.FormTop); //Form表示位置を同じにする
                _form1.Show();//Form1을 표시한다 Form1を表示する

                Form1.preScreen = Form1.CurrentScreen;
                Form1.CurrentScreen = Form1.ScreenKind.NORMOL;

                _form1.SetFormClose();
            }
            this.Hide();//表示されてるFormを隠す
        }

        #endregion

        #region PASTE BUTTON ---------------------------------------------

        //切り取り Cut block --------------------------------------------------
        private void CutSelectedText(object sender, EventArgs e)
        {
            CutText();
        }

        /// <summary>
        /// Saves the text and caret for undo, removes the selection, handles a memo that has just
        /// become empty, and only then puts the removed text on the clipboard.
        /// </summary>
        private void CutText()
        {
            _strUndo = pinupTextBox.Text;

            // Stores the end of the selection, so undo puts the caret after the restored text. A
            // selection starting at 5 with length 3 stores 8.
            intSelectionStart = pinupTextBox.SelectionStart + pinupTextBox.SelectionLength;//位置を取得 各位置をメモリ


            // The selection is read before it is removed; the assignment below deletes it.
            string strSelStrings = pinupTextBox.SelectedText;

            #region  トリック  ----------------------------------------------
            //トリック --------------------------------------------------
            pinupTextBox.SelectedText = StringTable.CachedText005();//一文字削除しないと
            #endregion

            // If the cut emptied a loaded memo, its name moves to tempText and the title reverts
            // to appPathName. Undo_text swaps the two back.
            if (pinupTextBox.TextLength == 0 && !string.IsNullOrEmpty(Form1.LoadedTextName))
            {
                tempText = Form1.LoadedTextName;

                Form1.LoadedTextName = StringTable.CachedText005();

                this.Text = Path.GetFileNameWithoutExtension(Form1.appPathName);
            }

            if (Clipboard.ContainsText() == true)
            {
                // Clears the clipboard before text is written to it.
                Clipboard.Clear();//クリアしないならDataをコピーできない
            }

            // Clipboard.SetText rejects null or empty text. Callers reach this point only with a
            // selection: Form2_KeyDown checks SelectionLength, and SelectMenuAble enables the Cut
            // item only when there is one.
            Clipboard.SetText(strSelStrings);
        }


        //選択範囲コピー Copy block --------------------------------------------------
        void CopySelectedText(object sender, EventArgs e)
        {
            if (Clipboard.ContainsText() == true)
            {
                Clipboard.Clear();
            }
            // Rests on the same rule as CutText: SelectMenuAble disables this item when nothing is
            // selected.
            Clipboard.SetText(pinupTextBox.SelectedText);
        }

        //貼り付け Paste block --------------------------------------------------
        private void 貼り付けToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reads whatever is on the clipboard now. The menu state set when the menu opened may
            // be stale, which is why the else branch below still shows a message.
            IDataObject iD = Clipboard.GetDataObject();

            if (iD.GetDataPresent(DataFormats.Text))
            {
                #region XWin text2(text編集用) -------------------------------

                _strUndo = pinupTextBox.Text;
                // The caret for undo is the end of the selection the paste replaces. For example,
                // a selection from 10 to 14 stores 14.
                intSelectionStart = pinupTextBox.SelectionStart;
                intSelectionStart += pinupTextBox.SelectionLength;//포인트 위치

                string strPasteString = (string)iD.GetData(DataFormats.Text);
                // Assigning SelectedText replaces the selection, or inserts at the caret when
                // nothing is selected, and leaves the caret after the inserted text.
                pinupTextBox.SelectedText = strPasteString;

                #endregion
            }
            else
            {
                // The clipboard no longer holds text, so an information message is shown and
                // nothing changes.
                MessageBox.Show(StringTable.CachedText094(), StringTable.CachedText042(),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //貼り付け改行 Paste and Enter block --------------------------------------------------
        private void 貼り付け改行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IDataObject iD = Clipboard.GetDataObject();

            if (iD.GetDataPresent(DataFormats.Text))
            {
                #region XWin text2(text編集用) -------------------------------

                _strUndo = pinupTextBox.Text;
                intSelectionStart = pinupTextBox.SelectionStart;
                intSelectionStart += pinupTextBox.SelectionLength;//포인트 위치

                // Same as the plain paste, except a line break is added after the pasted text.
                string strPasteString = (string)iD.GetData(DataFormats.Text) + System.Environment.NewLine;
                pinupTextBox.SelectedText = strPasteString;

                #endregion

            }
            else
            {
                MessageBox.Show(StringTable.CachedText094(), StringTable.CachedText042(),
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region ALL SELECT  ----------------------------------------------
        /// <summary>
        /// 全選択
        /// </summary>
        private void AllSelect(object sender, EventArgs e)
        {
            pinupTextBox.SelectAll();
        }

        #endregion

        #region REVERT ON MENU  ----------------------------------------------

        /// <summary>
        /// やり直し・・・前の状態に戻す
        /// </summary>
        private void Undo_text(object sender, EventArgs e)
        {
            // With a selection, undo only clears the selection. Otherwise the current text and
            // _strUndo trade places, so a second undo brings back what the first replaced. For
            // example, after cutting "bc" from "abcd", undo restores "abcd", and undo again shows
            // "ad".
            if (pinupTextBox.SelectionLength > 0)
            {
                //選択片があると選択解除 --------------------------------------------------
                pinupTextBox.SelectionLength = 0;
            }
            else
            {
                //--------------------------------------------------
                Point pos = Form2.GetTextBoxScrollPos(pinupTextBox);

                //--------------------------------------------------
                string _temp = pinupTextBox.Text;

                // Replacing Text resets the scroll position, so it was read before this line and
                // is put back below.
                pinupTextBox.Text = _strUndo;
                pinupTextBox.SelectionStart = intSelectionStart;

                //--------------------------------------------------
                Form2.SetTextBoxScrollPos(pinupTextBox, pos);

                // After an undo the caret store is 0, so an immediate second undo places the caret
                // at the start.
                intSelectionStart = 0;

                //restore文字列  --------------------------------------------------
                _strUndo = _temp;

                // Clears the Delete run so the next Delete takes a new snapshot instead of
                // extending this one.
                _strChar = StringTable.CachedText005();

                //ファイル名を入れ替える
                string strLoadedName = Form1.LoadedTextName;
                // Swaps the loaded file name with tempText and sets the title from whichever name
                // is now current, or from appPathName when tempText equals the CachedText005
                // value.
                Form1.LoadedTextName = tempText;
                if (tempText != StringTable.CachedText005())
                {
                    this.Text = Path.GetFileNameWithoutExtension(tempText);
                }
                else
                {
                    this.Text = Path.GetFileNameWithoutExtension(Form1.appPathName);
                }
                tempText = strLoadedName;
            }
        }


        #endregion

        #region MEMO SAVE & LOAD  ----------------------------------------------

        /// <summary>
        /// 名前を付けて保存
        /// </summary>
        private void SaveMemo(object sender, EventArgs e)
        {
            // Suggests the loaded file's folder and name. With no file loaded, it suggests the
            // desktop and CachedText095.
            string strFolder;
            string strCaption;
            var strPath = StringTable.CachedText005();
            string strMessage = StringTable.CachedText005();

            if (!string.IsNullOrEmpty(Form1.LoadedTextName))
            {
                strFolder = Path.GetDirectoryName(Form1.LoadedTextName);
                strCaption = Path.GetFileName(Form1.LoadedTextName);
            }
            else
            {
                strFolder = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                strCaption = StringTable.CachedText095();
            }

            sfd.Title = StringTable.CachedText096();
            sfd.InitialDirectory = strFolder;
            sfd.Filter = StringTable.CachedText097();
            sfd.FileName = strCaption;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                strPath = sfd.FileName;
                // Any other extension shows an error and ends the save without asking again.
                if (Path.GetExtension(strPath).ToLower() != StringTable.CachedText006())
                {
                    System.Windows.Forms.MessageBox.Show(StringTable.CachedText098(), StringTable.CachedText099(),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);

                    return;
                }
            }
            else
            {
                return;
            }

            try
            {
                // Writes the text with the CachedText100 encoding. Success and failure each build
                // their own message, and finally shows whichever one was set.
                File.WriteAllText(strPath, pinupTextBox.Text, Encoding.GetEncoding(StringTable.CachedText100()));
                strMessage = StringTable.CachedText101() + strPath + StringTable.CachedText102() + System.Environment.NewLine + StringTable.CachedText103();
            }
            catch (Exception Ex)
            {
                strMessage = StringTable.CachedText104() + Environment.NewLine + StringTable.CachedText105() + Ex.Message;
            }
            finally
            {
                System.Windows.Forms.MessageBox.Show(strMessage, StringTable.CachedText099(), MessageBoxButtons.OK);
            }
        }

        #endregion

        #region RIGHT CLICK - MENU ACTIVATE(Set Text Selectable)  ----------------------------------------------

        /// <summary>
        /// マウスの右ボタンを押すとメニュー項目を設定
        /// </summary>
        private void pinupTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a right-button release updates the menu items before the context menu is used.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                SelectMenuAble();
            }
        }

        /// <summary>
        /// 右クリックメニューの有効・無効　削除,copy,全選択など
        /// </summary>
        private void SelectMenuAble()
        {
            // Three states. With a selection: cut, copy and save are on, select-all is off. With
            // text but no selection: only select-all and save are on. With no text: all four are
            // off.
            if (pinupTextBox.SelectionLength > 0)
            {
                削除ToolStripMenuItem.Enabled = true;
                選択範囲コピーToolStripMenuItem.Enabled = true;
                すべて選択ToolStripMenuItem.Enabled = false;
                名前を付けて保存ToolStripMenuItem.Enabled = true;
            }
            else if (pinupTextBox.TextLength > 0)
            {
                削除ToolStripMenuItem.Enabled = false;
                選択範囲コピーToolStripMenuItem.Enabled = false;
                すべて選択ToolStripMenuItem.Enabled = true;
                名前を付けて保存ToolStripMenuItem.Enabled = true;
            }
            else
            {
                削除ToolStripMenuItem.Enabled = false;
                選択範囲コピーToolStripMenuItem.Enabled = false;
                すべて選択ToolStripMenuItem.Enabled = false;
                名前を付けて保存ToolStripMenuItem.Enabled = false;
            }

            //やり直し
            if (_strUndo == StringTable.CachedText005())
            {
                // Undo is off when the snapshot equals the CachedText005 value, meaning no edit
                // has stored one yet.
                やり直しToolStripMenuItem.Enabled = false;
            }
            else
            {
                やり直しToolStripMenuItem.Enabled = true;
            }
            // Any content mode disables Settings. This method only ever turns it off, never back
            // on.
            if (Form1.SelectedContent != SelectContent.None)
            {
                settingToolStripMenuItem.Enabled = false;
            }
        }

        #endregion

        #region Clipboard PASTE (USE DELETE KEY on Form2(memo Window))  ----------------------------------------------
        /// <summary>
        /// 選択範囲削除
        /// Form2でDelete key使用でクリップボードにcopy
        /// </summary>
        private void Form2_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer names pinupTextBox CachedText106, so comparing the focused control's
            // name with it tells whether the text box has focus.
            string CheckFocus = this.ActiveControl.Name;

            // Escキー
            if (e.KeyCode == Keys.Escape)
            {
                if (CheckFocus == StringTable.CachedText106())
                {
                    // Escape drops the selection and sets the menu items to the no-selection state
                    // right away.
                    pinupTextBox.SelectionLength = 0;

                    削除ToolStripMenuItem.Enabled = false;
                    選択範囲コピーToolStripMenuItem.Enabled = false;
                    すべて選択ToolStripMenuItem.Enabled = true;
                    return;
                }
            }
            //Delete Key
            else if (e.KeyCode == Keys.Delete)
            {
                if (CheckFocus == StringTable.CachedText106())
                {
                    // A caret at the end has nothing to delete. Returning here also keeps the
                    // Substring calls below inside the string.
                    if (pinupTextBox.SelectionStart == pinupTextBox.TextLength) { return; }

                    if (pinupTextBox.SelectionLength > 0)
                    {
                        // With a selection, Delete behaves as Cut: the text goes to the clipboard.
                        // Handled stops the box from deleting again, since CutText has already
                        // removed it.
                        CutText(); //選択部分の文字列をクリップボードにコピーする
                        e.Handled = true;
                    }
                    else if (_strChar == StringTable.CachedText005() || pinupTextBox.SelectionStart != intSelectionStart)
                    {
                        // A new run starts when nothing has been collected or the caret has moved.
                        // It records the character about to go and takes the undo snapshot; the
                        // text box then deletes the character itself because Handled stays false.
                        intSelectionStart = pinupTextBox.SelectionStart;
                        _strChar = pinupTextBox.Text.Substring(intSelectionStart, 1);

                        _strUndo = pinupTextBox.Text;
                    }
                    else
                    {
                        // A forward Delete leaves the caret in place, so the next character is
                        // added to the run. In "abcdef" with the caret at 2, three presses collect
                        // "cde", and _strUndo keeps "abcdef".
                        _strChar += pinupTextBox.Text.Substring(intSelectionStart, 1);//コピーしている
                    }
                }
            }
        }

        #region _strChar
        private void Form2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any typed character ends the Delete run, so the next Delete takes a fresh undo
            // snapshot.
            _strChar = StringTable.CachedText005();
        }

        #endregion

        /// <summary>
        /// テキストメモに文書残ってなくて、memoファイルから読み込んだ物で削除したらα文書に入れる
        /// </summary>
        private void TextDeleteKeyUp(object sender, KeyEventArgs e)
        {
            // Runs on key release, after the box has removed the character. If the memo is now
            // empty and a file was loaded, the name moves to tempText and the title reverts, as in
            // CutText.
            if (e.KeyCode == Keys.Delete)
            {
                if (pinupTextBox.Text == StringTable.CachedText005() && Form1.LoadedTextName != StringTable.CachedText005())
                {
                    tempText = Form1.LoadedTextName;

                    Form1.LoadedTextName = StringTable.CachedText005();
                    this.Text = Path.GetFileNameWithoutExtension(Form1.appPathName);
                }

            }
        }

        #endregion

        #region St-memoLoad (LOAD TEXTMEMO FILE)  ----------------------------------------------
        /// <summary>
        /// メモ読み込み .... memo loading
        /// </summary>
        private void LoadText(object sender, EventArgs e)
        {

            // Asks for confirmation only when the box has text; because of short-circuit
            // evaluation the message box is not shown otherwise. Cancel leaves everything as it
            // was.
            if (pinupTextBox.Text != StringTable.CachedText005() && MessageBox.Show(StringTable.CachedText045() + Environment.NewLine + StringTable.CachedText046() + Environment.NewLine + StringTable.CachedText047(), StringTable.CachedText048(), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Cancel)
            {
                //戻る
                return;
            }

            // ダイアログの設定
            ofd.Filter = StringTable.CachedText097();
            ofd.FileName = StringTable.CachedText005();
            ofd.Title = StringTable.CachedText107();
            //フォルダパス
            ofd.FilterIndex = 1;

            string Filename;

            // The open dialog comes back until a CachedText006 file is picked or the user cancels.
            while (true)
            {
                if (ofd.ShowDialog() != DialogResult.OK) { return; }

                Filename = ofd.FileName;

                if (Path.GetExtension(Filename).ToLower() == StringTable.CachedText006())
                {
                    break;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(
                    StringTable.CachedText108(), StringTable.CachedText109(),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            //保存されているtext in the memo
            Form1.CurrentScreen = Form1.ScreenKind.MEMO;

            this.Read_Text(Filename);

            // Set after Read_Text, so the WebClipMemo mode and the disabled context menu hold
            // whether or not companion files were found.
            Form1.SelectedContent = SelectContent.WebClipMemo;
            contextMenu.Enabled = false;
        }

        //fileからテキストfileを読み込む
        private void Read_Text(string path)
        {
            Form1.CurrentScreen = Form1.ScreenKind.MEMO;

            // Decodes the whole memo with the CachedText110 encoding.
            StreamReader sr = new StreamReader(path, System.Text.Encoding.GetEncoding(StringTable.CachedText110()));

            string str = sr.ReadToEnd();

            sr.Close();

            // A file whose content equals CachedText111 is shown with the CachedText005 value
            // instead.
            if (str == StringTable.CachedText111())
            {
                str = StringTable.CachedText005();//初期化
            }

            //file格納
            string filePath1 = Path.GetDirectoryName(path);
            // Companion entries are found in the memo's own folder, not in subfolders, with a
            // pattern built from the memo's name plus CachedText112. GetFileSystemEntries returns
            // folders as well as files, and My_CreateImageFile then opens whatever it returns as
            // images.
            string filePath2 = Path.GetFileNameWithoutExtension(path) + StringTable.CachedText112();
            fileList.Clear();
            fileList.AddRange(Directory.GetFileSystemEntries(filePath1, filePath2));

            //表示數 取得
            int fileNo = fileList.Count;

            //表示テキスト
            TxtDisplay = str;

            if (pinupTextBox.TextLength != 0)
            {
                pinupTextBox.Text = StringTable.CachedText005();
            }

            // Releases Form1's bitmap and clears the reference, so later null checks skip it.
            if (Form1.BmpLoaded != null)
            {
                Form1.BmpLoaded.Dispose();
                Form1.BmpLoaded = null;
            }

            //Formタイトル title on form...
            this.Text = Path.GetFileNameWithoutExtension(path);

            pinupTextBox.Text = TxtDisplay;
            pinupTextBox.SelectionStart = 0;
            //Panel以下順番に --------------------------------------------------
            pinupTextBox.BringToFront();

            if (fileNo > 0)
            {
                // Closes any tiles from an earlier layout before ImgStart creates seven new ones.
                for (int i = 0; i < 7; i++)
                {
                    if (formWebs[i] != null)
                    {
                        formWebs[i].Close();
                    }
                }
                //--------------------------------------------------
                ImgStart();
            }
        }
        #endregion

        #region WEBCLIP MEMO NEXT Button(NEXT)  ----------------------------------------------

        /// <summary>
        /// FormWEBここコントロール, FormWEB page next..NEXT
        /// </summary>
        private void ButToNext(object sender, EventArgs e)
        {
            // wentBack is true only after Back has run. Back left fin six lower than the last
            // tile shown, so the six is added back before the forward walk of seven.
            if (wentBack)
            {
                // Return left fin six below the last tile shown on the page; adding six back makes
                // the seven increments below start right after the page Return displayed. For
                // example, with 20 files, Return from page two leaves fin at 0, so +6 gives 6 and
                // the loop shows files 7 to 13.
                fin += 6;
                wentBack = false;
            }

            var str = StringTable.CachedText005();

            // Each tile i takes the next file index. Tiles already exist, because Next appears
            // only after ImgStart or TxStart has created all seven for a list of more than seven
            // files.
            for (int i = 0; i < 7; i++)
            {
                fin++;
                // Picture folders and web clip memos fill image tiles; text folders fill text
                // tiles.
                if (Form1.SelectedContent == SelectContent.WebClipMemo ||
                    Form1.SelectedContent == SelectContent.PictureFolder)
                {
                    // An index inside the list is loaded with CachedText113; past the end, the
                    // tile is hidden with CachedText114. With 10 files, page two loads files 7 to
                    // 9 and hides tiles 3 to 6.
                    if (fin < fileList.Count)
                    {
                        str = My_CreateImageFile(fin, formWebs[i], StringTable.CachedText113());
                    }
                    else { My_CreateImageFile(fin, formWebs[i], StringTable.CachedText114()); }

                }
                else if (Form1.SelectedContent == SelectContent.TextFolder)
                {
                    if (fin < fileList.Count)
                    {
                        str = TxCreateImageFile(fin, formWebs[i], StringTable.CachedText113());
                    }
                    else
                    {
                        TxCreateImageFile(fin, formWebs[i], StringTable.CachedText114());
                    }
                }
            }

            // Moves the caret to the end of the last loaded file's path in the listing. Web clip
            // memos are skipped, because My_CreateImageFile returns a path only in picture folder
            // mode.
            int fNo = pinupTextBox.Text.IndexOf(str);
            if (fNo != -1 && Form1.SelectedContent != SelectContent.WebClipMemo)
            {
                pinupTextBox.SelectionStart = fNo + str.Length;
                pinupTextBox.ScrollToCaret();
            }

            // Next stays visible while files remain past fin. With 20 files and fin at 13, 13 < 19
            // keeps it on; with 10 files fin reaches 13, so it is hidden.
            if (fin < fileList.Count - 1)
            {
                Next.Visible = true;
                Return.Visible = true;
            }
            else
            {
                Next.Visible = false;
                Return.Visible = true;
            }
        }

        /// <summary>
        /// s selects the mode. CachedText114 hides the tile. Any other value loads file num into
        /// bitmap slot num % 7, turns it upright, picks a size mode and sets the header.
        /// CachedText092 additionally places the tile and shows it top-most, and CachedText116 only
        /// shows it again. The return value is the relative path in picture folder mode and the
        /// CachedText005 value otherwise.
        /// </summary>
        private string My_CreateImageFile(int num, FormWeb loaded, string s)
        {
            if (s == StringTable.CachedText114())
            {
                loaded.Hide();
                return StringTable.CachedText005();
            }
            else
            {
                // Pages start at multiples of seven, so the slot equals the tile index on the
                // page. File 9 uses slot 2, the third tile of page two.
                int No = num % 7;

                // Releases the bitmap previously held in this slot before a new one is loaded into
                // it.
                if (bmpFormWeb[No] != null)
                {
                    bmpFormWeb[No].Dispose();
                    bmpFormWeb[No] = null;
                }

                // Image.FromFile keeps the file open for as long as the bitmap exists, and
                // disposing the slot's bitmap releases it.
                bmpFormWeb[No] = (Bitmap)System.Drawing.Image.FromFile(fileList[num]);

                // 274 (0x0112) is the EXIF Orientation tag. Images without it are shown as stored.
                PropertyItem item = bmpFormWeb[No].PropertyItems.FirstOrDefault(i => i.Id == 274);

                if (item != null)
                {
                    bmpFormWeb[No] = ApplyExifOrientation(bmpFormWeb[No], item);
                }


                //写真がフォームより大きい時はズーム表示
                if (bmpFormWeb[No].Width > formSize.Width || bmpFormWeb[No].Height > formSize.Height)
                {
                    // Zoom is used when the picture is larger than the tile in either dimension. A
                    // 4000x3000 photo in a 480x540 tile is zoomed to fit; a 300x200 one is centred
                    // at its real size.
                    loaded.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
                }
                else
                { 
                    loaded.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
                }

                if (loaded.pictureBox1.Image != null)
                {
                    loaded.pictureBox1.Image = null;
                }

                loaded.pictureBox1.Image = bmpFormWeb[No];


                //拡張子取ったfileを表示する fileName without ext
                string s1 = Path.GetFileNameWithoutExtension(fileList[num]);

                //最後の区切り文字を指定して
                int lastSeparator = s1.LastIndexOf(StringTable.CachedText115());

                //表示
                loaded.HeaderLabel.Text = s1.Substring(lastSeparator + 1);


                var strReturn = StringTable.CachedText005();
                // The relative path is built exactly like the listing in CreateImageFile, so
                // IndexOf in the paging methods can find it in the text box.
                if (Form1.SelectedContent == SelectContent.PictureFolder)
                {
                    string parentPath = Path.GetDirectoryName(Form1.LoadedFolderPicture);
                    if (parentPath.Length > 3)
                    {
                        parentPath = parentPath + StringTable.CachedText035();
                    }
                    int fnum = parentPath.Length;

                    strReturn = fileList[num].Substring(fnum);
                }

                // Tiles created by ImgStart get their fixed layout once. Paging reuses the same
                // forms and only swaps their content.
                if (s == StringTable.CachedText092())
                {
                    //--------------------------------------------------
                    //外周delete
                    loaded.FormBorderStyle = FormBorderStyle.None;

                    //tag
                    loaded.Tag = num.ToString();


                    //------------------------------------------
                    int gridSlot = num % 7 + 1;

                    // gridSlot runs from 1 to 7, skipping cell 0 where Form2 sits. Column is
                    // gridSlot % 4 and row is gridSlot / 4. For 480x540 tiles, file 0 goes to
                    // (480, 0) and file 4 (gridSlot 5) to (480, 540).
                    loaded.Location = new System.Drawing.Point(formSize.Width * (gridSlot % HorizontalRowsNumber), formSize.Height * (gridSlot / HorizontalRowsNumber));
                    loaded.Size = formSize;

                    // Manual start position makes Show use the Location set above.
                    loaded.StartPosition = FormStartPosition.Manual;
                    //前面に表示
                    loaded.ImagePanel.BringToFront();
                    loaded.HeaderLabel.BringToFront();
                    loaded.MaximizeLabel.BringToFront();
                    loaded.MinimizeLabel.BringToFront();

                    loaded.MaximizeLabel.Visible = true;
                    loaded.MinimizeLabel.Visible = false;

                    // Form2 becomes the owner, so the tiles stay above it and close or minimize
                    // together with it.
                    loaded.Show(this);

                    //--------------------------------------------------
                    loaded.TopMost = true;
                }
                else if (s == StringTable.CachedText116())
                {
                    // Shows a tile that paging forward had hidden, now that Return fills it again.
                    loaded.Show(this);
                }

                loaded.Refresh();

                return strReturn;
            }
        }

        #endregion

        #region WEBCLIP MEMO RETURN Button(RETURN)  ----------------------------------------------
        /// <summary>
        /// Return
        /// </summary>
        private void ButToBack(object sender, EventArgs e)
        {
            //Next押した後は開始番号を戻す
            if (!wentBack)
            {
                // After Next, fin is the last index shown on the page. Subtracting six means the
                // seven decrements below land on the previous page. With 20 files and fin at 13,
                // this gives 7, and the loop fills tiles 6 to 0 with files 6 to 0, leaving fin at
                // 0.
                fin = fin - 6;
                wentBack = true;
            }

            var str = StringTable.CachedText005();

            for (int i = 6; i >= 0; i--)
            {
                fin = fin - 1;
                if (Form1.SelectedContent == SelectContent.WebClipMemo ||
                    Form1.SelectedContent == SelectContent.PictureFolder)
                {
                    // Tiles whose slot on the later page was hidden (fin + 7 at or past the end)
                    // use CachedText116 so they are shown again. With 10 files, tiles 3 to 6 take
                    // that path and tiles 0 to 2 use CachedText113.
                    if (fin + 7 < fileList.Count)
                    {
                        str = My_CreateImageFile(fin, formWebs[i], StringTable.CachedText113());
                    }
                    else { str = My_CreateImageFile(fin, formWebs[i], StringTable.CachedText116()); }

                }
                else if (Form1.SelectedContent == SelectContent.TextFolder)
                {
                    if (fin + 7 < fileList.Count)
                    {
                        str = TxCreateImageFile(fin, formWebs[i], StringTable.CachedText113());
                    }
                    else { str = TxCreateImageFile(fin, formWebs[i], StringTable.CachedText116()); }
                }

            }

            // The loop runs downward, so str holds the path of tile 0. The caret goes to the start
            // of that path, where Next puts it at the end.
            int fNo = pinupTextBox.Text.IndexOf(str);
            if (fNo != -1 && Form1.SelectedContent != SelectContent.WebClipMemo)
            {
                pinupTextBox.SelectionStart = fNo;
                pinupTextBox.ScrollToCaret();
            }

            // fin of 0 means the first page is showing, so Return is hidden.
            if (fin == 0)
            {
                Next.Visible = true;
                Return.Visible = false;
            }
            else
            {
                Next.Visible = true;
                Return.Visible = true;
            }
        }
        #endregion

        #region CLOSE  ----------------------------------------------
        /// <summary>
        /// 画像を解放してフォームを閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeButton_Click(object sender, EventArgs e)
        {
            // Releases Form1's bitmap before closing. Close raises FormClosing, so the save and
            // exit logic still runs.
            if (Form1.BmpLoaded != null)
            {
                Form1.BmpLoaded.Dispose();
                Form1.BmpLoaded = null;
            }
            this.Close();
        }

        #endregion

        #region Select_Folder(TEXT FOLDER)  ----------------------------------------------
        /// <summary>
        /// FOLDERを選択して7件FormWEBにテキストを配置
        /// </summary>
        private void Select_TextFolder(object sender, EventArgs e)
        {

            // Same confirmation as LoadText before the memo text is replaced by a folder listing.
            if (pinupTextBox.Text != StringTable.CachedText005() && MessageBox.Show(StringTable.CachedText045() + Environment.NewLine + StringTable.CachedText046() + Environment.NewLine + StringTable.CachedText047(), StringTable.CachedText048(), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Cancel)
            {
                //戻る
                return;
            }

            // フォルダ選択ダイアログの表示
            fbd.RootFolder = System.Environment.SpecialFolder.Desktop;
            fbd.Description = StringTable.CachedText117();
            //フォルダが存在する時は前回のフォルダを選択
            if (!string.IsNullOrEmpty(folderPath) && Directory.Exists(folderPath))
            {
                // folderPath is static, so the dialog reopens at the last folder chosen as long as
                // it still exists.
                fbd.SelectedPath = folderPath;
            }

            // Only OK stores the new folder; any other result leaves folderPath and the display
            // unchanged.
            if (FolderBrowserLauncher.ShowFolderBrowser(fbd, null) == DialogResult.OK)
            {
                folderPath = fbd.SelectedPath;
            }
            else
            {
                //戻る
                return;
            }

            // The result is not checked, so TextFolder mode and the disabled context menu apply
            // even when a drive root was refused.
            Folder_TextViewer();
            Form1.SelectedContent = SelectContent.TextFolder;
            contextMenu.Enabled = false;
        }

        //Folder選択された時の動作
        private bool Folder_TextViewer()
        {

            Form1.CurrentScreen = Form1.ScreenKind.MEMO;
            // フォルダ・アンド・サブフォルダ選択時に
            // システムルートフォルダCdriveやsystemdriveを選択
            // した時には警告メッセージを表示
            if (folderPath.Length == 3)
            {
                // Same drive-root check as CreateImageFile, made before anything is cleared.
                MessageBox.Show(StringTable.CachedText087(), StringTable.CachedText088(),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            fileList.Clear();
            // Recursive search with pattern CachedText118. Unlike the picture folder search, there
            // is no further extension filter.
            fileList.AddRange(Directory.GetFiles(folderPath, StringTable.CachedText118(), SearchOption.AllDirectories));

            if (pinupTextBox.TextLength != 0)
            {
                pinupTextBox.Text = StringTable.CachedText005();
            }

            //空にする 
            if (Form1.BmpLoaded != null)
            {
                Form1.BmpLoaded.Dispose();
                Form1.BmpLoaded = null;
            }

            this.Text = Path.GetFileName(folderPath);//選択folder

            //表示テキスト
            TxtDisplay = StringTable.CachedText119();

            // Builds the listing the same way as CreateImageFile, relative to the parent of
            // folderPath, with header CachedText119.
            if (fileList.Count > 0)
            {
                //フォルダpath格納
                string parentPath = Path.GetDirectoryName(folderPath);
                if (parentPath.Length > 3)
                {
                    parentPath = parentPath + StringTable.CachedText035();
                }
                int fnum = parentPath.Length;
                for (int i = 0; i < fileList.Count; i++)
                {
                    //fnum位置からのpathを格納
                    string p = fileList[i].Substring(fnum);
                    TxtDisplay = TxtDisplay + StringTable.CachedText091() + p;
                }
            }

            pinupTextBox.Text = TxtDisplay;
            pinupTextBox.SelectionStart = 0;
            if (fileList.Count > 0)
            {
                // Text tiles are built only when at least one file matched.
                TxStart();
            }

            return true;
        }

        //7件FormWEBを順番に
        private void TxStart()
        {
            // Same layout steps as ImgStart, for text tiles. Its seven unrolled blocks leave fin
            // at the index of the last tile filled: the smaller of the file count and seven, minus
            // one.
            var str = StringTable.CachedText005();

            int tileWidth = Form1.ScreenSize.Width / HorizontalRowsNumber;

            int tileHeight = Form1.ScreenSize.Height / 2;

            formSize = new Size(tileWidth, tileHeight);

            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            //size is fix
            this.Size = formSize;

            this.Location = Point.Empty;
            pinupTextBox.Size = new Size(this.ClientSize.Width, this.ClientSize.Height - panel1.Height);
            // Writes the listing again after resizing, with the caret at the top, before the tiles
            // are shown.
            pinupTextBox.Text = TxtDisplay;
            pinupTextBox.SelectionStart = 0;
            //Panel以下順番に
            pinupTextBox.BringToFront();

            //fixed Panel positon
            int xPosition = ClientSize.Width - SystemInformation.VerticalScrollBarWidth - panel1.Width;
            Next.Visible = false;
            Return.Visible = false;


            //--------------------------------------------------
            panel1.Location = new Point(xPosition, ClientSize.Height - panel1.Height);
            panel1.Visible = true;
            panel1.BringToFront();
            this.Refresh();

            //num格納
            int filist = fileList.Count;
            if (filist > 0)//0
            {
                // Each block creates a new FormWeb for its slot and lays it out with
                // CachedText092.
                formWebs[0] = new FormWeb();
                fin = 0;
                str = TxCreateImageFile(fin, formWebs[0], StringTable.CachedText092());
            }
            if (filist > 1)//1
            {
                formWebs[1] = new FormWeb();
                fin = fin + 1;
                str = TxCreateImageFile(fin, formWebs[1], StringTable.CachedText092());
            }
            if (filist > 2)//2
            {
                formWebs[2] = new FormWeb();
                fin = fin + 1;
                str = TxCreateImageFile(fin, formWebs[2], StringTable.CachedText092());
            }
            if (filist > 3)//3
            {
                formWebs[3] = new FormWeb();
                fin = fin + 1;
                str = TxCreateImageFile(fin, formWebs[3], StringTable.CachedText092());
            }
            if (filist > 4)//4
            {
                formWebs[4] = new FormWeb();
                fin = fin + 1;
                str = TxCreateImageFile(fin, formWebs[4], StringTable.CachedText092());
            }
            if (filist > 5)//5
            {
                formWebs[5] = new FormWeb();
                fin = fin + 1;
                str = TxCreateImageFile(fin, formWebs[5], StringTable.CachedText092());
            }
            if (filist > 6)//6
            {
                formWebs[6] = new FormWeb();
                fin = fin + 1;
                str = TxCreateImageFile(fin, formWebs[6], StringTable.CachedText092());
            }

            if (filist > 7)
            {
                // More than seven files shows Next on the first page and marks the page as reached
                // by moving forward.
                Next.Visible = true;
                Return.Visible = false;
                wentBack = false;
            }

            // Moves the caret to the end of the last shown path and scrolls there.
            int fNo = pinupTextBox.Text.IndexOf(str);
            if (fNo != -1)
            {
                pinupTextBox.SelectionStart = fNo + str.Length;
                pinupTextBox.ScrollToCaret();
            }

        }
        /// <summary>
        /// Text counterpart of My_CreateImageFile with the same modes. It reads file num into text
        /// slot num % 7 and shows it in the tile's ContentTextBox. The header is the full name
        /// without extension, and the relative path is returned in every mode except hide.
        /// </summary>
        private string TxCreateImageFile(int num, FormWeb loaded, string s)
        {
            if (s == StringTable.CachedText114())
            {
                loaded.Hide();
                return StringTable.CachedText005();
            }
            else
            {
                int No = num % 7;

                if (!string.IsNullOrEmpty(FormWebText[No]))
                {
                    FormWebText[No] = StringTable.CachedText005();

                }

                // Same CachedText110 encoding as Read_Text, and the whole file is read at once.
                StreamReader sr = new StreamReader(fileList[num], System.Text.Encoding.GetEncoding(StringTable.CachedText110()));

                FormWebText[No] = sr.ReadToEnd();

                sr.Close();

                if (loaded.ContentTextBox.Text != StringTable.CachedText005())
                {
                    loaded.ContentTextBox.Text = StringTable.CachedText005();
                }
                // Shows the file from its first character, with the caret at the start.
                loaded.ContentTextBox.Text = FormWebText[No];
                loaded.ContentTextBox.SelectionStart = 0;

                //拡張子取ったfileを表示する
                string s1 = Path.GetFileNameWithoutExtension(fileList[num]);

                loaded.HeaderLabel.Text = s1;

                //フォルダpath格納
                string parentPath = Path.GetDirectoryName(folderPath);
                if (parentPath.Length > 3)
                {
                    parentPath = parentPath + StringTable.CachedText035();
                }
                int fnum = parentPath.Length;

                // Relative to the parent of folderPath, matching the listing built in
                // Folder_TextViewer.
                string strReturn = fileList[num].Substring(fnum);

                if (s == StringTable.CachedText092())
                {
                    //--------------------------------------------------
                    //外周delete
                    loaded.FormBorderStyle = FormBorderStyle.None;

                    //tag付け
                    loaded.Tag = num.ToString();

                    //------------------------------------------
                    int gridSlot = num % 7 + 1;

                    // Same grid placement as the image tiles: gridSlot num % 7 + 1 over four
                    // columns and two rows.
                    loaded.Location = new System.Drawing.Point(formSize.Width * (gridSlot % HorizontalRowsNumber), formSize.Height * (gridSlot / HorizontalRowsNumber));
                    loaded.Size = formSize;

                    loaded.StartPosition = FormStartPosition.Manual;
                    //前面に表示
                    loaded.ContentTextBox.BringToFront();
                    loaded.HeaderLabel.BringToFront();
                    loaded.MaximizeLabel.BringToFront();
                    loaded.MinimizeLabel.BringToFront();

                    loaded.MaximizeLabel.Visible = true;
                    loaded.MinimizeLabel.Visible = false;

                    loaded.Show(this);

                    //--------------------------------------------------
                    loaded.TopMost = true;
                }
                else if (s == StringTable.CachedText116())
                {
                    // Shows again a tile that paging forward had hidden.
                    loaded.Show(this);
                }

                loaded.Refresh();

                return strReturn;
            }

        }

        #endregion

        #region  Tab追加  ----------------------------------------------

        /// <summary>
        ///     TAB追加
        /// </summary>
        private void pinupTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyDown has already indented the selected lines. Marking the Tab character handled
            // stops the box from also replacing the selection with a tab.
            if (e.KeyChar == '\t' && pinupTextBox.SelectionLength > 0)
            {
                e.Handled = true;
            }
        }

        private void pinupTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Indents every line the selection touches. The selection grows to whole lines, with
            // CachedText120 as the line boundary. CachedText121 is added at the start of the first
            // line and after each boundary inside the block, then the block is selected again so
            // another Tab indents it further.
            if (e.KeyCode == Keys.Tab && pinupTextBox.SelectionLength > 0 && e.Shift == false)
            {

                //改行でwindowに入ってるものを加工する
                string tmpStr = pinupTextBox.Text + StringTable.CachedText120();
                // CachedText120 was appended to the text so the last line also has a closing
                // boundary. The backward search starts one before the caret, so a caret at the
                // start of a line finds the boundary just before it.
                int sp = pinupTextBox.SelectionStart - 1;

                if (sp < 0) { sp = 0; }

                // If no boundary is found, LastIndexOf returns -1 and the block starts at 0, the
                // first line.
                int sp1 = tmpStr.LastIndexOf(StringTable.CachedText120(), sp) + 1;

                // Searches from the last selected character, so a selection ending just before a
                // boundary stops at that boundary and the next line is not included.
                int sp2 = tmpStr.IndexOf(StringTable.CachedText120(), pinupTextBox.SelectionStart + pinupTextBox.SelectionLength - 1);

                //指定した範囲は加工するよ
                pinupTextBox.Select(sp1, sp2 - sp1);

                //加工するよ
                tmpStr = pinupTextBox.SelectedText;

                // The first line gets its prefix here. The loop then adds one after each boundary;
                // the closing boundary is outside the selected range, so the next line is left
                // alone.
                tmpStr = StringTable.CachedText121() + tmpStr;

                int ix = 0;
                while (true)
                {
                    ix = tmpStr.IndexOf(StringTable.CachedText120(), ix);
                    if (ix < 0) { break; }
                    tmpStr = tmpStr.Insert(ix + 1, StringTable.CachedText121());
                    ix += 2;
                }
                //tabキー数加える

                pinupTextBox.SelectedText = tmpStr;
                // Selects the whole rewritten block so the user can press Tab or Shift+Tab again.
                pinupTextBox.Select(sp1, tmpStr.Length);
            }

            #region ShiftTAB  ----------------------------------------------
            // Shift+Tab removes indentation from the lines the selection touches, using the same
            // line-boundary search.
            if (e.KeyCode == Keys.Tab && e.Shift == true)
            {

                //選択されてない時は
                if (pinupTextBox.SelectionLength == 0)
                {
                    // With no selection, one character is selected so the end search below finds
                    // the caret's line.
                    pinupTextBox.SelectionLength = 1;
                }

                //改行でwindowに入ってるものを加工する
                string tmpStr = pinupTextBox.Text + StringTable.CachedText120();
                int sp = pinupTextBox.SelectionStart - 1;

                if (sp < 0) { sp = 0; }

                int sp1 = tmpStr.LastIndexOf(StringTable.CachedText120(), sp) + 1;



                // Math.Max keeps the search start at 0 or above.
                int sp2 = tmpStr.IndexOf(StringTable.CachedText120(), Math.Max(0, pinupTextBox.SelectionStart + pinupTextBox.SelectionLength - 1));

                //空行は加工しない
                if (sp2 <= sp1) { return; }

                // Returns before this if the line range is empty, so blank lines are left
                // untouched.
                pinupTextBox.Select(sp1, sp2 - sp1);



                tmpStr = pinupTextBox.SelectedText;

                // A leading CachedText121 is removed from the first line. The rest of the block is
                // rewritten by replacing every CachedText122 with CachedText120.
                if (tmpStr.Substring(0, 1) == StringTable.CachedText121())
                {
                    tmpStr = tmpStr.Remove(0, 1);
                }

                tmpStr = tmpStr.Replace(StringTable.CachedText122(), StringTable.CachedText120());


                pinupTextBox.SelectedText = tmpStr;
                pinupTextBox.Select(sp1, tmpStr.Length);
            }
            #endregion
        }

        #endregion

        #region WIDTH, HEIGHT  ----------------------------------------------
        //フォームの幅を記憶
        private void Sizesave(object sender, EventArgs e)
        {
            // Runs on every size change, including the resize ImgStart and TxStart make, so Form1
            // keeps the latest window size.
            Form1.FormWidth = this.Width;
            Form1.FormHeight = this.Height;
        }

        //フォームの位置を記憶
        private void PositionSaveMove(object sender, EventArgs e)
        {
            // Stores the top-left corner on every move. SetUpFormAndTextBox and the Settings and
            // Back items use it to place the windows.
            Form1.FormLeft = this.Left;
            Form1.FormTop = this.Top;
        }

        // Form2_FormClosing calls Application.Exit, which under Mono raises FormClosing again on
        // this form while it is already closing, with no end. This lets it run once at a time.
        private bool closingNow;

        /// <summary>
        /// base.OnFormClosing raises FormClosing and so runs Form2_FormClosing. The finally clears
        /// the flag, so a later close attempt, for example after a failed save cancelled this one,
        /// runs again.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (closingNow) { return; }
            closingNow = true;
            try { base.OnFormClosing(e); }
            finally { closingNow = false; }
        }

        /// <summary>
        /// The Exit menu item closes through the same FormClosing path as the close button, so the
        /// memo is saved and the application exits from there.
        /// </summary>
        private void Exit_only(object sender, EventArgs e)
        {
            //閉じるイベント発生
            Close();
        }

        /// <summary>
        /// α文章用・・・OK
        /// </summary>
        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            //file名取得
            string strPath = Path.GetDirectoryName(Form1.appPathName);

            // In picture folder mode nothing is saved. The application exits only when
            // Form1.picFolderEnd is set; otherwise just this form closes.
            if (Form1.SelectedContent == SelectContent.PictureFolder)
            {
                if (Form1.picFolderEnd)
                {
                    if (Form1.BmpLoaded != null)
                    {
                        Form1.BmpLoaded = null;
                    }
                    Application.Exit();
                }
            }
            else
            {
                // The memo file is CachedText020 in the folder of appPathName. It is written only
                // when the box has text and the window is not showing a text folder or web clip
                // listing, so listings are never saved as the memo.
                string strFileAll = strPath + StringTable.CachedText020();

                //テキストがあってフォルダ表示中でないときは保存
                if (pinupTextBox.TextLength != 0 && Form1.SelectedContent != SelectContent.TextFolder && Form1.SelectedContent != SelectContent.WebClipMemo)
                {
                    //字句が書かれているmemoテキスト保存--------------------------------------------------
                    try
                    {
                        //保存
                        File.WriteAllText(strFileAll, pinupTextBox.Text, Encoding.GetEncoding(StringTable.CachedText100()));

                    }
                    catch (Exception Ex)
                    {
                        // Shows the save error together with the exception message.
                        MessageBox.Show(StringTable.CachedText123() + System.Environment.NewLine + StringTable.CachedText105() + Ex.Message,
                        StringTable.CachedText044(), MessageBoxButtons.OK);

                        // A failed save cancels the close, so the memo stays open with its text.
                        e.Cancel = true;
                        return;
                    }
                }

                //--------------------------------------------------
                Form1.FormWidth = this.Width;
                // Stores the size again right before exiting, so Form1 keeps the final size.
                Form1.FormHeight = this.Height;

                // Application.Exit closes every open form, including Form1 and the tiles.
                Application.Exit();
            }
        }

        #endregion

        #region Global Setting  ----------------------------------------------

        private void fontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new settings dialog each time; it is seeded with the current size and closed after
            // its modal run.
            _formSet = new FormSet();

            //copy
            int intCopyFont = Form1.FontSize;

            _formSet.NumFontSize.Value = Form1.FontSize;

            _formSet.ShowDialog(this);

            _formSet.Close();

            // The old size is kept so the font is rebuilt only when the dialog changed
            // Form1.FontSize.
            if (Form1.FontSize != intCopyFont)
            {

                System.Drawing.Font font;
                // A size of 10 is applied as 9.8 points; any other size is used as is, so 12 gives
                // 12 points.
                if (Form1.FontSize == 10)
                {
                    font = new System.Drawing.Font(pinupTextBox.Font.FontFamily, 9.8f);
                }
                else
                {
                    font = new System.Drawing.Font(pinupTextBox.Font.FontFamily, Form1.FontSize);
                }
               
                pinupTextBox.Font = font;

                //FormWebにも反映
                for (int i = 0; i < formWebs.Length; i++)
                {
                    // Applies the same font to each existing tile's ContentTextBox; empty slots
                    // are skipped.
                    if (formWebs[i] != null)
                    {
                        formWebs[i].ContentTextBox.Font = font;
                    }
                }
            }
        }
        #endregion




        private void contextMenu_Opening(object sender, CancelEventArgs e)
        {
            // Exactly one of Settings and Back is visible. Back shows only when Form2 was last
            // entered from the NORMOL screen. Paste is then re-checked against the clipboard.
            if (Form1.preScreen == Form1.ScreenKind.NORMOL)
            {
                settingToolStripMenuItem.Visible = false;
                backToolStripMenuItem.Visible = true;
            }
            else
            {
                backToolStripMenuItem.Visible = false;
                settingToolStripMenuItem.Visible = true;
            }

            this.CheckTextPasteable();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which holds the context menu, before
            // the base form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Values 1 to 8 of the EXIF Orientation tag; ApplyExifOrientation maps each to a rotation
        /// and flip.
        /// </summary>
        private enum ExifOrientation : ushort
        {
            Normal = 1,
            MirrorHorizontal = 2,
            Rotate180 = 3,
            MirrorVertical = 4,
            Transpose = 5,
            Rotate90 = 6,
            Transverse = 7,
            Rotate270 = 8,
        }
    }
}
