/*
 * Main window of a tool that works on the iTunes library through iTunesLib. It searches library
 * tracks by tag into a grid and adds the shown tracks to user playlists. It rewrites tags in bulk,
 * either by exact text or by regex on Genre, scans folders of MP3 files for lyric or comment text,
 * and prints either grid as a list. Each long job runs on a BackgroundWorker: its click handler
 * fills a form-level parameter struct (searchPara, batchPara or mnaPara) and starts the worker,
 * DoWork reads that struct, ProgressChanged steps the status bar by one, and RunWorkerCompleted
 * restores the buttons on the UI thread. searchPara.serchTracks is shared: a tag search or a
 * playlist click fills it, and the grid display and playlist adding read it. Settings come from
 * InitData.xml in Load and are written back in FormClosing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using iTunMoreLib;
using System.IO;
using iTunesLib;
using MP3TagLib;
using System.Text.RegularExpressions;
using System.Drawing.Printing;

namespace iTunMore
{
   public partial class mainForm : Form
   {
      #region In_Var
      /// <summary>
      /// Chooses between the preview dialog and printing directly. Nothing in this file sets it to
      /// true, so list printing goes to printDoc.Print().
      /// </summary>
      bool preView = false;
      /// <summary>
      /// Used as the status bar maximum for whichever job starts last; completion handlers set the
      /// bar to it so a finished job shows a full bar.
      /// </summary>
      int allTracksCount = 0;
      /// <summary>
      /// Parameters for the lyric/comment scan of MP3 files. The scan can be started from a folder
      /// or from the rows of the list grid.
      /// </summary>
      private struct bgwMnapara
      {
         public string serchStr;
         public TagID serchTag;
         /// <summary>
         /// Full paths of the files to scan; its length is the progress bar maximum, because the
         /// worker reports once per file.
         /// </summary>
         public string[] targetFiles;
      }

      /// <summary>
      /// Shared by the plain tag rewrite and the regex genre rewrite; the regex path reuses
      /// serchStr and replacStr as its pattern and its replacement.
      /// </summary>
      private struct bgwBachPara
      {
         public string serchStr;
         public string replacStr;
         public TagID replacTag;
         public SrchOption srchConditon;
         /// <summary>
         /// Null in all-track mode. In selected mode it holds the grid's paths, and the async
         /// worker removes each path once its track is handled.
         /// </summary>
         public List<string> srchPath;

         /// <summary>
         /// Sentinel returned by SetReplaceStr meaning "leave the tag alone"; it is compared by
         /// value, never written to a track.
         /// </summary>
         public string noChange;
      }

      private struct bgwSeachPara
      {
         public string serchStr;
         public TagID serchTag;
         /// <summary>
         /// Part or Full, passed to Util.IsMatchStr for every track.
         /// </summary>
         public Containt partFull;
         /// <summary>
         /// Tracks behind the list grid. The search worker, a playlist click and the clear button
         /// all rebuild it, and bgwPlist adds its tracks to a playlist.
         /// </summary>
         public List<iTunesLib.IITTrack> serchTracks;
      }

      /// <summary>
      /// Filled by the scan start handlers and read by the worker and by dgvMna_Click, so a row
      /// click uses the tag and text of the most recent scan.
      /// </summary>
      bgwMnapara mnaPara;

      bgwBachPara batchPara;
      bgwSeachPara searchPara;
      /// <summary>
      /// Paths of the rows in the list grid. bgwPlist adds a file track only if its location is in
      /// this list.
      /// </summary>
      List<string> dgvDspPath = new List<string>();
      /// <summary>
      /// Rows matched on the worker thread; they go into mnaTable only in RunWorkerCompleted, on
      /// the UI thread that owns the bound grid.
      /// </summary>
      List<DataRow> mnaTblList = new List<DataRow>();

      /// <summary>
      /// Name of the target playlist, set by btnAddTracks_Click before bgwPlist starts.
      /// </summary>
      string paraPList = "";

      string IniFile = "InitData.xml";

      /// <summary>
      /// Created in mainForm_Load and used for every library access and for the regex pattern list.
      /// </summary>
      iTunMoreLib.iTunMorLib moreLib;
      DispStrToCombo dispCombo;
      /// <summary>
      /// Cached user playlists; tracks are added by finding a playlist here by exact name.
      /// </summary>
      List<IITUserPlaylist> userSpPList;

      /// <summary>
      /// Created on the first page of each print job and reused by later pages, carrying the row
      /// counter and vertical position between them.
      /// </summary>
      PrintCommon prInComon;
      /// <summary>
      /// Settings loaded at start. Its mnaSerchPath dictionary maps a folder path to its display
      /// name; the folder menu handlers edit it and FormClosing saves it.
      /// </summary>
      InitData iniData;

      /// <summary>
      /// Copy target folder; updated after each file copy and saved on close.
      /// </summary>
      string distCopyDir = "";

      //印刷するヘッダー
      public PrntHead prtHead;

      #endregion

      #region LIF functions
      public mainForm()
      {
         InitializeComponent();
      }

      /// <summary>
      /// The order matters: moreLib must exist and its regex patterns must be loaded before
      /// mainFormSetUp fills the pattern combo from moreLib.RegxData.
      /// </summary>
      private void mainForm_Load(object sender, EventArgs e)
      {
         moreLib = new iTunMoreLib.iTunMorLib();
         moreLib.LoadRegxPatrn("正規化.txt");
         mainFormSetUp();
      }

      private void mainFormSetUp()
      {
         FileUtil flUtil = new FileUtil();
         // All later layout values (splitters, form size, grid columns, folders) come from this
         // object.
         iniData = flUtil.LoadIniFile(IniFile);

         IITPlaylist playLst = moreLib.Itunes.LibraryPlaylist;
         IITTrackCollection playTracks = playLst.Tracks;
         // Library track count, used later as a progress maximum.
         allTracksCount = playTracks.Count;

         //出力パスCopyするディレクトリ
         distCopyDir = iniData.distCopyFolder;

         //ファイル・サブコンボボックスにパターンを設定
         dispCombo = new DispStrToCombo();
         dispCombo.SetCombo(cmbBtTagSel);
         dispCombo.SetCombo(cmbSrchTag);
         // The regex pattern combo lists the patterns from moreLib.RegxData; choosing one copies
         // its pattern and replacement into the text boxes.
         dispCombo.SetRegxCombo(cmbBtPatrnSel, moreLib.RegxData);

         //検索用リストボックスに中身を設定する
         userSpPList = moreLib.UserPList;
         // The list box shows the user playlists; later handlers look up a playlist by the name
         // shown there.
         dispCombo.SetLstBxPL(lstPList, userSpPList);

         // Splitter positions are restored from the saved settings.
         splitMania.SplitterDistance = iniData.splitMnaDist;
         splitSerch.SplitterDistance = iniData.splitSrchDist;

         // Binding generates the grid columns from the table columns (Chk, Name, Artist and so
         // on), so they exist before the column setup below.
         DGVSerch.DataSource = songTable;
         dgvMna.DataSource = mnaTable;
         //表示するDataGridを切り替えて表示カラム設定
         DispDGV dsPGV = new DispDGV(DGVSerch, dgvMna);
         dsPGV.Initial(iniData);

         this.Height = iniData.formHight;
         this.Width = iniData.formWidth;
         // The folder combo gets the display names of the stored folders;
         // cmbDir_SelectedValueChanged maps a name back to its path.
         dispCombo.SetMnaCombo(cmbDir, iniData.mnaSerchPath);

         dgvMna.DataSource = mnaTable;
      }

      /// <summary>
      /// The local iniData shadows the field. It is built fresh from the grids' current columns,
      /// then takes size, splitters, copy folder and folder list before being saved.
      /// </summary>
      private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
      {
         //ユーザーが設定したフォームのサイズを設定
         InitData iniData;
         DispDGV dgv = new DispDGV(DGVSerch, dgvMna);
         iniData = dgv.GetCurntDGV();
         iniData.formHight = this.Height;
         iniData.formWidth = this.Width;
         iniData.splitMnaDist = splitMania.SplitterDistance;
         iniData.splitSrchDist = splitSerch.SplitterDistance;

         //出力パスCopyするディレクトリ
         iniData.distCopyFolder = distCopyDir;
         // This clears the dictionary of the new local object. The next line then points it at the
         // field's dictionary, so the stored folders are saved unchanged.
         iniData.mnaSerchPath.Clear();
         //コンボボックスに格納したデータをセットする
         iniData.mnaSerchPath = this.iniData.mnaSerchPath;

         FileUtil fUti = new FileUtil();
         // Writes to the same file name that mainFormSetUp reads.
         fUti.SaveIniFile(iniData, IniFile);
      }

      #endregion

      #region Search Busi
      /// <summary>
      /// Stages searchPara and starts bgwSerch; the worker fills searchPara.serchTracks, and the
      /// completion handler shows it in the grid.
      /// </summary>
      private void btnSerch_Click(object sender, EventArgs e)
      {
         // A second click while the search runs is ignored.
         if (bgwSerch.IsBusy) return;

         // Removes the previous results from the list grid before a new search.
         dsSongs.Tables[0].Rows.Clear();
         if (searchPara.serchTracks == null)
         {
            searchPara.serchTracks = new List<IITTrack>();
         }
         else
         {
            searchPara.serchTracks.Clear();
         }

         string searchTxt = txtPLSerch.Text.Trim();
         // Partial match refuses an empty search text; only full match accepts it.
         if (searchTxt == "" && radHalfMch.Checked)
         {

            MessageBox.Show("検索文字がありません。空白の検索には「完全一致」を選びます");
            return;
         }

         TagID searchTag = dispCombo.StrToTag(cmbSrchTag.Text);
         // Partial match passes the lower-cased text to the worker; full match keeps the case as
         // typed.
         if (radFulMch.Checked == false)
            searchTxt = searchTxt.ToLower();

         IITPlaylist playLst = moreLib.Itunes.LibraryPlaylist;
         IITTrackCollection playTracks = playLst.Tracks;

         // The worker reports once per track it checks, but tracks whose file is missing are
         // skipped without a report. So the bar can stop short, and the completion handler sets it
         // to this count.
         allTracksCount = playTracks.Count;   //総曲数
         btnSerch.Enabled = false;
         btnSechCansl.Enabled = true;
         statusLabel.Text = "検索中";
         statusBar.Minimum = 0;
         statusBar.Maximum = allTracksCount;
         statusBar.Value = 0;

         if (searchPara.serchTracks == null)
         {
            searchPara.serchTracks = new List<IITTrack>();
         }
         else
         {
            searchPara.serchTracks.Clear();
         }

         searchPara.serchStr = searchTxt;
         searchPara.serchTag = searchTag;

         if (radFulMch.Checked == false)
            searchPara.partFull = Containt.Part;
         else
            searchPara.partFull = Containt.Full;

         // Both flags must be set before RunWorkerAsync, or CancelAsync and ReportProgress would
         // throw.
         bgwSerch.WorkerSupportsCancellation = true;
         bgwSerch.WorkerReportsProgress = true;
         bgwSerch.RunWorkerAsync();
      }

      /// <summary>
      /// One cancel button serves both the tag search and the lyric scan started from this tab; it
      /// cancels whichever worker is running.
      /// </summary>
      private void btnSechCansl_Click(object sender, EventArgs e)
      {
         if (bgwMnaSerch.IsBusy)
         {
            btnSechCansl.Enabled = false;

            bgwMnaSerch.CancelAsync();
         }

         if (bgwSerch.IsBusy)
         {
            btnSechCansl.Enabled = false;

            bgwSerch.CancelAsync();
         }

         return;
      }

      /// <summary>
      /// Adds the tracks shown in the list grid to the playlist named in txtPList, on bgwPlist,
      /// with cancel.
      /// </summary>
      private void btnAddTracks_Click(object sender, EventArgs e)
      {
         if (bgwPlist.IsBusy) return;

         // txtPList is read-only and is filled only by a Ctrl+drag from the playlist list or by
         // the grid's context menu.
         string playLstName = txtPList.Text.Trim();

         if (playLstName == "")
         {

            MessageBox.Show("曲を追加するプレイリストを選んでください");
            return;
         }

         //検索表示されているものを取得する　DGVSerch
         DispDGV dsPGV = new DispDGV(DGVSerch, dgvMna);
         // Paths of the shown rows; bgwPlist uses them to filter searchPara.serchTracks.
         dgvDspPath = dsPGV.GetDgvTrackPath();

         // Bar maximum: the worker reports once per track it adds.
         int playTracksCount = dgvDspPath.Count;   //総曲数

         if (playTracksCount == 0)
         {
            MessageBox.Show("追加する曲がありません");
            return;
         }

         btnAddTracks.Enabled = false;
         btnAddCancl.Enabled = true;

         statusBar.Minimum = 0;
         statusBar.Maximum = playTracksCount;
         statusBar.Value = 0;

         statusLabel.Text = "追加中";
         paraPList = playLstName;
         bgwPlist.WorkerReportsProgress = true;
         bgwPlist.WorkerSupportsCancellation = true;
         bgwPlist.RunWorkerAsync();
      }

      /// <summary>
      /// The button is disabled at once; bgwPlist stops at its next cancel check, and its
      /// completion handler enables it again.
      /// </summary>
      private void btnAddCancl_Click(object sender, EventArgs e)
      {
         btnAddCancl.Enabled = false;
         bgwPlist.CancelAsync();
      }
      /// <summary>
      /// タグの一括書き換え
      /// 全件対象は非同期で実行し、キャンセルが出来る
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void B_btnRepla_Click(object sender, EventArgs e)
      {
         // Stages batchPara and runs the rewrite. All-track mode runs async and can be cancelled;
         // selected mode runs on the UI thread.
         if (bgwBatch.IsBusy) return;

         statusLabel.Text = "●書き換え準備中：しばらくお待ちください●";


         batchPara.srchPath = new List<string>();
         // The sentinel is set before anything else reads batchPara, since SetReplaceStr returns
         // it.
         batchPara.noChange = "◎○無意味センチネル(交番)○◎";

         if (radiAllTrk.Checked)
         {
            batchPara.srchConditon = SrchOption.AllTrack;
         }
         else
         {
            batchPara.srchConditon = SrchOption.SelectTrack;
         }

         // The chosen display text is mapped to a TagID, which picks the switch branch in the
         // rewrite loop.
         string bchTgSel = (string)cmbBtTagSel.SelectedItem;
         batchPara.replacTag = dispCombo.StrToTag(bchTgSel);

         string serchStr = txtSearch.Text.Trim();
         string replaceStr = txtReplace.Text.Trim();
         // With both texts empty SetReplaceStr would change nothing, so the job is refused here.
         if (serchStr == "" && replaceStr == "")
         {
            MessageBox.Show("検索文字、書き換え文字が共に設定されていません");
            return;
         }

         batchPara.serchStr = txtSearch.Text.Trim();
         batchPara.replacStr = txtReplace.Text.Trim();

         DispDGV dsPGV = new DispDGV(DGVSerch, dgvMna);
         // All-track mode walks the whole library, so the library size is the bar maximum and no
         // path list is needed.
         if (batchPara.srchConditon == SrchOption.AllTrack)
         {
            IITPlaylist playLst = moreLib.Itunes.LibraryPlaylist;
            IITTrackCollection playTracks = playLst.Tracks;
            allTracksCount = playTracks.Count;
            batchPara.srchPath = null;
         }
         else
         {
            dgvDspPath = dsPGV.GetDgvTrackPath();
            // The check is on the grid's row count. The rewrite then works only on tracks whose
            // location is in the path list.
            if (DGVSerch.Rows.Count <= 0)
            {
               MessageBox.Show("曲が検索されていないかチェックされていません");
               return;
            }

            batchPara.srchPath = dsPGV.GetDgvTrackPath();
            allTracksCount = batchPara.srchPath.Count;
         }

         // Selected mode calls the loop directly on the UI thread, so the window does not respond
         // until it ends and cancel is not available, as the status text says.
         if (batchPara.srchConditon == SrchOption.SelectTrack)
         {
            statusLabel.Text = "書き換え中(キャンセルできません)";
            statusBar.Minimum = 0;
            statusBar.Maximum = allTracksCount;
            statusBar.Value = 0;
            bgwBatchDowokSelTrak();
         }
         else
         {
            B_btnRepla.Enabled = false;
            B_btnReplaCan.Enabled = true;

            statusLabel.Text = "書き換え中";
            statusBar.Minimum = 0;
            statusBar.Maximum = allTracksCount;
            statusBar.Value = 0;
            bgwBatch.WorkerReportsProgress = true;
            bgwBatch.WorkerSupportsCancellation = true;
            bgwBatch.RunWorkerAsync();

         }
      }


      /// <summary>
      /// The rewrite button is enabled again before the worker has stopped; the IsBusy check in
      /// B_btnRepla_Click ignores clicks until it ends.
      /// </summary>
      private void B_btnReplaCan_Click(object sender, EventArgs e)
      {
         B_btnRepla.Enabled = true;
         B_btnReplaCan.Enabled = false;
         bgwBatch.CancelAsync();
      }
      /// <summary>
      /// 正規表現
      /// 非同期で実行し、キャンセルが出来る
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void B_btnRegxReplac_Click(object sender, EventArgs e)
      {
         // The pattern comes from the read-only box filled by the pattern combo; the replacement
         // box can be edited.
         if (bgwBatRegx.IsBusy) return;

         string serchStr = txtRegxPatrn.Text;
         string replaceStr = txtRegxReplac.Text;
         if (serchStr == "" || replaceStr == "")
         {
            MessageBox.Show("書換えパターン・文字がありません");
            return;
         }

         // The regex job stores its pattern and replacement in batchPara, the struct the plain
         // rewrite also uses.
         batchPara.serchStr = serchStr;
         batchPara.replacStr = replaceStr;

         B_btnRegxReplac.Enabled = false;
         B_btnRegxCan.Enabled = true;
         statusLabel.Text = "書き換え中";
         statusBar.Minimum = 0;
         // The regex worker reports once per library track, so the bar maximum is the library's
         // track count.
         allTracksCount = moreLib.Itunes.LibraryPlaylist.Tracks.Count;
         statusBar.Maximum = allTracksCount;
         statusBar.Value = 0;
         bgwBatRegx.WorkerReportsProgress = true;
         bgwBatRegx.WorkerSupportsCancellation = true;
         bgwBatRegx.RunWorkerAsync();
      }

      private void B_btnRegxCan_Click(object sender, EventArgs e)
      {
         B_btnRegxCan.Enabled = false;
         bgwBatRegx.CancelAsync();
      }

      /// <summary>
      /// Copies the pattern and replacement of the first pattern whose name equals the combo text.
      /// </summary>
      private void cmbBtPatrnSel_SelectedIndexChanged(object sender, EventArgs e)
      {
         string patrnSel = cmbBtPatrnSel.Text;

         foreach (RegxPatrn pt in moreLib.RegxData)
         {
            if (pt.Name == patrnSel)
            {
               txtRegxPatrn.Text = pt.Patern;
               txtRegxReplac.Text = pt.ReplStr;
               break;
            }
         }
      }
      #endregion

      #region DragDrop
      #region List
      private void txtPList_DragEnter(object sender, DragEventArgs e)
      {
         // ドラッグアンドドロップされたデータは、文字列データであるか？
         if (e.Data.GetDataPresent(typeof(string)))
         {
            // ドラッグアンドドロップを実行する
            e.Effect = DragDropEffects.Move;
         }
         else
         {
            // ドラッグアンドドロップを実行しない
            e.Effect = DragDropEffects.None;
         }
      }

      /// <summary>
      /// The string comes from the drag that lstPList_MouseDown starts on Ctrl+left click, so it is
      /// a playlist name.
      /// </summary>
      private void txtPList_DragDrop(object sender, DragEventArgs e)
      {
         if (e.Data.GetDataPresent(typeof(string)))
         {
            string playLstName = (string)e.Data.GetData(typeof(string));
            txtPList.Text = playLstName;
         }
      }
      #endregion

      #region Mania
      /// <summary>
      /// Only file-system drops are accepted; the drop handler then keeps only a folder.
      /// </summary>
      private void txtDirPath_DragEnter(object sender, DragEventArgs e)
      {
         if (e.Data.GetDataPresent(DataFormats.FileDrop))
         {
            e.Effect = DragDropEffects.Copy;
         }
         else
         {
            e.Effect = DragDropEffects.None;
         }
      }

      /// <summary>
      /// Takes the first dropped item that is an existing directory; dropped files are ignored.
      /// </summary>
      private void txtDirPath_DragDrop(object sender, DragEventArgs e)
      {
         string[] folerName = (string[])e.Data.GetData(DataFormats.FileDrop, false);


         string dirName = "";
         for (int i = 0; i < folerName.Length; i++)
         {
            if (System.IO.Directory.Exists(folerName[i]))
            {
               dirName = folerName[i];
               break;
            }
         }

         // With no folder dropped, the folder combo goes back to its first entry. When this
         // changes the selection, cmbDir_SelectedValueChanged refills txtDirPath.
         if (dirName == "")
         {
            MessageBox.Show("フォルダ(ディレクトリ)でなくてはなりません");
            cmbDir.SelectedIndex = 0;
         }
         else
            txtDirPath.Text = dirName;
      }


      #endregion

      #endregion



      #region Playlist Busyness
      /// <summary>
      /// Creates a user playlist if no playlist has the same name, then refreshes the cached list
      /// and the list box.
      /// </summary>
      private void btnAddNewPL_Click(object sender, EventArgs e)
      {
         string newLstName = txtNewPL.Text.Trim();

         if (newLstName == "")
         {
            MessageBox.Show("プレイリスト名を入力してください");
            return;
         }

         if (moreLib.ThereisSamePList(newLstName))
         {
            MessageBox.Show("すでに同名のものがあります");
         }
         else
         {
            // The returned list replaces both the form's cache and the library wrapper's list, so
            // later lookups by name see the new playlist.
            userSpPList = moreLib.CreatePList(newLstName);
            moreLib.UserPList = userSpPList;
            //数を増やしたので、同じく再設定を
            dispCombo.SetLstBxPL(lstPList, userSpPList);

            //もともと入っていたものを空白に
            txtNewPL.Text = "";
         }
      }

      private void lstPList_SelectedIndexChanged(object sender, EventArgs e)
      {

      }

      /// <summary>
      /// Builds a list of checked IDs, but the tracks added are the ones in
      /// searchPara.serchTracks.
      /// </summary>
      private void AddTrackToPlaylist(string playLst, DataSet dsSongs)
      {
         // Rows whose Chk cell is true give their ID cell, read as a string and parsed as int.
         List<int> chkIds = new List<int>();
         DataTable sngTable = dsSongs.Tables["songTable"];
         for (int i = 0; i < sngTable.Rows.Count; i++)
         {
            bool chk = (bool)sngTable.Rows[i]["Chk"];
            if (chk)
            {
               int id = int.Parse((string)sngTable.Rows[i]["ID"]);
               chkIds.Add(id);
            }
         }

         // Find returns the first cached playlist whose name equals the argument, or null if none
         // does.
         IITUserPlaylist userPlist = userSpPList.Find((s) => s.Name == playLst);
         foreach (IITTrack trk in searchPara.serchTracks)
         {
            object trkObj = trk;
            userPlist.AddTrack(ref trkObj);
         }
      }

      #endregion

      #region Work Area BackGround

      #region Mania
      /// <summary>
      /// Same scan as bgwMnaSerch_DoWork but on the calling thread, without progress or cancel,
      /// adding rows straight to mnaTable; ComeLyrcSerch uses it when its dbg argument is true.
      /// </summary>
      private void bgwMnaSerchDoWorkTEST()
      {
         mnaTblList.Clear();
         for (int pos = 0; pos < mnaPara.targetFiles.Length; pos++)
         {
            string fName = mnaPara.targetFiles[pos];
            // A new MnaSerch over dsSongs is made for each file.
            MnaSerch mnaSrch = new MnaSerch(dsSongs);

            //一致していなかったらnullにするので存在するとはかぎらない
            DataRow mRow = mnaSrch.GetDataRow(fName, mnaPara.serchTag, mnaPara.serchStr);
            if (mRow != null)
               mnaTblList.Add(mRow);
         }
         foreach (DataRow row in mnaTblList)
         {
            mnaTable.Rows.Add(row);
         }
      }
      /// <summary>
      /// Runs on the worker thread, so rows are only collected here; mnaTable, which the grid is
      /// bound to, is filled in RunWorkerCompleted.
      /// </summary>
      private void bgwMnaSerch_DoWork(object sender, DoWorkEventArgs e)
      {
         mnaTblList.Clear();
         BackgroundWorker worker = (BackgroundWorker)sender;
         for (int pos = 0; pos < mnaPara.targetFiles.Length; pos++)
         {

            // Cancel is checked before each file, so at most one more file is read after
            // CancelAsync.
            if (worker.CancellationPending)
            {
               e.Cancel = true;
               return;
            }
            string fName = mnaPara.targetFiles[pos];
            MnaSerch mnaSrch = new MnaSerch(dsSongs);

            //一致していなかったらnullにするので存在するとはかぎらない
            // GetDataRow returns null when the file does not match, so only matches are kept.
            DataRow mRow = mnaSrch.GetDataRow(fName, mnaPara.serchTag, mnaPara.serchStr);
            if(mRow!=null)
            mnaTblList.Add(mRow);
         
            // The value passed is ignored; the handler steps the bar by one per file, so it
            // reaches targetFiles.Length.
            worker.ReportProgress(pos);
         }

      }

      private void bgwMnaSerch_ProgressChanged(object sender, ProgressChangedEventArgs e)
      {
         statusBar.Value = statusBar.Value + 1;
      }

      /// <summary>
      /// Buttons are restored in every outcome; only a normal finish adds the collected rows to the
      /// grid.
      /// </summary>
      private void bgwMnaSerch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
         if (e.Error != null)
         {
            statusLabel.Text = "エラー:" + e.Error.Message;
            btnMnaSerch.Enabled = true;
            btnMnaSrchCan.Enabled = false;
         }
         else if (e.Cancelled)
         {
            statusLabel.Text = "キャンセルされました。";
            btnMnaSerch.Enabled = true;
            btnMnaSrchCan.Enabled = false;
         }
         else
         {
            int foundCount = mnaTblList.Count;

            btnMnaSerch.Enabled = true;
            btnMnaSrchCan.Enabled = false;
            statusLabel.Text = foundCount.ToString() + "件ありましました。";

            foreach (DataRow row in mnaTblList)
            {
               mnaTable.Rows.Add(row);
            }
         }
      }
      #endregion

      #region Batch
      /// <summary>
      /// Walks the whole library on the worker thread and writes the chosen tag on every audio
      /// track whose old value SetReplaceStr accepts.
      /// </summary>
      private void bgwBatch_DoWork(object sender, DoWorkEventArgs e)
      {
         BackgroundWorker worker = (BackgroundWorker)sender;
         IITPlaylist playLst = moreLib.Itunes.LibraryPlaylist;
         IITTrackCollection playTracks = playLst.Tracks;
         int replaCount = 0;

         // Track collections from iTunesLib are indexed from 1 up to Count.
         for (int trkIdx = 1; trkIdx <= playTracks.Count; trkIdx++)
         {
            IITTrack trk = playTracks[trkIdx];

            string trkLocation = "";
            //曲が存在するか
            if (trk.Kind == ITTrackKind.ITTrackKindFile)
            {
               // File tracks are kept only if their file exists; a null Location or a missing file
               // skips the track. Other kinds go on with an empty location.
               IITFileOrCDTrack fileTrk = (IITFileOrCDTrack)trk;
               //OggやWMAも
               if (fileTrk.Location != null)
               {
                  FileInfo fInfo = new FileInfo(fileTrk.Location);
                  if (fInfo.Exists)
                     trkLocation = fileTrk.Location;
                  else
                     continue;
               }
               else
                  continue;
            }

            // Tracks whose kind text does not contain the audio kind text are skipped, as in the
            // search.
            if (! trk.KindAsString.Contains("オーディオ"))
            {
               continue;
            }

            // In selected mode only tracks whose location is in the grid's path list are
            // rewritten.
            if (batchPara.srchConditon == SrchOption.SelectTrack)
            {
               if (!batchPara.srchPath.Contains(trkLocation))
               {
                  continue;
               }
            }
            //進捗状況表示
            if (worker.CancellationPending)
            {
               e.Cancel = true;
               return;
            }

            string setReplaStr = "";
            // Each branch reads one tag, asks SetReplaceStr for the new value and writes only when
            // it differs from the sentinel. Other TagID values write nothing.
            switch (batchPara.replacTag)
            {
               case TagID.Album:
                  setReplaStr = SetReplaceStr(trk.Album);
                  if (setReplaStr != batchPara.noChange)
                  {
                     trk.Album = setReplaStr;
                     replaCount++;
                  }
                  break;

               case TagID.Artist:
                  setReplaStr = SetReplaceStr(trk.Artist);
                  if (setReplaStr != batchPara.noChange)
                  {
                     trk.Artist = setReplaStr;
                     replaCount++;
                  }
                  break;

               case TagID.Genre:
                  setReplaStr = SetReplaceStr(trk.Genre);
                  if (setReplaStr != batchPara.noChange)//全文置き換え
                  {
                     trk.Genre = setReplaStr;
                     replaCount++;
                  }
                  break;
               case TagID.Name:
                  setReplaStr = SetReplaceStr(trk.Name);
                  if (setReplaStr != batchPara.noChange)
                  {
                     trk.Name = setReplaStr;
                     replaCount++;
                  }
                  break;
      
               case TagID.Comment:
                  setReplaStr = SetReplaceStr(trk.Comment);
                  if (setReplaStr != batchPara.noChange)
                  {
                     trk.Comment = setReplaStr;
                     replaCount++;
                  }
                  break;
            }

            // Each handled path is removed. With srchPath [a, b], after the track at a it is [b],
            // so a later track with location a is skipped.
            if (batchPara.srchConditon == SrchOption.SelectTrack)
            {
               batchPara.srchPath.Remove(trkLocation);
            }

            // The running rewrite count travels in the percentage slot; the handler shows it as a
            // count and steps the bar by one.
            worker.ReportProgress(replaCount);
         }
         e.Result = replaCount;
      }

      /// <summary>
      /// Decides what a bulk rewrite writes into a single tag. It returns batchPara.noChange, a
      /// sentinel meaning "leave this tag alone", or the new value. Callers compare the result with
      /// the sentinel by value, so a replacement string equal to the sentinel text is never
      /// written. A null tag counts as empty. The rules are: search and replace both empty means no
      /// change; an empty search on an empty tag fills the tag with the replacement; otherwise only
      /// a tag equal to the whole search text is replaced.
      /// </summary>
      private string SetReplaceStr(string trgetStr)
      {
         // A null tag counts as empty.
         if (trgetStr == null) trgetStr = "";

         // Examples: search "Rock", replace "Pop": tag "Rock" becomes "Pop" and "Hard Rock" is
         // left alone. Search "", replace "Pop": only an empty tag becomes "Pop".
         if (batchPara.replacStr == "" && batchPara.serchStr == "")
            return batchPara.noChange;
         else if (batchPara.serchStr == "" && trgetStr == "")
            return batchPara.replacStr;

         // Whole-text, case-sensitive equality on the untrimmed tag. With replace "" a tag equal
         // to the search text is cleared; a tag "Rock " with a trailing space does not match
         // "Rock".
         if (trgetStr == batchPara.serchStr)
            return batchPara.replacStr;
         else
            return batchPara.noChange;
      }

      /// <summary>
      /// One step per reported track; the label shows the count carried in ProgressPercentage.
      /// </summary>
      private void bgwBatch_ProgressChanged(object sender, ProgressChangedEventArgs e)
      {
         statusBar.Value = statusBar.Value + 1;
         statusLabel.Text = e.ProgressPercentage.ToString() + "件書換えました";
      }

      private void bgwBatch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
         if (e.Error != null)
         {
            statusLabel.Text = "エラー:" + e.Error.Message;
         }
         else if (e.Cancelled)
         {
            statusLabel.Text = "キャンセルされました。";
            // After cancel the bar is reset, though the tags already written stay changed.
            statusBar.Value = 0;
         }
         else
         {
            //終了しても100%には見えないので.
            statusBar.Value = allTracksCount;

            int re = (int)e.Result;
            statusLabel.Text = re.ToString() + "件書換えました";
         }
         B_btnRepla.Enabled = true;
         B_btnReplaCan.Enabled = false;
      }

      /// <summary>
      /// Runs the selected-track rewrite on the UI thread and moves the status bar itself; the bar
      /// maximum is the number of grid paths.
      /// </summary>
      private void bgwBatchDowokSelTrak()
      {
         //Async化しない
         IITPlaylist playLst = moreLib.Itunes.LibraryPlaylist;
         IITTrackCollection playTracks = playLst.Tracks;
         int replaCount = 0;

         for (int trkIdx = 1; trkIdx <= playTracks.Count; trkIdx++)
         {
            IITTrack trk = playTracks[trkIdx];

            string trkLocation = "";
            //曲が存在するか
            if (trk.Kind == ITTrackKind.ITTrackKindFile)
            {
               IITFileOrCDTrack fileTrk = (IITFileOrCDTrack)trk;
               // Unlike the async loop, a file track with a null Location is not skipped here; it
               // keeps an empty location and passes the path check only if the list holds an empty
               // string.
               if (fileTrk.Location != null)
               {
                  FileInfo fInfo = new FileInfo(fileTrk.Location);
                  if (fInfo.Exists)
                     trkLocation = fileTrk.Location;
                  else
                     continue;
               }
            }

            if (!trk.KindAsString.Contains("オーディオ"))
            {
               continue;
            }

            // The path list is only read here, not shortened as in bgwBatch_DoWork.
            if (batchPara.srchConditon == SrchOption.SelectTrack)
            {
               if (!batchPara.srchPath.Contains(trkLocation))
               {
                  continue;
               }
            }

            string setReplaStr = "";
            switch (batchPara.replacTag)
            {
               case TagID.Album:
                  setReplaStr = SetReplaceStr(trk.Album);
                  if (setReplaStr != batchPara.noChange)
                  {
                     trk.Album = setReplaStr;
                     replaCount++;
                  }
                  break;

               case TagID.Artist:
                  setReplaStr = SetReplaceStr(trk.Artist);
                  if (setReplaStr != batchPara.noChange)
                  {
                     trk.Artist = setReplaStr;
                     replaCount++;
                  }
                  break;

               case TagID.Genre:
                  setReplaStr = SetReplaceStr(trk.Genre);
                  if (setReplaStr != batchPara.noChange)//全文置き換え
                  {
                     trk.Genre = setReplaStr;
                     replaCount++;
                  }
                  break;
               case TagID.Name:
                  setReplaStr = SetReplaceStr(trk.Name);
                  if (setReplaStr != batchPara.noChange)
                  {
                     trk.Name = setReplaStr;
                     replaCount++;
                  }
                  break;
               case TagID.Comment:
                  setReplaStr = SetReplaceStr(trk.Comment);
                  if (setReplaStr != batchPara.noChange)
                  {
                     trk.Comment = setReplaStr;
                     replaCount++;
                  }
                  break;
            }
            // One step per track that passed the filters, which matches the maximum when each grid
            // path belongs to one track.
            statusBar.Value = statusBar.Value + 1;
         }
         statusLabel.Text = replaCount.ToString() + "件書換えました";
      }

      /// <summary>
      /// Regex genre rewrite: every library track whose genre matches the pattern gets the whole
      /// replacement text as its genre.
      /// </summary>
      private void bgwBatRegx_DoWork(object sender, DoWorkEventArgs e)
      {
         BackgroundWorker worker = (BackgroundWorker)sender;

         string serchStr = batchPara.serchStr;
         string replaceStr = batchPara.replacStr;
         IITPlaylist playLst = moreLib.Itunes.LibraryPlaylist;
         IITTrackCollection playTracks = playLst.Tracks;
         int replaCount = 0;

         //トラックのインデックスは1から
         for (int iPos = 1; iPos <= playTracks.Count; iPos++)
         {
            // Cancel is checked before each track.
            if (worker.CancellationPending)
            {
               e.Cancel = true;
               return;
            }
            // Progress is reported before any skip, so the bar gets exactly one step per library
            // track and reaches the maximum set by the click handler.
            worker.ReportProgress(1);
            IITTrack trk = playTracks[iPos];
            String org = trk.Genre;
            // Tracks with no genre are skipped without a regex test.
            if (org == "" || org == null)
            {
               continue;
            }
            // A match anywhere is enough, and the entire genre is replaced rather than the matched
            // part: pattern "rock" on "Hard Rock" sets the genre to the replacement text.
            if (RegxMatch(org, serchStr))
            {
               trk.Genre = replaceStr;
               replaCount++;
            }
         }
         e.Result = replaCount;
      }

      /// <summary>
      /// Builds a new case-insensitive Regex on each call, that is once per track. An invalid
      /// pattern throws ArgumentException, which RunWorkerCompleted receives as e.Error.
      /// </summary>
      private bool RegxMatch(string orgStr, string patrn)
      {
         Regex regx = new Regex(patrn, RegexOptions.IgnoreCase);
         Match mch = regx.Match(orgStr);
         if (mch.Success)
            return true;
         else
            return false;
      }


      private void bgwBatRegx_ProgressChanged(object sender, ProgressChangedEventArgs e)
      {
         // Each report from the worker is one track.
         statusBar.Value++;
      }

      private void bgwBatRegx_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
         if (e.Error != null)
         {
            statusLabel.Text = "エラー:" + e.Error.Message;
         }
         else if (e.Cancelled)
         {
            statusLabel.Text = "キャンセルされました。";
            statusBar.Value = 0;
         }
         else
         {
            // A normal finish sets the bar to the track count stored at start.
            statusBar.Value = allTracksCount;
            int re = (int)e.Result;
            statusLabel.Text = re.ToString() + "件書換えました";
         }
         B_btnRegxReplac.Enabled = true;
         B_btnRegxCan.Enabled = false;
      }


      #endregion

      #region Serch
      /// <summary>
      /// This walks the whole library on the worker thread. Matching tracks are collected into
      /// searchPara.serchTracks, and the grid is filled in RunWorkerCompleted on the UI thread.
      /// </summary>
      private void bgwSerch_DoWork(object sender, DoWorkEventArgs e)
      {
         BackgroundWorker worker = (BackgroundWorker)sender;
         IITPlaylist playLst = moreLib.Itunes.LibraryPlaylist;
         IITTrackCollection playTracks = playLst.Tracks;

         // The library size is also written from the worker thread here.
         allTracksCount = playTracks.Count;   //総曲数

         int foundCount = 0;
         // Tracks are indexed from 1; cancel is checked before each track is read.
         for (int i = 1; i <= playTracks.Count; i++)
         {
            if (worker.CancellationPending)
            {
               e.Cancel = true;
               return;
            }

            IITTrack trk = playTracks[i];

            //曲が存在するか
            if (trk.Kind == ITTrackKind.ITTrackKindFile)
            {
               IITFileOrCDTrack tr = (IITFileOrCDTrack)trk;
               if (tr.Location != null)
               {
                  FileInfo fInfo = new FileInfo(tr.Location);
                  if (fInfo.Exists == false)
                     continue;
               }
            }

            string valueStr = "";
            // Picks the value of the chosen tag; any other TagID leaves it empty.
            switch (searchPara.serchTag)
            {
               case TagID.Album:
                  valueStr = trk.Album;
                  break;
               case TagID.Artist:
                  valueStr = trk.Artist;
                  break;
               case TagID.Comment:
                  valueStr = trk.Comment;
                  break;
               case TagID.Name:
                  valueStr = trk.Name;
                  break;
               case TagID.Genre:
                  valueStr = trk.Genre;
                  break;
            }

            //0なタグから引くと落ちるしできないし
            if (valueStr == null)
               valueStr = "";
            else
               valueStr = valueStr.Trim();

            // Tracks are kept only if the tag matches and the kind text contains the audio kind
            // text.
            if (Util.IsMatchStr(valueStr, searchPara.serchStr, searchPara.partFull))
            {
               if (trk.KindAsString.Contains("オーディオ"))
               {
                  searchPara.serchTracks.Add(trk);
                  foundCount++;
               }
            }
            worker.ReportProgress(1);
         }

         e.Result = foundCount;

      }

      /// <summary>
      /// Same scan as bgwSerch_DoWork on the calling thread, without progress or cancel; it also
      /// restores the buttons and fills the grid itself.
      /// </summary>
      private void bgwSerchDoWorkTEST()
      {
         IITPlaylist playLst = moreLib.Itunes.LibraryPlaylist;
         IITTrackCollection playTracks = playLst.Tracks;

         allTracksCount = playTracks.Count;   //総曲数

         int foundCount = 0;
         for (int i = 1; i <= playTracks.Count; i++)
         {
            IITTrack trk = playTracks[i];

            //曲が存在するか
            if (trk.Kind == ITTrackKind.ITTrackKindFile)
            {
               IITFileOrCDTrack tr = (IITFileOrCDTrack)trk;
               if (tr.Location != null)
               {
                  FileInfo fInfo = new FileInfo(tr.Location);
                  if (fInfo.Exists == false)
                     continue;
               }
            }

            string valueStr = "";
            switch (searchPara.serchTag)
            {
               case TagID.Album:
                  valueStr = trk.Album;
                  break;
               case TagID.Artist:
                  valueStr = trk.Artist;
                  break;
               case TagID.Comment:
                  valueStr = trk.Comment;
                  break;
               case TagID.Name:
                  valueStr = trk.Name;
                  break;
               case TagID.Genre:
                  valueStr = trk.Genre;
                  break;
            }

            //0なタグから引くと落ちるしできないし
            if (valueStr == null)
               valueStr = "";
            else
               valueStr = valueStr.Trim();

            if (Util.IsMatchStr(valueStr, searchPara.serchStr, searchPara.partFull))
            {
               if (trk.KindAsString.Contains("オーディオ"))
               {
                  searchPara.serchTracks.Add(trk);
                  foundCount++;
               }
            }
         }

         btnSerch.Enabled = true;
         btnSechCansl.Enabled = false;

         if (searchPara.serchTracks.Count > 0)
         {
            DispDGV dsPGV = new DispDGV(DGVSerch, dgvMna);
            dsPGV.DispNewTracks(searchPara.serchTracks, songTable);
         }
      }

      private void bgwSerch_ProgressChanged(object sender, ProgressChangedEventArgs e)
      {
         statusBar.Value = statusBar.Value + 1;
      }

      /// <summary>
      /// The grid is filled after error or cancel as well, so tracks found before the stop are
      /// still shown.
      /// </summary>
      private void bgwSerch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
         if (e.Error != null)
         {
            statusLabel.Text = "エラー:" + e.Error.Message;
         }
         else if (e.Cancelled)
         {
            statusLabel.Text = "キャンセルされました。";
         }
         else
         {
            // Skipped tracks never report, so the bar is set full by hand.
            statusBar.Value = allTracksCount;
            int re = (int)e.Result;
            statusLabel.Text = re.ToString() + "件発見しました。";
         }

         btnSerch.Enabled = true;
         btnSechCansl.Enabled = false;

         if (searchPara.serchTracks.Count > 0)
         {
            DispDGV dsPGV = new DispDGV(DGVSerch, dgvMna);
            dsPGV.DispNewTracks(searchPara.serchTracks, songTable);
         }
      }
      #endregion

      #region Set_File
      /// <summary>
      /// Adds the tracks in searchPara.serchTracks to the playlist named in paraPList, on the
      /// worker thread.
      /// </summary>
      private void bgwPlist_DoWork(object sender, DoWorkEventArgs e)
      {
         BackgroundWorker worker = (BackgroundWorker)sender;

         //comboにセットされている。ユーザープレイリストと検索テキストが等しいものを
         //曲を追加するプレイリストとする
         IITUserPlaylist userPlist = userSpPList.Find((s) => s.Name == this.paraPList
            );
         // Counts only tracks actually added; it becomes e.Result.
         int transCnt = 0;
         foreach (IITTrack trk in searchPara.serchTracks)
         {
            if (worker.CancellationPending)
            {
               e.Cancel = true;
               return;
            }



            // A file track is added only if its file exists and its path is among the grid paths.
            // Non-file tracks and file tracks with a null Location are added without that check.
            if (trk.Kind == ITTrackKind.ITTrackKindFile)
            {
               IITFileOrCDTrack fileTrk = (IITFileOrCDTrack)trk;
               if (fileTrk.Location != null)
               {
                  FileInfo fInfo = new FileInfo(fileTrk.Location);
                  if (fInfo.Exists)
                  {
                     if (!dgvDspPath.Contains(fileTrk.Location))
                     {
                        continue;
                     }
                  }
                  else
                  {
                     continue;
                  }
               }
            }
            object trkObj = trk;
            // AddTrack takes the track as a ref object.
            userPlist.AddTrack(ref trkObj);
            // One report per added track, matching the maximum of grid path count.
            worker.ReportProgress(1);
            transCnt++;
         }
         e.Result = transCnt;
      }

      private void bgwPlist_ProgressChanged(object sender, ProgressChangedEventArgs e)
      {
         statusBar.Value = statusBar.Value + 1;
      }

      private void bgwPlist_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
         if (e.Error != null)
         {
            statusLabel.Text = "エラー:" + e.Error.Message;
         }
         else if (e.Cancelled)
         {
            statusLabel.Text = "キャンセルされました。";
         }
         else
         {
            int re = (int)e.Result;
            statusLabel.Text = re.ToString() + "曲追加しました";
         }

         btnAddTracks.Enabled = true;
         btnAddCancl.Enabled = false;
      }
      #endregion

      #endregion

      /// <summary>
      /// Empties the list grid and the shared track list together, so a later playlist add finds no
      /// tracks.
      /// </summary>
      private void btnDGVClear_Click(object sender, EventArgs e)
      {
         dsSongs.Tables[0].Rows.Clear();
         if (searchPara.serchTracks != null)
            searchPara.serchTracks.Clear();

         statusBar.Value = 0;
         statusLabel.Text = "待機中";
      }

      /// <summary>
      /// With several rows selected, only the path of the last row in SelectedRows is used.
      /// Explorer opens with that file selected.
      /// </summary>
      private void DGV_DoubleClick(object sender, EventArgs e)
      {
         if (DGVSerch.SelectedRows.Count == 0)
            return;

         String fName = "";
         foreach (DataGridViewRow dr in DGVSerch.SelectedRows)
         {
            fName = dr.Cells["Path"].Value.ToString();
         }
         System.Diagnostics.Process.Start("EXPLORER.EXE", "/select," + fName);

      }

      /// <summary>
      /// Maps the chosen display name back to its folder path through the stored folder dictionary.
      /// </summary>
      private void cmbDir_SelectedValueChanged(object sender, EventArgs e)
      {
         string curntItem = cmbDir.Text;

         DispStrToCombo dspStrToComb = new DispStrToCombo();
         this.txtDirPath.Text = dspStrToComb.StrToDir(curntItem,iniData.mnaSerchPath);
      }

      /// <summary>
      /// Scans the MP3 files in the chosen folder for text in their comment or lyric tag and shows
      /// matching files in dgvMna.
      /// </summary>
      private void btnMnaSerch_Click(object sender, EventArgs e)
      {
         // The content box is cleared before the busy check, so it is emptied even when the click
         // is ignored.
         rtbContent.Clear();

         if (bgwMnaSerch.IsBusy) return;

         string folderPath = this.txtDirPath.Text;
         // txtDirPath may hold a marker text instead of a path after btnLyricSrch_Click, and this
         // check refuses that.
         if (!Directory.Exists(folderPath))
         {
            MessageBox.Show("フォルダ(ディレクトリ)でなくてはなりません");
            return;
         }

         // Only *.mp3 files are scanned. Recursive mode includes every subfolder.
         if (chkRecurse.Checked)
            mnaPara.targetFiles = Directory.GetFiles(folderPath, "*.mp3", SearchOption.AllDirectories);
         else
            mnaPara.targetFiles = Directory.GetFiles(folderPath, "*.mp3", SearchOption.TopDirectoryOnly);

         //検索文字
         mnaPara.serchStr = txtMnaSerch.Text.Trim();

         //ドンパチやるコメントか歌詞か
         if (radComme.Checked)
            mnaPara.serchTag = TagID.Comment;
         else
            mnaPara.serchTag = TagID.Lyric;

         ComeLyrcSerch(mnaPara, false);
      }
      /// <summary>
      /// プレイリストで歌詞がこのフォルダに、ある？
      ///<para></para>
      /// このフォルダに歌詞がある？
      /// </summary>
      /// <param name="para"></param>
      /// <param name="dbg"></param>
      private void ComeLyrcSerch(bgwMnapara para, bool dbg)
      {

         #region Debug
         // The synchronous path adds rows without clearing the table or touching buttons and
         // status.
         if (dbg)
         {
            bgwMnaSerchDoWorkTEST();
         }
         else
         {
            dsSongs.Tables["mnaTable"].Rows.Clear();
            btnMnaSerch.Enabled = false;
            btnMnaSrchCan.Enabled = true;

            // The status text names the tag being scanned.
            if (para.serchTag == TagID.Lyric)
            {
               statusLabel.Text = "歌詞検索中";
            }
            else
            {
               statusLabel.Text = "コメント検索中";
            }
            statusBar.Minimum = 0;
            // The bar maximum uses the mnaPara field, not the para copy. Both hold the same files
            // because the struct is passed by value just after being filled.
            statusBar.Maximum = mnaPara.targetFiles.Length;
            statusBar.Value = 0;

            dsSongs.Tables["mnaTable"].Rows.Clear();

            // Both flags must be set before RunWorkerAsync for cancel and progress to work.
            bgwMnaSerch.WorkerReportsProgress = true;
            bgwMnaSerch.WorkerSupportsCancellation = true;
            bgwMnaSerch.RunWorkerAsync();

         }
         #endregion
      }

      /// <summary>
      /// The button is disabled at once; the worker stops at its next file and its completion
      /// handler restores the buttons.
      /// </summary>
      private void btnMnaSrchCan_Click(object sender, EventArgs e)
      {
         btnMnaSrchCan.Enabled = false;
         bgwMnaSerch.CancelAsync();
      }

      /// <summary>
      /// Scans the lyric tag of the files behind the list grid for the list tab's search text, then
      /// switches to the scan tab to show the results.
      /// </summary>
      private void btnLyricSrch_Click(object sender, EventArgs e)
      {
         if (bgwMnaSerch.IsBusy) return;

         // The check uses the grid's row count.
         if (DGVSerch.Rows.Count == 0)
         {
            MessageBox.Show("曲が表示されていないか、チェックされていません");
            return;
         }
         DispDGV dsPGV = new DispDGV(DGVSerch, dgvMna);

         mnaPara.serchStr = this.txtPLSerch.Text.Trim();
         mnaPara.serchTag = TagID.Lyric;
         // The file list comes from the list-tab grid (index 0) through DispDGV.
         mnaPara.targetFiles = dsPGV.GetChkPath(0).ToArray();
         //前の残りを消去
         dsSongs.Tables["mnaTable"].Rows.Clear();
         rtbContent.Clear();
         // The scan tab's search box and folder box are filled so the scan tab and its print
         // header show what was searched.
         this.txtMnaSerch.Text = mnaPara.serchStr;
         this.txtDirPath.Text = "(PlayListから)";
         this.btnLyricSrch.Enabled = false;
         this.btnSechCansl.Enabled = true;
         // ComeLyrcSerch only starts the worker, so the two lines after it run while the scan is
         // still going.
         ComeLyrcSerch(mnaPara, false);
         this.btnLyricSrch.Enabled = true;
         this.btnSechCansl.Enabled = false;

         // Index 1 is the scan tab, where dgvMna shows the results.
         tabTask.SelectedIndex = 1;
      }

      /// <summary>
      /// With several rows selected, only the last row's path is used.
      /// </summary>
      private void dgvMna_DoubleClick(object sender, EventArgs e)
      {
         if (dgvMna.SelectedRows.Count == 0)
            return;

         String fName = "";
         foreach (DataGridViewRow dr in dgvMna.SelectedRows)
         {
            fName = dr.Cells["Path"].Value.ToString();
         }
         System.Diagnostics.Process.Start("EXPLORER.EXE", "/select," + fName);
      }

      /// <summary>
      /// Shows the tag text of the clicked file with each search hit marked, and builds the print
      /// copy in rtbPrint.
      /// </summary>
      private void dgvMna_Click(object sender, EventArgs e)
      {
         if (dgvMna.Rows.Count == 0)
            return;

         rtbContent.Clear();
         rtbPrint.Clear();
         String fName = "";
         String dspStr = "タイトル :「";
         String dspStr2 = "アーティスト :「";
         String dspStr3 = "アルバム :「";
         String dspStr4 = "ジャンル :「";
         // Only the first row in SelectedRows is used, because the loop breaks after one pass.
         foreach (DataGridViewRow dr in dgvMna.SelectedRows)
         {
            fName = dr.Cells["Path"].Value.ToString();
            dspStr = dspStr + dr.Cells["Title"].Value.ToString();
            dspStr2 = dspStr2 + dr.Cells["Artist"].Value.ToString();
            dspStr3 = dspStr3 + dr.Cells["Album"].Value.ToString();
            dspStr4 = dspStr4 + dr.Cells["Genre"].Value.ToString();

            break;
         }
         // The text is read from the file using the tag of the latest scan.
         String content = Util.GetContent(fName, mnaPara.serchTag);
         rtbContent.Text = content;

         MarkStringRTB(mnaPara.serchStr, rtbContent);


         // The print copy starts with path, title/artist, album/genre, search text and time lines,
         // then a separator and the same content, marked again.
         rtbPrint.Text = "パス :" + fName + "\r";
         string txt = "";
         txt = dspStr + "」、" + dspStr2 + "」\r";
         rtbPrint.AppendText(txt);
         txt = dspStr3 + "」、" + dspStr4 + "」\r";
         rtbPrint.AppendText(txt);
         txt = "検索文字 :「" + txtMnaSerch.Text + "」\r";
         rtbPrint.AppendText(txt);

         DateTime dtime = DateTime.Now;
         txt = "印刷日時 : " + dtime.ToString() + "\r";
         rtbPrint.AppendText(txt);
         txt = "-----------------------------\n\r";
         rtbPrint.AppendText(txt);

         rtbPrint.AppendText(content);
         MarkStringRTB(mnaPara.serchStr, rtbPrint);
      }

      /// <summary>
      /// Marks every case-sensitive hit of markStr in red, bold and underlined. It returns false
      /// only for an empty or null text, so the search never runs with an empty string.
      /// </summary>
      private bool MarkStringRTB(string markStr, RichTextBox rtbox)
      {
         if (markStr == null || markStr == "")
            return false;
         int findPos = -1;
         while (true)
         {
            // Each search starts one past the last hit. For "ab" in "abab" the hits are 0 and 2,
            // and the third search from 3 returns -1.
            findPos = rtbox.Find(markStr, findPos + 1, RichTextBoxFinds.MatchCase);
            if (findPos >= 0)
            {
               //見つけた文字列にカーソル位置を移す
               rtbox.SelectionStart = findPos;
               //見つけた文字列を選択状態にする
               rtbox.SelectionLength = markStr.Length;
               rtbox.SelectionColor = Color.Red;
               //太文字にする
               Font fnt = new Font(
                  rtbox.SelectionFont.FontFamily,
                  rtbox.SelectionFont.Size,
                  rtbox.SelectionFont.Style
                  | FontStyle.Bold | FontStyle.Underline);
               rtbox.SelectionFont = fnt;
            }
            else
            {
               break;
            }
         }
         return true;
      }

      //このメニューを開くのに選んでいるリストボックス
      private void cntxtMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
      {
         if (lstPList.SelectedItem == null) return;
         String PLName = lstPList.SelectedItem.ToString();
         txtPList.Text = PLName;
      }

      private void DGV_MouseClick(object sender, MouseEventArgs e)
      {
         // Only a Shift+click starts a drag; plain clicks keep normal selection.
         if ((Control.ModifierKeys & Keys.Shift) != Keys.Shift)
            return;

         List<string> path = new List<string>();
         // The selected rows' paths become a file-drop drag, so the files can be dropped on any
         // target that accepts files.
         foreach (DataGridViewRow dr in DGVSerch.SelectedRows)
         {
            Console.WriteLine(dr.Index);
            path.Add((string)dr.Cells["Path"].Value);
         }
         string[] files = path.ToArray();
         DataObject d = new DataObject(DataFormats.FileDrop, files);
         this.DGVSerch.DoDragDrop(d, DragDropEffects.Copy);
      }

      /// <summary>
      /// Shows the name box and its button, prefilled with the parent of the current path:
      /// "D:\Music\Rock" gives "D:\Music".
      /// </summary>
      private void 追加ToolStripMenuItem_Click(object sender, EventArgs e)
      {
         lblNewDir.Visible = true;
         txtNewDirName.Visible = true;
         btnNewDir.Visible = true;
         string path = Path.GetDirectoryName(this.txtDirPath.Text);
         txtNewDirName.Text = path;
      }

      /// <summary>
      /// Removes the current folder from the stored list after a Yes/No prompt; paths that are not
      /// stored are ignored.
      /// </summary>
      private void 削除ToolStripMenuItem_Click(object sender, EventArgs e)
      {
         DialogResult result;
         string path = this.txtDirPath.Text;
         string findStr = this.cmbDir.SelectedItem.ToString();
         string msg = "このフォルダのデータ(" + path + " : " + findStr + ")";
         msg += "を削除しますか？";

         if (iniData.mnaSerchPath.ContainsKey(path))
         {
            result  = MessageBox.Show(msg, "", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
               // The dictionary is keyed by path, the combo holds display names, so each is
               // removed by its own key.
               iniData.mnaSerchPath.Remove(path);
               this.cmbDir.Items.Remove(findStr);
               this.cmbDir.SelectedIndex = 0;
            }
            else
               return;

         }
      }

      /// <summary>
      /// Resetting printed makes the first page draw the title block and rebuild PrintCommon for
      /// the current tab.
      /// </summary>
      private void 一覧印刷ToolStripMenuItem_Click(object sender, EventArgs e)
      {
         prnPrevDialog.Document = printDoc;
         printDoc.DefaultPageSettings.Landscape = true;
         prtHead.printed = false;
         if (preView)
            prnPrevDialog.ShowDialog();
         else
            printDoc.Print();
      }

      /// <summary>
      /// Stored folders are keyed by path, with the display name as value. Overwriting removes the
      /// path's old name from the combo and adds the new name at the end.
      /// </summary>
      private void btnNewDir_Click(object sender, EventArgs e)
      {
         string path = this.txtDirPath.Text;
         string dirName = this.txtNewDirName.Text.Trim();
 
         DialogResult result;
         string msg = "";
         // With no name, OK goes on with an empty name and Cancel hides the name controls.
         if (dirName == "")
         {
            msg = "追加するフォルダに名前をつけてください";
            result = MessageBox.Show(msg, "", MessageBoxButtons.OKCancel);
            if (result == DialogResult.Cancel)
            {
               lblNewDir.Visible = false;
               txtNewDirName.Visible = false;
               btnNewDir.Visible = false;
               return;
            }
         }
 
         msg = "このフォルダのパス"+ path + "[" + dirName + "]";
         msg += "はすでにあります。上書きしますか？";
         // Overwrite example: with {"D:\A": "old"} and name "new", the combo loses "old", gains
         // "new" at the end, and it is selected.
         if (iniData.mnaSerchPath.ContainsKey(path))
         {
            result = MessageBox.Show(msg, "", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
               //メニューのアイテムから削除して
               this.cmbDir.Items.Remove(iniData.mnaSerchPath[path]);
               iniData.mnaSerchPath[path] = dirName;
               //最後に
               this.cmbDir.Items.Add(dirName);
               this.cmbDir.SelectedIndex = this.cmbDir.Items.Count - 1;
            }
            else
            {
               lblNewDir.Visible = false;
               txtNewDirName.Visible = false;
               btnNewDir.Visible = false;
               return;
            }
            
         }
         else
         {
            // A new path is added to both the dictionary and the combo and becomes the selection.
            iniData.mnaSerchPath.Add(path, dirName);
            this.cmbDir.Items.Add(dirName);
            this.cmbDir.SelectedIndex = this.cmbDir.Items.Count - 1;

         }
         lblNewDir.Visible = false;
         txtNewDirName.Visible = false;
         btnNewDir.Visible = false;

      }

      /// <summary>
      /// Copies the files of the active tab's grid to a folder: tab 0 uses the list grid, tab 1 the
      /// scan grid, and other tabs do nothing.
      /// </summary>
      private void ファイル転送ToolStripMenuItem_Click(object sender, EventArgs e)
      {
         DispDGV dspDGV = new DispDGV(DGVSerch, dgvMna);
         int selIdx = tabTask.SelectedIndex;
         List<string> fileList;
         switch (selIdx)
         {
            case 0:
               if (DGVSerch.SelectedRows.Count == 0)
               {
                  MessageBox.Show("転送する曲がありません");
                  return;
               }
               break;
            case 1:
               if (dgvMna.SelectedRows.Count == 0)
               {
                  MessageBox.Show("転送する曲がありません");
                  return;
               }
               break;
            default:
               return;

         }
         // The tab index also tells DispDGV which grid to read; a null list ends the copy.
         fileList =  dspDGV.GetChkPath(selIdx);
         if (fileList == null)
            return;

         FileUtil fUtil = new FileUtil();
         fUtil.CopyTrackToDir(fileList);
         // The folder actually used is remembered for the settings file.
         if (fUtil.CopyFoldr != "")
            distCopyDir = fUtil.CopyFoldr;

         // The message gives the size of the file list.
         MessageBox.Show(fileList.Count.ToString() + "個のファイルを転送しました");
      }

      /// <summary>
      /// Opens Explorer on a file from the active tab's grid; with several rows selected, the last
      /// one in SelectedRows is used.
      /// </summary>
      private void エクスプローラで表示ToolStripMenuItem_Click(object sender, EventArgs e)
      {
         String fName = "";
         switch (tabTask.SelectedIndex)
         {
            case 0:
              if (DGVSerch.SelectedRows.Count == 0)
               {
                  MessageBox.Show("転送する曲がありません");
                  return;
               }
               foreach (object dg in DGVSerch.SelectedRows)
               {
                  DataGridViewRow dr = (DataGridViewRow)dg;
                  fName = dr.Cells["Path"].Value.ToString();
               }
               break;
            case 1:
               if (dgvMna.SelectedRows.Count == 0)
               {
                  MessageBox.Show("転送する曲がありません");
                  return;
               }
               foreach (object dg in dgvMna.SelectedRows)
               {
                  DataGridViewRow dr = (DataGridViewRow)dg;
                  fName = dr.Cells["Path"].Value.ToString();
               }
               break;
            default:
               return;

         }
         System.Diagnostics.Process.Start("EXPLORER.EXE", "/select," + fName);
      }

      /// <summary>
      /// Column 5 is the Content column of mnaTable (after Chk, Title, Artist, Album, Genre); only
      /// its header text changes with the scanned tag.
      /// </summary>
      private void radComme_CheckedChanged(object sender, EventArgs e)
      {
         if (radComme.Checked)
            dgvMna.Columns[5].HeaderText = "コメント";
         else
            dgvMna.Columns[5].HeaderText = "歌詞";
      }

      /// <summary>
      /// Saves the print copy as RTF to TMP.rtf under the current directory and opens it with the
      /// program the shell associates with .rtf.
      /// </summary>
      private void btnPrint_Click(object sender, EventArgs e)
      {
         String fName = "TMP.rtf";
         rtbPrint.SaveFile(fName, RichTextBoxStreamType.RichText);
         System.Diagnostics.Process.Start(fName);
      }

      #region PrintDoc
      /// <summary>
      /// Called once per page. The first page builds PrintCommon and the header data; later pages
      /// reuse them, because the row counter and Y position live in prInComon.
      /// </summary>
      private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
      {
         #region プリンタ設定
         //一度プレビューすると設定はおかしくなる
         if (prtHead.printed == false)
         {
            // The tab decides which grid is printed.
            if (tabTask.SelectedIndex == 0)
               prInComon = new PrintCommon(e, DGVSerch, iniData,prtHead.tabIdx);
            else
               prInComon = new PrintCommon(e, dgvMna, iniData, prtHead.tabIdx);

            //プレビューすると再設定されてしまうから
            prtHead.tabIdx = tabTask.SelectedIndex;
            // The header data follows the tab: search text and selected playlist on the list tab,
            // scan text and folder on the other.
            prtHead.serchStr = ((tabTask.SelectedIndex == 0) ? txtPLSerch.Text : txtMnaSerch.Text).Trim();
            // The list tab names the playlist (none when none is selected), the other the folder.
            prtHead.dirPList = (tabTask.SelectedIndex == 0) ? Convert.ToString(lstPList.SelectedItem) : txtDirPath.Text;
            prInComon.PrintPage = 1;

            //dispStrに入れている対象タグ
            DispStrToCombo util = new DispStrToCombo();
            prtHead.tag = (tabTask.SelectedIndex == 0) ? util.StrToTag(cmbSrchTag.Text) : mnaPara.serchTag;
            // recuPart means partial match on the list tab and recursive scan on the other;
            // PrintTopHead prints it accordingly.
            if ((tabTask.SelectedIndex == 0) ? radHalfMch.Checked : chkRecurse.Checked)
               prtHead.recuPart = true;
            else
               prtHead.recuPart = false;

            #region タイトルなどの1回で済むもの
            // The title block is drawn on the first page only.
            PrintTopHead(e, prInComon);
            prtHead.printed = true;
            #endregion
            //タイトル印刷終了
         }
         #endregion

         #region Print 表示対象タグの項目の情報

         PrintTablHead(e, prInComon);

         #endregion

         #region Print DataGridViewの要素のをリスト形式で印刷

         PrintContent(e, prInComon);
         #endregion

         //まだ印刷するものがあるならば改ページ
         if (prInComon.DgvPrintRwCunt < prInComon.CrntDGV.RowCount)
         {
            e.HasMorePages = true;
         }
         else
         {
            e.HasMorePages = false;
         }

      }//End of PrintDoc_PrintPage

      #region TopHead
      /// <summary>
      /// 全体の表題
      /// はじめのみ印刷
      /// </summary>
      /// <param name="e"></param>
      /// <param name="prInComon"></param>
      private void PrintTopHead
         (PrintPageEventArgs e, PrintCommon prInComon)
      {
         int PrintX = 0;
         int PrintY = 0;
         string txt = "";
         int X = 0;
         Font printFont = new Font("MS ゴシック", 20);
         //右寄せ　ヘッダーフォント縦サイズ１５倍位置から始める
         X = PrintX + printFont.Height * 15;

         if (prtHead.tabIdx == 0)
            txt = "検索・プレイリスト一覧";
         else
            txt = "歌詞・コメント一覧";

         e.Graphics.DrawString(txt, printFont, Brushes.Black,
            X, PrintY);

         prInComon.PrnPosY += PrintY + printFont.Height;
         //タイトル下段の余白
         PrintY += printFont.Height + 10;

         #region タイトルのコンテンツ表示2

         #region 左寄にメイン表題を描く

         //検索文字列「」
         string str = "";
         // An empty or missing search text prints a placeholder.
         if (prtHead.serchStr == "" || prtHead.serchStr == null)
            str = "(なし)";
         else
            str = prtHead.serchStr;
         txt = "検索文字列";
         txt = txt + "「" + str + "」";
         if (prtHead.tabIdx == 0)
            str = " / プレイリスト";
         else
            str = " / 選択フォルダ";
         txt = txt + "  " + str + "「" + prtHead.dirPList + "」";

         printFont = new Font("MS ゴシック", 13);
         X = 10;

         e.Graphics.DrawString(txt, printFont, Brushes.Black,
            X, PrintY);

         //印刷行が下がったのだから番地情報を書き換える
         PrintY = PrintY + printFont.Height + 5;

         #endregion

         #region タイトルのコンテンツ表示2-2
         //      対象タグ「」/種別：部分一致/総数：　何個あった/
         //      日付
         DispStrToCombo DspStr = new DispStrToCombo();
         str = DspStr.TagToString(prtHead.tag);
         txt = "  対象タグ 「" + str + "」 / ";
         if (prtHead.tabIdx == 0)
         {
            if (prtHead.recuPart)
               str = "部分一致";
            else
               str = "完全一致";
         }
         else
         {
            if (prtHead.recuPart)
               str = "再帰";
            else
               str = "非再帰";
         }
         //トータル個数
         int totalCount = 0;
         // The total is the row count of the printed tab's grid.
         if (prtHead.tabIdx == 0)
            totalCount = DGVSerch.Rows.Count;
         else
            totalCount = dgvMna.Rows.Count;

         str = str + " / 総数: " + totalCount.ToString() + " ";
         txt = txt + str + "  (";

         //日付
         DateTime dtime = DateTime.Now;
         str = dtime.ToString();
         txt = txt + str + ")";
         X = 200;
         e.Graphics.DrawString(txt, printFont, Brushes.Black,
            X, PrintY);
         //印刷行が下がったのだから番地情報を書き換える
         PrintY = PrintY + printFont.Height + 10;

         #endregion
         #endregion

         // Sets the start position for the table header below the title block.
         prInComon.PrnPosY = PrintY;
      }
      #endregion

      /// <summary>
      /// Prints rows from the saved row counter until the rows end or the page is full; the counter
      /// carries over to the next page.
      /// </summary>
      private bool PrintContent(PrintPageEventArgs e, PrintCommon prnComon)
      {
         Font printFont = new Font("MS ゴシック", 9);

         int PrintX = 0;
         string txt = "";

         // Leaves 10 units of space below the table header.
         prnComon.PrnPosY = prnComon.PrnPosY + 10;

         while (prnComon.DgvPrintRwCunt < prnComon.CrntDGV.RowCount)
         {
            //インデックス(行数)
            txt = (prnComon.DgvPrintRwCunt + 1).ToString().PadLeft(3);
            e.Graphics.DrawString(txt, printFont, Brushes.Black,
               PrintX, prnComon.PrnPosY);

            DataGridViewRow dgvRow = prnComon.CrntDGV.Rows[prnComon.DgvPrintRwCunt];
            PrintX += prnComon.NoWIDTH;
            //タグの順番を指定どおりに表示する
            foreach (KeyValuePair<int, RectangleF> cellIdx in prnComon.SrtCelIdxWid)
            {
               //指定の表示順番
               int dspIdx = cellIdx.Key;

               txt = GetDataByDspIdx(dspIdx, prnComon.DgvPrintRwCunt,prnComon.CrntDGV);
               // Only the text before the first carriage return is printed, so a multi-line
               // comment or lyric takes one line.
               if (txt.Contains("\r"))
               {
                  int pos = txt.IndexOf("\r");
                  txt = txt.Substring(0, pos);
               }
               RectangleF recF = cellIdx.Value;
               recF.X = PrintX;
               recF.Y = prnComon.PrnPosY;
               recF.Height = printFont.Height;

               e.Graphics.DrawString(txt, printFont, Brushes.Black, recF);

               PrintX += (int)cellIdx.Value.Width;
            }

            prnComon.DgvPrintRwCunt += 1;
            PrintX = 0;
            prnComon.PrnPosY += printFont.Height + 5;	//印刷位置を次の行にする

            // A page ends when Y passes the page height minus four line heights: with height 800
            // and line height 12, after Y exceeds 752.
            if (prnComon.A4High - printFont.Height * 4 < prnComon.PrnPosY)
            {
               //次のページでは最初から
               prnComon.PrnPosY = 0;
               break;
            }
         }

         return true;
      }

      /// <summary>
      /// indxが渡されたDGVの表示順番と同じDGVのDGVの表示順ならばその値を返す
      /// </summary>
      /// <param name="dspIdx"></param>
      /// <param name="row"></param>
      /// <param name="dgv"></param>
      /// <returns></returns>
      private string GetDataByDspIdx(int dspIdx, int row, DataGridView dgv)
      {
         // Returns the cell text of the column shown at display position dspIdx, or empty if no
         // column has it.
         String strTem = "";
         for (int i = 0; i < dgv.Columns.Count; i++)
         {
            if (dgv.Columns[i].DisplayIndex == dspIdx)
            {
               strTem = dgv[i,row].Value.ToString();
               break;
            }
         }
         return strTem;
      }

      /// <summary>
      /// 表の見出しを罫線で挟んで印刷する
      /// </summary>
      /// <param name="e"></param>
      /// <param name="prInComon"></param>
      private void PrintTablHead
         (PrintPageEventArgs e, PrintCommon prInComon)
      {
         //罫線は一番上の線を印刷
         e.Graphics.DrawLine(new
            Pen(Color.Black), 0, prInComon.PrnPosY,
            prInComon.A4Wid, prInComon.PrnPosY);

         //ヘッドデータの印刷
         PrintHedField(e, prInComon);
         prInComon.PrnPosY += 5;
         e.Graphics.DrawLine(new
            Pen(Color.Black), 0, prInComon.PrnPosY,
            prInComon.A4Wid, prInComon.PrnPosY);
      }
      #region Head Draw-
      /// <summary>
      /// printFont縦サイズより上にあるものも対象になるかもしれない
      /// </summary>
      /// <param name="e"></param>
      /// <param name="prInComon"></param>
      private string PrintHedField
         (PrintPageEventArgs e, PrintCommon prInComon)
      {

         Font printFont = new Font("MS ゴシック", 10);
         //DGVは横幅が決まっているので縦の長さのみ出していけば良い
         int PrintX = 0;	//表示ｘ位置

         string txt = "";

         prInComon.PrnPosY = prInComon.PrnPosY + 5;

         //no
         e.Graphics.DrawString("No", printFont, Brushes.Black,
            PrintX, prInComon.PrnPosY);
         PrintX = PrintX + prInComon.NoWIDTH;

         //dgvの並び順を無視した順番で表示する
         foreach (KeyValuePair<int, RectangleF> cellIdx in prInComon.SrtCelIdxWid)
         {
            //指定の表示順番
            int dspIdx = cellIdx.Key;

            //テキスト
            txt = GetHeadTxt(dspIdx,prInComon.CrntDGV);
            StringFormat drawFormat = new StringFormat();
            // CELLの中央
            drawFormat.Alignment = StringAlignment.Center;

            RectangleF recF = cellIdx.Value;
            recF.X = PrintX;
            recF.Y = prInComon.PrnPosY;
            recF.Height = printFont.Height;

            e.Graphics.DrawString(txt, printFont, Brushes.Black, recF, drawFormat);
            PrintX = PrintX + (int)recF.Width;
         }
         prInComon.PrnPosY += printFont.Height;
         return txt;
      }

      /// <summary>
      /// indxが渡されたDGVの表示順番と同じDGVの表示順ならばその値を返す
      /// </summary>
      /// <param name="dspIdx"></param>
      /// <param name="dgv"></param>
      /// <returns></returns>
      private string GetHeadTxt(int dspIdx, DataGridView dgv)
      {
         // Returns the header text of the column at display position dspIdx, or empty if none.
         String strTem = "";
         for (int i = 0; i < dgv.Columns.Count; i++)
         {
            if (dgv.Columns[i].DisplayIndex == dspIdx)
            {
               strTem = dgv.Columns[i].HeaderText;
               break;
            }
         }
         return strTem;
      }

      #endregion
      #endregion

      /// <summary>
      /// Same as btnPrint_Click: saves rtbPrint to TMP.rtf and opens it.
      /// </summary>
      private void 印刷WordPadToolStripMenuItem_Click(object sender, EventArgs e)
      {
        string fName = "TMP.rtf";
         rtbPrint.SaveFile(fName, RichTextBoxStreamType.RichText);
         System.Diagnostics.Process.Start(fName);
      }

      /// <summary>
      /// Ctrl+left click drags the playlist name to txtPList; a plain left click loads the selected
      /// playlist's tracks into the list grid.
      /// </summary>
      private void lstPList_MouseDown(object sender, MouseEventArgs e)
      {
         if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
         {
            if (e.Button == MouseButtons.Left)
            {
               ListBox l = (ListBox)sender;
               int index = l.IndexFromPoint(e.X, e.Y);
               // A click below the last item gives -1 and starts no drag.
               if (index < 0) return;

               string s = (string)l.Items[index];
               l.DoDragDrop(s, DragDropEffects.All);
            }
         }
         else if (e.Button == MouseButtons.Left)
         {
            if (this.lstPList.SelectedItem == null) return;
            //プレイリスト選択
            IITUserPlaylist userPlst = this.userSpPList.Find((s) =>
                  s.Name == this.lstPList.SelectedItem.ToString());
            
            dsSongs.Tables["songTable"].Rows.Clear();
            IITTrackCollection playLst = userPlst.Tracks;
            // The shared track list is rebuilt from the playlist, so a later add to a playlist
            // uses these tracks.
            if (searchPara.serchTracks == null)
            {
               searchPara.serchTracks = new List<IITTrack>();
            }
            else
            {
               searchPara.serchTracks.Clear();
            }

            //都合上ここはFor文で回さざるを得ない
            for (int i = 1; i <= playLst.Count; i++)
            {
               searchPara.serchTracks.Add(playLst[i]);
            }
            DispDGV dsPGV = new DispDGV(DGVSerch, dgvMna);
            // The grid shows exactly the tracks just collected; the label shows the playlist's
            // track count.
            dsPGV.DispNewTracks(searchPara.serchTracks, songTable);

            statusLabel.Text = playLst.Count.ToString() + "項目";

         }
      }
   }
}
