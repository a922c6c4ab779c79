// Replacement for InfpLib, which can't be had: loads the common tags of a music file, handing the
// reading on to TagLibSharp. Only the members the project calls.
namespace InfpLib
{
	public class TagInfo
	{
		public string Title = "";
		public string Artist = "";
		public string Album = "";
		public string Genre = "";
		public string Comment = "";
	}

	public static class MP3Infp
	{
		/// <summary>The file's tags, "" where it has none; null when the file can't be read.</summary>
		public static TagInfo LoadTag(string path)
		{
			try
			{
				using (TagLib.File file = TagLib.File.Create(path))
				{
					TagLib.Tag tag = file.Tag;
					return new TagInfo
					{
						Title = tag.Title ?? "",
						Artist = tag.FirstPerformer ?? "",
						Album = tag.Album ?? "",
						Genre = tag.FirstGenre ?? "",
						Comment = tag.Comment ?? "",
					};
				}
			}
			catch (System.Exception)
			{
				return null;
			}
		}
	}
}
