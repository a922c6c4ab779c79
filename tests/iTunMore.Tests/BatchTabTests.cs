/*
 * Drives the 一括処理 tab of the real window inside App.Run: it picks a tag label, fills the search
 * and replace boxes and clicks a rewrite button. It then reads the tags back from the iTunes
 * library playlist to check which tracks changed, the count in the status label and the refusal
 * texts that App's dialog answering records.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using iTunesLib;
using Xunit;

namespace iTunMore.Tests
{
	/// <summary>The tab 一括処理.</summary>
	public class BatchTabTests
	{
		/// <summary>
		/// Reads through the 1-based library playlist, so positions follow the order of the track
		/// elements in the sample library XML.
		/// </summary>
		static List<string> Tags(App app, System.Func<IITTrack, string> tag) => App.Tags(app.Lib.Itunes.LibraryPlaylist.Tracks, tag);

		/// <summary>
		/// The tag is chosen by its Japanese combo label; App.Click waits for the window's
		/// background workers before the tags are read back.
		/// </summary>
		static void Rewrite(App app, string tag, string search, string replace)
		{
			app.Get<ComboBox>("cmbBtTagSel").SelectedItem = tag;
			app.Set("txtSearch", search);
			app.Set("txtReplace", replace);
			app.Click("B_btnRepla");
		}

		// All tracks, with the rules of mainForm.SetReplaceStr.
		[Fact]
		public void RewriteAllTracks_WholeValueCaseSensitive_EmptySearchFillsEmptyTags_BothEmptyRefused()
		{
			App.Run(app =>
			{
				app.Get<RadioButton>("radiAllTrk").Checked = true;
				// The sample holds both "Rock" and "rock", and only the exact "rock" is rewritten,
				// so the status counts 1.
				Rewrite(app, "ジャンル", "rock", "Rock");
				Assert.Equal(new[] { "J-Pop", "JPOP", "Rock", "Rock", "jazz", "j pop" }, Tags(app, t => t.Genre));
				Assert.Equal("1件書換えました", app.Get<ToolStripStatusLabel>("statusLabel").Text);

				Rewrite(app, "アルバム", "First", "1st");
				// "First" is only part of "First Album", so a whole-value rewrite leaves it
				// unchanged.
				Assert.Equal("First Album", Tags(app, t => t.Album)[2]);

				// An empty search matches only empty comments; just the fifth track has one.
				Rewrite(app, "コメント", "", "(なし)");
				Assert.Equal("(なし)", Tags(app, t => t.Comment)[4]);
				Assert.Equal(1, Tags(app, t => t.Comment).Count(c => c == "(なし)"));

				// One space with an empty replacement is expected to be refused with the
				// both-unset message, not to run.
				Rewrite(app, "アーティスト", " ", "");
				Assert.Equal("検索文字、書き換え文字が共に設定されていません", app.Messages.Single());
			});
		}

		// Listed tracks; a genre normalisation after it still counts the whole library.
		[Fact]
		public void RewriteListedTracks_OnlyCheckedRows_NoListIsRefused()
		{
			App.Run(app =>
			{
				app.Get<RadioButton>("radiDspTrk").Checked = true;
				// With 表示曲 chosen and nothing listed yet, the rewrite is refused.
				Rewrite(app, "アルバム", "青い季節", "Blue Season");
				Assert.Equal("曲が検索されていないかチェックされていません", app.Messages.Single());

				app.Search("アーティスト", "山田");
				// The first listed row is unchecked, so of the two 青い季節 tracks only the second is
				// rewritten.
				app.Songs.Rows[0]["Chk"] = false;
				Rewrite(app, "アルバム", "青い季節", "Blue Season");
				Assert.Equal(new[] { "青い季節", "Blue Season" }, Tags(app, t => t.Album).Take(2));
				Assert.Equal("1件書換えました", app.Get<ToolStripStatusLabel>("statusLabel").Text);

				// The normalisation is run right after a listed-tracks rewrite; it still rewrites
				// three genres and sets the progress maximum to 6, the sample's track count.
				app.Click("B_btnRegxReplac");
				Assert.Equal("3件書換えました", app.Get<ToolStripStatusLabel>("statusLabel").Text);
				Assert.Equal(6, app.Get<ToolStripProgressBar>("statusBar").Maximum);
			});
		}

		[Fact]
		public void GenreNormalisation_ReplacesEveryMatchingGenre_EmptyReplacementRefused()
		{
			App.Run(app =>
			{
				// Choosing index 1 fills txtRegxPatrn with that preset's pattern; index 0 is
				// chosen again before the click, and it leaves the rock genres alone.
				app.Get<ComboBox>("cmbBtPatrnSel").SelectedIndex = 1;
				Assert.Equal("^(rock|ロック)$", app.Get<TextBox>("txtRegxPatrn").Text);
				app.Get<ComboBox>("cmbBtPatrnSel").SelectedIndex = 0;
				app.Click("B_btnRegxReplac");
				// J-Pop, JPOP and "j pop" all match, and the track that was already "J-Pop" is
				// counted too, which gives 3.
				Assert.Equal(new[] { "J-Pop", "J-Pop", "Rock", "rock", "jazz", "J-Pop" }, Tags(app, t => t.Genre));
				Assert.Equal("3件書換えました", app.Get<ToolStripStatusLabel>("statusLabel").Text);

				// With an empty replacement the click is refused and no genre changes.
				app.Set("txtRegxReplac", "");
				app.Click("B_btnRegxReplac");
				Assert.Equal("書換えパターン・文字がありません", app.Messages.Single());
			});
		}
	}
}
