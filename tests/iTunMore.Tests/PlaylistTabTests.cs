/*
 * Drives the プレイリスト・検索 tab of the real window inside App.Run. It covers tag searches, listing a
 * playlist, making playlists, adding checked rows to a playlist, the lyrics search that hands over
 * to the マニア機能 tab, and the grid's menu commands. Results are read from songTable, the status
 * label and the message texts that App records. A hidden button and the handlers that need mouse
 * or drag input are reached through App.Call.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace iTunMore.Tests
{
	/// <summary>The tab プレイリスト・検索.</summary>
	public class PlaylistTabTests
	{
		[Fact]
		public void TagSearch_PartIgnoresCase_FullFindsBlankTags_EmptyPartIsRefused()
		{
			App.Run(app =>
			{
				// A part search ignores case: "SUNRISE" finds both tracks by The Sunrise Band.
				app.Search("アーティスト", "SUNRISE");
				Assert.Equal(new[] { "Morning Light", "Night Drive" }, app.Column(app.Songs, "Name"));
				Assert.Equal("2件発見しました。", app.Get<ToolStripStatusLabel>("statusLabel").Text);

				// A full match keeps case, so "Rock" is left out and only Night Drive's "rock" is
				// found.
				app.Search("ジャンル", "rock", full: true);
				Assert.Equal(new[] { "Night Drive" }, app.Column(app.Songs, "Name"));

				// A full match on an empty text finds the one track with no comment.
				app.Search("コメント", "", full: true);
				Assert.Equal(new[] { "ブルーノート" }, app.Column(app.Songs, "Name"));

				// An empty part search is refused; only a full match may search for blanks.
				app.Search("曲名", "");
				Assert.Equal("検索文字がありません。空白の検索には「完全一致」を選びます", app.Messages.Single());
			});
		}

		[Fact]
		public void ShowPlaylist_ListsItsTracks()
		{
			App.Run(app =>
			{
				app.ShowPlaylist("お気に入り");
				// Tracks come in the playlist element's order.
				Assert.Equal(new[] { "雨のステーション", "Morning Light", "ブルーノート" }, app.Column(app.Songs, "Name"));
				// Paths exist because each location is joined to the library file's folder.
				Assert.All(app.Column(app.Songs, "Path"), p => Assert.True(File.Exists(p)));
				Assert.Equal("3項目", app.Get<ToolStripStatusLabel>("statusLabel").Text);
			});
		}

		// A name made earlier in the same run is refused too.
		[Fact]
		public void NewPlaylist_IsListed_EmptyAndSameNameMadeInThisRunAreRefused()
		{
			App.Run(app =>
			{
				// This click with an empty name gives the first message; the padded name is then
				// trimmed before it is stored.
				app.Click("btnAddNewPL");
				app.Set("txtNewPL", "  新しいリスト ");
				app.Click("btnAddNewPL");
				// The same name without the spaces is refused, even though the playlist was made
				// in this run.
				app.Set("txtNewPL", "新しいリスト");
				app.Click("btnAddNewPL");
				Assert.Equal(new[] { "プレイリスト名を入力してください", "すでに同名のものがあります" }, app.Messages);
				Assert.Equal(new[] { "お気に入り", "ドライブ", "ジャンル別", "新しいリスト" }, app.Get<ListBox>("lstPList").Items.Cast<string>());
			});
		}

		[Fact]
		public void AddTracks_AddsOnlyCheckedRows_NoPlaylistIsRefused()
		{
			App.Run(app =>
			{
				// The album search lists two tracks, both checked.
				app.Search("アルバム", "青い季節");
				// No playlist has been chosen yet, so the add is refused.
				app.Click("btnAddTracks");
				Assert.Equal("曲を追加するプレイリストを選んでください", app.Messages.Single());

				app.Songs.Rows[0]["Chk"] = false;
				var box = app.Get<TextBox>("txtPList");
				// The playlist name reaches txtPList by a drop of plain text data, as a drag from
				// lstPList carries.
				app.Call("txtPList_DragDrop", box, new DragEventArgs(new DataObject("お気に入り"), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
				app.Click("btnAddTracks");
				Assert.Equal("1曲追加しました", app.Get<ToolStripStatusLabel>("statusLabel").Text);
				// Only the checked 夏の夕立 is appended after the playlist's three tracks.
				Assert.Equal(new[] { "雨のステーション", "Morning Light", "ブルーノート", "夏の夕立" }, app.Playlist("お気に入り"));
			});
		}

		// Clearing works also before anything was listed.
		[Fact]
		public void ClearGrid_EmptiesTheList()
		{
			App.Run(app =>
			{
				// The designer keeps this button hidden (Visible = false), so its handler is called.
				app.Call("btnDGVClear_Click", null, EventArgs.Empty);
				app.ShowPlaylist("ドライブ");
				app.Call("btnDGVClear_Click", null, EventArgs.Empty);
				Assert.Empty(app.Songs.Rows);
				// After clearing, the status goes back to 待機中.
				Assert.Equal("待機中", app.Get<ToolStripStatusLabel>("statusLabel").Text);
			});
		}

		// The lyrics are read, not the comments.
		[Fact]
		public void LyricsSearch_SearchesTheListedTracksLyrics_EmptyListIsRefused()
		{
			App.Run(app =>
			{
				// Nothing is listed yet, so the lyrics search is refused.
				app.Click("btnLyricSrch");
				Assert.Equal("曲が表示されていないか、チェックされていません", app.Messages.Single());

				// 夏の夕立 holds 雨 in its lyrics only, Night Drive in its comment only.
				app.ShowPlaylist("ドライブ");
				app.Set("txtPLSerch", "雨");
				app.Click("btnLyricSrch");
				app.Wait();
				// The results open on tab index 1, マニア機能, filled in mnaTable.
				Assert.Equal(1, app.Get<TabControl>("tabTask").SelectedIndex);
				Assert.Equal(new[] { "夏の夕立" }, app.Column(app.Mna, "Title"));
			});
		}

		[Fact]
		public void GridMenu_CopiesCheckedFiles_ShowsFileInExplorer_PrintsPagesByRows()
		{
			string desktop = App.NewDir();
			Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
			// The work folder is made here and handed to App.Run, so InitData.xml can be read
			// after the window closes.
			string dir = App.NewDir();
			App.Run(app =>
			{
				app.ShowPlaylist("お気に入り");
				// With no row selected the copy is refused, although rows are listed.
				app.Get<DataGridView>("DGVSerch").ClearSelection();
				app.Menu("ファイル転送ToolStripMenuItem");
				Assert.Equal("転送する曲がありません", app.Messages.Single());

				// Row 1 is selected, yet all three checked files are copied: the copy follows the
				// checks.
				app.Select("DGVSerch", 1);
				app.Menu("ファイル転送ToolStripMenuItem");
				Assert.Equal("3個のファイルを転送しました", app.Messages.Last());
				Assert.Equal(new[] { "01.mp3", "03.mp3", "05.mp3" }, Directory.GetFiles(desktop).Select(Path.GetFileName).OrderBy(f => f));

				string log = App.Explorer();
				// Explorer is shown for the selected row, Morning Light, whose file is 03.mp3.
				app.Menu("エクスプローラで表示ToolStripMenuItem");
				app.Wait(() => File.Exists(log) && File.ReadAllText(log) != "");
				Assert.Equal("EXPLORER.EXE: show " + Path.Combine(App.Sample, "03.mp3") + " (exists)\n", File.ReadAllText(log));

				// Three rows fit on one page.
				Assert.Equal(1, App.PrintedPages(app));
				for (int i = 0; i < 100; i++)
					app.Songs.Rows.Add(true, "曲" + i, "アーティスト", "アルバム", "ジャンル", "パス", "");
				// With a hundred more rows the list runs over more than one page.
				Assert.True(App.PrintedPages(app) > 1);
			}, dir);
			// The folder copied into is the copy folder saved on close.
			Assert.Contains("<distCopyFolder>" + desktop + "</distCopyFolder>", File.ReadAllText(Path.Combine(dir, "InitData.xml")));
		}
	}
}
