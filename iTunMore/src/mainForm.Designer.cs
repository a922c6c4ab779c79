namespace iTunMore
{
    partial class mainForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
         this.tabTask = new System.Windows.Forms.TabControl();
         this.tabPList = new System.Windows.Forms.TabPage();
         this.splitSerch = new System.Windows.Forms.SplitContainer();
         this.lstPList = new System.Windows.Forms.ListBox();
         this.btnLyricSrch = new System.Windows.Forms.Button();
         this.DGVSerch = new System.Windows.Forms.DataGridView();
         this.cntxtMenuDGV = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.ファイル転送ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.エクスプローラで表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.一覧印刷ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.btnSechCansl = new System.Windows.Forms.Button();
         this.btnAddCancl = new System.Windows.Forms.Button();
         this.btnDGVClear = new System.Windows.Forms.Button();
         this.btnAddTracks = new System.Windows.Forms.Button();
         this.txtPList = new System.Windows.Forms.TextBox();
         this.label10 = new System.Windows.Forms.Label();
         this.label9 = new System.Windows.Forms.Label();
         this.btnAddNewPL = new System.Windows.Forms.Button();
         this.txtNewPL = new System.Windows.Forms.TextBox();
         this.cmbSrchTag = new System.Windows.Forms.ComboBox();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.radHalfMch = new System.Windows.Forms.RadioButton();
         this.radFulMch = new System.Windows.Forms.RadioButton();
         this.label8 = new System.Windows.Forms.Label();
         this.btnSerch = new System.Windows.Forms.Button();
         this.txtPLSerch = new System.Windows.Forms.TextBox();
         this.label7 = new System.Windows.Forms.Label();
         this.tabMnia = new System.Windows.Forms.TabPage();
         this.label13 = new System.Windows.Forms.Label();
         this.splitMania = new System.Windows.Forms.SplitContainer();
         this.dgvMna = new System.Windows.Forms.DataGridView();
         this.rtbContent = new System.Windows.Forms.RichTextBox();
         this.cntxtMnaContent = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.印刷WordPadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.rtbPrint = new System.Windows.Forms.RichTextBox();
         this.btnPrint = new System.Windows.Forms.Button();
         this.btnNewDir = new System.Windows.Forms.Button();
         this.lblNewDir = new System.Windows.Forms.Label();
         this.txtNewDirName = new System.Windows.Forms.TextBox();
         this.label12 = new System.Windows.Forms.Label();
         this.btnMnaSrchCan = new System.Windows.Forms.Button();
         this.btnMnaSerch = new System.Windows.Forms.Button();
         this.groupBox5 = new System.Windows.Forms.GroupBox();
         this.radComme = new System.Windows.Forms.RadioButton();
         this.radLyric = new System.Windows.Forms.RadioButton();
         this.label11 = new System.Windows.Forms.Label();
         this.txtMnaSerch = new System.Windows.Forms.TextBox();
         this.chkRecurse = new System.Windows.Forms.CheckBox();
         this.txtDirPath = new System.Windows.Forms.TextBox();
         this.cntxManiDirMnger = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.cmbDir = new System.Windows.Forms.ComboBox();
         this.tabBatch = new System.Windows.Forms.TabPage();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.B_btnRegxCan = new System.Windows.Forms.Button();
         this.txtRegxPatrn = new System.Windows.Forms.TextBox();
         this.label4 = new System.Windows.Forms.Label();
         this.B_btnRegxReplac = new System.Windows.Forms.Button();
         this.label3 = new System.Windows.Forms.Label();
         this.txtRegxReplac = new System.Windows.Forms.TextBox();
         this.label2 = new System.Windows.Forms.Label();
         this.cmbBtPatrnSel = new System.Windows.Forms.ComboBox();
         this.groupBox3 = new System.Windows.Forms.GroupBox();
         this.B_btnReplaCan = new System.Windows.Forms.Button();
         this.groupBox4 = new System.Windows.Forms.GroupBox();
         this.radiDspTrk = new System.Windows.Forms.RadioButton();
         this.radiAllTrk = new System.Windows.Forms.RadioButton();
         this.cmbBtTagSel = new System.Windows.Forms.ComboBox();
         this.label1 = new System.Windows.Forms.Label();
         this.txtReplace = new System.Windows.Forms.TextBox();
         this.txtSearch = new System.Windows.Forms.TextBox();
         this.label6 = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this.B_btnRepla = new System.Windows.Forms.Button();
         this.dsSongs = new System.Data.DataSet();
         this.songTable = new System.Data.DataTable();
         this.dataColumn1 = new System.Data.DataColumn();
         this.dataColumn2 = new System.Data.DataColumn();
         this.dataColumn3 = new System.Data.DataColumn();
         this.dataColumn4 = new System.Data.DataColumn();
         this.dataColumn5 = new System.Data.DataColumn();
         this.dataColumn6 = new System.Data.DataColumn();
         this.dataColumn8 = new System.Data.DataColumn();
         this.mnaTable = new System.Data.DataTable();
         this.dataColumn7 = new System.Data.DataColumn();
         this.dataColumn9 = new System.Data.DataColumn();
         this.dataColumn10 = new System.Data.DataColumn();
         this.dataColumn11 = new System.Data.DataColumn();
         this.dataColumn12 = new System.Data.DataColumn();
         this.dataColumn13 = new System.Data.DataColumn();
         this.dataColumn14 = new System.Data.DataColumn();
         this.dataColumn15 = new System.Data.DataColumn();
         this.bgwPlist = new System.ComponentModel.BackgroundWorker();
         this.bgwSerch = new System.ComponentModel.BackgroundWorker();
         this.statusStrip1 = new System.Windows.Forms.StatusStrip();
         this.statusBar = new System.Windows.Forms.ToolStripProgressBar();
         this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
         this.bgwBatch = new System.ComponentModel.BackgroundWorker();
         this.bgwBatRegx = new System.ComponentModel.BackgroundWorker();
         this.bgwMnaSerch = new System.ComponentModel.BackgroundWorker();
         this.Tip = new System.Windows.Forms.ToolTip(this.components);
         this.printDoc = new System.Drawing.Printing.PrintDocument();
         this.prnPrevDialog = new System.Windows.Forms.PrintPreviewDialog();
         this.tabTask.SuspendLayout();
         this.tabPList.SuspendLayout();
         this.splitSerch.Panel1.SuspendLayout();
         this.splitSerch.Panel2.SuspendLayout();
         this.splitSerch.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.DGVSerch)).BeginInit();
         this.cntxtMenuDGV.SuspendLayout();
         this.groupBox2.SuspendLayout();
         this.tabMnia.SuspendLayout();
         this.splitMania.Panel1.SuspendLayout();
         this.splitMania.Panel2.SuspendLayout();
         this.splitMania.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dgvMna)).BeginInit();
         this.cntxtMnaContent.SuspendLayout();
         this.groupBox5.SuspendLayout();
         this.cntxManiDirMnger.SuspendLayout();
         this.tabBatch.SuspendLayout();
         this.groupBox1.SuspendLayout();
         this.groupBox3.SuspendLayout();
         this.groupBox4.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dsSongs)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.songTable)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mnaTable)).BeginInit();
         this.statusStrip1.SuspendLayout();
         this.SuspendLayout();
         // 
         // tabTask
         // 
         this.tabTask.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tabTask.Controls.Add(this.tabPList);
         this.tabTask.Controls.Add(this.tabMnia);
         this.tabTask.Controls.Add(this.tabBatch);
         this.tabTask.Location = new System.Drawing.Point(0, 2);
         this.tabTask.Name = "tabTask";
         this.tabTask.SelectedIndex = 0;
         this.tabTask.Size = new System.Drawing.Size(915, 513);
         this.tabTask.TabIndex = 0;
         // 
         // tabPList
         // 
         this.tabPList.Controls.Add(this.splitSerch);
         this.tabPList.Controls.Add(this.btnSechCansl);
         this.tabPList.Controls.Add(this.btnAddCancl);
         this.tabPList.Controls.Add(this.btnDGVClear);
         this.tabPList.Controls.Add(this.btnAddTracks);
         this.tabPList.Controls.Add(this.txtPList);
         this.tabPList.Controls.Add(this.label10);
         this.tabPList.Controls.Add(this.label9);
         this.tabPList.Controls.Add(this.btnAddNewPL);
         this.tabPList.Controls.Add(this.txtNewPL);
         this.tabPList.Controls.Add(this.cmbSrchTag);
         this.tabPList.Controls.Add(this.groupBox2);
         this.tabPList.Controls.Add(this.label8);
         this.tabPList.Controls.Add(this.btnSerch);
         this.tabPList.Controls.Add(this.txtPLSerch);
         this.tabPList.Controls.Add(this.label7);
         this.tabPList.Location = new System.Drawing.Point(4, 22);
         this.tabPList.Name = "tabPList";
         this.tabPList.Padding = new System.Windows.Forms.Padding(3);
         this.tabPList.Size = new System.Drawing.Size(907, 487);
         this.tabPList.TabIndex = 0;
         this.tabPList.Text = "プレイリスト・検索";
         this.tabPList.UseVisualStyleBackColor = true;
         // 
         // splitSerch
         // 
         this.splitSerch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.splitSerch.Location = new System.Drawing.Point(-4, 56);
         this.splitSerch.Name = "splitSerch";
         // 
         // splitSerch.Panel1
         // 
         this.splitSerch.Panel1.Controls.Add(this.lstPList);
         this.splitSerch.Panel1.Controls.Add(this.btnLyricSrch);
         // 
         // splitSerch.Panel2
         // 
         this.splitSerch.Panel2.Controls.Add(this.DGVSerch);
         this.splitSerch.Size = new System.Drawing.Size(910, 328);
         this.splitSerch.SplitterDistance = 303;
         this.splitSerch.TabIndex = 15;
         // 
         // lstPList
         // 
         this.lstPList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.lstPList.FormattingEnabled = true;
         this.lstPList.HorizontalScrollbar = true;
         this.lstPList.ItemHeight = 12;
         this.lstPList.Location = new System.Drawing.Point(7, 32);
         this.lstPList.Name = "lstPList";
         this.lstPList.Size = new System.Drawing.Size(293, 292);
         this.lstPList.TabIndex = 5;
         this.Tip.SetToolTip(this.lstPList, "Ctrl+D&Dで「追加するプレイリスト」に表示\r\n");
         this.lstPList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstPList_MouseDown);
         // 
         // btnLyricSrch
         // 
         this.btnLyricSrch.Location = new System.Drawing.Point(15, 3);
         this.btnLyricSrch.Name = "btnLyricSrch";
         this.btnLyricSrch.Size = new System.Drawing.Size(75, 23);
         this.btnLyricSrch.TabIndex = 5;
         this.btnLyricSrch.Text = "歌詞検索";
         this.btnLyricSrch.UseVisualStyleBackColor = true;
         this.btnLyricSrch.Click += new System.EventHandler(this.btnLyricSrch_Click);
         // 
         // DGVSerch
         // 
         this.DGVSerch.AllowUserToAddRows = false;
         this.DGVSerch.AllowUserToOrderColumns = true;
         this.DGVSerch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.DGVSerch.ContextMenuStrip = this.cntxtMenuDGV;
         this.DGVSerch.Dock = System.Windows.Forms.DockStyle.Fill;
         this.DGVSerch.Location = new System.Drawing.Point(0, 0);
         this.DGVSerch.Name = "DGVSerch";
         this.DGVSerch.RowTemplate.Height = 21;
         this.DGVSerch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
         this.DGVSerch.Size = new System.Drawing.Size(603, 328);
         this.DGVSerch.TabIndex = 4;
         this.Tip.SetToolTip(this.DGVSerch, "リストからD&Dすれば、ここに表示できる");
         this.DGVSerch.DoubleClick += new System.EventHandler(this.DGV_DoubleClick);
         this.DGVSerch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DGV_MouseClick);
         // 
         // cntxtMenuDGV
         // 
         this.cntxtMenuDGV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイル転送ToolStripMenuItem,
            this.エクスプローラで表示ToolStripMenuItem,
            this.一覧印刷ToolStripMenuItem});
         this.cntxtMenuDGV.Name = "cntxtMenu";
         this.cntxtMenuDGV.Size = new System.Drawing.Size(197, 70);
         this.cntxtMenuDGV.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cntxtMenu_ItemClicked);
         // 
         // ファイル転送ToolStripMenuItem
         // 
         this.ファイル転送ToolStripMenuItem.Name = "ファイル転送ToolStripMenuItem";
         this.ファイル転送ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
         this.ファイル転送ToolStripMenuItem.Text = "ファイルコピー";
         this.ファイル転送ToolStripMenuItem.Click += new System.EventHandler(this.ファイル転送ToolStripMenuItem_Click);
         // 
         // エクスプローラで表示ToolStripMenuItem
         // 
         this.エクスプローラで表示ToolStripMenuItem.Name = "エクスプローラで表示ToolStripMenuItem";
         this.エクスプローラで表示ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
         this.エクスプローラで表示ToolStripMenuItem.Text = "エクスプローラを開く";
         this.エクスプローラで表示ToolStripMenuItem.Click += new System.EventHandler(this.エクスプローラで表示ToolStripMenuItem_Click);
         // 
         // 一覧印刷ToolStripMenuItem
         // 
         this.一覧印刷ToolStripMenuItem.Name = "一覧印刷ToolStripMenuItem";
         this.一覧印刷ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
         this.一覧印刷ToolStripMenuItem.Text = "一覧印刷";
         this.一覧印刷ToolStripMenuItem.Click += new System.EventHandler(this.一覧印刷ToolStripMenuItem_Click);
         // 
         // btnSechCansl
         // 
         this.btnSechCansl.Enabled = false;
         this.btnSechCansl.Location = new System.Drawing.Point(651, 20);
         this.btnSechCansl.Name = "btnSechCansl";
         this.btnSechCansl.Size = new System.Drawing.Size(75, 23);
         this.btnSechCansl.TabIndex = 2;
         this.btnSechCansl.Text = "キャンセル";
         this.btnSechCansl.UseVisualStyleBackColor = true;
         this.btnSechCansl.Click += new System.EventHandler(this.btnSechCansl_Click);
         // 
         // btnAddCancl
         // 
         this.btnAddCancl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnAddCancl.Enabled = false;
         this.btnAddCancl.Location = new System.Drawing.Point(685, 401);
         this.btnAddCancl.Name = "btnAddCancl";
         this.btnAddCancl.Size = new System.Drawing.Size(87, 23);
         this.btnAddCancl.TabIndex = 7;
         this.btnAddCancl.Text = "キャンセル";
         this.btnAddCancl.UseVisualStyleBackColor = true;
         this.btnAddCancl.Click += new System.EventHandler(this.btnAddCancl_Click);
         // 
         // btnDGVClear
         // 
         this.btnDGVClear.Location = new System.Drawing.Point(757, 20);
         this.btnDGVClear.Name = "btnDGVClear";
         this.btnDGVClear.Size = new System.Drawing.Size(75, 23);
         this.btnDGVClear.TabIndex = 3;
         this.btnDGVClear.Text = "表示クリア";
         this.btnDGVClear.UseVisualStyleBackColor = true;
         this.btnDGVClear.Visible = false;
         this.btnDGVClear.Click += new System.EventHandler(this.btnDGVClear_Click);
         // 
         // btnAddTracks
         // 
         this.btnAddTracks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnAddTracks.Location = new System.Drawing.Point(584, 401);
         this.btnAddTracks.Name = "btnAddTracks";
         this.btnAddTracks.Size = new System.Drawing.Size(87, 23);
         this.btnAddTracks.TabIndex = 14;
         this.btnAddTracks.Text = "表示曲追加";
         this.btnAddTracks.UseVisualStyleBackColor = true;
         this.btnAddTracks.Click += new System.EventHandler(this.btnAddTracks_Click);
         // 
         // txtPList
         // 
         this.txtPList.AllowDrop = true;
         this.txtPList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.txtPList.Location = new System.Drawing.Point(354, 405);
         this.txtPList.Name = "txtPList";
         this.txtPList.ReadOnly = true;
         this.txtPList.Size = new System.Drawing.Size(199, 19);
         this.txtPList.TabIndex = 13;
         this.Tip.SetToolTip(this.txtPList, "リストから[Ctrl]+D&Dでここに表示");
         this.txtPList.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtPList_DragDrop);
         this.txtPList.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtPList_DragEnter);
         // 
         // label10
         // 
         this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.label10.AutoSize = true;
         this.label10.Location = new System.Drawing.Point(228, 408);
         this.label10.Name = "label10";
         this.label10.Size = new System.Drawing.Size(120, 12);
         this.label10.TabIndex = 12;
         this.label10.Text = "曲を追加するプレイリスト";
         // 
         // label9
         // 
         this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.label9.AutoSize = true;
         this.label9.Location = new System.Drawing.Point(20, 395);
         this.label9.Name = "label9";
         this.label9.Size = new System.Drawing.Size(92, 12);
         this.label9.TabIndex = 11;
         this.label9.Text = "新規プレイリスト名";
         // 
         // btnAddNewPL
         // 
         this.btnAddNewPL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnAddNewPL.Location = new System.Drawing.Point(11, 439);
         this.btnAddNewPL.Name = "btnAddNewPL";
         this.btnAddNewPL.Size = new System.Drawing.Size(121, 22);
         this.btnAddNewPL.TabIndex = 5;
         this.btnAddNewPL.Text = "新規プレイリスト作成";
         this.btnAddNewPL.UseVisualStyleBackColor = true;
         this.btnAddNewPL.Click += new System.EventHandler(this.btnAddNewPL_Click);
         // 
         // txtNewPL
         // 
         this.txtNewPL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.txtNewPL.Location = new System.Drawing.Point(11, 414);
         this.txtNewPL.Name = "txtNewPL";
         this.txtNewPL.Size = new System.Drawing.Size(121, 19);
         this.txtNewPL.TabIndex = 4;
         // 
         // cmbSrchTag
         // 
         this.cmbSrchTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbSrchTag.FormattingEnabled = true;
         this.cmbSrchTag.Location = new System.Drawing.Point(187, 21);
         this.cmbSrchTag.Name = "cmbSrchTag";
         this.cmbSrchTag.Size = new System.Drawing.Size(105, 20);
         this.cmbSrchTag.TabIndex = 7;
         // 
         // groupBox2
         // 
         this.groupBox2.Controls.Add(this.radHalfMch);
         this.groupBox2.Controls.Add(this.radFulMch);
         this.groupBox2.Location = new System.Drawing.Point(357, 9);
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.Size = new System.Drawing.Size(184, 41);
         this.groupBox2.TabIndex = 2;
         this.groupBox2.TabStop = false;
         this.groupBox2.Text = "一致の種類";
         // 
         // radHalfMch
         // 
         this.radHalfMch.AutoSize = true;
         this.radHalfMch.Checked = true;
         this.radHalfMch.Location = new System.Drawing.Point(6, 18);
         this.radHalfMch.Name = "radHalfMch";
         this.radHalfMch.Size = new System.Drawing.Size(71, 16);
         this.radHalfMch.TabIndex = 1;
         this.radHalfMch.TabStop = true;
         this.radHalfMch.Text = "部分一致";
         this.radHalfMch.UseVisualStyleBackColor = true;
         // 
         // radFulMch
         // 
         this.radFulMch.AutoSize = true;
         this.radFulMch.Location = new System.Drawing.Point(107, 18);
         this.radFulMch.Name = "radFulMch";
         this.radFulMch.Size = new System.Drawing.Size(71, 16);
         this.radFulMch.TabIndex = 0;
         this.radFulMch.Text = "完全一致";
         this.radFulMch.UseVisualStyleBackColor = true;
         // 
         // label8
         // 
         this.label8.AutoSize = true;
         this.label8.Location = new System.Drawing.Point(197, 9);
         this.label8.Name = "label8";
         this.label8.Size = new System.Drawing.Size(70, 12);
         this.label8.TabIndex = 5;
         this.label8.Text = "検索対象タグ";
         // 
         // btnSerch
         // 
         this.btnSerch.Location = new System.Drawing.Point(561, 21);
         this.btnSerch.Name = "btnSerch";
         this.btnSerch.Size = new System.Drawing.Size(75, 23);
         this.btnSerch.TabIndex = 3;
         this.btnSerch.Text = "タグ検索";
         this.btnSerch.UseVisualStyleBackColor = true;
         this.btnSerch.Click += new System.EventHandler(this.btnSerch_Click);
         // 
         // txtPLSerch
         // 
         this.txtPLSerch.Location = new System.Drawing.Point(11, 23);
         this.txtPLSerch.Name = "txtPLSerch";
         this.txtPLSerch.Size = new System.Drawing.Size(170, 19);
         this.txtPLSerch.TabIndex = 0;
         this.Tip.SetToolTip(this.txtPLSerch, "空白の検索には「完全一致」を選びます");
         // 
         // label7
         // 
         this.label7.AutoSize = true;
         this.label7.Location = new System.Drawing.Point(39, 9);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(53, 12);
         this.label7.TabIndex = 1;
         this.label7.Text = "検索文字";
         // 
         // tabMnia
         // 
         this.tabMnia.Controls.Add(this.label13);
         this.tabMnia.Controls.Add(this.splitMania);
         this.tabMnia.Controls.Add(this.rtbPrint);
         this.tabMnia.Controls.Add(this.btnPrint);
         this.tabMnia.Controls.Add(this.btnNewDir);
         this.tabMnia.Controls.Add(this.lblNewDir);
         this.tabMnia.Controls.Add(this.txtNewDirName);
         this.tabMnia.Controls.Add(this.label12);
         this.tabMnia.Controls.Add(this.btnMnaSrchCan);
         this.tabMnia.Controls.Add(this.btnMnaSerch);
         this.tabMnia.Controls.Add(this.groupBox5);
         this.tabMnia.Controls.Add(this.label11);
         this.tabMnia.Controls.Add(this.txtMnaSerch);
         this.tabMnia.Controls.Add(this.chkRecurse);
         this.tabMnia.Controls.Add(this.txtDirPath);
         this.tabMnia.Controls.Add(this.cmbDir);
         this.tabMnia.Location = new System.Drawing.Point(4, 22);
         this.tabMnia.Name = "tabMnia";
         this.tabMnia.Padding = new System.Windows.Forms.Padding(3);
         this.tabMnia.Size = new System.Drawing.Size(907, 487);
         this.tabMnia.TabIndex = 2;
         this.tabMnia.Text = "マニア機能";
         this.tabMnia.UseVisualStyleBackColor = true;
         // 
         // label13
         // 
         this.label13.AutoSize = true;
         this.label13.Location = new System.Drawing.Point(68, 11);
         this.label13.Name = "label13";
         this.label13.Size = new System.Drawing.Size(95, 12);
         this.label13.TabIndex = 20;
         this.label13.Text = "検索するフォルダ名";
         // 
         // splitMania
         // 
         this.splitMania.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.splitMania.Location = new System.Drawing.Point(12, 97);
         this.splitMania.Name = "splitMania";
         // 
         // splitMania.Panel1
         // 
         this.splitMania.Panel1.Controls.Add(this.dgvMna);
         // 
         // splitMania.Panel2
         // 
         this.splitMania.Panel2.Controls.Add(this.rtbContent);
         this.splitMania.Size = new System.Drawing.Size(892, 368);
         this.splitMania.SplitterDistance = 567;
         this.splitMania.TabIndex = 19;
         // 
         // dgvMna
         // 
         this.dgvMna.AllowUserToAddRows = false;
         this.dgvMna.AllowUserToOrderColumns = true;
         this.dgvMna.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.dgvMna.ContextMenuStrip = this.cntxtMenuDGV;
         this.dgvMna.Dock = System.Windows.Forms.DockStyle.Fill;
         this.dgvMna.Location = new System.Drawing.Point(0, 0);
         this.dgvMna.Name = "dgvMna";
         this.dgvMna.RowTemplate.Height = 21;
         this.dgvMna.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
         this.dgvMna.Size = new System.Drawing.Size(567, 368);
         this.dgvMna.TabIndex = 11;
         this.dgvMna.Click += new System.EventHandler(this.dgvMna_Click);
         this.dgvMna.DoubleClick += new System.EventHandler(this.dgvMna_DoubleClick);
         // 
         // rtbContent
         // 
         this.rtbContent.ContextMenuStrip = this.cntxtMnaContent;
         this.rtbContent.Dock = System.Windows.Forms.DockStyle.Fill;
         this.rtbContent.Location = new System.Drawing.Point(0, 0);
         this.rtbContent.Name = "rtbContent";
         this.rtbContent.Size = new System.Drawing.Size(321, 368);
         this.rtbContent.TabIndex = 12;
         this.rtbContent.Text = "";
         // 
         // cntxtMnaContent
         // 
         this.cntxtMnaContent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.印刷WordPadToolStripMenuItem});
         this.cntxtMnaContent.Name = "cntxtMnaContent";
         this.cntxtMnaContent.Size = new System.Drawing.Size(162, 26);
         // 
         // 印刷WordPadToolStripMenuItem
         // 
         this.印刷WordPadToolStripMenuItem.Name = "印刷WordPadToolStripMenuItem";
         this.印刷WordPadToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
         this.印刷WordPadToolStripMenuItem.Text = "印刷(WordPad)";
         this.印刷WordPadToolStripMenuItem.Click += new System.EventHandler(this.印刷WordPadToolStripMenuItem_Click);
         // 
         // rtbPrint
         // 
         this.rtbPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.rtbPrint.Location = new System.Drawing.Point(718, 426);
         this.rtbPrint.Name = "rtbPrint";
         this.rtbPrint.Size = new System.Drawing.Size(178, 34);
         this.rtbPrint.TabIndex = 18;
         this.rtbPrint.Text = "";
         this.rtbPrint.Visible = false;
         // 
         // btnPrint
         // 
         this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.btnPrint.Location = new System.Drawing.Point(834, 63);
         this.btnPrint.Name = "btnPrint";
         this.btnPrint.Size = new System.Drawing.Size(62, 23);
         this.btnPrint.TabIndex = 17;
         this.btnPrint.Text = "印　刷";
         this.btnPrint.UseVisualStyleBackColor = true;
         this.btnPrint.Visible = false;
         this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
         // 
         // btnNewDir
         // 
         this.btnNewDir.Location = new System.Drawing.Point(604, 60);
         this.btnNewDir.Name = "btnNewDir";
         this.btnNewDir.Size = new System.Drawing.Size(75, 23);
         this.btnNewDir.TabIndex = 16;
         this.btnNewDir.Text = "追加・上書";
         this.btnNewDir.UseVisualStyleBackColor = true;
         this.btnNewDir.Visible = false;
         this.btnNewDir.Click += new System.EventHandler(this.btnNewDir_Click);
         // 
         // lblNewDir
         // 
         this.lblNewDir.AutoSize = true;
         this.lblNewDir.Location = new System.Drawing.Point(373, 65);
         this.lblNewDir.Name = "lblNewDir";
         this.lblNewDir.Size = new System.Drawing.Size(76, 12);
         this.lblNewDir.TabIndex = 15;
         this.lblNewDir.Text = "追加フォルダ名";
         this.lblNewDir.Visible = false;
         // 
         // txtNewDirName
         // 
         this.txtNewDirName.Location = new System.Drawing.Point(464, 62);
         this.txtNewDirName.Name = "txtNewDirName";
         this.txtNewDirName.Size = new System.Drawing.Size(120, 19);
         this.txtNewDirName.TabIndex = 14;
         this.txtNewDirName.Visible = false;
         // 
         // label12
         // 
         this.label12.AutoSize = true;
         this.label12.Location = new System.Drawing.Point(27, 65);
         this.label12.Name = "label12";
         this.label12.Size = new System.Drawing.Size(102, 12);
         this.label12.TabIndex = 13;
         this.label12.Text = "検索するフォルダパス";
         // 
         // btnMnaSrchCan
         // 
         this.btnMnaSrchCan.Enabled = false;
         this.btnMnaSrchCan.Location = new System.Drawing.Point(718, 63);
         this.btnMnaSrchCan.Name = "btnMnaSrchCan";
         this.btnMnaSrchCan.Size = new System.Drawing.Size(75, 23);
         this.btnMnaSrchCan.TabIndex = 10;
         this.btnMnaSrchCan.Text = "キャンセル";
         this.btnMnaSrchCan.UseVisualStyleBackColor = true;
         this.btnMnaSrchCan.Click += new System.EventHandler(this.btnMnaSrchCan_Click);
         // 
         // btnMnaSerch
         // 
         this.btnMnaSerch.Location = new System.Drawing.Point(694, 24);
         this.btnMnaSerch.Name = "btnMnaSerch";
         this.btnMnaSerch.Size = new System.Drawing.Size(124, 23);
         this.btnMnaSerch.TabIndex = 2;
         this.btnMnaSerch.Text = "歌詞・コメント検索";
         this.btnMnaSerch.UseVisualStyleBackColor = true;
         this.btnMnaSerch.Click += new System.EventHandler(this.btnMnaSerch_Click);
         // 
         // groupBox5
         // 
         this.groupBox5.Controls.Add(this.radComme);
         this.groupBox5.Controls.Add(this.radLyric);
         this.groupBox5.Location = new System.Drawing.Point(296, 13);
         this.groupBox5.Name = "groupBox5";
         this.groupBox5.Size = new System.Drawing.Size(134, 40);
         this.groupBox5.TabIndex = 8;
         this.groupBox5.TabStop = false;
         this.groupBox5.Text = "検索タグ";
         // 
         // radComme
         // 
         this.radComme.AutoSize = true;
         this.radComme.Checked = true;
         this.radComme.Location = new System.Drawing.Point(17, 14);
         this.radComme.Name = "radComme";
         this.radComme.Size = new System.Drawing.Size(56, 16);
         this.radComme.TabIndex = 6;
         this.radComme.TabStop = true;
         this.radComme.Text = "コメント";
         this.radComme.UseVisualStyleBackColor = true;
         this.radComme.CheckedChanged += new System.EventHandler(this.radComme_CheckedChanged);
         // 
         // radLyric
         // 
         this.radLyric.AutoSize = true;
         this.radLyric.Location = new System.Drawing.Point(79, 15);
         this.radLyric.Name = "radLyric";
         this.radLyric.Size = new System.Drawing.Size(47, 16);
         this.radLyric.TabIndex = 7;
         this.radLyric.TabStop = true;
         this.radLyric.Text = "歌詞";
         this.radLyric.UseVisualStyleBackColor = true;
         // 
         // label11
         // 
         this.label11.AutoSize = true;
         this.label11.Location = new System.Drawing.Point(462, 6);
         this.label11.Name = "label11";
         this.label11.Size = new System.Drawing.Size(53, 12);
         this.label11.TabIndex = 5;
         this.label11.Text = "検索文字";
         // 
         // txtMnaSerch
         // 
         this.txtMnaSerch.Location = new System.Drawing.Point(466, 27);
         this.txtMnaSerch.Name = "txtMnaSerch";
         this.txtMnaSerch.Size = new System.Drawing.Size(186, 19);
         this.txtMnaSerch.TabIndex = 1;
         // 
         // chkRecurse
         // 
         this.chkRecurse.AutoSize = true;
         this.chkRecurse.Checked = true;
         this.chkRecurse.CheckState = System.Windows.Forms.CheckState.Checked;
         this.chkRecurse.Location = new System.Drawing.Point(213, 35);
         this.chkRecurse.Name = "chkRecurse";
         this.chkRecurse.Size = new System.Drawing.Size(48, 16);
         this.chkRecurse.TabIndex = 3;
         this.chkRecurse.Text = "再帰";
         this.chkRecurse.UseVisualStyleBackColor = true;
         // 
         // txtDirPath
         // 
         this.txtDirPath.AllowDrop = true;
         this.txtDirPath.ContextMenuStrip = this.cntxManiDirMnger;
         this.txtDirPath.Location = new System.Drawing.Point(135, 62);
         this.txtDirPath.Name = "txtDirPath";
         this.txtDirPath.ReadOnly = true;
         this.txtDirPath.Size = new System.Drawing.Size(216, 19);
         this.txtDirPath.TabIndex = 2;
         this.txtDirPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.Tip.SetToolTip(this.txtDirPath, "新規追加はフォルダをD&D、\r\n右クリックで上書き・追加");
         this.txtDirPath.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtDirPath_DragDrop);
         this.txtDirPath.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtDirPath_DragEnter);
         // 
         // cntxManiDirMnger
         // 
         this.cntxManiDirMnger.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.追加ToolStripMenuItem,
            this.削除ToolStripMenuItem});
         this.cntxManiDirMnger.Name = "cntxMani";
         this.cntxManiDirMnger.Size = new System.Drawing.Size(137, 48);
         // 
         // 追加ToolStripMenuItem
         // 
         this.追加ToolStripMenuItem.Name = "追加ToolStripMenuItem";
         this.追加ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
         this.追加ToolStripMenuItem.Text = "追加・上書";
         this.追加ToolStripMenuItem.Click += new System.EventHandler(this.追加ToolStripMenuItem_Click);
         // 
         // 削除ToolStripMenuItem
         // 
         this.削除ToolStripMenuItem.Name = "削除ToolStripMenuItem";
         this.削除ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
         this.削除ToolStripMenuItem.Text = "削除";
         this.削除ToolStripMenuItem.Click += new System.EventHandler(this.削除ToolStripMenuItem_Click);
         // 
         // cmbDir
         // 
         this.cmbDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbDir.FormattingEnabled = true;
         this.cmbDir.Location = new System.Drawing.Point(26, 33);
         this.cmbDir.Name = "cmbDir";
         this.cmbDir.Size = new System.Drawing.Size(158, 20);
         this.cmbDir.TabIndex = 3;
         this.cmbDir.SelectedValueChanged += new System.EventHandler(this.cmbDir_SelectedValueChanged);
         // 
         // tabBatch
         // 
         this.tabBatch.Controls.Add(this.groupBox1);
         this.tabBatch.Controls.Add(this.groupBox3);
         this.tabBatch.Location = new System.Drawing.Point(4, 22);
         this.tabBatch.Name = "tabBatch";
         this.tabBatch.Padding = new System.Windows.Forms.Padding(3);
         this.tabBatch.Size = new System.Drawing.Size(907, 487);
         this.tabBatch.TabIndex = 1;
         this.tabBatch.Text = "一括処理";
         this.tabBatch.UseVisualStyleBackColor = true;
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.B_btnRegxCan);
         this.groupBox1.Controls.Add(this.txtRegxPatrn);
         this.groupBox1.Controls.Add(this.label4);
         this.groupBox1.Controls.Add(this.B_btnRegxReplac);
         this.groupBox1.Controls.Add(this.label3);
         this.groupBox1.Controls.Add(this.txtRegxReplac);
         this.groupBox1.Controls.Add(this.label2);
         this.groupBox1.Controls.Add(this.cmbBtPatrnSel);
         this.groupBox1.Location = new System.Drawing.Point(28, 211);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(664, 98);
         this.groupBox1.TabIndex = 10;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "ジャンル正規化(私的機能)";
         // 
         // B_btnRegxCan
         // 
         this.B_btnRegxCan.Location = new System.Drawing.Point(550, 36);
         this.B_btnRegxCan.Name = "B_btnRegxCan";
         this.B_btnRegxCan.Size = new System.Drawing.Size(75, 23);
         this.B_btnRegxCan.TabIndex = 7;
         this.B_btnRegxCan.Text = "キャンセル";
         this.B_btnRegxCan.UseVisualStyleBackColor = true;
         this.B_btnRegxCan.Click += new System.EventHandler(this.B_btnRegxCan_Click);
         // 
         // txtRegxPatrn
         // 
         this.txtRegxPatrn.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
         this.txtRegxPatrn.Location = new System.Drawing.Point(158, 71);
         this.txtRegxPatrn.Name = "txtRegxPatrn";
         this.txtRegxPatrn.ReadOnly = true;
         this.txtRegxPatrn.Size = new System.Drawing.Size(290, 18);
         this.txtRegxPatrn.TabIndex = 6;
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(59, 71);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(66, 12);
         this.label4.TabIndex = 5;
         this.label4.Text = "書換パターン";
         // 
         // B_btnRegxReplac
         // 
         this.B_btnRegxReplac.Location = new System.Drawing.Point(450, 38);
         this.B_btnRegxReplac.Name = "B_btnRegxReplac";
         this.B_btnRegxReplac.Size = new System.Drawing.Size(75, 23);
         this.B_btnRegxReplac.TabIndex = 4;
         this.B_btnRegxReplac.Text = "正規化実行";
         this.B_btnRegxReplac.UseVisualStyleBackColor = true;
         this.B_btnRegxReplac.Click += new System.EventHandler(this.B_btnRegxReplac_Click);
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(181, 43);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(53, 12);
         this.label3.TabIndex = 3;
         this.label3.Text = "書換文字";
         // 
         // txtRegxReplac
         // 
         this.txtRegxReplac.Location = new System.Drawing.Point(240, 44);
         this.txtRegxReplac.Name = "txtRegxReplac";
         this.txtRegxReplac.Size = new System.Drawing.Size(190, 19);
         this.txtRegxReplac.TabIndex = 2;
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(41, 22);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(54, 12);
         this.label2.TabIndex = 1;
         this.label2.Text = "パターン名";
         // 
         // cmbBtPatrnSel
         // 
         this.cmbBtPatrnSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbBtPatrnSel.FormattingEnabled = true;
         this.cmbBtPatrnSel.Location = new System.Drawing.Point(32, 38);
         this.cmbBtPatrnSel.Name = "cmbBtPatrnSel";
         this.cmbBtPatrnSel.Size = new System.Drawing.Size(121, 20);
         this.cmbBtPatrnSel.TabIndex = 0;
         this.cmbBtPatrnSel.SelectedIndexChanged += new System.EventHandler(this.cmbBtPatrnSel_SelectedIndexChanged);
         // 
         // groupBox3
         // 
         this.groupBox3.Controls.Add(this.B_btnReplaCan);
         this.groupBox3.Controls.Add(this.groupBox4);
         this.groupBox3.Controls.Add(this.cmbBtTagSel);
         this.groupBox3.Controls.Add(this.label1);
         this.groupBox3.Controls.Add(this.txtReplace);
         this.groupBox3.Controls.Add(this.txtSearch);
         this.groupBox3.Controls.Add(this.label6);
         this.groupBox3.Controls.Add(this.label5);
         this.groupBox3.Controls.Add(this.B_btnRepla);
         this.groupBox3.Location = new System.Drawing.Point(27, 22);
         this.groupBox3.Name = "groupBox3";
         this.groupBox3.Size = new System.Drawing.Size(665, 147);
         this.groupBox3.TabIndex = 1;
         this.groupBox3.TabStop = false;
         this.groupBox3.Text = "タグ書き換え";
         // 
         // B_btnReplaCan
         // 
         this.B_btnReplaCan.Enabled = false;
         this.B_btnReplaCan.Location = new System.Drawing.Point(522, 82);
         this.B_btnReplaCan.Name = "B_btnReplaCan";
         this.B_btnReplaCan.Size = new System.Drawing.Size(71, 23);
         this.B_btnReplaCan.TabIndex = 5;
         this.B_btnReplaCan.Text = "キャンセル";
         this.B_btnReplaCan.UseVisualStyleBackColor = true;
         this.B_btnReplaCan.Click += new System.EventHandler(this.B_btnReplaCan_Click);
         // 
         // groupBox4
         // 
         this.groupBox4.Controls.Add(this.radiDspTrk);
         this.groupBox4.Controls.Add(this.radiAllTrk);
         this.groupBox4.Location = new System.Drawing.Point(62, 82);
         this.groupBox4.Name = "groupBox4";
         this.groupBox4.Size = new System.Drawing.Size(223, 48);
         this.groupBox4.TabIndex = 11;
         this.groupBox4.TabStop = false;
         this.groupBox4.Text = "書き換え対象";
         // 
         // radiDspTrk
         // 
         this.radiDspTrk.AutoSize = true;
         this.radiDspTrk.Location = new System.Drawing.Point(99, 21);
         this.radiDspTrk.Name = "radiDspTrk";
         this.radiDspTrk.Size = new System.Drawing.Size(105, 16);
         this.radiDspTrk.TabIndex = 7;
         this.radiDspTrk.Text = "検索したもののみ";
         this.radiDspTrk.UseVisualStyleBackColor = true;
         // 
         // radiAllTrk
         // 
         this.radiAllTrk.AutoSize = true;
         this.radiAllTrk.Checked = true;
         this.radiAllTrk.Location = new System.Drawing.Point(16, 22);
         this.radiAllTrk.Name = "radiAllTrk";
         this.radiAllTrk.Size = new System.Drawing.Size(71, 16);
         this.radiAllTrk.TabIndex = 6;
         this.radiAllTrk.TabStop = true;
         this.radiAllTrk.Text = "全件対象";
         this.radiAllTrk.UseVisualStyleBackColor = true;
         // 
         // cmbBtTagSel
         // 
         this.cmbBtTagSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbBtTagSel.FormattingEnabled = true;
         this.cmbBtTagSel.Location = new System.Drawing.Point(22, 41);
         this.cmbBtTagSel.Name = "cmbBtTagSel";
         this.cmbBtTagSel.Size = new System.Drawing.Size(105, 20);
         this.cmbBtTagSel.TabIndex = 5;
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(27, 21);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(70, 12);
         this.label1.TabIndex = 3;
         this.label1.Text = "書換対象タグ";
         // 
         // txtReplace
         // 
         this.txtReplace.Location = new System.Drawing.Point(317, 41);
         this.txtReplace.Name = "txtReplace";
         this.txtReplace.Size = new System.Drawing.Size(178, 19);
         this.txtReplace.TabIndex = 1;
         this.Tip.SetToolTip(this.txtReplace, "空白は設定してある文字列を削除します");
         // 
         // txtSearch
         // 
         this.txtSearch.Location = new System.Drawing.Point(151, 41);
         this.txtSearch.Name = "txtSearch";
         this.txtSearch.Size = new System.Drawing.Size(136, 19);
         this.txtSearch.TabIndex = 0;
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.Location = new System.Drawing.Point(156, 26);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(77, 12);
         this.label6.TabIndex = 8;
         this.label6.Text = "書換対象文字";
         this.Tip.SetToolTip(this.label6, "空白も含みます");
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(350, 26);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(53, 12);
         this.label5.TabIndex = 7;
         this.label5.Text = "書換文字";
         // 
         // B_btnRepla
         // 
         this.B_btnRepla.Location = new System.Drawing.Point(522, 39);
         this.B_btnRepla.Name = "B_btnRepla";
         this.B_btnRepla.Size = new System.Drawing.Size(71, 23);
         this.B_btnRepla.TabIndex = 4;
         this.B_btnRepla.Text = "書き換え";
         this.B_btnRepla.UseVisualStyleBackColor = true;
         this.B_btnRepla.Click += new System.EventHandler(this.B_btnRepla_Click);
         // 
         // dsSongs
         // 
         this.dsSongs.DataSetName = "NewDataSet";
         this.dsSongs.Tables.AddRange(new System.Data.DataTable[] {
            this.songTable,
            this.mnaTable});
         // 
         // songTable
         // 
         this.songTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn8});
         this.songTable.TableName = "songTable";
         // 
         // dataColumn1
         // 
         this.dataColumn1.Caption = "Chk";
         this.dataColumn1.ColumnName = "Chk";
         this.dataColumn1.DataType = typeof(bool);
         // 
         // dataColumn2
         // 
         this.dataColumn2.Caption = "Name";
         this.dataColumn2.ColumnName = "Name";
         // 
         // dataColumn3
         // 
         this.dataColumn3.Caption = "Artist";
         this.dataColumn3.ColumnName = "Artist";
         // 
         // dataColumn4
         // 
         this.dataColumn4.Caption = "Album";
         this.dataColumn4.ColumnName = "Album";
         // 
         // dataColumn5
         // 
         this.dataColumn5.Caption = "Genre";
         this.dataColumn5.ColumnName = "Genre";
         // 
         // dataColumn6
         // 
         this.dataColumn6.Caption = "Path";
         this.dataColumn6.ColumnName = "Path";
         // 
         // dataColumn8
         // 
         this.dataColumn8.ColumnName = "Comment";
         // 
         // mnaTable
         // 
         this.mnaTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn7,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15});
         this.mnaTable.TableName = "mnaTable";
         // 
         // dataColumn7
         // 
         this.dataColumn7.ColumnName = "Chk";
         this.dataColumn7.DataType = typeof(bool);
         // 
         // dataColumn9
         // 
         this.dataColumn9.ColumnName = "Title";
         // 
         // dataColumn10
         // 
         this.dataColumn10.ColumnName = "Artist";
         // 
         // dataColumn11
         // 
         this.dataColumn11.ColumnName = "Album";
         // 
         // dataColumn12
         // 
         this.dataColumn12.ColumnName = "Genre";
         // 
         // dataColumn13
         // 
         this.dataColumn13.ColumnName = "Content";
         // 
         // dataColumn14
         // 
         this.dataColumn14.ColumnName = "Path";
         // 
         // dataColumn15
         // 
         this.dataColumn15.ColumnName = "Pos";
         this.dataColumn15.DataType = typeof(short);
         // 
         // bgwPlist
         // 
         this.bgwPlist.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwPlist_DoWork);
         this.bgwPlist.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwPlist_ProgressChanged);
         this.bgwPlist.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwPlist_RunWorkerCompleted);
         // 
         // bgwSerch
         // 
         this.bgwSerch.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwSerch_DoWork);
         this.bgwSerch.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwSerch_ProgressChanged);
         this.bgwSerch.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwSerch_RunWorkerCompleted);
         // 
         // statusStrip1
         // 
         this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusBar,
            this.statusLabel});
         this.statusStrip1.Location = new System.Drawing.Point(0, 492);
         this.statusStrip1.Name = "statusStrip1";
         this.statusStrip1.Size = new System.Drawing.Size(915, 23);
         this.statusStrip1.TabIndex = 1;
         this.statusStrip1.Text = "statusStrip1";
         // 
         // statusBar
         // 
         this.statusBar.Name = "statusBar";
         this.statusBar.Size = new System.Drawing.Size(200, 17);
         // 
         // statusLabel
         // 
         this.statusLabel.Name = "statusLabel";
         this.statusLabel.Size = new System.Drawing.Size(44, 18);
         this.statusLabel.Text = "待機中";
         // 
         // bgwBatch
         // 
         this.bgwBatch.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwBatch_DoWork);
         this.bgwBatch.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwBatch_ProgressChanged);
         this.bgwBatch.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwBatch_RunWorkerCompleted);
         // 
         // bgwBatRegx
         // 
         this.bgwBatRegx.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwBatRegx_DoWork);
         this.bgwBatRegx.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwBatRegx_ProgressChanged);
         this.bgwBatRegx.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwBatRegx_RunWorkerCompleted);
         // 
         // bgwMnaSerch
         // 
         this.bgwMnaSerch.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwMnaSerch_DoWork);
         this.bgwMnaSerch.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwMnaSerch_ProgressChanged);
         this.bgwMnaSerch.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwMnaSerch_RunWorkerCompleted);
         // 
         // printDoc
         // 
         this.printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
         // 
         // prnPrevDialog
         // 
         this.prnPrevDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
         this.prnPrevDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
         this.prnPrevDialog.ClientSize = new System.Drawing.Size(400, 300);
         this.prnPrevDialog.Enabled = true;
         this.prnPrevDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("prnPrevDialog.Icon")));
         this.prnPrevDialog.Name = "prnPrevDialog";
         this.prnPrevDialog.Visible = false;
         // 
         // mainForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(915, 515);
         this.Controls.Add(this.statusStrip1);
         this.Controls.Add(this.tabTask);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "mainForm";
         this.Text = "iTunseMore(Ver.1.0)06/01";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
         this.Load += new System.EventHandler(this.mainForm_Load);
         this.tabTask.ResumeLayout(false);
         this.tabPList.ResumeLayout(false);
         this.tabPList.PerformLayout();
         this.splitSerch.Panel1.ResumeLayout(false);
         this.splitSerch.Panel2.ResumeLayout(false);
         this.splitSerch.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.DGVSerch)).EndInit();
         this.cntxtMenuDGV.ResumeLayout(false);
         this.groupBox2.ResumeLayout(false);
         this.groupBox2.PerformLayout();
         this.tabMnia.ResumeLayout(false);
         this.tabMnia.PerformLayout();
         this.splitMania.Panel1.ResumeLayout(false);
         this.splitMania.Panel2.ResumeLayout(false);
         this.splitMania.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.dgvMna)).EndInit();
         this.cntxtMnaContent.ResumeLayout(false);
         this.groupBox5.ResumeLayout(false);
         this.groupBox5.PerformLayout();
         this.cntxManiDirMnger.ResumeLayout(false);
         this.tabBatch.ResumeLayout(false);
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.groupBox3.ResumeLayout(false);
         this.groupBox3.PerformLayout();
         this.groupBox4.ResumeLayout(false);
         this.groupBox4.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dsSongs)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.songTable)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mnaTable)).EndInit();
         this.statusStrip1.ResumeLayout(false);
         this.statusStrip1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

        }

        #endregion

      private System.Windows.Forms.TabControl tabTask;
      private System.Windows.Forms.TabPage tabPList;
      private System.Windows.Forms.TabPage tabBatch;
      private System.Windows.Forms.Button B_btnRepla;
      private System.Windows.Forms.ComboBox cmbBtTagSel;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.Button B_btnRegxReplac;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.TextBox txtRegxReplac;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.ComboBox cmbBtPatrnSel;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.TextBox txtRegxPatrn;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.TextBox txtReplace;
      private System.Windows.Forms.TextBox txtSearch;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.Button btnSerch;
      private System.Windows.Forms.TextBox txtPLSerch;
      private System.Windows.Forms.Label label7;
      private System.Data.DataSet dsSongs;
      private System.Data.DataTable songTable;
      private System.Data.DataColumn dataColumn1;
      private System.Data.DataColumn dataColumn2;
      private System.Data.DataColumn dataColumn3;
      private System.Data.DataColumn dataColumn4;
      private System.Data.DataColumn dataColumn5;
      private System.Windows.Forms.DataGridView DGVSerch;
      private System.Windows.Forms.ComboBox cmbSrchTag;
      private System.Windows.Forms.GroupBox groupBox2;
      private System.Windows.Forms.RadioButton radHalfMch;
      private System.Windows.Forms.RadioButton radFulMch;
      private System.Windows.Forms.Label label8;
      private System.Windows.Forms.ListBox lstPList;
      private System.Windows.Forms.Button btnAddTracks;
      private System.Windows.Forms.TextBox txtPList;
      private System.Windows.Forms.Label label10;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.Button btnAddNewPL;
      private System.Windows.Forms.TextBox txtNewPL;
      private System.Windows.Forms.Button btnDGVClear;
      private System.Data.DataColumn dataColumn6;
      private System.Windows.Forms.Button btnAddCancl;
      private System.ComponentModel.BackgroundWorker bgwPlist;
      private System.ComponentModel.BackgroundWorker bgwSerch;
      private System.Windows.Forms.Button btnSechCansl;
      private System.Windows.Forms.StatusStrip statusStrip1;
      private System.Windows.Forms.ToolStripStatusLabel statusLabel;
      private System.Windows.Forms.ToolStripProgressBar statusBar;
      private System.Windows.Forms.GroupBox groupBox3;
      private System.Windows.Forms.GroupBox groupBox4;
      private System.Windows.Forms.RadioButton radiDspTrk;
      private System.Windows.Forms.RadioButton radiAllTrk;
      private System.Windows.Forms.Button B_btnReplaCan;
      private System.Windows.Forms.Button B_btnRegxCan;
      private System.ComponentModel.BackgroundWorker bgwBatch;
      private System.Data.DataColumn dataColumn8;
      private System.ComponentModel.BackgroundWorker bgwBatRegx;
      private System.Windows.Forms.TabPage tabMnia;
      private System.Windows.Forms.DataGridView dgvMna;
      private System.Windows.Forms.Button btnMnaSrchCan;
      private System.Windows.Forms.Button btnMnaSerch;
      private System.Windows.Forms.GroupBox groupBox5;
      private System.Windows.Forms.RadioButton radComme;
      private System.Windows.Forms.RadioButton radLyric;
      private System.Windows.Forms.Label label11;
      private System.Windows.Forms.TextBox txtMnaSerch;
      private System.Windows.Forms.CheckBox chkRecurse;
      private System.Windows.Forms.TextBox txtDirPath;
      private System.Windows.Forms.ComboBox cmbDir;
        private System.Data.DataTable mnaTable;
      private System.ComponentModel.BackgroundWorker bgwMnaSerch;
      private System.Windows.Forms.Button btnLyricSrch;
      private System.Windows.Forms.RichTextBox rtbContent;
      private System.Windows.Forms.ToolTip Tip;
      private System.Windows.Forms.ContextMenuStrip cntxtMenuDGV;
      private System.Windows.Forms.ToolStripMenuItem ファイル転送ToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem エクスプローラで表示ToolStripMenuItem;
      private System.Windows.Forms.Label label12;
      private System.Windows.Forms.ContextMenuStrip cntxManiDirMnger;
      private System.Windows.Forms.ToolStripMenuItem 追加ToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem 削除ToolStripMenuItem;
      private System.Windows.Forms.Button btnNewDir;
      private System.Windows.Forms.Label lblNewDir;
      private System.Windows.Forms.TextBox txtNewDirName;
      private System.Windows.Forms.Button btnPrint;
      private System.Windows.Forms.RichTextBox rtbPrint;
      private System.Windows.Forms.SplitContainer splitMania;
      private System.Windows.Forms.SplitContainer splitSerch;
      private System.Windows.Forms.ToolStripMenuItem 一覧印刷ToolStripMenuItem;
      private System.Drawing.Printing.PrintDocument printDoc;
      private System.Windows.Forms.PrintPreviewDialog prnPrevDialog;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Windows.Forms.Label label13;
      private System.Windows.Forms.ContextMenuStrip cntxtMnaContent;
      private System.Windows.Forms.ToolStripMenuItem 印刷WordPadToolStripMenuItem;
    }
}
