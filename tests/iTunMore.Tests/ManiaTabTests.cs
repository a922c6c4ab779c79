using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace iTunMore.Tests
{
	/// <summary>The tab マニア機能.</summary>
	public class ManiaTabTests
	{
		static void FolderSearch(App app, string dir, bool lyrics, string text, bool recurse = false)
		{
			// Index 1 is the マニア機能 tab; it is selected and events are pumped before its fields are
			// set.
			app.Get<TabControl>("tabTask").SelectedIndex = 1;
			Application.DoEvents();
			app.Set("txtDirPath", dir);
			app.Get<RadioButton>(lyrics ? "radLyric" : "radComme").Checked = true;
			app.Get<CheckBox>("chkRecurse").Checked = recurse;
			app.Set("txtMnaSerch", text);
			app.Click("btnMnaSerch");
		}

		// The lyrics are read, not the comments, and a missing folder is refused.
		[Fact]
		public void FolderSearch_FindsLyricsOrComments_SubfoldersOnlyWhenRecursive()
		{
			App.Run(app =>
			{
				// Pos is where the first hit lies: 雨のステーション's lyrics begin with 雨, which gives 0.
				FolderSearch(app, App.Sample, true, "雨");
				// Files come in the folder's order.
				Assert.Equal(new[] { "夏の夕立:10", "雨のステーション:0" }, app.Mna.Rows.Cast<DataRow>().Select(r => r["Title"] + ":" + r["Pos"]).OrderBy(r => r));
				// After a lyrics search the sixth grid column is headed 歌詞.
				Assert.Equal("歌詞", app.Get<DataGridView>("dgvMna").Columns[5].HeaderText);

				// A comment search finds other tracks than the lyrics search: Night Drive holds 雨
				// only in its comment.
				FolderSearch(app, App.Sample, false, "雨");
				Assert.Equal(new[] { "Night Drive", "雨のステーション" }, app.Column(app.Mna, "Title").OrderBy(t => t));
				Assert.Equal("雨の夜のドライブ", app.Mna.Rows[app.Row(app.Mna, "Title", "Night Drive")]["Content"]);

				string parent = Path.GetDirectoryName(App.Sample);
				// The mp3 files lie in the sample subfolder, so the parent finds nothing unless
				// recursion is on.
				FolderSearch(app, parent, false, "雨");
				Assert.Empty(app.Mna.Rows);
				FolderSearch(app, parent, false, "雨", recurse: true);
				Assert.Equal(2, app.Mna.Rows.Count);
				// The expected status text is compared character for character.
				Assert.Equal("2件ありましました。", app.Get<ToolStripStatusLabel>("statusLabel").Text);

				// A path that does not exist is refused like any non-folder.
				FolderSearch(app, App.Sample + "x", false, "雨");
				Assert.Equal("フォルダ(ディレクトリ)でなくてはなりません", app.Messages.Single());
			});
		}

		[Fact]
		public void ClickResult_ShowsWholeTextWithHitsMarked_PrintSavesHeaderAndText()
		{
			App.Run(app =>
			{
				FolderSearch(app, App.Sample, true, "雨");
				app.Select("dgvMna", app.Row(app.Mna, "Title", "雨のステーション"));
				app.Call("dgvMna_Click", null, EventArgs.Empty);
				var content = app.Get<RichTextBox>("rtbContent");
				// Positions: 雨 at 0, が at 1, and so on to つ at 15 and the newline at 16, so the
				// second 雨 sits at 17.
				Assert.Equal("雨が降る 駅のホームで 君を待つ\n雨はまだやまない", content.Text);
				foreach (int hit in new[] { 0, 17 })
				{
					content.Select(hit, 1);
					Assert.Equal(Color.Red, content.SelectionColor);
				}
				// A character next to a hit stays unmarked, so only the hits are coloured.
				content.Select(1, 1);
				Assert.NotEqual(Color.Red, content.SelectionColor);

				// Mono saves TMP.rtf but can't hand it to the program associated with .rtf.
				try { app.Menu("印刷WordPadToolStripMenuItem"); }
				catch (Win32Exception) { }
				// Mono's RTF writer escapes Japanese text in a form no reader takes back, so the
				// saved file is checked for the path in its header and a marked hit.
				string saved = File.ReadAllText(Path.Combine(app.Dir, "TMP.rtf"));
				Assert.Contains(" :" + Path.Combine(App.Sample, "01.mp3"), saved);
				// The hit is written with colour 1, bold and underline in the RTF.
				Assert.Contains(@"\cf1 \b\ul", saved);
			});
		}

		[Fact]
		public void FolderPresets_DropFolder_OverwriteAndDelete()
		{
			App.Run(app =>
			{
				var path = app.Get<TextBox>("txtDirPath");
				string file = Path.Combine(App.Sample, "01.mp3");
				// A drop holding both the file and the folder sets the folder.
				app.Call("txtDirPath_DragDrop", path, Drop(file, App.Sample));
				Assert.Equal(App.Sample, path.Text);
				// A drop of the file alone is refused.
				app.Call("txtDirPath_DragDrop", path, Drop(file));
				Assert.Equal("フォルダ(ディレクトリ)でなくてはなりません", app.Messages.Single());

				var presets = app.Get<ComboBox>("cmbDir");
				app.Set("txtDirPath", App.Sample);
				foreach (string name in new[] { "サンプル", "見本" })
				{
					// Yes answers any question the add asks; the test expects the second name for
					// the same folder to replace the first, leaving one preset beside マイ ミュージック.
					app.Answer = DialogResult.Yes;
					app.Menu("追加ToolStripMenuItem");
					app.Set("txtNewDirName", name);
					app.Click("btnNewDir");
				}
				Assert.Equal(new[] { "マイ ミュージック", "見本" }, presets.Items.Cast<string>());
				Assert.Equal(App.Sample, path.Text);

				// Deleting removes the shown preset, and the path box no longer shows the sample
				// folder.
				app.Menu("削除ToolStripMenuItem");
				Assert.Equal(new[] { "マイ ミュージック" }, presets.Items.Cast<string>());
				Assert.NotEqual(App.Sample, path.Text);
			});
		}

		/// <summary>
		/// FileDrop data holding the given paths, as a drop from a file manager carries.
		/// </summary>
		static DragEventArgs Drop(params string[] paths) =>
			new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);

		[Fact]
		public void ResultGridMenu_CopiesCheckedFiles_DoubleClickShowsFileInExplorer()
		{
			string desktop = App.NewDir();
			// The test points the desktop at a new temp folder through XDG_DESKTOP_DIR, so the
			// copied files can be listed.
			Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
			App.Run(app =>
			{
				FolderSearch(app, App.Sample, false, "雨");
				int night = app.Row(app.Mna, "Title", "Night Drive");
				// There are two rows, so 1 - night is the other one; it is unchecked.
				app.Mna.Rows[1 - night]["Chk"] = false;
				// Row 0 is selected whatever its title, yet only the checked Night Drive file,
				// 04.mp3, is copied: the copy follows the checks, not the selection.
				app.Select("dgvMna", 0);
				app.Menu("ファイル転送ToolStripMenuItem");
				Assert.Equal("1個のファイルを転送しました", app.Messages.Last());
				Assert.Equal(new[] { "04.mp3" }, Directory.GetFiles(desktop).Select(Path.GetFileName));

				string log = App.Explorer();
				app.Select("dgvMna", night);
				app.Call("dgvMna_DoubleClick", null, EventArgs.Empty);
				// The program starts on its own and writes later, so the test waits until the log
				// has text.
				app.Wait(() => File.Exists(log) && File.ReadAllText(log) != "");
				Assert.Contains(Path.Combine(App.Sample, "04.mp3") + " (exists)", File.ReadAllText(log));
			});
		}
	}
}
