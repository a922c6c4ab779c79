/*
 * Calls iTunMorLib and Utils directly, without the window. Each test starts a fresh library loaded
 * from the sample XML, so earlier rewrites don't carry over. Results are compared as lists of tag
 * values in the order the library returns them. The table-filling searches get a DataTable built
 * with the columns they write.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using iTunMoreLib;
using Xunit;

namespace iTunMore.Tests
{
	/// <summary>The library calls that the window does not use.</summary>
	public class LibraryTests
	{
		/// <summary>
		/// ITUNES_LIBRARY is process-wide; the assembly attribute in App.cs turns off parallel
		/// tests, so no other test changes it while the library is read in the constructor.
		/// </summary>
		static iTunMorLib Start()
		{
			Environment.SetEnvironmentVariable("ITUNES_LIBRARY", Path.Combine(App.Sample, "library.xml"));
			return new iTunMorLib();
		}

		static DataTable SongTable()
		{
			// The columns the top searches fill; only Name, Artist, ID and Path are checked.
			var table = new DataTable();
			foreach (string column in new[] { "Name", "Artist", "Album", "Genre", "ID", "Path" })
				table.Columns.Add(column);
			return table;
		}

		// A composer search reads the composer.
		[Fact]
		public void SearchTracks_PartIgnoresCase_FullMatchesExactly_ComposerIsRead()
		{
			iTunMorLib lib = Start();
			// A part match ignores case: "NIGHT" finds Night Drive.
			Assert.Equal(new[] { "Night Drive" }, lib.SearchTracks("NIGHT", TagID.Name, Containt.Part).Select(t => t.Name));
			// The sample has both "Rock" and "rock", and a full match finds one track, so full
			// matching keeps case.
			Assert.Equal(new[] { "Night Drive" }, lib.SearchTracks("rock", TagID.Genre, Containt.Full).Select(t => t.Name));
			Assert.Equal(new[] { "雨のステーション", "夏の夕立" }, lib.SearchTracks("佐藤", TagID.Composer, Containt.Part).Select(t => t.Name));
			// An empty full match finds the two tracks that have no composer.
			Assert.Equal(new[] { "ブルーノート", "Hello World" }, lib.SearchTracks("", TagID.Composer, Containt.Full).Select(t => t.Name));
		}

		// topSerchSongs searches the tag asked for.
		[Fact]
		public void TopSearches_FillTheCallersTable()
		{
			iTunMorLib lib = Start();
			DataTable table = SongTable();
			// A leftover row, so the check below also shows that the table is cleared first.
			table.Rows.Add("old");
			// The return is 6, as many as the sample's tracks, while the table gets the single
			// matching row.
			Assert.Equal(6, lib.topSerchSongName("Light", ref table));
			Assert.Equal("Morning Light|The Sunrise Band|3|" + Path.Combine(App.Sample, "03.mp3"),
				string.Join("|", table.Rows.Cast<DataRow>().Select(r => r["Name"] + "|" + r["Artist"] + "|" + r["ID"] + "|" + r["Path"])));
			// Lowercase "light" gives no rows, so this song-name search keeps case, unlike
			// SearchTracks above.
			lib.topSerchSongName("light", ref table);
			Assert.Empty(table.Rows);

			// The artist search through topSerchSongs matches "sunrise" against "The Sunrise
			// Band", ignoring case.
			Assert.Equal(2, lib.topSerchSongs(TagID.Artist, "sunrise", ref table));
			Assert.Equal(new[] { "Morning Light", "Night Drive" }, table.Rows.Cast<DataRow>().Select(r => r["Name"]));
		}

		// A normal replace takes whole values only.
		[Fact]
		public void BatchReplace_NormalAndRegex()
		{
			iTunMorLib lib = Start();
			// Normal mode matches whole values only, so "First" inside "First Album" gives 0.
			Assert.Equal(0, lib.topBatchReplace(TagID.Album, "First", "1st", Regx.normal));
			Assert.Equal(2, lib.topBatchReplace(TagID.Artist, "The Sunrise Band", "Sunrise Band", Regx.normal));
			// Only the genre that is exactly "rock" changes; "Rock" is already right and is not
			// counted.
			Assert.Equal(1, lib.topBatchReplace(TagID.Genre, "rock", "Rock", Regx.normal));
			// The regex mode ignores case here: J-Pop, JPOP and "j pop" all match, giving 3.
			Assert.Equal(3, lib.topBatchReplace(TagID.Genre, "^j[- ]?pop$", "J-Pop", Regx.Regx));
			Assert.Equal(0, lib.topBatchReplace(TagID.Album, ".", "x", Regx.Regx));
			Assert.Equal(new[] { "Sunrise Band", "Sunrise Band" }, lib.SearchTracks("sunrise", TagID.Artist, Containt.Part).Select(t => t.Artist));
			// This shows the combined result of the genre rewrites above, in library order.
			Assert.Equal(new[] { "J-Pop", "J-Pop", "Rock", "Rock", "jazz", "J-Pop" }, lib.SearchTracks("", TagID.Genre, Containt.Part).Select(t => t.Genre));
		}

		[Fact]
		public void Playlists_SameNameCheckAndCreate()
		{
			iTunMorLib lib = Start();
			// ドライブ is a playlist of the sample; 新規 is not.
			Assert.True(lib.ThereisSamePList("ドライブ"));
			Assert.False(lib.ThereisSamePList("新規"));
			// The returned list holds only the user playlists, with the new one appended; the
			// library playlist is not among them.
			Assert.Equal(new[] { "お気に入り", "ドライブ", "ジャンル別", "新規" }, lib.CreatePList("新規").Select(p => p.Name));
		}

		// With the line rules of Utils.GetPatern.
		[Fact]
		public void LoadRegxPatrn_SkipsCommentsAndLinesWithoutName_BarsInsideThePatternStay()
		{
			string file = Path.Combine(App.NewDir(), "patterns.txt");
			// The bars are full-width ｜. The comment line, the empty line, the line without a bar
			// and the line with an empty name are all skipped. " 一本｜置換え " is trimmed and gives
			// name 一本, an empty pattern and replacement 置換え. "二本以上｜a｜b｜c" splits at its first and
			// last bar, so the pattern keeps "a｜b".
			File.WriteAllLines(file, new[] {
				"// コメント｜a｜b", "", "バーなし", "｜名前なし｜x", " 一本｜置換え ", "二本以上｜a｜b｜c" });
			iTunMorLib lib = Start();
			lib.LoadRegxPatrn(file);
			Assert.Equal(new[] { "一本//置換え", "二本以上/a｜b/c" }, lib.RegxData.Select(p => p.Name + "/" + p.Patern + "/" + p.ReplStr));
			// A missing pattern file throws FileNotFoundException.
			Assert.Throws<FileNotFoundException>(() => lib.LoadRegxPatrn(file + ".none"));
		}

		[Fact]
		public void Utils_RegxMatchAndReplaceIgnoreCase()
		{
			var utils = new Utils();
			// Matching ignores case, but the anchors still hold, so "Rock Pop" fails below.
			Assert.True(utils.RegxMatch("ROCK", "^rock$"));
			Assert.False(utils.RegxMatch("Rock Pop", "^rock$"));
			// The replace also ignores case: "jpop" matches j-?pop and becomes "J-Pop".
			Assert.Equal("J-Pop Best", utils.RegxReplace("jpop Best", "j-?pop", "J-Pop"));
			// An unbalanced "(" is not a valid pattern, and .NET's Regex throws ArgumentException
			// for it.
			Assert.Throws<ArgumentException>(() => utils.RegxMatch("x", "("));
		}
	}
}
