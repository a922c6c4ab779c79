/*
 * Pins the string rules in Util that the searches use: whole or partial tag matching, the
 * case-insensitive hit position, and the fixed-width excerpt cut around a hit.
 */
using iTunMoreLib;
using Xunit;

namespace iTunMore.Tests
{
	/// <summary>The matching and excerpt rules that the searches rest on.</summary>
	public class RuleTests
	{
		[Fact]
		public void IsMatchStr_PartIgnoresCaseAndTakesEmpty_FullIsExactAndEmptyFindsBlank()
		{
			Assert.True(Util.IsMatchStr("The Beatles", "beat", Containt.Part));
			// An empty search term counts as found in any text under Part, while under Full it
			// matches only an empty value.
			Assert.True(Util.IsMatchStr("abc", "", Containt.Part));
			Assert.False(Util.IsMatchStr("abc", "abd", Containt.Part));
			Assert.True(Util.IsMatchStr("", "", Containt.Full));
			Assert.False(Util.IsMatchStr("x", "", Containt.Full));
			Assert.False(Util.IsMatchStr("Rock", "rock", Containt.Full));
			Assert.True(Util.IsMatchStr("Rock", "Rock", Containt.Full));
		}

		[Fact]
		public void GetPosMatchStr_IgnoresCase_EmptyTextAtZero_NoContentOrHitIsMinusOne()
		{
			Assert.Equal(6, Util.GetPosMatchStr("Hello World", "WORLD"));
			Assert.Equal(0, Util.GetPosMatchStr("", ""));
			Assert.Equal(-1, Util.GetPosMatchStr("", "a"));
			Assert.Equal(-1, Util.GetPosMatchStr("abc", "z"));
		}

		[Fact]
		public void LimitStr_WindowAroundTheHit_AtStartMiddleAndEnd()
		{
			string text = new string('a', 100) + "0123456789" + new string('b', 90);
			Assert.Equal("short", Util.LimitStr("short", "o", 2, 50));
			Assert.Equal(text.Substring(0, 50), Util.LimitStr(text, "aaaa", 5, 50));
			// A hit at 100 yields the window 80 to 129, while near either end the 50-character
			// window is pushed back inside the 200-character text.
			Assert.Equal(text.Substring(80, 50), Util.LimitStr(text, "0123456789", 100, 50));
			Assert.Equal(text.Substring(150, 50), Util.LimitStr(text, "bb", 190, 50));
		}
	}
}
