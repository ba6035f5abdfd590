using Localization;

namespace Just_Pinup
{
    partial class Form2
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button Return;
        private System.Windows.Forms.Button Next;
        private System.Windows.Forms.ToolStripMenuItem textFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadMemoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 削除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 選択範囲コピーToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 貼り付けToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 貼り付け改行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem すべて選択ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem やり直しToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 名前を付けて保存ToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog sfd;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.FolderBrowserDialog fbd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        internal PlaceholderTextBox pinupTextBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem fontToolStripMenuItem;
        internal System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backToolStripMenuItem;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.textFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadMemoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.選択範囲コピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.貼り付けToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.貼り付け改行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.すべて選択ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.やり直しToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.fontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.名前を付けて保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.closeButton = new System.Windows.Forms.Button();
            this.Return = new System.Windows.Forms.Button();
            this.Next = new System.Windows.Forms.Button();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.fbd = new System.Windows.Forms.FolderBrowserDialog();
            this.backToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pinupTextBox = new PlaceholderTextBox();
            this.contextMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingToolStripMenuItem,
            this.backToolStripMenuItem,
            this.toolStripSeparator1,
            this.textFolderToolStripMenuItem,
            this.loadMemoToolStripMenuItem,
            this.toolStripSeparator2,
            this.削除ToolStripMenuItem,
            this.選択範囲コピーToolStripMenuItem,
            this.貼り付けToolStripMenuItem,
            this.貼り付け改行ToolStripMenuItem,
            this.toolStripSeparator3,
            this.すべて選択ToolStripMenuItem,
            this.やり直しToolStripMenuItem,
            this.toolStripSeparator4,
            this.fontToolStripMenuItem,
            this.名前を付けて保存ToolStripMenuItem,
            this.toolStripSeparator5,
            this.exitToolStripMenuItem});
            this.contextMenu.Name = StringTable.CachedText124();
            this.contextMenu.Size = new System.Drawing.Size(210, 394);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
            // 
            // settingToolStripMenuItem
            // 
            this.settingToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.CachedText125())));
            this.settingToolStripMenuItem.Name = StringTable.CachedText126();
            this.settingToolStripMenuItem.Size = new System.Drawing.Size(209, 26);
            this.settingToolStripMenuItem.Text = StringTable.CachedText127();
            this.settingToolStripMenuItem.Click += new System.EventHandler(this.settingToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = StringTable.CachedText054();
            this.toolStripSeparator1.Size = new System.Drawing.Size(206, 6);
            // 
            // textFolderToolStripMenuItem
            // 
            this.textFolderToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.CachedText128())));
            this.textFolderToolStripMenuItem.Name = StringTable.CachedText129();
            this.textFolderToolStripMenuItem.Size = new System.Drawing.Size(209, 26);
            this.textFolderToolStripMenuItem.Text = StringTable.CachedText130();
            this.textFolderToolStripMenuItem.Click += new System.EventHandler(this.Select_TextFolder);
            // 
            // loadMemoToolStripMenuItem
            // 
            this.loadMemoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.CachedText131())));
            this.loadMemoToolStripMenuItem.Name = StringTable.CachedText132();
            this.loadMemoToolStripMenuItem.Size = new System.Drawing.Size(209, 26);
            this.loadMemoToolStripMenuItem.Text = StringTable.CachedText133();
            this.loadMemoToolStripMenuItem.Click += new System.EventHandler(this.LoadText);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = StringTable.CachedText057();
            this.toolStripSeparator2.Size = new System.Drawing.Size(206, 6);
            // 
            // 削除ToolStripMenuItem
            // 
            this.削除ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.CachedText134())));
            this.削除ToolStripMenuItem.Name = StringTable.CachedText135();
            this.削除ToolStripMenuItem.Size = new System.Drawing.Size(209, 26);
            this.削除ToolStripMenuItem.Text = StringTable.CachedText136();
            this.削除ToolStripMenuItem.Click += new System.EventHandler(this.CutSelectedText);
            // 
            // 選択範囲コピーToolStripMenuItem
            // 
            this.選択範囲コピーToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.CachedText137())));
            this.選択範囲コピーToolStripMenuItem.Name = StringTable.CachedText138();
            this.選択範囲コピーToolStripMenuItem.Size = new System.Drawing.Size(209, 26);
            this.選択範囲コピーToolStripMenuItem.Text = StringTable.CachedText139();
            this.選択範囲コピーToolStripMenuItem.Click += new System.EventHandler(this.CopySelectedText);
            // 
            // 貼り付けToolStripMenuItem
            // 
            this.貼り付けToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.CachedText140())));
            this.貼り付けToolStripMenuItem.Name = StringTable.CachedText141();
            this.貼り付けToolStripMenuItem.Size = new System.Drawing.Size(209, 26);
            this.貼り付けToolStripMenuItem.Text = StringTable.CachedText142();
            this.貼り付けToolStripMenuItem.Click += new System.EventHandler(this.貼り付けToolStripMenuItem_Click);
            // 
            // 貼り付け改行ToolStripMenuItem
            // 
            this.貼り付け改行ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.CachedText143())));
            this.貼り付け改行ToolStripMenuItem.Name = StringTable.CachedText144();
            this.貼り付け改行ToolStripMenuItem.Size = new System.Drawing.Size(209, 26);
            this.貼り付け改行ToolStripMenuItem.Text = StringTable.CachedText145();
            this.貼り付け改行ToolStripMenuItem.Click += new System.EventHandler(this.貼り付け改行ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = StringTable.CachedText064();
            this.toolStripSeparator3.Size = new System.Drawing.Size(206, 6);
            // 
            // すべて選択ToolStripMenuItem
            // 
            this.すべて選択ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.CachedText146())));
            this.すべて選択ToolStripMenuItem.Name = StringTable.CachedText147();
            this.すべて選択ToolStripMenuItem.Size = new System.Drawing.Size(209, 26);
            this.すべて選択ToolStripMenuItem.Text = StringTable.CachedText148();
            this.すべて選択ToolStripMenuItem.Click += new System.EventHandler(this.AllSelect);
            // 
            // やり直しToolStripMenuItem
            // 
            this.やり直しToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.CachedText149())));
            this.やり直しToolStripMenuItem.Name = StringTable.CachedText150();
            this.やり直しToolStripMenuItem.Size = new System.Drawing.Size(209, 26);
            this.やり直しToolStripMenuItem.Text = StringTable.CachedText151();
            this.やり直しToolStripMenuItem.Click += new System.EventHandler(this.Undo_text);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = StringTable.CachedText074();
            this.toolStripSeparator4.Size = new System.Drawing.Size(206, 6);
            // 
            // fontToolStripMenuItem
            // 
            this.fontToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.CachedText152())));
            this.fontToolStripMenuItem.Name = StringTable.CachedText153();
            this.fontToolStripMenuItem.Size = new System.Drawing.Size(209, 26);
            this.fontToolStripMenuItem.Text = StringTable.CachedText154();
            this.fontToolStripMenuItem.Click += new System.EventHandler(this.fontToolStripMenuItem_Click);
            // 
            // 名前を付けて保存ToolStripMenuItem
            // 
            this.名前を付けて保存ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.CachedText155())));
            this.名前を付けて保存ToolStripMenuItem.Name = StringTable.CachedText156();
            this.名前を付けて保存ToolStripMenuItem.Size = new System.Drawing.Size(209, 26);
            this.名前を付けて保存ToolStripMenuItem.Text = StringTable.CachedText157();
            this.名前を付けて保存ToolStripMenuItem.Click += new System.EventHandler(this.SaveMemo);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = StringTable.CachedText081();
            this.toolStripSeparator5.Size = new System.Drawing.Size(206, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = StringTable.CachedText158();
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(209, 26);
            this.exitToolStripMenuItem.Text = StringTable.CachedText083();
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.Exit_only);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.AliceBlue;
            this.panel1.Controls.Add(this.closeButton);
            this.panel1.Controls.Add(this.Return);
            this.panel1.Controls.Add(this.Next);
            this.panel1.Location = new System.Drawing.Point(28, 120);
            this.panel1.Name = StringTable.CachedText159();
            this.panel1.Size = new System.Drawing.Size(205, 27);
            this.panel1.TabIndex = 11;
            // 
            // closeButton
            // 
            this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.CachedText160())));
            this.closeButton.Location = new System.Drawing.Point(178, 0);
            this.closeButton.Name = StringTable.CachedText161();
            this.closeButton.Size = new System.Drawing.Size(27, 27);
            this.closeButton.TabIndex = 11;
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // Return
            // 
            this.Return.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.CachedText162())));
            this.Return.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Return.Location = new System.Drawing.Point(0, 0);
            this.Return.Name = StringTable.CachedText163();
            this.Return.Size = new System.Drawing.Size(77, 27);
            this.Return.TabIndex = 10;
            this.Return.Text = StringTable.CachedText164();
            this.Return.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Return.UseVisualStyleBackColor = true;
            this.Return.Click += new System.EventHandler(this.ButToBack);
            // 
            // Next
            // 
            this.Next.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.CachedText165())));
            this.Next.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Next.Location = new System.Drawing.Point(83, 0);
            this.Next.Name = StringTable.CachedText166();
            this.Next.Size = new System.Drawing.Size(77, 27);
            this.Next.TabIndex = 9;
            this.Next.Text = StringTable.CachedText167();
            this.Next.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Next.UseVisualStyleBackColor = true;
            this.Next.Click += new System.EventHandler(this.ButToNext);
            // 
            // ofd
            // 
            this.ofd.FileName = StringTable.CachedText168();
            // 
            // backToolStripMenuItem
            // 
            this.backToolStripMenuItem.Name = StringTable.CachedText169();
            this.backToolStripMenuItem.Size = new System.Drawing.Size(209, 26);
            this.backToolStripMenuItem.Text = StringTable.CachedText170();
            this.backToolStripMenuItem.Click += new System.EventHandler(this.backToolStripMenuItem_Click);
            // 
            // pinupTextBox
            // 
            this.pinupTextBox.AllowDrop = true;
            this.pinupTextBox.BackColor = System.Drawing.Color.LightYellow;
            this.pinupTextBox.ContextMenuStrip = this.contextMenu;
            this.pinupTextBox.Location = new System.Drawing.Point(26, 36);
            this.pinupTextBox.Multiline = true;
            this.pinupTextBox.Name = StringTable.CachedText106();
            this.pinupTextBox.Size = new System.Drawing.Size(100, 19);
            this.pinupTextBox.TabIndex = 14;
            this.pinupTextBox.WatermarkText = StringTable.CachedText005();
            this.pinupTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.pinupTextBox_DragDrop);
            this.pinupTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.pinupTextBox_DragEnter);
            this.pinupTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pinupTextBox_KeyDown);
            this.pinupTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pinupTextBox_KeyPress);
            this.pinupTextBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pinupTextBox_MouseUp);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.pinupTextBox);
            this.Controls.Add(this.panel1);
            this.Name = StringTable.CachedText171();
            this.Text = StringTable.CachedText171();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form2_FormClosing);
            this.Load += new System.EventHandler(this.Form2_Load);
            this.SizeChanged += new System.EventHandler(this.Sizesave);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form2_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form2_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextDeleteKeyUp);
            this.Move += new System.EventHandler(this.PositionSaveMove);
            this.contextMenu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
