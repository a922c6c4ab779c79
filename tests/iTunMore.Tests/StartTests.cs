/*
 * Drives the whole form through the App helper, which starts it, runs the callback against its
 * controls by name and closes it. Passing the same folder to two runs makes the second run read
 * the settings that the first saved on close. The checks cover what start fills in, a library with
 * no playlists, and falling back to defaults when the settings file can't be read.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace iTunMore.Tests
{
	/// <summary>Start, and the settings saved on close.</summary>
	public class StartTests
	{
		[Fact]
		public void Start_FillsPlaylistsTagCombosAndPatterns()
		{
			App.Run(app =>
			{
				Assert.Equal(new[] { "お気に入り", "ドライブ", "ジャンル別" }, app.Get<ListBox>("lstPList").Items.Cast<string>());
				Assert.Equal(6, app.Get<ComboBox>("cmbSrchTag").Items.Count);
				Assert.DoesNotContain("曲名", app.Get<ComboBox>("cmbBtTagSel").Items.Cast<string>());
				Assert.Equal(3, app.Get<ComboBox>("cmbBtPatrnSel").Items.Count);
				Assert.Equal("^j[- ]?pop$", app.Get<TextBox>("txtRegxPatrn").Text);
				Assert.Equal("マイ ミュージック", app.Get<ComboBox>("cmbDir").Text);
				Assert.Equal("アーティスト", app.Get<DataGridView>("DGVSerch").Columns[2].HeaderText);
			});
		}

		// Start on a library without playlists: no playlist is selected for a click on the list,
		// the list menu or 一覧印刷.
		[Fact]
		public void Start_LibraryWithoutPlaylists_NothingNeedsASelectedPlaylist()
		{
			string library = Path.Combine(App.NewDir(), "library.xml");
			// The library holds one track and no playlist entries, so the playlist list starts
			// empty.
			File.WriteAllText(library, "<library><track id=\"1\" name=\"曲\" kind=\"MPEG オーディオファイル\" location=\""
				+ Path.Combine(App.Sample, "01.mp3") + "\" /></library>");
			App.Run(app =>
			{
				var list = app.Get<ListBox>("lstPList");
				Assert.Empty(list.Items);
				app.Call("lstPList_MouseDown", list, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
				app.Search("曲名", "曲");
				var menu = app.Get<ContextMenuStrip>("cntxtMenuDGV");
				// Item 0 of the grid menu must leave txtPList empty rather than need a chosen
				// playlist, and printing still yields one page.
				app.Call("cntxtMenu_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items[0]));
				Assert.Equal("", app.Get<TextBox>("txtPList").Text);
				Assert.Equal(1, App.PrintedPages(app));
			}, library: library);
		}

		[Fact]
		public void Close_SavesSizeAndFolderPresets_NextStartRestoresThem()
		{
			string dir = App.NewDir();
			App.Run(app =>
			{
				app.Form.Width = 1000;
				app.Set("txtDirPath", App.Sample);
				app.Menu("追加ToolStripMenuItem");
				app.Set("txtNewDirName", "サンプル");
				app.Click("btnNewDir");
			}, dir);
			// Same folder as the run above, so the width and the サンプル preset come back from what
			// that run saved.
			App.Run(app =>
			{
				Assert.Equal(1000, app.Form.Width);
				var presets = app.Get<ComboBox>("cmbDir");
				presets.SelectedItem = "サンプル";
				Assert.Equal(App.Sample, app.Get<TextBox>("txtDirPath").Text);
			}, dir);
		}

		// FileUtil.LoadIniFile on a broken file.
		[Fact]
		public void Start_WithBrokenSettingsFile_UsesDefaults()
		{
			string dir = App.NewDir();
			File.WriteAllText(Path.Combine(dir, "InitData.xml"), "<InitData><broken");
			App.Run(app => Assert.Equal(900, app.Form.Width), dir);
		}
	}
}
